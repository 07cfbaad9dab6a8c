namespace EarlyEducationMaster.Com.Manage.Remind
{
    partial class EmailAutomaticReminders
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewMessage = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age_up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age_down = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceAge = new System.Windows.Forms.BindingSource(this.components);
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.linkLabelDel = new System.Windows.Forms.LinkLabel();
            this.linkLabelupdate = new System.Windows.Forms.LinkLabel();
            this.linkLabelAdd = new System.Windows.Forms.LinkLabel();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(127, 14);
            this.labelTitle.Text = "邮件自动提醒设置";
            // 
            // labelTip
            // 
            this.labelTip.Size = new System.Drawing.Size(109, 12);
            this.labelTip.Text = "邮件自动提醒设置";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(490, 430);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(490, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 389);
            this.panelBottom.Size = new System.Drawing.Size(490, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(490, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.pbLoading);
            this.panelCnter.Controls.Add(this.linkLabelAdd);
            this.panelCnter.Controls.Add(this.dataGridViewMessage);
            this.panelCnter.Controls.Add(this.linkLabelupdate);
            this.panelCnter.Controls.Add(this.linkLabelDel);
            this.panelCnter.Location = new System.Drawing.Point(0, 35);
            this.panelCnter.Size = new System.Drawing.Size(490, 354);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(424, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(326, 4);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSubmit.FlatAppearance.BorderSize = 0;
            this.buttonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.Visible = false;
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
            // dataGridViewMessage
            // 
            this.dataGridViewMessage.AllowUserToAddRows = false;
            this.dataGridViewMessage.AllowUserToDeleteRows = false;
            this.dataGridViewMessage.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 253, 250);
            this.dataGridViewMessage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMessage.AutoGenerateColumns = false;
            this.dataGridViewMessage.BackgroundColor = System.Drawing.Color.FromArgb(252, 255, 255);
            this.dataGridViewMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMessage.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(44, 171, 212);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(44, 171, 212);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMessage.ColumnHeadersHeight = 30;
            this.dataGridViewMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.checkSelect,
            this.Column2,
            this.Column1,
            this.Column3,
            this.Age_up,
            this.Age_down});
            this.bindingSourceAge.DataSource = typeof(Model.Entity.automatic_age_remind);
            this.dataGridViewMessage.DataSource = this.bindingSourceAge;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMessage.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMessage.EnableHeadersVisualStyles = false;
            this.dataGridViewMessage.GridColor = System.Drawing.Color.FromArgb(224, 228, 229);
            this.dataGridViewMessage.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewMessage.MultiSelect = false;
            this.dataGridViewMessage.Name = "dataGridViewMessage";
            this.dataGridViewMessage.ReadOnly = true;
            this.dataGridViewMessage.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(230, 247, 249);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMessage.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewMessage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMessage.RowTemplate.Height = 23;
            this.dataGridViewMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMessage.Size = new System.Drawing.Size(488, 310);
            this.dataGridViewMessage.TabIndex = 0;
            this.dataGridViewMessage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewClassRoom_CellClick);
            this.dataGridViewMessage.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewClassRoom_CellValueChanged);
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Id";
            this.Column4.HeaderText = "id";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Visible = false;
            // 
            // checkSelect
            // 
            this.checkSelect.HeaderText = "选";
            this.checkSelect.Name = "checkSelect";
            this.checkSelect.ReadOnly = true;
            this.checkSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.checkSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.checkSelect.Width = 30;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "Age_all";
            this.Column2.FillWeight = 185.0746F;
            this.Column2.HeaderText = "月龄段";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 80;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "Message_title";
            this.Column1.HeaderText = "消息标题";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.DataPropertyName = "Message_content";
            this.Column3.FillWeight = 14.92537F;
            this.Column3.HeaderText = "消息内容";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 150;
            // 
            // Age_up
            // 
            this.Age_up.DataPropertyName = "Age_up";
            this.Age_up.HeaderText = "Age_up";
            this.Age_up.Name = "Age_up";
            this.Age_up.ReadOnly = true;
            this.Age_up.Visible = false;
            this.Age_up.Width = 10;
            // 
            // Age_down
            // 
            this.Age_down.DataPropertyName = "Age_down";
            this.Age_down.HeaderText = "Age_down";
            this.Age_down.Name = "Age_down";
            this.Age_down.ReadOnly = true;
            this.Age_down.Visible = false;
            this.Age_down.Width = 10;
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new System.Drawing.Point(213, 128);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(48, 48);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 8;
            this.pbLoading.TabStop = false;
            // 
            // linkLabelDel
            // 
            this.linkLabelDel.AutoSize = true;
            this.linkLabelDel.Enabled = false;
            this.linkLabelDel.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelDel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDel.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelDel.Location = new System.Drawing.Point(127, 328);
            this.linkLabelDel.Name = "linkLabelDel";
            this.linkLabelDel.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDel.TabIndex = 3;
            this.linkLabelDel.TabStop = true;
            this.linkLabelDel.Text = "删除设置";
            this.linkLabelDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDel_LinkClicked);
            // 
            // linkLabelupdate
            // 
            this.linkLabelupdate.AutoSize = true;
            this.linkLabelupdate.Enabled = false;
            this.linkLabelupdate.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelupdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelupdate.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelupdate.Location = new System.Drawing.Point(68, 328);
            this.linkLabelupdate.Name = "linkLabelupdate";
            this.linkLabelupdate.Size = new System.Drawing.Size(53, 12);
            this.linkLabelupdate.TabIndex = 2;
            this.linkLabelupdate.TabStop = true;
            this.linkLabelupdate.Text = "修改设置";
            this.linkLabelupdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelupdate_LinkClicked);
            // 
            // linkLabelAdd
            // 
            this.linkLabelAdd.AutoSize = true;
            this.linkLabelAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelAdd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAdd.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelAdd.Location = new System.Drawing.Point(9, 328);
            this.linkLabelAdd.Name = "linkLabelAdd";
            this.linkLabelAdd.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAdd.TabIndex = 1;
            this.linkLabelAdd.TabStop = true;
            this.linkLabelAdd.Text = "添加设置";
            this.linkLabelAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAdd_LinkClicked);
            // 
            // EmailAutomaticReminders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 430);
            this.Name = "EmailAutomaticReminders";
            this.Opacity = 1D;
            this.Text = "邮件自动提醒设置";
            this.Load += new System.EventHandler(this.EmailAutomaticReminders_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.DataGridView dataGridViewMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Age_up;
        private System.Windows.Forms.DataGridViewTextBoxColumn Age_down;
        private System.Windows.Forms.BindingSource bindingSourceAge;
        private System.Windows.Forms.LinkLabel linkLabelAdd;
        private System.Windows.Forms.LinkLabel linkLabelupdate;
        private System.Windows.Forms.LinkLabel linkLabelDel;
    }
}
