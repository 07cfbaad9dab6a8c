/*
 * Edits the preparation record of one activity: planning department, contact person and phone,
 * principal, costs, and the participating teachers with the part each one handles.
 * ShowObjectAddEditDialog must be the entry point. It creates the BLL objects, looks up an
 * existing arrangement by activity id, loads the user list and both combo boxes, and only then
 * shows the form modally. The field isAdd and arrange_id decide whether SaveData inserts a new
 * arrangement under a fresh id or updates the loaded one. Teachers are staged in listBoxTeacher as
 * ActivityTeacherBean items and are written only on submit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model.Entity;
using Common;
using Model.Bean;
using EarlyEducationMaster.Com.Manage.PublicFrom;

namespace EarlyEducationMaster.Com.Manage.Activity
{
    /// <summary>
    /// 活动准备
    /// </summary>
    public class ActivityReadyEdit : EditParentForm
    {
        #region 控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label8;
        private MyTextBox myTextBoxDepartment;
        private System.Windows.Forms.Label label3;
        private MyTextBox myTextBoxLinkman;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxPrincipal;
        private MyTextBox myTextBoxLinkphone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numCharge;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownDrumbeating;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownTotalCharge;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox listBoxTeacher;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxTeachers;
        private System.Windows.Forms.Label label13;
        private MyTextBox myTextBoxTache;
        private System.Windows.Forms.LinkLabel linkLabelSaveTeacher;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        #endregion

        /// <summary>
        /// 是否添加数据标志
        /// </summary>
        bool isAdd = true;
        /// <summary>
        /// 活动对象
        /// </summary>
        activity _activity = null;
        /// <summary>
        /// 活动策划对象
        /// </summary>
        activity_arranged _obj = null;
        /// <summary>
        /// 人员列表
        /// </summary>
        List<user> userList;
        /// <summary>
        /// These are created in ShowObjectAddEditDialog, so every handler that uses them assumes
        /// the form was opened through that method and not through the constructor alone.
        /// </summary>
        BLL.Entity.user user_bll;
        BLL.Entity.activity activity_bll;
        BLL.Entity.activity_arranged activity_arranged_bll;
        BLL.Entity.activity_participant_teacher activity_participant_teacher_bll;
        /// <summary>
        /// Stays empty when an existing arrangement is loaded. For a new one it receives a Guid in
        /// "N" format, which becomes both the arrangement id and the arranged_id of every teacher
        /// staged before saving.
        /// </summary>
        string arrange_id = "";

        #region 构造器
        public ActivityReadyEdit()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout only. The three cost boxes accept 0 to 1,000,000 with two decimals. The handlers
        /// wired here keep the teacher combo, the teacher list and the part text box in step.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.myTextBoxDepartment = new MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.myTextBoxLinkman = new MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxPrincipal = new System.Windows.Forms.ComboBox();
            this.myTextBoxLinkphone = new MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numCharge = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownDrumbeating = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownTotalCharge = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.listBoxTeacher = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxTeachers = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.myTextBoxTache = new MyTextBox();
            this.linkLabelSaveTeacher = new System.Windows.Forms.LinkLabel();
            this.panel = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrumbeating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalCharge)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "活动管理-活动准备";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(9, 10);
            this.labelTip.Size = new System.Drawing.Size(207, 12);
            this.labelTip.Text = "1、开设新活动的基本信息编辑管理";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(525, 475);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(525, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 434);
            this.panelBottom.Size = new System.Drawing.Size(525, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.label8);
            this.panelMiddleTop.Size = new System.Drawing.Size(525, 54);
            this.panelMiddleTop.Controls.SetChildIndex(this.labelTip, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.label8, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.label18);
            this.panelCnter.Controls.Add(this.label17);
            this.panelCnter.Controls.Add(this.label15);
            this.panelCnter.Controls.Add(this.label11);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Controls.Add(this.label16);
            this.panelCnter.Controls.Add(this.panel1);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.panel);
            this.panelCnter.Controls.Add(this.label14);
            this.panelCnter.Controls.Add(this.linkLabelSaveTeacher);
            this.panelCnter.Controls.Add(this.myTextBoxTache);
            this.panelCnter.Controls.Add(this.label13);
            this.panelCnter.Controls.Add(this.comboBoxTeachers);
            this.panelCnter.Controls.Add(this.label12);
            this.panelCnter.Controls.Add(this.listBoxTeacher);
            this.panelCnter.Controls.Add(this.label10);
            this.panelCnter.Controls.Add(this.numericUpDownTotalCharge);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.numericUpDownDrumbeating);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.numCharge);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.myTextBoxLinkphone);
            this.panelCnter.Controls.Add(this.comboBoxPrincipal);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.myTextBoxLinkman);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.myTextBoxDepartment);
            this.panelCnter.Size = new System.Drawing.Size(525, 345);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(460, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(361, 4);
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
            this.label8.Size = new System.Drawing.Size(324, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "2、根据该活动的需求对活动时间、活动类型等进行设置";
            // 
            // myTextBoxDepartment
            // 
            this.myTextBoxDepartment.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxDepartment.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxDepartment.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxDepartment.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxDepartment.Location = new System.Drawing.Point(89, 46);
            this.myTextBoxDepartment.Name = "myTextBoxDepartment";
            this.myTextBoxDepartment.Size = new System.Drawing.Size(150, 21);
            this.myTextBoxDepartment.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(270, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 25;
            this.label3.Text = "联 系 人：";
            // 
            // myTextBoxLinkman
            // 
            this.myTextBoxLinkman.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxLinkman.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxLinkman.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxLinkman.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxLinkman.Location = new System.Drawing.Point(341, 46);
            this.myTextBoxLinkman.Name = "myTextBoxLinkman";
            this.myTextBoxLinkman.Size = new System.Drawing.Size(150, 21);
            this.myTextBoxLinkman.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(18, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "总负责人：";
            // 
            // comboBoxPrincipal
            // 
            this.comboBoxPrincipal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrincipal.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxPrincipal.FormattingEnabled = true;
            this.comboBoxPrincipal.Location = new System.Drawing.Point(89, 87);
            this.comboBoxPrincipal.Name = "comboBoxPrincipal";
            this.comboBoxPrincipal.Size = new System.Drawing.Size(150, 20);
            this.comboBoxPrincipal.TabIndex = 2;
            // 
            // myTextBoxLinkphone
            // 
            this.myTextBoxLinkphone.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxLinkphone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxLinkphone.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxLinkphone.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxLinkphone.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxLinkphone.Location = new System.Drawing.Point(341, 85);
            this.myTextBoxLinkphone.Name = "myTextBoxLinkphone";
            this.myTextBoxLinkphone.Size = new System.Drawing.Size(150, 21);
            this.myTextBoxLinkphone.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(270, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 33;
            this.label5.Text = "联系电话：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(18, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 34;
            this.label6.Text = "场地租金：";
            // 
            // numCharge
            // 
            this.numCharge.BackColor = System.Drawing.Color.White;
            this.numCharge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCharge.DecimalPlaces = 2;
            this.numCharge.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.numCharge.Location = new System.Drawing.Point(89, 124);
            this.numCharge.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCharge.Name = "numCharge";
            this.numCharge.Size = new System.Drawing.Size(150, 21);
            this.numCharge.TabIndex = 4;
            this.numCharge.ThousandsSeparator = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label7.Location = new System.Drawing.Point(270, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 36;
            this.label7.Text = "宣传费用：";
            // 
            // numericUpDownDrumbeating
            // 
            this.numericUpDownDrumbeating.BackColor = System.Drawing.Color.White;
            this.numericUpDownDrumbeating.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownDrumbeating.DecimalPlaces = 2;
            this.numericUpDownDrumbeating.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.numericUpDownDrumbeating.Location = new System.Drawing.Point(341, 124);
            this.numericUpDownDrumbeating.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownDrumbeating.Name = "numericUpDownDrumbeating";
            this.numericUpDownDrumbeating.Size = new System.Drawing.Size(150, 21);
            this.numericUpDownDrumbeating.TabIndex = 5;
            this.numericUpDownDrumbeating.ThousandsSeparator = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(18, 165);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 38;
            this.label9.Text = "费用总计：";
            // 
            // numericUpDownTotalCharge
            // 
            this.numericUpDownTotalCharge.BackColor = System.Drawing.Color.White;
            this.numericUpDownTotalCharge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownTotalCharge.DecimalPlaces = 2;
            this.numericUpDownTotalCharge.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.numericUpDownTotalCharge.Location = new System.Drawing.Point(89, 163);
            this.numericUpDownTotalCharge.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownTotalCharge.Name = "numericUpDownTotalCharge";
            this.numericUpDownTotalCharge.Size = new System.Drawing.Size(150, 21);
            this.numericUpDownTotalCharge.TabIndex = 6;
            this.numericUpDownTotalCharge.ThousandsSeparator = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label10.Location = new System.Drawing.Point(18, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 40;
            this.label10.Text = "策划部门：";
            // 
            // listBoxTeacher
            // 
            this.listBoxTeacher.BackColor = System.Drawing.Color.White;
            this.listBoxTeacher.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTeacher.ColumnWidth = 120;
            this.listBoxTeacher.Font = new System.Drawing.Font("宋体", 9F);
            this.listBoxTeacher.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listBoxTeacher.FormattingEnabled = true;
            this.listBoxTeacher.HorizontalScrollbar = true;
            this.listBoxTeacher.ItemHeight = 12;
            this.listBoxTeacher.Location = new System.Drawing.Point(20, 226);
            this.listBoxTeacher.MultiColumn = true;
            this.listBoxTeacher.Name = "listBoxTeacher";
            this.listBoxTeacher.Size = new System.Drawing.Size(219, 98);
            this.listBoxTeacher.TabIndex = 7;
            this.listBoxTeacher.SelectedIndexChanged += new System.EventHandler(this.listBoxTeacher_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label12.Location = new System.Drawing.Point(270, 226);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 45;
            this.label12.Text = "参与教师：";
            // 
            // comboBoxTeachers
            // 
            this.comboBoxTeachers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTeachers.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxTeachers.FormattingEnabled = true;
            this.comboBoxTeachers.Location = new System.Drawing.Point(341, 223);
            this.comboBoxTeachers.Name = "comboBoxTeachers";
            this.comboBoxTeachers.Size = new System.Drawing.Size(150, 20);
            this.comboBoxTeachers.TabIndex = 8;
            this.comboBoxTeachers.SelectedIndexChanged += new System.EventHandler(this.comboBoxTeachers_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label13.Location = new System.Drawing.Point(270, 260);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 47;
            this.label13.Text = "负责环节：";
            // 
            // myTextBoxTache
            // 
            this.myTextBoxTache.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxTache.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxTache.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxTache.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxTache.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxTache.Location = new System.Drawing.Point(341, 260);
            this.myTextBoxTache.Multiline = true;
            this.myTextBoxTache.Name = "myTextBoxTache";
            this.myTextBoxTache.Size = new System.Drawing.Size(150, 50);
            this.myTextBoxTache.TabIndex = 9;
            // 
            // linkLabelSaveTeacher
            // 
            this.linkLabelSaveTeacher.AutoSize = true;
            this.linkLabelSaveTeacher.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelSaveTeacher.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelSaveTeacher.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelSaveTeacher.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelSaveTeacher.Location = new System.Drawing.Point(438, 318);
            this.linkLabelSaveTeacher.Name = "linkLabelSaveTeacher";
            this.linkLabelSaveTeacher.Size = new System.Drawing.Size(53, 12);
            this.linkLabelSaveTeacher.TabIndex = 10;
            this.linkLabelSaveTeacher.TabStop = true;
            this.linkLabelSaveTeacher.Text = "保存教师";
            this.linkLabelSaveTeacher.VisitedLinkColor = System.Drawing.Color.FromArgb(255, 126, 0);
            this.linkLabelSaveTeacher.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSaveTeacher_LinkClicked);
            // 
            // panel
            // 
            this.panel.BackgroundImage = EarlyEducationMaster.Properties.Resources.line;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Location = new System.Drawing.Point(20, 36);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(480, 1);
            this.panel.TabIndex = 49;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label14.Location = new System.Drawing.Point(18, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 12);
            this.label14.TabIndex = 48;
            this.label14.Text = "准备信息";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = EarlyEducationMaster.Properties.Resources.line;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(20, 213);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 1);
            this.panel1.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(18, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 50;
            this.label2.Text = "教师信息";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 11F);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(245, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(15, 15);
            this.label16.TabIndex = 71;
            this.label16.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(497, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 15);
            this.label1.TabIndex = 72;
            this.label1.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 11F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(245, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 15);
            this.label11.TabIndex = 73;
            this.label11.Text = "*";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 11F);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(497, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 15);
            this.label15.TabIndex = 74;
            this.label15.Text = "*";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 11F);
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(497, 225);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(15, 15);
            this.label17.TabIndex = 75;
            this.label17.Text = "*";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 11F);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(497, 260);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(15, 15);
            this.label18.TabIndex = 76;
            this.label18.Text = "*";
            // 
            // ActivityReadyEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 475);
            this.Name = "ActivityReadyEdit";
            this.Opacity = 1D;
            this.Text = "活动管理-活动准备";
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
            ((System.ComponentModel.ISupportInitialize)(this.numCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrumbeating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalCharge)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体确认按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {

            // All validation and persistence happen in SaveData; when validation fails the form
            // stays open.
            SaveData();
        }


        /// <summary>
        /// 保存教师
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelSaveTeacher_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Local flag that shadows the field isAdd; here it only means that no list entry for
            // the chosen teacher exists yet.
            bool isAdd = true;
            user u = comboBoxTeachers.SelectedItem as user;
            ActivityTeacherBean teacher = (ActivityTeacherBean)listBoxTeacher.SelectedItem;
            if (u == null)
            {
                new Com.Tools.MsgBox().Show(this, "请选择参与教师！", "Ok", "warning");
                comboBoxTeachers.Focus();
                return;
            }
            if (!Config.Validator.checkRequired(myTextBoxTache.Text))
            {
                new Com.Tools.MsgBox().Show(this, "负责环节不能为空！", "Ok", "warning");
                myTextBoxTache.Focus();
                return;
            }
            // The limit of 500 is checked on the value returned by StringPlus.GetStrLength, not on
            // Text.Length.
            if (StringPlus.GetStrLength(myTextBoxTache.Text) > 500)
            {
                new Com.Tools.MsgBox().Show(this, "负责环节长度过长！", "Ok", "warning");
                myTextBoxTache.Focus();
                return;
            }
            // Scans every entry rather than stopping at the first match. A teacher already in the
            // list has their part replaced in place, so each teacher appears only once. Writing
            // the item back through Items[i] lets the list box refresh the entry.
            for (int i = 0; i < listBoxTeacher.Items.Count; i++)
            {
                ActivityTeacherBean model = (ActivityTeacherBean)listBoxTeacher.Items[i];
                if (model.teacher_id.Equals(u.id))
                {
                    model.teacher_id = u.id;
                    model.name = u.name;
                    model.tache = myTextBoxTache.Text;
                    listBoxTeacher.Items[i] = model;
                    isAdd = false;
                }
            }
            if (isAdd && u != null)
            {
                ActivityTeacherBean model = new ActivityTeacherBean();
                // New entries get their own Guid id. arranged_id points at the loaded arrangement
                // or, for a new one, at arrange_id, which SaveData later uses as the arrangement
                // id, so the link holds before the arrangement is stored.
                model.id = Guid.NewGuid().ToString("N");
                if (_obj != null)
                {
                    model.arranged_id = _obj.id;
                }
                else
                {
                    model.arranged_id = arrange_id;
                }
                model.teacher_id = u.id;
                model.name = u.name;
                model.tache = myTextBoxTache.Text;
                listBoxTeacher.Items.Add(model);
            }
            // Clearing both inputs readies the form for the next teacher. Setting SelectedIndex to
            // -1 raises comboBoxTeachers_SelectedIndexChanged with no selected user, and that
            // handler then does nothing.
            myTextBoxTache.Text = "";
            comboBoxTeachers.SelectedIndex = -1;
        }

        /// <summary>
        /// 参与教师改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxTeachers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a teacher who is already staged selects that list entry, and
            // listBoxTeacher_SelectedIndexChanged then shows the stored part. Choosing someone not
            // yet staged clears the part box for new input.
            user u = (user)comboBoxTeachers.SelectedItem;
            if (u != null)
            {
                activity_participant_teacher p;
                foreach (var temp in listBoxTeacher.Items)
                {
                    p = (activity_participant_teacher)temp;
                    if (p.teacher_id == u.id)
                    {
                        listBoxTeacher.SelectedItem = p;
                        return;
                    }
                }
                this.myTextBoxTache.Text = string.Empty;
            }
        }


        private void listBoxTeacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the combo box and the part text box in step with the selected list entry; with
            // nothing selected, both are cleared.
            if (listBoxTeacher.SelectedItems.Count > 0)
            {
                ActivityTeacherBean p = (ActivityTeacherBean)listBoxTeacher.SelectedItem;
                if (p == null) { return; }
                user u;
                foreach (var temp in comboBoxTeachers.Items)
                {
                    u = (user)temp;
                    if (p.teacher_id == u.id)
                    {
                        // Setting SelectedItem raises comboBoxTeachers_SelectedIndexChanged, which
                        // finds this same entry in the list and returns before touching the text
                        // box; the part text is then set below.
                        comboBoxTeachers.SelectedItem = u;
                    }
                }
                this.myTextBoxTache.Text = p.tache;
            }
            else
            {
                myTextBoxTache.Text = "";
                comboBoxTeachers.SelectedIndex = -1;
            }

        }
        #endregion

        #region 功能函数
        /// <summary>
        /// 录入数据对象数据
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="obj"></param>
        public void ShowObjectAddEditDialog(IWin32Window parent, activity obj)
        {
            user_bll = new BLL.Entity.user();
            activity_bll = new BLL.Entity.activity();
            activity_arranged_bll = new BLL.Entity.activity_arranged();
            activity_participant_teacher_bll = new BLL.Entity.activity_participant_teacher();
            _activity = obj;
            // Returns null when the activity has no arrangement yet, which selects the add path
            // below. obj must not be null, because its id is read here.
            _obj = activity_arranged_bll.GetModelByActivity(obj.id);

            // The empty filter loads all users. The same list backs both combo boxes and the name
            // lookup in GetUserName, so it has to be loaded before LoadListBoxTeacher runs.
            userList = user_bll.GetModelList("");
            LoadListBoxTeacher();
            LoadComboTeachers();
            LoadComboPrincipal();
            // SetObjectData needs the combo boxes already filled, because it selects the principal
            // by matching item ids.
            if (_obj != null)
            {
                SetObjectData();
                isAdd = false;
            }
            else
            {
                arrange_id = Guid.NewGuid().ToString("N");
            }
            // ShowDialog blocks until the form closes, so the caller continues only after the user
            // saves or leaves.
            ShowDialog(parent);
        }

        /// <summary>
        /// 设置录入数据
        /// </summary>
        private void SetObjectData()
        {
            myTextBoxDepartment.Text = _obj.department;
            myTextBoxLinkman.Text = _obj.linkman;
            myTextBoxLinkphone.Text = _obj.linkphone;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum,
            // so stored amounts must lie between 0 and 1,000,000.
            this.numCharge.Value = (decimal)_obj.hire;
            // drumbeating is held as a string in the entity and converted here; CheckData writes
            // it back with ToString.
            this.numericUpDownDrumbeating.Value = Convert.ToDecimal(_obj.drumbeating);
            this.numericUpDownTotalCharge.Value = _obj.total_charge;
            //主负责人和负责人
            user user;
            // Every item is checked, with no break. If no user id equals principal, the combo
            // keeps no selection and CheckData will reject the save until one is picked.
            foreach (var temp in comboBoxPrincipal.Items)
            {
                user = (user)temp;
                if (user.id.Equals(_obj.principal))
                {
                    comboBoxPrincipal.SelectedItem = user;
                }
            }
        }

        /// <summary>
        /// 设置空数据
        /// </summary>
        private void SetNullData()
        {
            // Returns every field to its empty state; ResetData calls this only on the add path.
            myTextBoxDepartment.Text = "";
            myTextBoxLinkman.Text = "";
            this.comboBoxPrincipal.SelectedValue = "";
            myTextBoxLinkphone.Text = "";
            numCharge.Value = 0;
            numericUpDownDrumbeating.Value = 0;
            this.numericUpDownTotalCharge.Value = 0;
        }


        /// <summary>
        /// 验证当前页面数据
        /// </summary>
        /// <returns></returns>
        private activity_arranged CheckData()
        {
            // Checks run as one else-if chain in on-screen order, so only the first failing field
            // is reported and focused. On any failure the method returns null.
            bool check = true;
            activity_arranged model = null;

            string department = myTextBoxDepartment.Text;
            string linkman = myTextBoxLinkman.Text;
            string linkphone = myTextBoxLinkphone.Text;
            decimal charge = this.numCharge.Value;
            decimal drumbeating = this.numericUpDownDrumbeating.Value;
            decimal total_charge = this.numericUpDownTotalCharge.Value;
            user Principal = comboBoxPrincipal.SelectedItem as user;
            //策划部门
            if (!Config.Validator.checkRequired(department))
            {
                new Com.Tools.MsgBox().Show(this, "策划部门不能为空！", "Ok", "warning");
                myTextBoxDepartment.Focus();
                check = false;
            }
            else if (StringPlus.GetStrLength(department) > 100)
            {
                new Com.Tools.MsgBox().Show(this, "策划部门长度过长！", "Ok", "warning");
                myTextBoxDepartment.Focus();
                check = false;
            }
            else if (!Config.Validator.checkRequired(linkman))
            {
                new Com.Tools.MsgBox().Show(this, "场地联系人不能为空！", "Ok", "warning");
                myTextBoxLinkman.Focus();
                check = false;
            }
            else if (StringPlus.GetStrLength(linkman) > 20)
            {
                new Com.Tools.MsgBox().Show(this, "场地联系人长度过长！", "Ok", "warning");
                myTextBoxLinkman.Focus();
                check = false;
            }
            else if (Principal == null)
            {
                new Com.Tools.MsgBox().Show(this, "总负责人不能为空！", "Ok", "warning");
                comboBoxPrincipal.Focus();
                check = false;
            }
            else if (!Config.Validator.checkRequired(linkphone))
            {
                new Com.Tools.MsgBox().Show(this, "联系人手机不能为空！", "Ok", "warning");
                myTextBoxLinkphone.Focus();
                check = false;
            }
            else if (!Config.Validator.checkMobilePhone(linkphone))
            {
                new Com.Tools.MsgBox().Show(this, "请输入正确的手机号码！", "Ok", "warning");
                myTextBoxLinkphone.Focus();
                check = false;
            }
            else if (listBoxTeacher.Items.Count == 0)
            {
                new Com.Tools.MsgBox().Show(this, "参与教师不能为空！", "Ok", "warning");
                listBoxTeacher.Focus();
                check = false;
            }
            // On the update path the loaded _obj is changed in place, so its id and activity_id
            // are kept; on the add path SaveData fills them in.
            if (check)
            {
                if (isAdd)
                {
                    model = new activity_arranged();
                }
                else
                {
                    model = _obj;
                }
                model.department = department;
                model.linkman = linkman;
                // Only the principal's user id is stored, and SetObjectData later matches it
                // against the combo items.
                model.principal = Principal.id;
                model.linkphone = linkphone;
                model.hire = charge;
                model.drumbeating = drumbeating.ToString();
                model.total_charge = total_charge;
            }
            return model;

        }
        /// <summary>
        /// 重置数据
        /// </summary>
        private void ResetData()
        {
            // Only a new record is cleared; when editing, the loaded values are left as they are.
            if (isAdd)
            {
                SetNullData();
                myTextBoxDepartment.Focus();
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            activity_arranged obj = CheckData();
            if (obj != null)
            {
                if (isAdd)
                {
                    // Uses the id reserved when the dialog opened, which matches the arranged_id
                    // already set on the staged teacher beans.
                    obj.id = arrange_id;
                    obj.activity_id = _activity.id;
                    activity_arranged_bll.Add(obj);
                    // Teacher rows are replaced wholesale: every stored row for the arrangement is
                    // deleted and each list entry is inserted again. Edited and new entries
                    // therefore go through the same path.
                    activity_participant_teacher_bll.DeleteByArrgange(arrange_id);
                }
                else
                {
                    activity_arranged_bll.Update(obj);
                    activity_participant_teacher_bll.DeleteByArrgange(obj.id);
                }
                foreach (ActivityTeacherBean at in listBoxTeacher.Items)
                {
                    activity_participant_teacher_bll.Add(at);
                }
                // The form closes only when MsgBox.Show returns true.
                if (new Com.Tools.MsgBox().Show(this, "活动准备保存成功！", "Ok", "success"))
                {
                    this.Close();
                }
            }

        }


        /// <summary>
        /// 为策划联系人负责人绑定数据
        /// </summary>
        private void LoadComboPrincipal()
        {
            this.comboBoxPrincipal.Items.Clear();
            comboBoxPrincipal.Items.AddRange(userList.ToArray());
            // Items are whole user objects, so the box shows the name while SelectedItem yields
            // the user for id comparisons.
            this.comboBoxPrincipal.DisplayMember = "name";
            this.comboBoxPrincipal.ValueMember = "id";
        }

        /// <summary>
        /// 为参与教师绑定数据
        /// </summary>
        private void LoadComboTeachers()
        {
            // Filled from the same userList as the principal box, so any user can be picked as a
            // participating teacher.
            this.comboBoxTeachers.Items.Clear();
            comboBoxTeachers.Items.AddRange(userList.ToArray());
            this.comboBoxTeachers.DisplayMember = "name";
            this.comboBoxTeachers.ValueMember = "id";
        }
        private void LoadListBoxTeacher()
        {
            if (_obj != null)
            {
                string userName = "";
                // Single quotes in the id are doubled before the id is placed inside the quoted
                // filter string.
                List<activity_participant_teacher> activity_participant_teacherList =
                    activity_participant_teacher_bll.GetModelList(" arranged_id = '" + (_obj.id ?? "").Replace("'", "''") + "'");
                foreach (activity_participant_teacher a in activity_participant_teacherList)
                {
                    // Rows whose teacher id is not in userList get an empty name and are left out
                    // of the list. Because SaveData deletes and re-inserts from the list, they are
                    // dropped from storage on the next save.
                    userName = GetUserName(a.teacher_id);
                    if (!string.IsNullOrEmpty(userName))
                    {
                        listBoxTeacher.Items.Add(new ActivityTeacherBean(a, userName));
                    }
                }
            }
            //为参与教师列表绑定数据
            this.listBoxTeacher.ValueMember = "id";
            this.listBoxTeacher.DisplayMember = "name";
        }

        /// <summary>
        /// 通过教师id获取教师的姓名
        /// </summary>
        /// <param name="teacher_id"></param>
        /// <returns></returns>
        private string GetUserName(string teacher_id)
        {
            // Linear search over userList that stops at the first id match. It returns an empty
            // string when nothing matches, which LoadListBoxTeacher treats as not found.
            string userName = "";
            foreach (user user in userList)
            {
                if (user.id.Equals(teacher_id))
                {
                    userName = user.name;
                    break;
                }
            }
            return userName;
        }
        #endregion
    }
}
