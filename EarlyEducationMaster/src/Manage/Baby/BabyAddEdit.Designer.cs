namespace EarlyEducationMaster.Com.Manage.Baby
{
    partial class BabyAddEdit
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

        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new Common.MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxNickName = new Common.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxEnglishName = new Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButtonGirl = new System.Windows.Forms.RadioButton();
            this.radioButtonBoy = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePickerBirthday = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxFamilyName = new Common.MyTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxRelation = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPhone = new Common.MyTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxEmail = new Common.MyTextBox();
            this.checkBoxEmailStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxMessageStatus = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxAddress = new Common.MyTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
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
            this.labelTitle.Text = "会员管理-编辑会员";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(9, 10);
            this.labelTip.Size = new System.Drawing.Size(103, 12);
            this.labelTip.Text = "1、会员编辑管理";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(528, 432);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(528, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 391);
            this.panelBottom.Size = new System.Drawing.Size(528, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.label8);
            this.panelMiddleTop.Size = new System.Drawing.Size(528, 54);
            this.panelMiddleTop.Controls.SetChildIndex(this.labelTip, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.label8, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.label15);
            this.panelCnter.Controls.Add(this.label12);
            this.panelCnter.Controls.Add(this.label16);
            this.panelCnter.Controls.Add(this.textBoxAddress);
            this.panelCnter.Controls.Add(this.label11);
            this.panelCnter.Controls.Add(this.checkBoxEmailStatus);
            this.panelCnter.Controls.Add(this.checkBoxMessageStatus);
            this.panelCnter.Controls.Add(this.textBoxEmail);
            this.panelCnter.Controls.Add(this.label10);
            this.panelCnter.Controls.Add(this.textBoxPhone);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.comboBoxRelation);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.textBoxFamilyName);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.dateTimePickerBirthday);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.radioButtonGirl);
            this.panelCnter.Controls.Add(this.radioButtonBoy);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.textBoxEnglishName);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.textBoxNickName);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.textBoxName);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Size = new System.Drawing.Size(528, 302);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(462, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(364, 4);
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
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(129, 201, 213);
            this.label8.Location = new System.Drawing.Point(9, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(376, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "2、建议详细录入会员邮箱及手机号码，以便会员提醒方式多样化";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "会员姓名：";
            // 
            // textBoxName
            // 
            this.textBoxName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxName.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxName.Location = new System.Drawing.Point(89, 19);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(150, 21);
            this.textBoxName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(269, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 50;
            this.label2.Text = "会员昵称：";
            // 
            // textBoxNickName
            // 
            this.textBoxNickName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxNickName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNickName.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxNickName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxNickName.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxNickName.Location = new System.Drawing.Point(340, 19);
            this.textBoxNickName.Name = "textBoxNickName";
            this.textBoxNickName.Size = new System.Drawing.Size(150, 21);
            this.textBoxNickName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(18, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "英 文 名：";
            // 
            // textBoxEnglishName
            // 
            this.textBoxEnglishName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxEnglishName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEnglishName.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxEnglishName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxEnglishName.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxEnglishName.Location = new System.Drawing.Point(89, 56);
            this.textBoxEnglishName.Name = "textBoxEnglishName";
            this.textBoxEnglishName.Size = new System.Drawing.Size(150, 21);
            this.textBoxEnglishName.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(269, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 54;
            this.label4.Text = "会员性别：";
            // 
            // radioButtonGirl
            // 
            this.radioButtonGirl.AutoSize = true;
            this.radioButtonGirl.Font = new System.Drawing.Font("宋体", 9F);
            this.radioButtonGirl.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.radioButtonGirl.Location = new System.Drawing.Point(381, 58);
            this.radioButtonGirl.Name = "radioButtonGirl";
            this.radioButtonGirl.Size = new System.Drawing.Size(35, 16);
            this.radioButtonGirl.TabIndex = 4;
            this.radioButtonGirl.TabStop = true;
            this.radioButtonGirl.Text = "女";
            this.radioButtonGirl.UseVisualStyleBackColor = true;
            // 
            // radioButtonBoy
            // 
            this.radioButtonBoy.AutoSize = true;
            this.radioButtonBoy.Checked = true;
            this.radioButtonBoy.Font = new System.Drawing.Font("宋体", 9F);
            this.radioButtonBoy.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.radioButtonBoy.Location = new System.Drawing.Point(340, 58);
            this.radioButtonBoy.Name = "radioButtonBoy";
            this.radioButtonBoy.Size = new System.Drawing.Size(35, 16);
            this.radioButtonBoy.TabIndex = 3;
            this.radioButtonBoy.TabStop = true;
            this.radioButtonBoy.Text = "男";
            this.radioButtonBoy.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(18, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 57;
            this.label5.Text = "出生日期：";
            // 
            // dateTimePickerBirthday
            // 
            this.dateTimePickerBirthday.CalendarForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dateTimePickerBirthday.Font = new System.Drawing.Font("宋体", 9F);
            this.dateTimePickerBirthday.Location = new System.Drawing.Point(89, 94);
            this.dateTimePickerBirthday.Name = "dateTimePickerBirthday";
            this.dateTimePickerBirthday.Size = new System.Drawing.Size(150, 21);
            this.dateTimePickerBirthday.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(18, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 59;
            this.label6.Text = "成员姓名：";
            // 
            // textBoxFamilyName
            // 
            this.textBoxFamilyName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxFamilyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFamilyName.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxFamilyName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxFamilyName.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxFamilyName.Location = new System.Drawing.Point(89, 132);
            this.textBoxFamilyName.Name = "textBoxFamilyName";
            this.textBoxFamilyName.Size = new System.Drawing.Size(150, 21);
            this.textBoxFamilyName.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label7.Location = new System.Drawing.Point(269, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 61;
            this.label7.Text = "家庭关系：";
            // 
            // comboBoxRelation
            // 
            this.comboBoxRelation.BackColor = System.Drawing.Color.White;
            this.comboBoxRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelation.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxRelation.FormattingEnabled = true;
            this.comboBoxRelation.Location = new System.Drawing.Point(340, 134);
            this.comboBoxRelation.MaxDropDownItems = 100;
            this.comboBoxRelation.Name = "comboBoxRelation";
            this.comboBoxRelation.Size = new System.Drawing.Size(150, 20);
            this.comboBoxRelation.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(18, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 63;
            this.label9.Text = "手机号码：";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPhone.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxPhone.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxPhone.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxPhone.Location = new System.Drawing.Point(89, 171);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(150, 21);
            this.textBoxPhone.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label10.Location = new System.Drawing.Point(269, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 65;
            this.label10.Text = "电子邮箱：";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEmail.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxEmail.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxEmail.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxEmail.Location = new System.Drawing.Point(340, 171);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(150, 21);
            this.textBoxEmail.TabIndex = 9;
            // 
            // checkBoxEmailStatus
            // 
            this.checkBoxEmailStatus.AutoSize = true;
            this.checkBoxEmailStatus.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBoxEmailStatus.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkBoxEmailStatus.Location = new System.Drawing.Point(415, 270);
            this.checkBoxEmailStatus.Name = "checkBoxEmailStatus";
            this.checkBoxEmailStatus.Size = new System.Drawing.Size(72, 16);
            this.checkBoxEmailStatus.TabIndex = 68;
            this.checkBoxEmailStatus.Text = "邮件推广";
            this.checkBoxEmailStatus.UseVisualStyleBackColor = true;
            // 
            // checkBoxMessageStatus
            // 
            this.checkBoxMessageStatus.AutoSize = true;
            this.checkBoxMessageStatus.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBoxMessageStatus.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkBoxMessageStatus.Location = new System.Drawing.Point(334, 270);
            this.checkBoxMessageStatus.Name = "checkBoxMessageStatus";
            this.checkBoxMessageStatus.Size = new System.Drawing.Size(72, 16);
            this.checkBoxMessageStatus.TabIndex = 67;
            this.checkBoxMessageStatus.Text = "短信推广";
            this.checkBoxMessageStatus.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label11.Location = new System.Drawing.Point(18, 212);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 69;
            this.label11.Text = "家庭住址：";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAddress.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxAddress.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAddress.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxAddress.Location = new System.Drawing.Point(89, 212);
            this.textBoxAddress.Multiline = true;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAddress.Size = new System.Drawing.Size(401, 42);
            this.textBoxAddress.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 11F);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(245, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(15, 15);
            this.label16.TabIndex = 70;
            this.label16.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(245, 95);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 15);
            this.label12.TabIndex = 71;
            this.label12.Text = "*";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 11F);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(245, 173);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 15);
            this.label15.TabIndex = 74;
            this.label15.Text = "*";
            // 
            // BabyAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 432);
            this.Name = "BabyAddEdit";
            this.Opacity = 1D;
            this.Text = "会员管理-编辑会员";
            this.Load += new System.EventHandler(this.BabyAddEdit_Load);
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

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private Common.MyTextBox textBoxName;
        private System.Windows.Forms.Label label2;
        private Common.MyTextBox textBoxNickName;
        private System.Windows.Forms.Label label3;
        private Common.MyTextBox textBoxEnglishName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioButtonGirl;
        private System.Windows.Forms.RadioButton radioButtonBoy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTimePickerBirthday;
        private System.Windows.Forms.Label label6;
        private Common.MyTextBox textBoxFamilyName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxRelation;
        private System.Windows.Forms.Label label9;
        private Common.MyTextBox textBoxPhone;
        private System.Windows.Forms.Label label10;
        private Common.MyTextBox textBoxEmail;
        private System.Windows.Forms.CheckBox checkBoxEmailStatus;
        private System.Windows.Forms.CheckBox checkBoxMessageStatus;
        private System.Windows.Forms.Label label11;
        private Common.MyTextBox textBoxAddress;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
    }
}
