namespace EarlyEducationMaster.Com.Manage.User
{
    partial class UserAddEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAddEdit));
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new Common.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOrgans = new Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLoginName = new Common.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPassword = new Common.MyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPhone = new Common.MyTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEmail = new Common.MyTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.radNotLock = new System.Windows.Forms.RadioButton();
            this.radIsLock = new System.Windows.Forms.RadioButton();
            this.buttonSelectHead = new System.Windows.Forms.Button();
            this.pictureBoxBabyHead = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.checkedListBoxUser = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.panelViewOrgans = new System.Windows.Forms.Panel();
            this.listBoxOrgans = new System.Windows.Forms.ListBox();
            this.panelViewMessageHead = new System.Windows.Forms.Panel();
            this.buttonClosePanel = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.panelViewHead = new System.Windows.Forms.Panel();
            this.buttonSaveHead = new System.Windows.Forms.Button();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelHead = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelPopedom = new System.Windows.Forms.Panel();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBabyHead)).BeginInit();
            this.panelViewOrgans.SuspendLayout();
            this.panelViewMessageHead.SuspendLayout();
            this.panelViewHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "人员管理-编辑人员";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(8, 8);
            this.labelTip.Size = new System.Drawing.Size(272, 12);
            this.labelTip.Text = "1、根据中心情况，某员工可同时选择多种职位";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(704, 421);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(704, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 380);
            this.panelBottom.Size = new System.Drawing.Size(704, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.label1);
            this.panelMiddleTop.Controls.Add(this.label8);
            this.panelMiddleTop.Size = new System.Drawing.Size(704, 68);
            this.panelMiddleTop.Controls.SetChildIndex(this.label8, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.label1, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.labelTip, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.panelViewHead);
            this.panelCnter.Controls.Add(this.panelViewOrgans);
            this.panelCnter.Controls.Add(this.panelPopedom);
            this.panelCnter.Controls.Add(this.linkLabel);
            this.panelCnter.Controls.Add(this.panel1);
            this.panelCnter.Controls.Add(this.label11);
            this.panelCnter.Controls.Add(this.checkedListBoxUser);
            this.panelCnter.Controls.Add(this.panel);
            this.panelCnter.Controls.Add(this.label10);
            this.panelCnter.Controls.Add(this.buttonSelectHead);
            this.panelCnter.Controls.Add(this.pictureBoxBabyHead);
            this.panelCnter.Controls.Add(this.radNotLock);
            this.panelCnter.Controls.Add(this.radIsLock);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.txtEmail);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.textBoxPhone);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.textBoxPassword);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.txtLoginName);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.txtOrgans);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.txtName);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Location = new System.Drawing.Point(0, 103);
            this.panelCnter.Size = new System.Drawing.Size(704, 277);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(637, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(540, 4);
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
            this.label8.Location = new System.Drawing.Point(8, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(480, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "2、职位选择：选择您将要分配给该人员的职位，不同的职位对应有不同的功能权限";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(129, 201, 213);
            this.label1.Location = new System.Drawing.Point(8, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(402, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "3、权限审核：分配给人员在使用系统时针对某些特定功能所有的权限";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(170, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "用户名称：";
            // 
            // txtName
            // 
            this.txtName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtName.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.txtName.Location = new System.Drawing.Point(241, 21);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(140, 21);
            this.txtName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(170, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 110;
            this.label3.Text = "所属机构：";
            // 
            // txtOrgans
            // 
            this.txtOrgans.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtOrgans.BackColor = System.Drawing.Color.White;
            this.txtOrgans.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrgans.Enabled = false;
            this.txtOrgans.Font = new System.Drawing.Font("宋体", 9F);
            this.txtOrgans.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtOrgans.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.txtOrgans.Location = new System.Drawing.Point(241, 57);
            this.txtOrgans.Name = "txtOrgans";
            this.txtOrgans.Size = new System.Drawing.Size(140, 21);
            this.txtOrgans.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(170, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 112;
            this.label4.Text = "登录账号：";
            // 
            // txtLoginName
            // 
            this.txtLoginName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtLoginName.BackColor = System.Drawing.Color.White;
            this.txtLoginName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtLoginName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtLoginName.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.txtLoginName.Location = new System.Drawing.Point(241, 94);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(140, 21);
            this.txtLoginName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(170, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 114;
            this.label5.Text = "登录密码：";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxPassword.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxPassword.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxPassword.Location = new System.Drawing.Point(241, 130);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(140, 21);
            this.textBoxPassword.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(170, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 116;
            this.label6.Text = "手机号码：";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPhone.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxPhone.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxPhone.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxPhone.Location = new System.Drawing.Point(241, 166);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(140, 21);
            this.textBoxPhone.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label7.Location = new System.Drawing.Point(170, 207);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 118;
            this.label7.Text = "电子邮箱：";
            // 
            // txtEmail
            // 
            this.txtEmail.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.Font = new System.Drawing.Font("宋体", 9F);
            this.txtEmail.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtEmail.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.txtEmail.Location = new System.Drawing.Point(241, 202);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(140, 21);
            this.txtEmail.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(170, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 120;
            this.label9.Text = "锁定用户：";
            // 
            // radNotLock
            // 
            this.radNotLock.AutoSize = true;
            this.radNotLock.BackColor = System.Drawing.Color.Transparent;
            this.radNotLock.Checked = true;
            this.radNotLock.Font = new System.Drawing.Font("宋体", 9F);
            this.radNotLock.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.radNotLock.Location = new System.Drawing.Point(282, 238);
            this.radNotLock.Name = "radNotLock";
            this.radNotLock.Size = new System.Drawing.Size(35, 16);
            this.radNotLock.TabIndex = 7;
            this.radNotLock.TabStop = true;
            this.radNotLock.Text = "否";
            this.radNotLock.UseVisualStyleBackColor = false;
            // 
            // radIsLock
            // 
            this.radIsLock.AutoSize = true;
            this.radIsLock.BackColor = System.Drawing.Color.Transparent;
            this.radIsLock.Font = new System.Drawing.Font("宋体", 9F);
            this.radIsLock.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.radIsLock.Location = new System.Drawing.Point(241, 238);
            this.radIsLock.Name = "radIsLock";
            this.radIsLock.Size = new System.Drawing.Size(35, 16);
            this.radIsLock.TabIndex = 6;
            this.radIsLock.Text = "是";
            this.radIsLock.UseVisualStyleBackColor = false;
            // 
            // buttonSelectHead
            // 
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
            this.buttonSelectHead.Location = new System.Drawing.Point(53, 179);
            this.buttonSelectHead.Name = "buttonSelectHead";
            this.buttonSelectHead.Size = new System.Drawing.Size(75, 22);
            this.buttonSelectHead.TabIndex = 0;
            this.buttonSelectHead.TabStop = false;
            this.buttonSelectHead.Text = "选择头像";
            this.buttonSelectHead.UseVisualStyleBackColor = true;
            this.buttonSelectHead.Click += new System.EventHandler(this.buttonSaveHead_Click);
            this.buttonSelectHead.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonSelectHead.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // pictureBoxBabyHead
            // 
            this.pictureBoxBabyHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxBabyHead.Image = global::EarlyEducationMaster.Properties.Resources.default_man;
            this.pictureBoxBabyHead.Location = new System.Drawing.Point(18, 24);
            this.pictureBoxBabyHead.Name = "pictureBoxBabyHead";
            this.pictureBoxBabyHead.Size = new System.Drawing.Size(140, 140);
            this.pictureBoxBabyHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBabyHead.TabIndex = 188;
            this.pictureBoxBabyHead.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label10.Location = new System.Drawing.Point(423, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 12);
            this.label10.TabIndex = 189;
            this.label10.Text = "职位选择";
            // 
            // panel
            // 
            this.panel.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.line;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Location = new System.Drawing.Point(425, 41);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(260, 1);
            this.panel.TabIndex = 190;
            // 
            // checkedListBoxUser
            // 
            this.checkedListBoxUser.BackColor = System.Drawing.Color.White;
            this.checkedListBoxUser.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkedListBoxUser.FormattingEnabled = true;
            this.checkedListBoxUser.Location = new System.Drawing.Point(425, 48);
            this.checkedListBoxUser.MultiColumn = true;
            this.checkedListBoxUser.Name = "checkedListBoxUser";
            this.checkedListBoxUser.Size = new System.Drawing.Size(260, 84);
            this.checkedListBoxUser.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.line;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(425, 162);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 1);
            this.panel1.TabIndex = 193;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label11.Location = new System.Drawing.Point(423, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 12);
            this.label11.TabIndex = 192;
            this.label11.Text = "权限审核";
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabel.Location = new System.Drawing.Point(389, 61);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(29, 12);
            this.linkLabel.TabIndex = 194;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "选择";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panelViewOrgans
            // 
            this.panelViewOrgans.BackColor = System.Drawing.Color.White;
            this.panelViewOrgans.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelViewOrgans.Controls.Add(this.listBoxOrgans);
            this.panelViewOrgans.Controls.Add(this.panelViewMessageHead);
            this.panelViewOrgans.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelViewOrgans.Location = new System.Drawing.Point(385, 60);
            this.panelViewOrgans.Name = "panelViewOrgans";
            this.panelViewOrgans.Size = new System.Drawing.Size(166, 190);
            this.panelViewOrgans.TabIndex = 195;
            this.panelViewOrgans.Visible = false;
            // 
            // listBoxOrgans
            // 
            this.listBoxOrgans.BackColor = System.Drawing.Color.White;
            this.listBoxOrgans.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxOrgans.Font = new System.Drawing.Font("宋体", 9F);
            this.listBoxOrgans.FormattingEnabled = true;
            this.listBoxOrgans.ItemHeight = 12;
            this.listBoxOrgans.Location = new System.Drawing.Point(2, 33);
            this.listBoxOrgans.Name = "listBoxOrgans";
            this.listBoxOrgans.Size = new System.Drawing.Size(160, 144);
            this.listBoxOrgans.TabIndex = 10;
            this.listBoxOrgans.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxOrgans_MouseDoubleClick);
            // 
            // panelViewMessageHead
            // 
            this.panelViewMessageHead.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelViewMessageHead.BackgroundImage")));
            this.panelViewMessageHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelViewMessageHead.Controls.Add(this.buttonClosePanel);
            this.panelViewMessageHead.Controls.Add(this.label15);
            this.panelViewMessageHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelViewMessageHead.Location = new System.Drawing.Point(0, 0);
            this.panelViewMessageHead.Name = "panelViewMessageHead";
            this.panelViewMessageHead.Size = new System.Drawing.Size(164, 31);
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
            this.buttonClosePanel.Location = new System.Drawing.Point(132, 1);
            this.buttonClosePanel.Name = "buttonClosePanel";
            this.buttonClosePanel.Size = new System.Drawing.Size(29, 22);
            this.buttonClosePanel.TabIndex = 24;
            this.buttonClosePanel.TabStop = false;
            this.buttonClosePanel.UseVisualStyleBackColor = false;
            this.buttonClosePanel.Click += new System.EventHandler(this.buttonClosePanel_Click);
            this.buttonClosePanel.MouseEnter += new System.EventHandler(this.PublicButton2_MouseEnter);
            this.buttonClosePanel.MouseLeave += new System.EventHandler(this.PublicButton2_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(29, 112, 145);
            this.label15.Location = new System.Drawing.Point(7, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 14);
            this.label15.TabIndex = 1;
            this.label15.Text = "所属机构";
            // 
            // panelViewHead
            // 
            this.panelViewHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelViewHead.Controls.Add(this.buttonSaveHead);
            this.panelViewHead.Controls.Add(this.pictureBoxPreview);
            this.panelViewHead.Controls.Add(this.label12);
            this.panelViewHead.Controls.Add(this.groupBox1);
            this.panelViewHead.Controls.Add(this.panel2);
            this.panelViewHead.Location = new System.Drawing.Point(172, 3);
            this.panelViewHead.Name = "panelViewHead";
            this.panelViewHead.Size = new System.Drawing.Size(446, 274);
            this.panelViewHead.TabIndex = 196;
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
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(444, 31);
            this.panel2.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(412, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(29, 22);
            this.button1.TabIndex = 24;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button3_Click);
            this.button1.MouseEnter += new System.EventHandler(this.PublicButton2_MouseEnter);
            this.button1.MouseLeave += new System.EventHandler(this.PublicButton2_MouseLeave);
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
            // panelPopedom
            // 
            this.panelPopedom.AutoScroll = true;
            this.panelPopedom.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panelPopedom.Location = new System.Drawing.Point(425, 170);
            this.panelPopedom.Name = "panelPopedom";
            this.panelPopedom.Size = new System.Drawing.Size(260, 84);
            this.panelPopedom.TabIndex = 9;
            // 
            // UserAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 421);
            this.Name = "UserAddEdit";
            this.Opacity = 1D;
            this.Text = "人员管理-编辑人员";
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
            this.panelViewOrgans.ResumeLayout(false);
            this.panelViewMessageHead.ResumeLayout(false);
            this.panelViewMessageHead.PerformLayout();
            this.panelViewHead.ResumeLayout(false);
            this.panelViewHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Common.MyTextBox txtName;
        private System.Windows.Forms.Label label3;
        private Common.MyTextBox txtOrgans;
        private System.Windows.Forms.Label label4;
        private Common.MyTextBox txtLoginName;
        private System.Windows.Forms.Label label5;
        private Common.MyTextBox textBoxPassword;
        private System.Windows.Forms.Label label6;
        private Common.MyTextBox textBoxPhone;
        private System.Windows.Forms.Label label7;
        private Common.MyTextBox txtEmail;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radNotLock;
        private System.Windows.Forms.RadioButton radIsLock;
        private System.Windows.Forms.Button buttonSelectHead;
        private System.Windows.Forms.PictureBox pictureBoxBabyHead;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.CheckedListBox checkedListBoxUser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Panel panelViewOrgans;
        private System.Windows.Forms.ListBox listBoxOrgans;
        private System.Windows.Forms.Panel panelViewMessageHead;
        private System.Windows.Forms.Button buttonClosePanel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panelViewHead;
        private System.Windows.Forms.Button buttonSaveHead;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHead;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelPopedom;
    }
}
