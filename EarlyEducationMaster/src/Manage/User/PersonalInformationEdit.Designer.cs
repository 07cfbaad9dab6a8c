namespace EarlyEducationMaster.Com.Manage.User
{
    partial class PersonalInformationEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalInformationEdit));
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelLoginName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labUserName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOldPwd = new Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNewPwd = new Common.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtReNewPwd = new Common.MyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPhone = new Common.MyTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxEmail = new Common.MyTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelCreateDate = new System.Windows.Forms.Label();
            this.pictureBoxBabyHead = new System.Windows.Forms.PictureBox();
            this.buttonSelectHead = new System.Windows.Forms.Button();
            this.panelViewHead = new System.Windows.Forms.Panel();
            this.buttonSaveHead = new System.Windows.Forms.Button();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelHead = new System.Windows.Forms.FlowLayoutPanel();
            this.panelViewMessageHead = new System.Windows.Forms.Panel();
            this.buttonClosePanel = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBabyHead)).BeginInit();
            this.panelViewHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panelViewMessageHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(97, 14);
            this.labelTitle.Text = "编辑个人信息";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(9, 10);
            this.labelTip.Size = new System.Drawing.Size(168, 12);
            this.labelTip.Text = "1、当前登录用户可修改密码";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(464, 410);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 369);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.label8);
            this.panelMiddleTop.Controls.SetChildIndex(this.label8, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.labelTip, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.panelViewHead);
            this.panelCnter.Controls.Add(this.buttonSelectHead);
            this.panelCnter.Controls.Add(this.pictureBoxBabyHead);
            this.panelCnter.Controls.Add(this.labelCreateDate);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.textBoxEmail);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.textBoxPhone);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.txtReNewPwd);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.txtNewPwd);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.txtOldPwd);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.labUserName);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.labelLoginName);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Size = new System.Drawing.Size(464, 280);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(300, 4);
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
            this.label8.Size = new System.Drawing.Size(298, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "2、手机和邮箱的正确性将影响内部提醒等相关功能";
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
            this.label1.Text = "登 陆 名：";
            // 
            // labelLoginName
            // 
            this.labelLoginName.AutoSize = true;
            this.labelLoginName.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelLoginName.Font = new System.Drawing.Font("宋体", 9F);
            this.labelLoginName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelLoginName.Location = new System.Drawing.Point(89, 24);
            this.labelLoginName.Name = "labelLoginName";
            this.labelLoginName.Size = new System.Drawing.Size(41, 12);
            this.labelLoginName.TabIndex = 159;
            this.labelLoginName.Text = "登陆名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(18, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 160;
            this.label2.Text = "用 户 名：";
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labUserName.Font = new System.Drawing.Font("宋体", 9F);
            this.labUserName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labUserName.Location = new System.Drawing.Point(89, 53);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(41, 12);
            this.labUserName.TabIndex = 161;
            this.labUserName.Text = "用户名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(18, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 162;
            this.label3.Text = "旧 密 码：";
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtOldPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOldPwd.Font = new System.Drawing.Font("宋体", 9F);
            this.txtOldPwd.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtOldPwd.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.txtOldPwd.Location = new System.Drawing.Point(91, 80);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.Size = new System.Drawing.Size(180, 21);
            this.txtOldPwd.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(18, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 176;
            this.label4.Text = "新 密 码：";
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtNewPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewPwd.Font = new System.Drawing.Font("宋体", 9F);
            this.txtNewPwd.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtNewPwd.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.txtNewPwd.Location = new System.Drawing.Point(91, 112);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(180, 21);
            this.txtNewPwd.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(18, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 178;
            this.label5.Text = "确认密码：";
            // 
            // txtReNewPwd
            // 
            this.txtReNewPwd.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtReNewPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReNewPwd.Font = new System.Drawing.Font("宋体", 9F);
            this.txtReNewPwd.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtReNewPwd.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.txtReNewPwd.Location = new System.Drawing.Point(91, 145);
            this.txtReNewPwd.Name = "txtReNewPwd";
            this.txtReNewPwd.PasswordChar = '*';
            this.txtReNewPwd.Size = new System.Drawing.Size(180, 21);
            this.txtReNewPwd.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(18, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 180;
            this.label6.Text = "手机号码：";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPhone.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxPhone.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxPhone.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxPhone.Location = new System.Drawing.Point(91, 178);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(180, 21);
            this.textBoxPhone.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label7.Location = new System.Drawing.Point(18, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 182;
            this.label7.Text = "电子邮箱：";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEmail.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxEmail.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxEmail.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxEmail.Location = new System.Drawing.Point(91, 211);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(180, 21);
            this.textBoxEmail.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(18, 246);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 184;
            this.label9.Text = "创建日期：";
            // 
            // labelCreateDate
            // 
            this.labelCreateDate.AutoSize = true;
            this.labelCreateDate.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelCreateDate.Font = new System.Drawing.Font("宋体", 9F);
            this.labelCreateDate.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelCreateDate.Location = new System.Drawing.Point(89, 246);
            this.labelCreateDate.Name = "labelCreateDate";
            this.labelCreateDate.Size = new System.Drawing.Size(53, 12);
            this.labelCreateDate.TabIndex = 185;
            this.labelCreateDate.Text = "创建日期";
            // 
            // pictureBoxBabyHead
            // 
            this.pictureBoxBabyHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxBabyHead.Image = global::EarlyEducationMaster.Properties.Resources.default_man;
            this.pictureBoxBabyHead.Location = new System.Drawing.Point(297, 24);
            this.pictureBoxBabyHead.Name = "pictureBoxBabyHead";
            this.pictureBoxBabyHead.Size = new System.Drawing.Size(140, 140);
            this.pictureBoxBabyHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBabyHead.TabIndex = 186;
            this.pictureBoxBabyHead.TabStop = false;
            // 
            // buttonSelectHead
            // 
            this.buttonSelectHead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectHead.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonSelectHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSelectHead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSelectHead.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSelectHead.FlatAppearance.BorderSize = 0;
            this.buttonSelectHead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSelectHead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSelectHead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectHead.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSelectHead.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonSelectHead.Location = new System.Drawing.Point(331, 175);
            this.buttonSelectHead.Name = "buttonSelectHead";
            this.buttonSelectHead.Size = new System.Drawing.Size(75, 22);
            this.buttonSelectHead.TabIndex = 5;
            this.buttonSelectHead.TabStop = false;
            this.buttonSelectHead.Text = "选择头像";
            this.buttonSelectHead.UseVisualStyleBackColor = true;
            this.buttonSelectHead.Click += new System.EventHandler(this.buttonSelectHead_Click);
            this.buttonSelectHead.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonSelectHead.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // panelViewHead
            // 
            this.panelViewHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelViewHead.Controls.Add(this.buttonSaveHead);
            this.panelViewHead.Controls.Add(this.pictureBoxPreview);
            this.panelViewHead.Controls.Add(this.label12);
            this.panelViewHead.Controls.Add(this.groupBox1);
            this.panelViewHead.Controls.Add(this.panelViewMessageHead);
            this.panelViewHead.Location = new System.Drawing.Point(9, 6);
            this.panelViewHead.Name = "panelViewHead";
            this.panelViewHead.Size = new System.Drawing.Size(446, 274);
            this.panelViewHead.TabIndex = 188;
            this.panelViewHead.Visible = false;
            // 
            // buttonSaveHead
            // 
            this.buttonSaveHead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveHead.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonSaveHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSaveHead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSaveHead.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSaveHead.FlatAppearance.BorderSize = 0;
            this.buttonSaveHead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSaveHead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSaveHead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveHead.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSaveHead.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonSaveHead.Location = new System.Drawing.Point(329, 217);
            this.buttonSaveHead.Name = "buttonSaveHead";
            this.buttonSaveHead.Size = new System.Drawing.Size(75, 22);
            this.buttonSaveHead.TabIndex = 70;
            this.buttonSaveHead.TabStop = false;
            this.buttonSaveHead.Text = "保存头像";
            this.buttonSaveHead.UseVisualStyleBackColor = true;
            this.buttonSaveHead.Click += new System.EventHandler(this.button2_Click);
            this.buttonSaveHead.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonSaveHead.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxPreview.Image = global::EarlyEducationMaster.Properties.Resources.default_man;
            this.pictureBoxPreview.Location = new System.Drawing.Point(303, 70);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(120, 120);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPreview.TabIndex = 69;
            this.pictureBoxPreview.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label12.Location = new System.Drawing.Point(291, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 68;
            this.label12.Text = "预览头像";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanelHead);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.groupBox1.Location = new System.Drawing.Point(6, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 230);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "系统头像";
            // 
            // flowLayoutPanelHead
            // 
            this.flowLayoutPanelHead.AutoScroll = true;
            this.flowLayoutPanelHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelHead.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelHead.Name = "flowLayoutPanelHead";
            this.flowLayoutPanelHead.Size = new System.Drawing.Size(273, 210);
            this.flowLayoutPanelHead.TabIndex = 0;
            // 
            // panelViewMessageHead
            // 
            this.panelViewMessageHead.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelViewMessageHead.BackgroundImage")));
            this.panelViewMessageHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelViewMessageHead.Controls.Add(this.buttonClosePanel);
            this.panelViewMessageHead.Controls.Add(this.label22);
            this.panelViewMessageHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelViewMessageHead.Location = new System.Drawing.Point(0, 0);
            this.panelViewMessageHead.Name = "panelViewMessageHead";
            this.panelViewMessageHead.Size = new System.Drawing.Size(444, 31);
            this.panelViewMessageHead.TabIndex = 0;
            // 
            // buttonClosePanel
            // 
            this.buttonClosePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClosePanel.BackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
            this.buttonClosePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClosePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClosePanel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClosePanel.FlatAppearance.BorderSize = 0;
            this.buttonClosePanel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClosePanel.Location = new System.Drawing.Point(412, 0);
            this.buttonClosePanel.Name = "buttonClosePanel";
            this.buttonClosePanel.Size = new System.Drawing.Size(29, 22);
            this.buttonClosePanel.TabIndex = 24;
            this.buttonClosePanel.TabStop = false;
            this.buttonClosePanel.UseVisualStyleBackColor = false;
            this.buttonClosePanel.Click += new System.EventHandler(this.buttonClosePanel_Click);
            this.buttonClosePanel.MouseEnter += new System.EventHandler(this.PublicButton2_MouseEnter);
            this.buttonClosePanel.MouseLeave += new System.EventHandler(this.PublicButton2_MouseLeave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(29, 112, 145);
            this.label22.Location = new System.Drawing.Point(7, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(67, 14);
            this.label22.TabIndex = 1;
            this.label22.Text = "选择头像";
            // 
            // PersonalInformationEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 410);
            this.Name = "PersonalInformationEdit";
            this.Opacity = 1D;
            this.Text = "编辑个人信息";
            this.Load += new System.EventHandler(this.Edit_WJDC_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBabyHead)).EndInit();
            this.panelViewHead.ResumeLayout(false);
            this.panelViewHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panelViewMessageHead.ResumeLayout(false);
            this.panelViewMessageHead.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLoginName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.Label label3;
        private Common.MyTextBox txtOldPwd;
        private System.Windows.Forms.Label label4;
        private Common.MyTextBox txtNewPwd;
        private System.Windows.Forms.Label label5;
        private Common.MyTextBox txtReNewPwd;
        private System.Windows.Forms.Label label6;
        private Common.MyTextBox textBoxPhone;
        private System.Windows.Forms.Label label7;
        private Common.MyTextBox textBoxEmail;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelCreateDate;
        private System.Windows.Forms.PictureBox pictureBoxBabyHead;
        private System.Windows.Forms.Button buttonSelectHead;
        private System.Windows.Forms.Panel panelViewHead;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHead;
        private System.Windows.Forms.Panel panelViewMessageHead;
        private System.Windows.Forms.Button buttonClosePanel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button buttonSaveHead;
    }
}
