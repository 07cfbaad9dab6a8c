namespace EarlyEducationMaster.Com.Manage.Groups
{
    partial class GroupsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBoxBabyes = new System.Windows.Forms.ListBox();
            this.bindingSourceBaby = new System.Windows.Forms.BindingSource(this.components);
            this.buttonSearch = new System.Windows.Forms.Button();
            this.myTextBoxSearchValue = new Common.MyTextBox();
            this.textBoxManageNameSearch = new Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.listViewGroups = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGroupName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderManager = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBabyNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCreateUser = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCreateDate = new System.Windows.Forms.ColumnHeader();
            this.linkLabelDeleteBaby = new System.Windows.Forms.LinkLabel();
            this.linkLabelAddBaby = new System.Windows.Forms.LinkLabel();
            this.linkLabelMailRemind = new System.Windows.Forms.LinkLabel();
            this.linkLabelMessageRemind = new System.Windows.Forms.LinkLabel();
            this.linkLabelUpdateGroup = new System.Windows.Forms.LinkLabel();
            this.linkLabelAddGroup = new System.Windows.Forms.LinkLabel();
            this.textBoxGroupName = new Common.MyTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxManageName = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bindingSourceChannel = new System.Windows.Forms.BindingSource(this.components);
            this.linkLabelDeleteGroup = new System.Windows.Forms.LinkLabel();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBaby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "班级管理-我的班级";
            // 
            // labelTip
            // 
            this.labelTip.Size = new System.Drawing.Size(83, 12);
            this.labelTip.Text = "班级辑管管理";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(706, 441);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(706, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 400);
            this.panelBottom.Size = new System.Drawing.Size(706, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(706, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.linkLabelDeleteGroup);
            this.panelCnter.Controls.Add(this.textBoxGroupName);
            this.panelCnter.Controls.Add(this.label8);
            this.panelCnter.Controls.Add(this.comboBoxManageName);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.linkLabelMailRemind);
            this.panelCnter.Controls.Add(this.linkLabelMessageRemind);
            this.panelCnter.Controls.Add(this.linkLabelUpdateGroup);
            this.panelCnter.Controls.Add(this.linkLabelAddGroup);
            this.panelCnter.Controls.Add(this.linkLabelDeleteBaby);
            this.panelCnter.Controls.Add(this.linkLabelAddBaby);
            this.panelCnter.Controls.Add(this.listViewGroups);
            this.panelCnter.Controls.Add(this.buttonSearch);
            this.panelCnter.Controls.Add(this.myTextBoxSearchValue);
            this.panelCnter.Controls.Add(this.textBoxManageNameSearch);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.listBoxBabyes);
            this.panelCnter.Location = new System.Drawing.Point(0, 35);
            this.panelCnter.Size = new System.Drawing.Size(706, 365);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(640, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(542, 4);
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
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancel.Visible = false;
            // 
            // listBoxBabyes
            // 
            this.listBoxBabyes.BackColor = System.Drawing.Color.White;
            this.listBoxBabyes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxBabyes.ColumnWidth = 50;
            this.listBoxBabyes.DataSource = this.bindingSourceBaby;
            this.listBoxBabyes.DisplayMember = "name";
            this.listBoxBabyes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listBoxBabyes.FormattingEnabled = true;
            this.listBoxBabyes.ItemHeight = 12;
            this.listBoxBabyes.Location = new System.Drawing.Point(17, 11);
            this.listBoxBabyes.MultiColumn = true;
            this.listBoxBabyes.Name = "listBoxBabyes";
            this.listBoxBabyes.Size = new System.Drawing.Size(144, 314);
            this.listBoxBabyes.TabIndex = 0;
            this.listBoxBabyes.ValueMember = "id";
            this.listBoxBabyes.SelectedIndexChanged += new System.EventHandler(this.listBoxBabyes_SelectedIndexChanged);
            // 
            // bindingSourceBaby
            // 
            this.bindingSourceBaby.DataSource = typeof(Model.Entity.baby);
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSearch.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSearch.FlatAppearance.BorderSize = 0;
            this.buttonSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.buttonSearch.Location = new System.Drawing.Point(614, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 22);
            this.buttonSearch.TabIndex = 5;
            this.buttonSearch.TabStop = false;
            this.buttonSearch.Text = "查 找";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.MouseEnter += new System.EventHandler(this.buttonSearch_MouseEnter);
            this.buttonSearch.MouseLeave += new System.EventHandler(this.buttonSearch_MouseLeave);
            // 
            // myTextBoxSearchValue
            // 
            this.myTextBoxSearchValue.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(230)))), ((int)(((byte)(248)))));
            this.myTextBoxSearchValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxSearchValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myTextBoxSearchValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.myTextBoxSearchValue.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(183)))), ((int)(((byte)(184)))));
            this.myTextBoxSearchValue.Location = new System.Drawing.Point(248, 11);
            this.myTextBoxSearchValue.Name = "myTextBoxSearchValue";
            this.myTextBoxSearchValue.Size = new System.Drawing.Size(131, 21);
            this.myTextBoxSearchValue.TabIndex = 3;
            // 
            // textBoxManageNameSearch
            // 
            this.textBoxManageNameSearch.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(230)))), ((int)(((byte)(248)))));
            this.textBoxManageNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxManageNameSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxManageNameSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.textBoxManageNameSearch.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(183)))), ((int)(((byte)(184)))));
            this.textBoxManageNameSearch.Location = new System.Drawing.Point(468, 10);
            this.textBoxManageNameSearch.Name = "textBoxManageNameSearch";
            this.textBoxManageNameSearch.Size = new System.Drawing.Size(125, 21);
            this.textBoxManageNameSearch.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label4.Location = new System.Drawing.Point(183, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 190;
            this.label4.Text = "班级名称:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label5.Location = new System.Drawing.Point(397, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 191;
            this.label5.Text = "班 主 任：";
            // 
            // listViewGroups
            // 
            this.listViewGroups.BackColor = System.Drawing.Color.White;
            this.listViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeaderGroupName,
            this.columnHeaderManager,
            this.columnHeaderBabyNumber,
            this.columnHeaderCreateUser,
            this.columnHeaderCreateDate});
            this.listViewGroups.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listViewGroups.FullRowSelect = true;
            this.listViewGroups.GridLines = true;
            this.listViewGroups.Location = new System.Drawing.Point(171, 38);
            this.listViewGroups.MultiSelect = false;
            this.listViewGroups.Name = "listViewGroups";
            this.listViewGroups.Size = new System.Drawing.Size(518, 255);
            this.listViewGroups.TabIndex = 6;
            this.listViewGroups.UseCompatibleStateImageBehavior = false;
            this.listViewGroups.View = System.Windows.Forms.View.Details;
            this.listViewGroups.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "";
            this.columnHeader.Width = 1;
            // 
            // columnHeaderGroupName
            // 
            this.columnHeaderGroupName.Text = "班级名称";
            this.columnHeaderGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderGroupName.Width = 140;
            // 
            // columnHeaderManager
            // 
            this.columnHeaderManager.Text = "班主任";
            this.columnHeaderManager.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderManager.Width = 90;
            // 
            // columnHeaderBabyNumber
            // 
            this.columnHeaderBabyNumber.Text = "会员数量";
            this.columnHeaderBabyNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderBabyNumber.Width = 90;
            // 
            // columnHeaderCreateUser
            // 
            this.columnHeaderCreateUser.Text = "创建用户";
            this.columnHeaderCreateUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderCreateUser.Width = 90;
            // 
            // columnHeaderCreateDate
            // 
            this.columnHeaderCreateDate.Text = "创建日期";
            this.columnHeaderCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderCreateDate.Width = 90;
            // 
            // linkLabelDeleteBaby
            // 
            this.linkLabelDeleteBaby.AutoSize = true;
            this.linkLabelDeleteBaby.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelDeleteBaby.Enabled = false;
            this.linkLabelDeleteBaby.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelDeleteBaby.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.linkLabelDeleteBaby.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDeleteBaby.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelDeleteBaby.Location = new System.Drawing.Point(108, 339);
            this.linkLabelDeleteBaby.Name = "linkLabelDeleteBaby";
            this.linkLabelDeleteBaby.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDeleteBaby.TabIndex = 2;
            this.linkLabelDeleteBaby.TabStop = true;
            this.linkLabelDeleteBaby.Text = "删除会员";
            this.linkLabelDeleteBaby.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDeleteBaby_LinkClicked);
            // 
            // linkLabelAddBaby
            // 
            this.linkLabelAddBaby.AutoSize = true;
            this.linkLabelAddBaby.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelAddBaby.Enabled = false;
            this.linkLabelAddBaby.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelAddBaby.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.linkLabelAddBaby.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAddBaby.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAddBaby.Location = new System.Drawing.Point(49, 339);
            this.linkLabelAddBaby.Name = "linkLabelAddBaby";
            this.linkLabelAddBaby.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAddBaby.TabIndex = 1;
            this.linkLabelAddBaby.TabStop = true;
            this.linkLabelAddBaby.Text = "添加会员";
            this.linkLabelAddBaby.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddBaby_LinkClicked);
            // 
            // linkLabelMailRemind
            // 
            this.linkLabelMailRemind.AutoSize = true;
            this.linkLabelMailRemind.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelMailRemind.Enabled = false;
            this.linkLabelMailRemind.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelMailRemind.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelMailRemind.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelMailRemind.Location = new System.Drawing.Point(636, 339);
            this.linkLabelMailRemind.Name = "linkLabelMailRemind";
            this.linkLabelMailRemind.Size = new System.Drawing.Size(53, 12);
            this.linkLabelMailRemind.TabIndex = 13;
            this.linkLabelMailRemind.TabStop = true;
            this.linkLabelMailRemind.Text = "邮件提醒";
            this.linkLabelMailRemind.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMailRemind_LinkClicked);
            // 
            // linkLabelMessageRemind
            // 
            this.linkLabelMessageRemind.AutoSize = true;
            this.linkLabelMessageRemind.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelMessageRemind.Enabled = false;
            this.linkLabelMessageRemind.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelMessageRemind.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelMessageRemind.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelMessageRemind.Location = new System.Drawing.Point(577, 339);
            this.linkLabelMessageRemind.Name = "linkLabelMessageRemind";
            this.linkLabelMessageRemind.Size = new System.Drawing.Size(53, 12);
            this.linkLabelMessageRemind.TabIndex = 12;
            this.linkLabelMessageRemind.TabStop = true;
            this.linkLabelMessageRemind.Text = "短信提醒";
            this.linkLabelMessageRemind.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMessageRemind_LinkClicked);
            // 
            // linkLabelUpdateGroup
            // 
            this.linkLabelUpdateGroup.AutoSize = true;
            this.linkLabelUpdateGroup.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUpdateGroup.Enabled = false;
            this.linkLabelUpdateGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelUpdateGroup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelUpdateGroup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelUpdateGroup.Location = new System.Drawing.Point(459, 339);
            this.linkLabelUpdateGroup.Name = "linkLabelUpdateGroup";
            this.linkLabelUpdateGroup.Size = new System.Drawing.Size(53, 12);
            this.linkLabelUpdateGroup.TabIndex = 10;
            this.linkLabelUpdateGroup.TabStop = true;
            this.linkLabelUpdateGroup.Text = "修改班级";
            this.linkLabelUpdateGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdateGroup_LinkClicked);
            // 
            // linkLabelAddGroup
            // 
            this.linkLabelAddGroup.AutoSize = true;
            this.linkLabelAddGroup.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelAddGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelAddGroup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAddGroup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAddGroup.Location = new System.Drawing.Point(400, 339);
            this.linkLabelAddGroup.Name = "linkLabelAddGroup";
            this.linkLabelAddGroup.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAddGroup.TabIndex = 9;
            this.linkLabelAddGroup.TabStop = true;
            this.linkLabelAddGroup.Text = "添加班级";
            this.linkLabelAddGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddGroup_LinkClicked);
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(230)))), ((int)(((byte)(248)))));
            this.textBoxGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxGroupName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.textBoxGroupName.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(183)))), ((int)(((byte)(184)))));
            this.textBoxGroupName.Location = new System.Drawing.Point(248, 306);
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Size = new System.Drawing.Size(131, 21);
            this.textBoxGroupName.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label8.Location = new System.Drawing.Point(397, 308);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 203;
            this.label8.Text = "班 主 任:";
            // 
            // comboBoxManageName
            // 
            this.comboBoxManageName.BackColor = System.Drawing.Color.White;
            this.comboBoxManageName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxManageName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxManageName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.comboBoxManageName.FormattingEnabled = true;
            this.comboBoxManageName.Location = new System.Drawing.Point(468, 305);
            this.comboBoxManageName.MaxDropDownItems = 100;
            this.comboBoxManageName.Name = "comboBoxManageName";
            this.comboBoxManageName.Size = new System.Drawing.Size(125, 20);
            this.comboBoxManageName.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label7.Location = new System.Drawing.Point(183, 308);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 202;
            this.label7.Text = "分组名称:";
            // 
            // bindingSourceChannel
            // 
            this.bindingSourceChannel.DataSource = typeof(Model.Bean.ChannelBean);
            // 
            // linkLabelDeleteGroup
            // 
            this.linkLabelDeleteGroup.AutoSize = true;
            this.linkLabelDeleteGroup.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelDeleteGroup.Enabled = false;
            this.linkLabelDeleteGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelDeleteGroup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDeleteGroup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelDeleteGroup.Location = new System.Drawing.Point(518, 339);
            this.linkLabelDeleteGroup.Name = "linkLabelDeleteGroup";
            this.linkLabelDeleteGroup.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDeleteGroup.TabIndex = 11;
            this.linkLabelDeleteGroup.TabStop = true;
            this.linkLabelDeleteGroup.Text = "删除班级";
            this.linkLabelDeleteGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDeleteGroup_LinkClicked);
            // 
            // GroupsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 441);
            this.Name = "GroupsView";
            this.Opacity = 1;
            this.Text = "班级管理-我的班级";
            this.Load += new System.EventHandler(this.GroupsView_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBaby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChannel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Common.WorkerHelper worker = new Common.WorkerHelper();
        private System.Windows.Forms.ListBox listBoxBabyes;
        private System.Windows.Forms.Button buttonSearch;
        private Common.MyTextBox myTextBoxSearchValue;
        private Common.MyTextBox textBoxManageNameSearch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView listViewGroups;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.ColumnHeader columnHeaderGroupName;
        private System.Windows.Forms.ColumnHeader columnHeaderManager;
        private System.Windows.Forms.ColumnHeader columnHeaderBabyNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderCreateUser;
        private System.Windows.Forms.ColumnHeader columnHeaderCreateDate;
        private System.Windows.Forms.LinkLabel linkLabelDeleteBaby;
        private System.Windows.Forms.LinkLabel linkLabelAddBaby;
        private System.Windows.Forms.LinkLabel linkLabelMailRemind;
        private System.Windows.Forms.LinkLabel linkLabelMessageRemind;
        private System.Windows.Forms.LinkLabel linkLabelUpdateGroup;
        private System.Windows.Forms.LinkLabel linkLabelAddGroup;
        private Common.MyTextBox textBoxGroupName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxManageName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.BindingSource bindingSourceBaby;
        private System.Windows.Forms.BindingSource bindingSourceChannel;
        private System.Windows.Forms.LinkLabel linkLabelDeleteGroup;

    }
}
