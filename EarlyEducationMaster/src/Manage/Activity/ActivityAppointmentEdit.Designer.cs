namespace EarlyEducationMaster.Com.Manage.Activity
{
    partial class ActivityAppointmentEdit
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
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlEx1 = new CSharpWin.TabControlEx();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.checkedListBoxUnSendBaby = new System.Windows.Forms.CheckedListBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.checkedListBoxSendBaby = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.myTextBoxDay = new Common.MyTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.myTextBoxMessage = new Common.MyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.linkLabelSelectAll = new System.Windows.Forms.LinkLabel();
            this.linkLabelViewMessage = new System.Windows.Forms.LinkLabel();
            this.buttonSendMessage = new System.Windows.Forms.Button();
            this.labelMessageLenth = new System.Windows.Forms.Label();
            this.panelViewMessage = new System.Windows.Forms.Panel();
            this.labelMessageLenth2 = new System.Windows.Forms.Label();
            this.myTextBoxSendContent = new Common.MyTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.labelSendBabyNumber = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelSendTime = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelViewMessageHead = new System.Windows.Forms.Panel();
            this.buttonClosePanel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panelViewMessage.SuspendLayout();
            this.panelViewMessageHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "活动管理-活动预约";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(9, 8);
            this.labelTip.Size = new System.Drawing.Size(194, 12);
            this.labelTip.Text = "1、活动预约是使用短信方式发送";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(532, 557);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(532, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 516);
            this.panelBottom.Size = new System.Drawing.Size(532, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.label15);
            this.panelMiddleTop.Controls.Add(this.label4);
            this.panelMiddleTop.Size = new System.Drawing.Size(532, 70);
            this.panelMiddleTop.Controls.SetChildIndex(this.labelTip, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.label4, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.label15, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.panelViewMessage);
            this.panelCnter.Controls.Add(this.panel1);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.panel);
            this.panelCnter.Controls.Add(this.label8);
            this.panelCnter.Controls.Add(this.labelMessageLenth);
            this.panelCnter.Controls.Add(this.linkLabelViewMessage);
            this.panelCnter.Controls.Add(this.linkLabelSelectAll);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.myTextBoxMessage);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.myTextBoxDay);
            this.panelCnter.Controls.Add(this.label11);
            this.panelCnter.Controls.Add(this.label10);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.label26);
            this.panelCnter.Controls.Add(this.label19);
            this.panelCnter.Controls.Add(this.label18);
            this.panelCnter.Controls.Add(this.label17);
            this.panelCnter.Controls.Add(this.label16);
            this.panelCnter.Controls.Add(this.label20);
            this.panelCnter.Controls.Add(this.label21);
            this.panelCnter.Controls.Add(this.label22);
            this.panelCnter.Controls.Add(this.label23);
            this.panelCnter.Controls.Add(this.label24);
            this.panelCnter.Controls.Add(this.label25);
            this.panelCnter.Controls.Add(this.tabControlEx1);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Location = new System.Drawing.Point(0, 105);
            this.panelCnter.Size = new System.Drawing.Size(532, 411);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(467, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Controls.Add(this.buttonSendMessage);
            this.panelButton2.Location = new System.Drawing.Point(368, 4);
            this.panelButton2.Controls.SetChildIndex(this.buttonCancel, 0);
            this.panelButton2.Controls.SetChildIndex(this.buttonSubmit, 0);
            this.panelButton2.Controls.SetChildIndex(this.buttonSendMessage, 0);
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
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label1.Location = new System.Drawing.Point(22, 256);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "提醒时间：";
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
            this.tabControlEx1.BackColor = System.Drawing.Color.FromArgb(227, 246, 250);
            this.tabControlEx1.BaseColor = System.Drawing.Color.FromArgb(163, 228, 247);
            this.tabControlEx1.BorderColor = System.Drawing.Color.FromArgb(163, 228, 247);
            this.tabControlEx1.Controls.Add(this.tabPage4);
            this.tabControlEx1.Controls.Add(this.tabPage5);
            this.tabControlEx1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlEx1.Location = new System.Drawing.Point(20, 42);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new System.Drawing.Size(308, 157);
            this.tabControlEx1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkedListBoxUnSendBaby);
            this.tabPage4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(300, 127);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "未发送";
            // 
            // checkedListBoxUnSendBaby
            // 
            this.checkedListBoxUnSendBaby.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBoxUnSendBaby.CheckOnClick = true;
            this.checkedListBoxUnSendBaby.ColumnWidth = 140;
            this.checkedListBoxUnSendBaby.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkedListBoxUnSendBaby.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkedListBoxUnSendBaby.FormattingEnabled = true;
            this.checkedListBoxUnSendBaby.Location = new System.Drawing.Point(0, 0);
            this.checkedListBoxUnSendBaby.MultiColumn = true;
            this.checkedListBoxUnSendBaby.Name = "checkedListBoxUnSendBaby";
            this.checkedListBoxUnSendBaby.Size = new System.Drawing.Size(300, 128);
            this.checkedListBoxUnSendBaby.TabIndex = 1;
            this.checkedListBoxUnSendBaby.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxUnSendBaby_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.checkedListBoxSendBaby);
            this.tabPage5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(300, 127);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "已发送";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxSendBaby
            // 
            this.checkedListBoxSendBaby.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBoxSendBaby.CheckOnClick = true;
            this.checkedListBoxSendBaby.ColumnWidth = 140;
            this.checkedListBoxSendBaby.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkedListBoxSendBaby.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkedListBoxSendBaby.FormattingEnabled = true;
            this.checkedListBoxSendBaby.Location = new System.Drawing.Point(0, -1);
            this.checkedListBoxSendBaby.MultiColumn = true;
            this.checkedListBoxSendBaby.Name = "checkedListBoxSendBaby";
            this.checkedListBoxSendBaby.Size = new System.Drawing.Size(300, 128);
            this.checkedListBoxSendBaby.TabIndex = 2;
            this.checkedListBoxSendBaby.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxSendBaby_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(404, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 100;
            this.label3.Text = "[暂无信息]";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label26.Font = new System.Drawing.Font("宋体", 9F);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label26.Location = new System.Drawing.Point(339, 184);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 12);
            this.label26.TabIndex = 99;
            this.label26.Text = "联系电话:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label19.Font = new System.Drawing.Font("宋体", 9F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label19.Location = new System.Drawing.Point(404, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 98;
            this.label19.Text = "[暂无信息]";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label18.Font = new System.Drawing.Font("宋体", 9F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label18.Location = new System.Drawing.Point(339, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 97;
            this.label18.Text = "宝宝昵称:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label17.Font = new System.Drawing.Font("宋体", 9F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label17.Location = new System.Drawing.Point(404, 128);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 96;
            this.label17.Text = "[暂无信息]";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label16.Font = new System.Drawing.Font("宋体", 9F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label16.Location = new System.Drawing.Point(339, 128);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 95;
            this.label16.Text = "出生日期:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label20.Font = new System.Drawing.Font("宋体", 9F);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label20.Location = new System.Drawing.Point(404, 100);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 94;
            this.label20.Text = "[暂无信息]";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label21.Font = new System.Drawing.Font("宋体", 9F);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label21.Location = new System.Drawing.Point(339, 100);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 93;
            this.label21.Text = "宝宝性别:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label22.Font = new System.Drawing.Font("宋体", 9F);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label22.Location = new System.Drawing.Point(404, 156);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 92;
            this.label22.Text = "[暂无信息]";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label23.Font = new System.Drawing.Font("宋体", 9F);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label23.Location = new System.Drawing.Point(339, 156);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 12);
            this.label23.TabIndex = 91;
            this.label23.Text = "家长姓名:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label24.Font = new System.Drawing.Font("宋体", 9F);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label24.Location = new System.Drawing.Point(404, 44);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 90;
            this.label24.Text = "[暂无信息]";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label25.Font = new System.Drawing.Font("宋体", 9F);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label25.Location = new System.Drawing.Point(339, 44);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(59, 12);
            this.label25.TabIndex = 89;
            this.label25.Text = "宝宝姓名:";
            // 
            // myTextBoxDay
            // 
            this.myTextBoxDay.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxDay.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxDay.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxDay.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxDay.Location = new System.Drawing.Point(127, 250);
            this.myTextBoxDay.Name = "myTextBoxDay";
            this.myTextBoxDay.Size = new System.Drawing.Size(27, 21);
            this.myTextBoxDay.TabIndex = 4;
            this.myTextBoxDay.Text = "0";
            this.myTextBoxDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.myTextBoxDay.TextChanged += new System.EventHandler(this.myTextBoxDay_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label11.Location = new System.Drawing.Point(160, 256);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 12);
            this.label11.TabIndex = 104;
            this.label11.Text = "天(以活动开始日期为准)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label10.Location = new System.Drawing.Point(94, 256);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 103;
            this.label10.Text = "提前";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(22, 285);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 106;
            this.label5.Text = "短信模板：";
            // 
            // myTextBoxMessage
            // 
            this.myTextBoxMessage.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxMessage.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxMessage.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxMessage.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxMessage.Location = new System.Drawing.Point(96, 285);
            this.myTextBoxMessage.Multiline = true;
            this.myTextBoxMessage.Name = "myTextBoxMessage";
            this.myTextBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myTextBoxMessage.Size = new System.Drawing.Size(377, 65);
            this.myTextBoxMessage.TabIndex = 5;
            this.myTextBoxMessage.Text = "[宝宝小名]预约有[活动日期][时间段]的[活动名称]，要准时来参加哦。祝您家庭幸福！";
            this.myTextBoxMessage.TextChanged += new System.EventHandler(this.myTextBoxMessage_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(22, 383);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 108;
            this.label6.Text = "可用参数：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(94, 383);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(329, 12);
            this.label9.TabIndex = 109;
            this.label9.Text = "[家长][宝宝姓名][宝宝小名][活动名称][活动日期][时间段]";
            // 
            // linkLabelSelectAll
            // 
            this.linkLabelSelectAll.AutoSize = true;
            this.linkLabelSelectAll.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelSelectAll.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelSelectAll.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelSelectAll.Location = new System.Drawing.Point(456, 212);
            this.linkLabelSelectAll.Name = "linkLabelSelectAll";
            this.linkLabelSelectAll.Size = new System.Drawing.Size(53, 12);
            this.linkLabelSelectAll.TabIndex = 3;
            this.linkLabelSelectAll.TabStop = true;
            this.linkLabelSelectAll.Text = "全选宝宝";
            this.linkLabelSelectAll.VisitedLinkColor = System.Drawing.Color.FromArgb(255, 126, 0);
            this.linkLabelSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSelectAll_LinkClicked);
            // 
            // linkLabelViewMessage
            // 
            this.linkLabelViewMessage.AutoSize = true;
            this.linkLabelViewMessage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelViewMessage.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelViewMessage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelViewMessage.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelViewMessage.Location = new System.Drawing.Point(456, 383);
            this.linkLabelViewMessage.Name = "linkLabelViewMessage";
            this.linkLabelViewMessage.Size = new System.Drawing.Size(53, 12);
            this.linkLabelViewMessage.TabIndex = 6;
            this.linkLabelViewMessage.TabStop = true;
            this.linkLabelViewMessage.Text = "短信预览";
            this.linkLabelViewMessage.VisitedLinkColor = System.Drawing.Color.FromArgb(255, 126, 0);
            this.linkLabelViewMessage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelViewMessage_LinkClicked);
            // 
            // buttonSendMessage
            // 
            this.buttonSendMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendMessage.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button_unselect;
            this.buttonSendMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSendMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSendMessage.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSendMessage.FlatAppearance.BorderSize = 0;
            this.buttonSendMessage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSendMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSendMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSendMessage.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSendMessage.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonSendMessage.Location = new System.Drawing.Point(3, 1);
            this.buttonSendMessage.Name = "buttonSendMessage";
            this.buttonSendMessage.Size = new System.Drawing.Size(74, 31);
            this.buttonSendMessage.TabIndex = 5;
            this.buttonSendMessage.TabStop = false;
            this.buttonSendMessage.Text = "发 送";
            this.buttonSendMessage.UseVisualStyleBackColor = true;
            this.buttonSendMessage.Click += new System.EventHandler(this.buttonSendMessage_Click);
            this.buttonSendMessage.MouseEnter += new System.EventHandler(this.buttonCancel_MouseEnter);
            this.buttonSendMessage.MouseLeave += new System.EventHandler(this.buttonCancel_MouseLeave);
            // 
            // labelMessageLenth
            // 
            this.labelMessageLenth.AutoSize = true;
            this.labelMessageLenth.Font = new System.Drawing.Font("宋体", 9F);
            this.labelMessageLenth.ForeColor = System.Drawing.Color.FromArgb(144, 199, 73);
            this.labelMessageLenth.Location = new System.Drawing.Point(390, 357);
            this.labelMessageLenth.Name = "labelMessageLenth";
            this.labelMessageLenth.Size = new System.Drawing.Size(83, 12);
            this.labelMessageLenth.TabIndex = 112;
            this.labelMessageLenth.Text = "模板字数:0/60";
            // 
            // panelViewMessage
            // 
            this.panelViewMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelViewMessage.Controls.Add(this.labelMessageLenth2);
            this.panelViewMessage.Controls.Add(this.myTextBoxSendContent);
            this.panelViewMessage.Controls.Add(this.label13);
            this.panelViewMessage.Controls.Add(this.labelSendBabyNumber);
            this.panelViewMessage.Controls.Add(this.label14);
            this.panelViewMessage.Controls.Add(this.labelSendTime);
            this.panelViewMessage.Controls.Add(this.label12);
            this.panelViewMessage.Controls.Add(this.panelViewMessageHead);
            this.panelViewMessage.Location = new System.Drawing.Point(114, 87);
            this.panelViewMessage.Name = "panelViewMessage";
            this.panelViewMessage.Size = new System.Drawing.Size(305, 252);
            this.panelViewMessage.TabIndex = 113;
            this.panelViewMessage.Visible = false;
            // 
            // labelMessageLenth2
            // 
            this.labelMessageLenth2.AutoSize = true;
            this.labelMessageLenth2.Font = new System.Drawing.Font("宋体", 9F);
            this.labelMessageLenth2.ForeColor = System.Drawing.Color.FromArgb(144, 199, 73);
            this.labelMessageLenth2.Location = new System.Drawing.Point(208, 228);
            this.labelMessageLenth2.Name = "labelMessageLenth2";
            this.labelMessageLenth2.Size = new System.Drawing.Size(83, 12);
            this.labelMessageLenth2.TabIndex = 43;
            this.labelMessageLenth2.Text = "短信字数:0/60";
            // 
            // myTextBoxSendContent
            // 
            this.myTextBoxSendContent.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxSendContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxSendContent.Enabled = false;
            this.myTextBoxSendContent.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxSendContent.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxSendContent.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxSendContent.Location = new System.Drawing.Point(15, 134);
            this.myTextBoxSendContent.Multiline = true;
            this.myTextBoxSendContent.Name = "myTextBoxSendContent";
            this.myTextBoxSendContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myTextBoxSendContent.Size = new System.Drawing.Size(276, 83);
            this.myTextBoxSendContent.TabIndex = 42;
            this.myTextBoxSendContent.Text = "发送内容";
            this.myTextBoxSendContent.TextChanged += new System.EventHandler(this.myTextBoxSendContent_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label13.Location = new System.Drawing.Point(13, 105);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 41;
            this.label13.Text = "发送内容：";
            // 
            // labelSendBabyNumber
            // 
            this.labelSendBabyNumber.AutoSize = true;
            this.labelSendBabyNumber.Font = new System.Drawing.Font("宋体", 9F);
            this.labelSendBabyNumber.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelSendBabyNumber.Location = new System.Drawing.Point(84, 76);
            this.labelSendBabyNumber.Name = "labelSendBabyNumber";
            this.labelSendBabyNumber.Size = new System.Drawing.Size(53, 12);
            this.labelSendBabyNumber.TabIndex = 40;
            this.labelSendBabyNumber.Text = "发送数量";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label14.Location = new System.Drawing.Point(13, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 39;
            this.label14.Text = "发送宝宝：";
            // 
            // labelSendTime
            // 
            this.labelSendTime.AutoSize = true;
            this.labelSendTime.Font = new System.Drawing.Font("宋体", 9F);
            this.labelSendTime.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelSendTime.Location = new System.Drawing.Point(84, 46);
            this.labelSendTime.Name = "labelSendTime";
            this.labelSendTime.Size = new System.Drawing.Size(53, 12);
            this.labelSendTime.TabIndex = 38;
            this.labelSendTime.Text = "发送时间";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label12.Location = new System.Drawing.Point(13, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "发送时间：";
            // 
            // panelViewMessageHead
            // 
            this.panelViewMessageHead.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top1;
            this.panelViewMessageHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelViewMessageHead.Controls.Add(this.buttonClosePanel);
            this.panelViewMessageHead.Controls.Add(this.label7);
            this.panelViewMessageHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelViewMessageHead.Location = new System.Drawing.Point(0, 0);
            this.panelViewMessageHead.Name = "panelViewMessageHead";
            this.panelViewMessageHead.Size = new System.Drawing.Size(303, 31);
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
            this.buttonClosePanel.Location = new System.Drawing.Point(270, 0);
            this.buttonClosePanel.Name = "buttonClosePanel";
            this.buttonClosePanel.Size = new System.Drawing.Size(29, 22);
            this.buttonClosePanel.TabIndex = 24;
            this.buttonClosePanel.TabStop = false;
            this.buttonClosePanel.UseVisualStyleBackColor = false;
            this.buttonClosePanel.Click += new System.EventHandler(this.buttonClosePanel_Click);
            this.buttonClosePanel.MouseEnter += new System.EventHandler(this.buttonClosePanel_MouseEnter);
            this.buttonClosePanel.MouseLeave += new System.EventHandler(this.buttonClosePanel_MouseLeave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(29, 112, 145);
            this.label7.Location = new System.Drawing.Point(7, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 19);
            this.label7.TabIndex = 1;
            this.label7.Text = "短信预览";
            // 
            // panel
            // 
            this.panel.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.line;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Location = new System.Drawing.Point(24, 35);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(500, 1);
            this.panel.TabIndex = 115;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label8.Location = new System.Drawing.Point(22, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 114;
            this.label8.Text = "宝宝信息";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.line;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(24, 246);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 1);
            this.panel1.TabIndex = 117;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(22, 229);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 116;
            this.label2.Text = "提醒信息";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(129, 201, 213);
            this.label4.Location = new System.Drawing.Point(9, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(376, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "2、根据该活动信息自动生成预约短信内容，可点击短信预览查看";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(129, 201, 213);
            this.label15.Location = new System.Drawing.Point(9, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(194, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "3、可设置提前几天进行短信提醒";
            // 
            // ActivityAppointmentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 557);
            this.Name = "ActivityAppointmentEdit";
            this.Opacity = 1D;
            this.Text = "活动管理-活动预约";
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
            this.tabControlEx1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panelViewMessage.ResumeLayout(false);
            this.panelViewMessage.PerformLayout();
            this.panelViewMessageHead.ResumeLayout(false);
            this.panelViewMessageHead.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CSharpWin.TabControlEx tabControlEx1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckedListBox checkedListBoxUnSendBaby;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.CheckedListBox checkedListBoxSendBaby;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private Common.MyTextBox myTextBoxDay;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private Common.MyTextBox myTextBoxMessage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabelSelectAll;
        private System.Windows.Forms.LinkLabel linkLabelViewMessage;
        private System.Windows.Forms.Button buttonSendMessage;
        private System.Windows.Forms.Label labelMessageLenth;
        private System.Windows.Forms.Panel panelViewMessage;
        private System.Windows.Forms.Label labelMessageLenth2;
        private Common.MyTextBox myTextBoxSendContent;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelSendBabyNumber;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelSendTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelViewMessageHead;
        private System.Windows.Forms.Button buttonClosePanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label15;
    }
}
