namespace EarlyEducationMaster.Com.PublicFrom
{
    partial class ListParentForm2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListParentForm2));
            this.panelBaseBg = new System.Windows.Forms.Panel();
            this.panelInsideBg = new System.Windows.Forms.Panel();
            this.panelCenterBg = new System.Windows.Forms.Panel();
            this.panelRightCenter = new System.Windows.Forms.Panel();
            this.panelCenterList = new System.Windows.Forms.Panel();
            this.panelCenterToolStrip = new System.Windows.Forms.Panel();
            this.panelCenterTop = new System.Windows.Forms.Panel();
            this.panelCenterTop2 = new System.Windows.Forms.Panel();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSeach = new System.Windows.Forms.Button();
            this.panelCenterTop1 = new System.Windows.Forms.Panel();
            this.myTextBoxSearchValue = new Common.MyTextBox();
            this.labelSearchName = new System.Windows.Forms.Label();
            this.panelLeftCenter = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelHead = new System.Windows.Forms.Panel();
            this.panelButton1 = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonMin = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelBaseBg.SuspendLayout();
            this.panelInsideBg.SuspendLayout();
            this.panelCenterBg.SuspendLayout();
            this.panelRightCenter.SuspendLayout();
            this.panelCenterTop.SuspendLayout();
            this.panelCenterTop2.SuspendLayout();
            this.panelCenterTop1.SuspendLayout();
            this.panelHead.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseBg
            // 
            this.panelBaseBg.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_base_bg;
            this.panelBaseBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBaseBg.Controls.Add(this.panelInsideBg);
            this.panelBaseBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBaseBg.Location = new System.Drawing.Point(0, 0);
            this.panelBaseBg.Name = "panelBaseBg";
            this.panelBaseBg.Size = new System.Drawing.Size(1000, 569);
            this.panelBaseBg.TabIndex = 0;
            // 
            // panelInsideBg
            // 
            this.panelInsideBg.BackColor = System.Drawing.Color.Transparent;
            this.panelInsideBg.Controls.Add(this.panelCenterBg);
            this.panelInsideBg.Controls.Add(this.panelBottom);
            this.panelInsideBg.Controls.Add(this.panelHead);
            this.panelInsideBg.Location = new System.Drawing.Point(1, 1);
            this.panelInsideBg.Name = "panelInsideBg";
            this.panelInsideBg.Size = new System.Drawing.Size(998, 567);
            this.panelInsideBg.TabIndex = 0;
            // 
            // panelCenterBg
            // 
            this.panelCenterBg.Controls.Add(this.panelRightCenter);
            this.panelCenterBg.Controls.Add(this.panelLeftCenter);
            this.panelCenterBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenterBg.Location = new System.Drawing.Point(0, 34);
            this.panelCenterBg.Name = "panelCenterBg";
            this.panelCenterBg.Size = new System.Drawing.Size(998, 503);
            this.panelCenterBg.TabIndex = 2;
            // 
            // panelRightCenter
            // 
            this.panelRightCenter.Controls.Add(this.panelCenterList);
            this.panelRightCenter.Controls.Add(this.panelCenterToolStrip);
            this.panelRightCenter.Controls.Add(this.panelCenterTop);
            this.panelRightCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRightCenter.Location = new System.Drawing.Point(160, 0);
            this.panelRightCenter.Name = "panelRightCenter";
            this.panelRightCenter.Size = new System.Drawing.Size(838, 503);
            this.panelRightCenter.TabIndex = 1;
            // 
            // panelCenterList
            // 
            this.panelCenterList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenterList.Location = new System.Drawing.Point(0, 127);
            this.panelCenterList.Name = "panelCenterList";
            this.panelCenterList.Size = new System.Drawing.Size(838, 376);
            this.panelCenterList.TabIndex = 2;
            // 
            // panelCenterToolStrip
            // 
            this.panelCenterToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCenterToolStrip.Location = new System.Drawing.Point(0, 102);
            this.panelCenterToolStrip.Name = "panelCenterToolStrip";
            this.panelCenterToolStrip.Size = new System.Drawing.Size(838, 25);
            this.panelCenterToolStrip.TabIndex = 1;
            // 
            // panelCenterTop
            // 
            this.panelCenterTop.Controls.Add(this.panelCenterTop2);
            this.panelCenterTop.Controls.Add(this.panelCenterTop1);
            this.panelCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCenterTop.Location = new System.Drawing.Point(0, 0);
            this.panelCenterTop.Name = "panelCenterTop";
            this.panelCenterTop.Size = new System.Drawing.Size(838, 102);
            this.panelCenterTop.TabIndex = 0;
            // 
            // panelCenterTop2
            // 
            this.panelCenterTop2.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top2;
            this.panelCenterTop2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCenterTop2.Controls.Add(this.buttonReset);
            this.panelCenterTop2.Controls.Add(this.buttonSeach);
            this.panelCenterTop2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenterTop2.Location = new System.Drawing.Point(0, 60);
            this.panelCenterTop2.Name = "panelCenterTop2";
            this.panelCenterTop2.Size = new System.Drawing.Size(838, 42);
            this.panelCenterTop2.TabIndex = 1;
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.reset;
            this.buttonReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonReset.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonReset.FlatAppearance.BorderSize = 0;
            this.buttonReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReset.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.buttonReset.ForeColor = System.Drawing.Color.FromArgb(44, 171, 212);
            this.buttonReset.Location = new System.Drawing.Point(437, 5);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(132, 33);
            this.buttonReset.TabIndex = 5;
            this.buttonReset.TabStop = false;
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.MouseEnter += new System.EventHandler(this.PublicMouseEnter);
            this.buttonReset.MouseLeave += new System.EventHandler(this.PublicMouseLeave);
            // 
            // buttonSeach
            // 
            this.buttonSeach.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.search1;
            this.buttonSeach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSeach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSeach.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSeach.FlatAppearance.BorderSize = 0;
            this.buttonSeach.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSeach.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSeach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSeach.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.buttonSeach.ForeColor = System.Drawing.Color.FromArgb(44, 171, 212);
            this.buttonSeach.Location = new System.Drawing.Point(270, 5);
            this.buttonSeach.Name = "buttonSeach";
            this.buttonSeach.Size = new System.Drawing.Size(132, 33);
            this.buttonSeach.TabIndex = 4;
            this.buttonSeach.TabStop = false;
            this.buttonSeach.UseVisualStyleBackColor = true;
            this.buttonSeach.MouseEnter += new System.EventHandler(this.PublicMouseEnter);
            this.buttonSeach.MouseLeave += new System.EventHandler(this.PublicMouseLeave);
            // 
            // panelCenterTop1
            // 
            this.panelCenterTop1.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top3;
            this.panelCenterTop1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCenterTop1.Controls.Add(this.myTextBoxSearchValue);
            this.panelCenterTop1.Controls.Add(this.labelSearchName);
            this.panelCenterTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCenterTop1.Location = new System.Drawing.Point(0, 0);
            this.panelCenterTop1.Name = "panelCenterTop1";
            this.panelCenterTop1.Size = new System.Drawing.Size(838, 60);
            this.panelCenterTop1.TabIndex = 1;
            // 
            // myTextBoxSearchValue
            // 
            this.myTextBoxSearchValue.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxSearchValue.BackColor = System.Drawing.Color.White;
            this.myTextBoxSearchValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxSearchValue.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxSearchValue.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxSearchValue.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxSearchValue.Location = new System.Drawing.Point(131, 20);
            this.myTextBoxSearchValue.Name = "myTextBoxSearchValue";
            this.myTextBoxSearchValue.Size = new System.Drawing.Size(128, 21);
            this.myTextBoxSearchValue.TabIndex = 5;
            // 
            // labelSearchName
            // 
            this.labelSearchName.AutoSize = true;
            this.labelSearchName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelSearchName.ForeColor = System.Drawing.Color.FromArgb(29, 112, 145);
            this.labelSearchName.Location = new System.Drawing.Point(43, 24);
            this.labelSearchName.Name = "labelSearchName";
            this.labelSearchName.Size = new System.Drawing.Size(82, 14);
            this.labelSearchName.TabIndex = 4;
            this.labelSearchName.Text = "查询名称：";
            // 
            // panelLeftCenter
            // 
            this.panelLeftCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftCenter.Location = new System.Drawing.Point(0, 0);
            this.panelLeftCenter.Name = "panelLeftCenter";
            this.panelLeftCenter.Size = new System.Drawing.Size(160, 503);
            this.panelLeftCenter.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_bottom1;
            this.panelBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 537);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(998, 30);
            this.panelBottom.TabIndex = 1;
            // 
            // panelHead
            // 
            this.panelHead.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top1;
            this.panelHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHead.Controls.Add(this.panelButton1);
            this.panelHead.Controls.Add(this.labelTitle);
            this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(998, 34);
            this.panelHead.TabIndex = 0;
            this.panelHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseMove);
            // 
            // panelButton1
            // 
            this.panelButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButton1.Controls.Add(this.buttonClose);
            this.panelButton1.Controls.Add(this.buttonMin);
            this.panelButton1.Location = new System.Drawing.Point(933, -1);
            this.panelButton1.Name = "panelButton1";
            this.panelButton1.Size = new System.Drawing.Size(61, 27);
            this.panelButton1.TabIndex = 45;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(27, 1);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(33, 25);
            this.buttonClose.TabIndex = 40;
            this.buttonClose.TabStop = false;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            // 
            // buttonMin
            // 
            this.buttonMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMin.BackColor = System.Drawing.Color.Transparent;
            this.buttonMin.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.最小化;
            this.buttonMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonMin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonMin.FlatAppearance.BorderSize = 0;
            this.buttonMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMin.Location = new System.Drawing.Point(1, 1);
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.Size = new System.Drawing.Size(27, 25);
            this.buttonMin.TabIndex = 41;
            this.buttonMin.TabStop = false;
            this.buttonMin.UseVisualStyleBackColor = false;
            this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
            this.buttonMin.MouseEnter += new System.EventHandler(this.buttonMin_MouseEnter);
            this.buttonMin.MouseLeave += new System.EventHandler(this.buttonMin_MouseLeave);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(29, 112, 145);
            this.labelTitle.Location = new System.Drawing.Point(5, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(37, 14);
            this.labelTitle.TabIndex = 44;
            this.labelTitle.Text = "标题";
            // 
            // ListParentForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(1000, 569);
            this.Controls.Add(this.panelBaseBg);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ListParentForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ListParentForm2";
            this.Shown += new System.EventHandler(this.ListParentForm_Shown);
            this.panelBaseBg.ResumeLayout(false);
            this.panelInsideBg.ResumeLayout(false);
            this.panelCenterBg.ResumeLayout(false);
            this.panelRightCenter.ResumeLayout(false);
            this.panelCenterTop.ResumeLayout(false);
            this.panelCenterTop2.ResumeLayout(false);
            this.panelCenterTop1.ResumeLayout(false);
            this.panelCenterTop1.PerformLayout();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.panelButton1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelInsideBg;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Panel panelButton1;
        private System.Windows.Forms.Panel panelRightCenter;
        private System.Windows.Forms.Panel panelCenterTop;
        protected Common.MyTextBox myTextBoxSearchValue;
        protected System.Windows.Forms.Label labelSearchName;
        protected System.Windows.Forms.Button buttonReset;
        protected System.Windows.Forms.Button buttonSeach;
        protected System.Windows.Forms.Panel panelCenterTop1;
        protected System.Windows.Forms.Panel panelCenterTop2;
        protected System.Windows.Forms.Panel panelBottom;
        protected System.Windows.Forms.Panel panelLeftCenter;
        protected System.Windows.Forms.Panel panelCenterToolStrip;
        protected System.Windows.Forms.Panel panelCenterList;
        protected System.Windows.Forms.Panel panelHead;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Button buttonMin;
        protected System.Windows.Forms.Panel panelBaseBg;
        protected System.Windows.Forms.Panel panelCenterBg;
    }
}
