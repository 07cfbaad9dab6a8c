namespace EarlyEducationMaster.Com.Manage.Custom
{
    partial class VisitEdit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCustomName = new System.Windows.Forms.Label();
            this.dateVisittime = new System.Windows.Forms.DateTimePicker();
            this.listBoxVisitDate = new System.Windows.Forms.ListBox();
            this.myTextBoxContent = new Common.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonAddVisit = new System.Windows.Forms.Button();
            this.buttonDeleteVisit = new System.Windows.Forms.Button();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "客户管理-回访记录";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(9, 10);
            this.labelTip.Size = new System.Drawing.Size(142, 12);
            this.labelTip.Text = "1、客户回访的内容编辑";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(541, 482);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(541, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 441);
            this.panelBottom.Size = new System.Drawing.Size(541, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.label1);
            this.panelMiddleTop.Size = new System.Drawing.Size(541, 54);
            this.panelMiddleTop.Controls.SetChildIndex(this.labelTip, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.label1, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.buttonDeleteVisit);
            this.panelCnter.Controls.Add(this.buttonAddVisit);
            this.panelCnter.Controls.Add(this.labelCustomName);
            this.panelCnter.Controls.Add(this.dateVisittime);
            this.panelCnter.Controls.Add(this.listBoxVisitDate);
            this.panelCnter.Controls.Add(this.myTextBoxContent);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Size = new System.Drawing.Size(541, 352);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(476, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(377, 4);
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
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(101, 203, 222);
            this.label16.Location = new System.Drawing.Point(40, 45);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(213, 19);
            this.label16.TabIndex = 12;
            this.label16.Text = "2、可对客户回访进行添加编辑";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(101, 203, 222);
            this.label11.Location = new System.Drawing.Point(40, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(168, 19);
            this.label11.TabIndex = 11;
            this.label11.Text = "1、客户回访的内容编辑";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(129, 201, 213);
            this.label1.Location = new System.Drawing.Point(9, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "2、查询客户回访的详细时间";
            // 
            // labelCustomName
            // 
            this.labelCustomName.AutoSize = true;
            this.labelCustomName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelCustomName.Location = new System.Drawing.Point(220, 24);
            this.labelCustomName.Name = "labelCustomName";
            this.labelCustomName.Size = new System.Drawing.Size(53, 12);
            this.labelCustomName.TabIndex = 33;
            this.labelCustomName.Text = "宝宝姓名";
            // 
            // dateVisittime
            // 
            this.dateVisittime.CalendarForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dateVisittime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateVisittime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateVisittime.Location = new System.Drawing.Point(222, 53);
            this.dateVisittime.Name = "dateVisittime";
            this.dateVisittime.ShowUpDown = true;
            this.dateVisittime.Size = new System.Drawing.Size(305, 21);
            this.dateVisittime.TabIndex = 1;
            // 
            // listBoxVisitDate
            // 
            this.listBoxVisitDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxVisitDate.DisplayMember = "visittime";
            this.listBoxVisitDate.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listBoxVisitDate.FormattingEnabled = true;
            this.listBoxVisitDate.ItemHeight = 12;
            this.listBoxVisitDate.Location = new System.Drawing.Point(18, 24);
            this.listBoxVisitDate.Name = "listBoxVisitDate";
            this.listBoxVisitDate.Size = new System.Drawing.Size(120, 314);
            this.listBoxVisitDate.TabIndex = 0;
            this.listBoxVisitDate.ValueMember = "id";
            this.listBoxVisitDate.SelectedIndexChanged += new System.EventHandler(this.listBoxVisitDate_SelectedIndexChanged);
            // 
            // myTextBoxContent
            // 
            this.myTextBoxContent.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxContent.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxContent.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxContent.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxContent.Location = new System.Drawing.Point(222, 95);
            this.myTextBoxContent.Multiline = true;
            this.myTextBoxContent.Name = "myTextBoxContent";
            this.myTextBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myTextBoxContent.Size = new System.Drawing.Size(305, 211);
            this.myTextBoxContent.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(149, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "客户意向：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(149, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "回访时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(149, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "宝宝姓名：";
            // 
            // buttonAddVisit
            // 
            this.buttonAddVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddVisit.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonAddVisit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonAddVisit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddVisit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonAddVisit.FlatAppearance.BorderSize = 0;
            this.buttonAddVisit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddVisit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddVisit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddVisit.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonAddVisit.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonAddVisit.Location = new System.Drawing.Point(371, 316);
            this.buttonAddVisit.Name = "buttonAddVisit";
            this.buttonAddVisit.Size = new System.Drawing.Size(75, 22);
            this.buttonAddVisit.TabIndex = 3;
            this.buttonAddVisit.TabStop = false;
            this.buttonAddVisit.Text = "保存";
            this.buttonAddVisit.UseVisualStyleBackColor = true;
            this.buttonAddVisit.Click += new System.EventHandler(this.buttonAddVisit_Click);
            this.buttonAddVisit.MouseEnter += new System.EventHandler(this.buttonPublic_MouseEnter);
            this.buttonAddVisit.MouseLeave += new System.EventHandler(this.buttonPublic_MouseLeave);
            // 
            // buttonDeleteVisit
            // 
            this.buttonDeleteVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteVisit.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonDeleteVisit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonDeleteVisit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDeleteVisit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonDeleteVisit.FlatAppearance.BorderSize = 0;
            this.buttonDeleteVisit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteVisit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteVisit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteVisit.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonDeleteVisit.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonDeleteVisit.Location = new System.Drawing.Point(452, 316);
            this.buttonDeleteVisit.Name = "buttonDeleteVisit";
            this.buttonDeleteVisit.Size = new System.Drawing.Size(75, 22);
            this.buttonDeleteVisit.TabIndex = 4;
            this.buttonDeleteVisit.TabStop = false;
            this.buttonDeleteVisit.Text = "删除";
            this.buttonDeleteVisit.UseVisualStyleBackColor = true;
            this.buttonDeleteVisit.Click += new System.EventHandler(this.buttonDeleteVisit_Click);
            // 
            // VisitEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 482);
            this.Name = "VisitEdit";
            this.Opacity = 1D;
            this.Text = "客户管理-回访记录";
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
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCustomName;
        private System.Windows.Forms.DateTimePicker dateVisittime;
        private System.Windows.Forms.ListBox listBoxVisitDate;
        private Common.MyTextBox myTextBoxContent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonAddVisit;
        private System.Windows.Forms.Button buttonDeleteVisit;
    }
}
