namespace EarlyEducationMaster.Com.PublicFrom
{
    partial class SystemMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemMenu));
            this.buttonClose = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flpBigMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.panelChildMenu = new System.Windows.Forms.Panel();
            this.PanelLoading = new System.Windows.Forms.PictureBox();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.lblMenuName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBigMenu = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSmallMenu = new System.Windows.Forms.Label();
            this.buttonRef = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClose.Location = new System.Drawing.Point(737, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(33, 25);
            this.buttonClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonClose.TabIndex = 0;
            this.buttonClose.TabStop = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.MenuLine;
            this.panel2.Location = new System.Drawing.Point(21, 284);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(785, 1);
            this.panel2.TabIndex = 7;
            // 
            // flpBigMenu
            // 
            this.flpBigMenu.AutoScroll = true;
            this.flpBigMenu.BackColor = System.Drawing.Color.Transparent;
            this.flpBigMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flpBigMenu.Location = new System.Drawing.Point(16, 33);
            this.flpBigMenu.Margin = new System.Windows.Forms.Padding(5);
            this.flpBigMenu.Name = "flpBigMenu";
            this.flpBigMenu.Size = new System.Drawing.Size(747, 192);
            this.flpBigMenu.TabIndex = 1;
            // 
            // panelChildMenu
            // 
            this.panelChildMenu.AutoScroll = true;
            this.panelChildMenu.BackColor = System.Drawing.Color.Transparent;
            this.panelChildMenu.Location = new System.Drawing.Point(16, 265);
            this.panelChildMenu.Name = "panelChildMenu";
            this.panelChildMenu.Size = new System.Drawing.Size(747, 387);
            this.panelChildMenu.TabIndex = 8;
            this.panelChildMenu.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelChildMenu_Scroll);
            // 
            // PanelLoading
            // 
            this.PanelLoading.BackColor = System.Drawing.Color.Transparent;
            this.PanelLoading.Image = global::EarlyEducationMaster.Properties.Resources.loading1;
            this.PanelLoading.Location = new System.Drawing.Point(377, 222);
            this.PanelLoading.Name = "PanelLoading";
            this.PanelLoading.Size = new System.Drawing.Size(48, 48);
            this.PanelLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PanelLoading.TabIndex = 0;
            this.PanelLoading.TabStop = false;
            // 
            // lblMenuName
            // 
            this.lblMenuName.AutoSize = true;
            this.lblMenuName.BackColor = System.Drawing.Color.Transparent;
            this.lblMenuName.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblMenuName.ForeColor = System.Drawing.Color.Turquoise;
            this.lblMenuName.Location = new System.Drawing.Point(16, 238);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(84, 19);
            this.lblMenuName.TabIndex = 11;
            this.lblMenuName.Text = "请选择菜单";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(174)))), ((int)(((byte)(190)))));
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 22);
            this.label1.TabIndex = 12;
            this.label1.Text = "快捷菜单";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(150)))), ((int)(((byte)(165)))));
            this.label2.Location = new System.Drawing.Point(12, 657);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 13;
            this.label2.Text = "大菜单：";
            // 
            // lblBigMenu
            // 
            this.lblBigMenu.AutoSize = true;
            this.lblBigMenu.BackColor = System.Drawing.Color.Transparent;
            this.lblBigMenu.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lblBigMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(150)))), ((int)(((byte)(165)))));
            this.lblBigMenu.Location = new System.Drawing.Point(71, 657);
            this.lblBigMenu.Name = "lblBigMenu";
            this.lblBigMenu.Size = new System.Drawing.Size(18, 19);
            this.lblBigMenu.TabIndex = 13;
            this.lblBigMenu.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(150)))), ((int)(((byte)(165)))));
            this.label4.Location = new System.Drawing.Point(109, 657);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 19);
            this.label4.TabIndex = 13;
            this.label4.Text = "子菜单：";
            // 
            // lblSmallMenu
            // 
            this.lblSmallMenu.AutoSize = true;
            this.lblSmallMenu.BackColor = System.Drawing.Color.Transparent;
            this.lblSmallMenu.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lblSmallMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(150)))), ((int)(((byte)(165)))));
            this.lblSmallMenu.Location = new System.Drawing.Point(170, 657);
            this.lblSmallMenu.Name = "lblSmallMenu";
            this.lblSmallMenu.Size = new System.Drawing.Size(18, 19);
            this.lblSmallMenu.TabIndex = 13;
            this.lblSmallMenu.Text = "0";
            // 
            // buttonRef
            // 
            this.buttonRef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRef.BackgroundImage")));
            this.buttonRef.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRef.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonRef.FlatAppearance.BorderSize = 0;
            this.buttonRef.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonRef.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonRef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRef.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonRef.ForeColor = System.Drawing.Color.White;
            this.buttonRef.Location = new System.Drawing.Point(613, 654);
            this.buttonRef.Name = "buttonRef";
            this.buttonRef.Size = new System.Drawing.Size(150, 27);
            this.buttonRef.TabIndex = 43;
            this.buttonRef.Text = "刷新菜单";
            this.buttonRef.UseVisualStyleBackColor = true;
            this.buttonRef.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonRef.MouseEnter += new System.EventHandler(this.buttonRef_MouseEnter);
            this.buttonRef.MouseLeave += new System.EventHandler(this.buttonRef_MouseLeave);
            // 
            // SystemMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.ShortcutMenu;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(778, 682);
            this.Controls.Add(this.buttonRef);
            this.Controls.Add(this.lblSmallMenu);
            this.Controls.Add(this.lblBigMenu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PanelLoading);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.panelChildMenu);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.flpBigMenu);
            this.Controls.Add(this.buttonClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SystemMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快捷菜单";
            this.Load += new System.EventHandler(this.SystemMenu_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SystemMenu_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemMenu_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox buttonClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flpBigMenu;
        private System.Windows.Forms.Panel panelChildMenu;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.PictureBox PanelLoading;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblBigMenu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSmallMenu;
        private System.Windows.Forms.Button buttonRef;
    }
}
