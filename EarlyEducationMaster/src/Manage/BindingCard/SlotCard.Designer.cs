using EarlyEducationMaster.Properties;
namespace EarlyEducationMaster.Com.Manage.BindingCard
{
    partial class SlotCard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.TextBox textBoxSn;
        private System.Windows.Forms.Label labelBabyName;
        private System.Windows.Forms.Label labelNickName;
        private System.Windows.Forms.Label labelEnglishName;
        private System.Windows.Forms.Label labelSex;
        private System.Windows.Forms.Label labelBirthday;
        private System.Windows.Forms.Label labelCurricula;
        private System.Windows.Forms.PictureBox pictureBoxBabyHead;
        protected System.Windows.Forms.Button buttonSubmit;
        protected System.Windows.Forms.Button buttonBuKe;
        protected System.Windows.Forms.Button buttonSign;
        protected System.Windows.Forms.Button buttonDefray;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlotCard));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.textBoxSn = new System.Windows.Forms.TextBox();
            this.labelBabyName = new System.Windows.Forms.Label();
            this.labelNickName = new System.Windows.Forms.Label();
            this.labelEnglishName = new System.Windows.Forms.Label();
            this.labelSex = new System.Windows.Forms.Label();
            this.labelBirthday = new System.Windows.Forms.Label();
            this.labelCurricula = new System.Windows.Forms.Label();
            this.pictureBoxBabyHead = new System.Windows.Forms.PictureBox();
            this.buttonSubmit = new System.Windows.Forms.Button();
            this.buttonBuKe = new System.Windows.Forms.Button();
            this.buttonSign = new System.Windows.Forms.Button();
            this.buttonDefray = new System.Windows.Forms.Button();
            this.panelBaseBg.SuspendLayout();
            this.panelInsideBg.SuspendLayout();
            this.panelCenterListBg.SuspendLayout();
            this.panelCenterList.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelTop1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBabyHead)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBaseBg
            // 
            this.panelBaseBg.Size = new System.Drawing.Size(527, 436);
            // 
            // panelInsideBg
            // 
            this.panelInsideBg.Size = new System.Drawing.Size(525, 434);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 404);
            this.panelBottom.Size = new System.Drawing.Size(525, 30);
            // 
            // panelCenterListBg
            // 
            this.panelCenterListBg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelCenterListBg.BackgroundImage")));
            this.panelCenterListBg.Size = new System.Drawing.Size(525, 369);
            // 
            // panelCenterList
            // 
            this.panelCenterList.Controls.Add(this.buttonSubmit);
            this.panelCenterList.Controls.Add(this.buttonDefray);
            this.panelCenterList.Controls.Add(this.buttonSign);
            this.panelCenterList.Controls.Add(this.buttonBuKe);
            this.panelCenterList.Controls.Add(this.pbLoading);
            this.panelCenterList.Controls.Add(this.pictureBoxBabyHead);
            this.panelCenterList.Controls.Add(this.labelCurricula);
            this.panelCenterList.Controls.Add(this.labelBirthday);
            this.panelCenterList.Controls.Add(this.labelSex);
            this.panelCenterList.Controls.Add(this.labelEnglishName);
            this.panelCenterList.Controls.Add(this.labelNickName);
            this.panelCenterList.Controls.Add(this.labelBabyName);
            this.panelCenterList.Controls.Add(this.textBoxSn);
            this.panelCenterList.Controls.Add(this.pictureBox1);
            this.panelCenterList.Controls.Add(this.label1);
            this.panelCenterList.Font = new System.Drawing.Font("宋体", 11F);
            this.panelCenterList.Size = new System.Drawing.Size(525, 369);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(525, 35);
            // 
            // panelTop1
            // 
            this.panelTop1.Size = new System.Drawing.Size(525, 34);
            // 
            // buttonMin
            // 
            this.buttonMin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonMin.FlatAppearance.BorderSize = 0;
            this.buttonMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonMin.Location = new System.Drawing.Point(461, 0);
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.Location = new System.Drawing.Point(487, 0);
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "会员签到-刷卡报道";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(119)))), ((int)(((byte)(148)))));
            this.label1.Location = new System.Drawing.Point(183, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 26);
            this.label1.TabIndex = 4;
            this.label1.Text = "系统准备就绪";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(51, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(423, 45);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new System.Drawing.Point(224, 181);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(48, 48);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 91;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // textBoxSn
            // 
            this.textBoxSn.BackColor = System.Drawing.Color.White;
            this.textBoxSn.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxSn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.textBoxSn.Location = new System.Drawing.Point(57, 50);
            this.textBoxSn.Multiline = true;
            this.textBoxSn.Name = "textBoxSn";
            this.textBoxSn.Size = new System.Drawing.Size(410, 30);
            this.textBoxSn.TabIndex = 0;
            this.textBoxSn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelBabyName
            // 
            this.labelBabyName.AutoSize = true;
            this.labelBabyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelBabyName.Location = new System.Drawing.Point(146, 118);
            this.labelBabyName.Name = "labelBabyName";
            this.labelBabyName.Size = new System.Drawing.Size(23, 15);
            this.labelBabyName.TabIndex = 92;
            this.labelBabyName.Text = "  ";
            // 
            // labelNickName
            // 
            this.labelNickName.AutoSize = true;
            this.labelNickName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelNickName.Location = new System.Drawing.Point(146, 153);
            this.labelNickName.Name = "labelNickName";
            this.labelNickName.Size = new System.Drawing.Size(23, 15);
            this.labelNickName.TabIndex = 92;
            this.labelNickName.Text = "  ";
            // 
            // labelEnglishName
            // 
            this.labelEnglishName.AutoSize = true;
            this.labelEnglishName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelEnglishName.Location = new System.Drawing.Point(146, 184);
            this.labelEnglishName.Name = "labelEnglishName";
            this.labelEnglishName.Size = new System.Drawing.Size(23, 15);
            this.labelEnglishName.TabIndex = 92;
            this.labelEnglishName.Text = "  ";
            // 
            // labelSex
            // 
            this.labelSex.AutoSize = true;
            this.labelSex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelSex.Location = new System.Drawing.Point(146, 219);
            this.labelSex.Name = "labelSex";
            this.labelSex.Size = new System.Drawing.Size(23, 15);
            this.labelSex.TabIndex = 92;
            this.labelSex.Text = "  ";
            // 
            // labelBirthday
            // 
            this.labelBirthday.AutoSize = true;
            this.labelBirthday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelBirthday.Location = new System.Drawing.Point(146, 254);
            this.labelBirthday.Name = "labelBirthday";
            this.labelBirthday.Size = new System.Drawing.Size(23, 15);
            this.labelBirthday.TabIndex = 92;
            this.labelBirthday.Text = "  ";
            // 
            // labelCurricula
            // 
            this.labelCurricula.AutoSize = true;
            this.labelCurricula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelCurricula.Location = new System.Drawing.Point(146, 285);
            this.labelCurricula.Name = "labelCurricula";
            this.labelCurricula.Size = new System.Drawing.Size(23, 15);
            this.labelCurricula.TabIndex = 92;
            this.labelCurricula.Text = "  ";
            // 
            // pictureBoxBabyHead
            // 
            this.pictureBoxBabyHead.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.default_man;
            this.pictureBoxBabyHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxBabyHead.Location = new System.Drawing.Point(353, 112);
            this.pictureBoxBabyHead.Name = "pictureBoxBabyHead";
            this.pictureBoxBabyHead.Size = new System.Drawing.Size(120, 120);
            this.pictureBoxBabyHead.TabIndex = 93;
            this.pictureBoxBabyHead.TabStop = false;
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.AutoSize = true;
            this.buttonSubmit.BackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSubmit.BackgroundImage")));
            this.buttonSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSubmit.FlatAppearance.BorderSize = 0;
            this.buttonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSubmit.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSubmit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.buttonSubmit.Location = new System.Drawing.Point(177, 324);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new System.Drawing.Size(149, 33);
            this.buttonSubmit.TabIndex = 1;
            this.buttonSubmit.TabStop = false;
            this.buttonSubmit.UseVisualStyleBackColor = false;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            this.buttonSubmit.MouseEnter += new System.EventHandler(this.publicButton_MouseEnter);
            this.buttonSubmit.MouseLeave += new System.EventHandler(this.publicButton_MouseLeave);
            // 
            // buttonBuKe
            // 
            this.buttonBuKe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBuKe.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button_unselect;
            this.buttonBuKe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonBuKe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBuKe.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonBuKe.FlatAppearance.BorderSize = 0;
            this.buttonBuKe.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBuKe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBuKe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBuKe.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonBuKe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(77)))), ((int)(((byte)(99)))));
            this.buttonBuKe.Location = new System.Drawing.Point(326, 327);
            this.buttonBuKe.Name = "buttonBuKe";
            this.buttonBuKe.Size = new System.Drawing.Size(74, 31);
            this.buttonBuKe.TabIndex = 3;
            this.buttonBuKe.TabStop = false;
            this.buttonBuKe.Text = "补 课";
            this.buttonBuKe.UseVisualStyleBackColor = true;
            this.buttonBuKe.Visible = false;
            this.buttonBuKe.Click += new System.EventHandler(this.button1_Click);
            this.buttonBuKe.MouseEnter += new System.EventHandler(this.publicButton_MouseEnter1);
            this.buttonBuKe.MouseLeave += new System.EventHandler(this.publicButton_MouseLeave2);
            // 
            // buttonSign
            // 
            this.buttonSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSign.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button_unselect;
            this.buttonSign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSign.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSign.FlatAppearance.BorderSize = 0;
            this.buttonSign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSign.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSign.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(77)))), ((int)(((byte)(99)))));
            this.buttonSign.Location = new System.Drawing.Point(103, 327);
            this.buttonSign.Name = "buttonSign";
            this.buttonSign.Size = new System.Drawing.Size(74, 31);
            this.buttonSign.TabIndex = 2;
            this.buttonSign.TabStop = false;
            this.buttonSign.Text = "签 到";
            this.buttonSign.UseVisualStyleBackColor = true;
            this.buttonSign.Visible = false;
            this.buttonSign.Click += new System.EventHandler(this.buttonSign_Click);
            this.buttonSign.MouseEnter += new System.EventHandler(this.publicButton_MouseEnter1);
            this.buttonSign.MouseLeave += new System.EventHandler(this.publicButton_MouseLeave2);
            // 
            // buttonDefray
            // 
            this.buttonDefray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDefray.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button_unselect;
            this.buttonDefray.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonDefray.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDefray.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonDefray.FlatAppearance.BorderSize = 0;
            this.buttonDefray.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDefray.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDefray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDefray.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonDefray.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(77)))), ((int)(((byte)(99)))));
            this.buttonDefray.Location = new System.Drawing.Point(220, 327);
            this.buttonDefray.Name = "buttonDefray";
            this.buttonDefray.Size = new System.Drawing.Size(74, 31);
            this.buttonDefray.TabIndex = 97;
            this.buttonDefray.TabStop = false;
            this.buttonDefray.Text = "充值续费";
            this.buttonDefray.UseVisualStyleBackColor = true;
            this.buttonDefray.Visible = false;
            this.buttonDefray.Click += new System.EventHandler(this.buttonDefray_Click);
            this.buttonDefray.MouseEnter += new System.EventHandler(this.publicButton_MouseEnter1);
            this.buttonDefray.MouseLeave += new System.EventHandler(this.publicButton_MouseLeave2);
            // 
            // SlotCard
            // 
            this.AcceptButton = this.buttonSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 436);
            this.Name = "SlotCard";
            this.Opacity = 1D;
            this.Text = "会员签到-刷卡报道";
            this.Load += new System.EventHandler(this.BindingCard2_Load);
            this.panelBaseBg.ResumeLayout(false);
            this.panelInsideBg.ResumeLayout(false);
            this.panelCenterListBg.ResumeLayout(false);
            this.panelCenterList.ResumeLayout(false);
            this.panelCenterList.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop1.ResumeLayout(false);
            this.panelTop1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBabyHead)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
