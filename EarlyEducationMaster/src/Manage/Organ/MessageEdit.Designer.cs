namespace EarlyEducationMaster.Com.Manage.Organ
{
    partial class MessageEdit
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxOrganName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxOrganCode = new System.Windows.Forms.TextBox();
            this.listViewMessages = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessageNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCreateUser = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCreateDate = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownMessageNumber = new System.Windows.Forms.NumericUpDown();
            this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
            this.linkLabelEdit = new System.Windows.Forms.LinkLabel();
            this.linkLabelAdd = new System.Windows.Forms.LinkLabel();
            this.labelSurplusMessage = new System.Windows.Forms.Label();
            this.labelTotalMessage = new System.Windows.Forms.Label();
            this.labelUseMessage = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMessageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "机构管理-短信配置";
            // 
            // labelTip
            // 
            this.labelTip.Size = new System.Drawing.Size(96, 12);
            this.labelTip.Text = "机构短消息配置";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(571, 573);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(571, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 532);
            this.panelBottom.Size = new System.Drawing.Size(571, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(571, 54);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.pbLoading);
            this.panelCnter.Controls.Add(this.labelUseMessage);
            this.panelCnter.Controls.Add(this.listViewMessages);
            this.panelCnter.Controls.Add(this.labelTotalMessage);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Controls.Add(this.labelSurplusMessage);
            this.panelCnter.Controls.Add(this.textBoxOrganName);
            this.panelCnter.Controls.Add(this.linkLabelAdd);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.linkLabelEdit);
            this.panelCnter.Controls.Add(this.textBoxOrganCode);
            this.panelCnter.Controls.Add(this.linkLabelDelete);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.numericUpDownMessageNumber);
            this.panelCnter.Size = new System.Drawing.Size(571, 443);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(506, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(407, 4);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSubmit.FlatAppearance.BorderSize = 0;
            this.buttonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label1.Location = new System.Drawing.Point(223, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "机构名称:";
            // 
            // textBoxOrganName
            // 
            this.textBoxOrganName.Enabled = false;
            this.textBoxOrganName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxOrganName.Location = new System.Drawing.Point(288, 18);
            this.textBoxOrganName.Name = "textBoxOrganName";
            this.textBoxOrganName.Size = new System.Drawing.Size(125, 21);
            this.textBoxOrganName.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(13, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 29;
            this.label9.Text = "机构编码:";
            // 
            // textBoxOrganCode
            // 
            this.textBoxOrganCode.Enabled = false;
            this.textBoxOrganCode.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxOrganCode.Location = new System.Drawing.Point(78, 18);
            this.textBoxOrganCode.Name = "textBoxOrganCode";
            this.textBoxOrganCode.Size = new System.Drawing.Size(125, 21);
            this.textBoxOrganCode.TabIndex = 0;
            // 
            // listViewMessages
            // 
            this.listViewMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeaderMessageNumber,
            this.columnHeaderCreateUser,
            this.columnHeaderCreateDate});
            this.listViewMessages.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listViewMessages.FullRowSelect = true;
            this.listViewMessages.GridLines = true;
            this.listViewMessages.Location = new System.Drawing.Point(9, 49);
            this.listViewMessages.MultiSelect = false;
            this.listViewMessages.Name = "listViewMessages";
            this.listViewMessages.ShowItemToolTips = true;
            this.listViewMessages.Size = new System.Drawing.Size(553, 360);
            this.listViewMessages.TabIndex = 3;
            this.listViewMessages.UseCompatibleStateImageBehavior = false;
            this.listViewMessages.View = System.Windows.Forms.View.Details;
            this.listViewMessages.SelectedIndexChanged += new System.EventHandler(this.listViewMessages_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Width = 1;
            // 
            // columnHeaderMessageNumber
            // 
            this.columnHeaderMessageNumber.Text = "短信数量";
            this.columnHeaderMessageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderMessageNumber.Width = 190;
            // 
            // columnHeaderCreateUser
            // 
            this.columnHeaderCreateUser.Text = "创建人";
            this.columnHeaderCreateUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderCreateUser.Width = 190;
            // 
            // columnHeaderCreateDate
            // 
            this.columnHeaderCreateDate.Text = "创建日期";
            this.columnHeaderCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderCreateDate.Width = 150;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(438, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "短信数量:";
            // 
            // numericUpDownMessageNumber
            // 
            this.numericUpDownMessageNumber.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.numericUpDownMessageNumber.Location = new System.Drawing.Point(505, 18);
            this.numericUpDownMessageNumber.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMessageNumber.Name = "numericUpDownMessageNumber";
            this.numericUpDownMessageNumber.Size = new System.Drawing.Size(54, 21);
            this.numericUpDownMessageNumber.TabIndex = 2;
            // 
            // linkLabelDelete
            // 
            this.linkLabelDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelDelete.AutoSize = true;
            this.linkLabelDelete.Enabled = false;
            this.linkLabelDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDelete.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelDelete.Location = new System.Drawing.Point(513, 421);
            this.linkLabelDelete.Name = "linkLabelDelete";
            this.linkLabelDelete.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDelete.TabIndex = 6;
            this.linkLabelDelete.TabStop = true;
            this.linkLabelDelete.Text = "删除配置";
            this.linkLabelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDelete_LinkClicked);
            // 
            // linkLabelEdit
            // 
            this.linkLabelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelEdit.AutoSize = true;
            this.linkLabelEdit.Enabled = false;
            this.linkLabelEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelEdit.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelEdit.Location = new System.Drawing.Point(454, 421);
            this.linkLabelEdit.Name = "linkLabelEdit";
            this.linkLabelEdit.Size = new System.Drawing.Size(53, 12);
            this.linkLabelEdit.TabIndex = 5;
            this.linkLabelEdit.TabStop = true;
            this.linkLabelEdit.Text = "修改配置";
            this.linkLabelEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEdit_LinkClicked);
            // 
            // linkLabelAdd
            // 
            this.linkLabelAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelAdd.AutoSize = true;
            this.linkLabelAdd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAdd.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelAdd.Location = new System.Drawing.Point(395, 421);
            this.linkLabelAdd.Name = "linkLabelAdd";
            this.linkLabelAdd.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAdd.TabIndex = 4;
            this.linkLabelAdd.TabStop = true;
            this.linkLabelAdd.Text = "添加配置";
            this.linkLabelAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAdd_LinkClicked);
            // 
            // labelSurplusMessage
            // 
            this.labelSurplusMessage.AutoSize = true;
            this.labelSurplusMessage.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelSurplusMessage.Location = new System.Drawing.Point(229, 421);
            this.labelSurplusMessage.Name = "labelSurplusMessage";
            this.labelSurplusMessage.Size = new System.Drawing.Size(77, 12);
            this.labelSurplusMessage.TabIndex = 36;
            this.labelSurplusMessage.Text = "剩余短信:0条";
            // 
            // labelTotalMessage
            // 
            this.labelTotalMessage.AutoSize = true;
            this.labelTotalMessage.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelTotalMessage.Location = new System.Drawing.Point(11, 421);
            this.labelTotalMessage.Name = "labelTotalMessage";
            this.labelTotalMessage.Size = new System.Drawing.Size(77, 12);
            this.labelTotalMessage.TabIndex = 37;
            this.labelTotalMessage.Text = "所有短信:0条";
            // 
            // labelUseMessage
            // 
            this.labelUseMessage.AutoSize = true;
            this.labelUseMessage.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelUseMessage.Location = new System.Drawing.Point(120, 421);
            this.labelUseMessage.Name = "labelUseMessage";
            this.labelUseMessage.Size = new System.Drawing.Size(77, 12);
            this.labelUseMessage.TabIndex = 38;
            this.labelUseMessage.Text = "使用短信:0条";
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new System.Drawing.Point(261, 197);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(48, 48);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 84;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // MessageEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 573);
            this.Name = "MessageEdit";
            this.Opacity = 1D;
            this.Text = "机构管理-短信配置";
            this.panelBase.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelMiddleTop.ResumeLayout(false);
            this.panelMiddleTop.PerformLayout();
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.panelButton1.ResumeLayout(false);
            this.panelButton2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMessageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelUseMessage;
        private System.Windows.Forms.ListView listViewMessages;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.ColumnHeader columnHeaderMessageNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderCreateUser;
        private System.Windows.Forms.ColumnHeader columnHeaderCreateDate;
        private System.Windows.Forms.Label labelTotalMessage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSurplusMessage;
        private System.Windows.Forms.TextBox textBoxOrganName;
        private System.Windows.Forms.LinkLabel linkLabelAdd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabelEdit;
        private System.Windows.Forms.TextBox textBoxOrganCode;
        private System.Windows.Forms.LinkLabel linkLabelDelete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownMessageNumber;
        private System.Windows.Forms.PictureBox pbLoading;
        private Common.WorkerHelper worker = new Common.WorkerHelper();
    }
}
