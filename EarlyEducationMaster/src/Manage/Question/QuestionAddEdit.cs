/*
 * A dialog for adding or editing one survey question: its category, question text and description.
 * For a question that is already stored, it also edits the answers to that question, each tied to
 * a member, a visitor and a visit date. ShowQuestionAddEditDialog creates the business objects,
 * fills the member and visitor pickers, loads categories and stored answers, and then shows the
 * form without blocking. Adding or deleting an answer changes only listViewAnswer and deleteIds.
 * Submit runs SaveData, which writes the question through saveBase, then the answers through
 * saveAnswers, and then calls the refresh handler. A null _question means a new question
 * throughout.
 */
namespace EarlyEducationMaster.Com.Manage.Question
{
    using EarlyEducationMaster.Com.Manage.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using CSharpWin;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Common.ComboBoxItem;
    using Model.Bean;
    using Common;
    using Model.Entity;
    using EarlyEducationMaster.Config;
    using Common.ValidatorData;
    using TimerClass;

    /// <summary>
    /// Dialog that adds or edits one question. For a stored question it also edits that question's
    /// answers.
    /// </summary>
    public class QuestionAddEdit : EditParentForm
    {
        /// <summary>
        /// Owns toolTip1, and Dispose releases it; the other controls are released through the
        /// form's control tree.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControlEx tabControlEx1;
        private TabPage tabPage5;
        private Panel panelViewMessage;
        private ListBox listBoxTypeClass;
        private ToolTip toolTip1;
        private Panel panelViewMessageHead;
        private Button buttonClosePanel;
        private Label label8;
        /// <summary>
        /// Dictionary code name whose items fill the category list.
        /// </summary>
        private const string TYPECODE = "questiontype";

        /// <summary>
        /// Ids of stored answers removed from the list. They are deleted from the store only on a
        /// successful save.
        /// </summary>
        private System.Collections.Generic.List<string> deleteIds = new System.Collections.Generic.List<string>();//定义要删除的项目ID
        private MyTextBox txtRemark;
        private MyTextBox txtName;
        private MyTextBox txtClassName;
        private LinkLabel linkLabel1;
        private Label label3;
        private Label label1;
        private Label label2;
        private TabPage tabPage3;
        private Panel panelBoby;
        private Panel panel3;
        private Button button3;
        private Label label10;
        private ListBox listBoxbaby;
        private Panel panelAccount;
        private ListBox listBoxVisitor;
        private Panel panel2;
        private Button button2;
        private Label label9;
        private MyTextBox txtVisitor;
        private LinkLabel linkLabel4;
        private LinkLabel linkLabel3;
        private DateTimePicker dateTimePickerVisitDate;
        private ListView listViewAnswer;
        private ColumnHeader header;
        private ColumnHeader babyName;
        private ColumnHeader visitor;
        private ColumnHeader visitDate;
        private Label label6;
        private Label label7;
        private Label label5;
        private Label label4;
        private LinkLabel linkLabelAnwerDelete;
        private LinkLabel linkLabelAnswerAdd;
        private MyTextBox txtBaby;
        private MyTextBox txtAnswer;

        /// <summary>
        /// 问卷类
        /// </summary>
        private Model.Entity.question _question;

        /// <summary>
        /// 问卷业务逻辑类
        /// </summary>
        private BLL.Entity.question question_bll;

        /// <summary>
        /// 回答会员业务逻辑类
        /// </summary>
        private BLL.Entity.baby baby_bll;

        /// <summary>
        /// 回访人业务逻辑类
        /// </summary>
        private BLL.Entity.user user_bll;

        /// <summary>
        /// 答案业务逻辑类
        /// </summary>
        private BLL.Entity.answer answer_bll;
        /// <summary>
        /// Reads the category dictionary items that LoadTypeComb lists under TYPECODE.
        /// </summary>
        private BLL.Entity.dict_code_item item_bll;

        /// <summary>
        /// 回答会员列表
        /// </summary>
        private List<ListItem> babyList;

        /// <summary>
        /// 回访人列表
        /// </summary>
        private List<ListItem> visitList;

        #region private Funciton


        /// <summary>
        /// 问卷列表
        /// </summary>
        private QuestionManage.LoadDataGridViewQuestionHandler _loadDataGridQuestionHandler;


        /// <summary>
        /// Releases the component container, then lets the base form release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer (disposing false), managed components are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three picker panels start hidden and are shown by their link labels. The first
        /// answer column is 1 pixel wide because it only carries the encoded row data in its
        /// subitem Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlEx1 = new CSharpWin.TabControlEx();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panelViewMessage = new System.Windows.Forms.Panel();
            this.listBoxTypeClass = new System.Windows.Forms.ListBox();
            this.panelViewMessageHead = new System.Windows.Forms.Panel();
            this.buttonClosePanel = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRemark = new Common.MyTextBox();
            this.txtName = new Common.MyTextBox();
            this.txtClassName = new Common.MyTextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panelBoby = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.panelAccount = new System.Windows.Forms.Panel();
            this.listBoxVisitor = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.listBoxbaby = new System.Windows.Forms.ListBox();
            this.txtVisitor = new Common.MyTextBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.dateTimePickerVisitDate = new System.Windows.Forms.DateTimePicker();
            this.listViewAnswer = new System.Windows.Forms.ListView();
            this.header = new System.Windows.Forms.ColumnHeader();
            this.babyName = new System.Windows.Forms.ColumnHeader();
            this.visitor = new System.Windows.Forms.ColumnHeader();
            this.visitDate = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabelAnwerDelete = new System.Windows.Forms.LinkLabel();
            this.linkLabelAnswerAdd = new System.Windows.Forms.LinkLabel();
            this.txtBaby = new Common.MyTextBox();
            this.txtAnswer = new Common.MyTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            base.panelBase.SuspendLayout();
            base.panelTop.SuspendLayout();
            base.panelBottom.SuspendLayout();
            base.panelMiddleTop.SuspendLayout();
            base.panelCnter.SuspendLayout();
            base.panelButton1.SuspendLayout();
            base.panelButton2.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panelViewMessage.SuspendLayout();
            this.panelViewMessageHead.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panelBoby.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelAccount.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            base.buttonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            base.buttonSubmit.FlatAppearance.BorderSize = 0;
            base.buttonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            base.buttonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            base.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            base.buttonClose.FlatAppearance.BorderSize = 0;
            base.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            base.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            base.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            base.buttonCancel.FlatAppearance.BorderSize = 0;
            base.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            base.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            base.labelTip.Size = new System.Drawing.Size(109, 12);
            base.labelTip.Text = "问卷调查编辑管理";
            base.labelTitle.Size = new System.Drawing.Size(135, 14);
            base.labelTitle.Text = "问卷管理-编辑问卷";
            base.panelBase.Size = new System.Drawing.Size(475, 485);
            base.panelBottom.Location = new System.Drawing.Point(0, 444);
            base.panelBottom.Size = new System.Drawing.Size(475, 41);
            base.panelButton1.Location = new System.Drawing.Point(409, 0);
            base.panelButton2.Location = new System.Drawing.Point(311, 4);
            base.panelCnter.Controls.Add(this.tabControlEx1);
            base.panelCnter.Size = new System.Drawing.Size(475, 355);
            base.panelMiddleTop.Size = new System.Drawing.Size(475, 54);
            base.panelTop.Size = new System.Drawing.Size(475, 35);
            this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(0, 0x4f, 0x7d);
            this.tabControlEx1.BackColor = System.Drawing.Color.White;
            this.tabControlEx1.BaseColor = System.Drawing.Color.FromArgb(0xa3, 0xe4, 0xf7);
            this.tabControlEx1.BorderColor = System.Drawing.Color.FromArgb(0xa3, 0xe4, 0xf7);
            this.tabControlEx1.Controls.Add(this.tabPage5);
            this.tabControlEx1.Controls.Add(this.tabPage3);
            this.tabControlEx1.Location = new System.Drawing.Point(1, 3);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new System.Drawing.Size(0x1d7, 0x156);
            this.tabControlEx1.TabIndex = 0;
            this.tabControlEx1.SelectedIndexChanged += new System.EventHandler(this.tabControlEx1_SelectedIndexChanged);
            this.tabPage5.Controls.Add(this.panelViewMessage);
            this.tabPage5.Controls.Add(this.txtRemark);
            this.tabPage5.Controls.Add(this.txtName);
            this.tabPage5.Controls.Add(this.txtClassName);
            this.tabPage5.Controls.Add(this.linkLabel1);
            this.tabPage5.Controls.Add(this.label3);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Controls.Add(this.label2);
            this.tabPage5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.tabPage5.Location = new System.Drawing.Point(4, 0x1a);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(0x1cf, 0x13c);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "基本信息";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.panelViewMessage.BackColor = System.Drawing.Color.White;
            this.panelViewMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelViewMessage.Controls.Add(this.listBoxTypeClass);
            this.panelViewMessage.Controls.Add(this.panelViewMessageHead);
            this.panelViewMessage.Location = new System.Drawing.Point(0x149, 0x27);
            this.panelViewMessage.Name = "panelViewMessage";
            this.panelViewMessage.Size = new System.Drawing.Size(0x83, 0xfc);
            this.panelViewMessage.TabIndex = 0x2a;
            this.panelViewMessage.Visible = false;
            this.listBoxTypeClass.BackColor = System.Drawing.Color.White;
            this.listBoxTypeClass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxTypeClass.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listBoxTypeClass.FormattingEnabled = true;
            this.listBoxTypeClass.ItemHeight = 12;
            this.listBoxTypeClass.Location = new System.Drawing.Point(2, 0x20);
            this.listBoxTypeClass.Name = "listBoxTypeClass";
            this.listBoxTypeClass.Size = new System.Drawing.Size(0x7d, 0xd8);
            this.listBoxTypeClass.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listBoxTypeClass, "双击选中");
            this.listBoxTypeClass.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxTypeClass_MouseDoubleClick);
            this.panelViewMessageHead.BackgroundImage = EarlyEducationMaster.Properties.Resources.list_top1;
            this.panelViewMessageHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelViewMessageHead.Controls.Add(this.buttonClosePanel);
            this.panelViewMessageHead.Controls.Add(this.label8);
            this.panelViewMessageHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelViewMessageHead.Location = new System.Drawing.Point(0, 0);
            this.panelViewMessageHead.Name = "panelViewMessageHead";
            this.panelViewMessageHead.Size = new System.Drawing.Size(0x81, 0x1f);
            this.panelViewMessageHead.TabIndex = 0;
            this.buttonClosePanel.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.buttonClosePanel.BackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.BackgroundImage = EarlyEducationMaster.Properties.Resources.close;
            this.buttonClosePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClosePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClosePanel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClosePanel.FlatAppearance.BorderSize = 0;
            this.buttonClosePanel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClosePanel.Location = new System.Drawing.Point(0x62, 1);
            this.buttonClosePanel.Name = "buttonClosePanel";
            this.buttonClosePanel.Size = new System.Drawing.Size(0x1d, 0x16);
            this.buttonClosePanel.TabIndex = 0x18;
            this.buttonClosePanel.TabStop = false;
            this.buttonClosePanel.UseVisualStyleBackColor = false;
            this.buttonClosePanel.Click += new System.EventHandler(this.buttonClosePanel_Click);
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(0x1d, 0x70, 0x91);
            this.label8.Location = new System.Drawing.Point(5, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x43, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "问卷分类";
            this.txtRemark.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.txtRemark.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtRemark.InactiveColor = System.Drawing.Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtRemark.Location = new System.Drawing.Point(0x59, 0x65);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(0x13e, 0xcf);
            this.txtRemark.TabIndex = 4;
            this.txtName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtName.InactiveColor = System.Drawing.Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtName.Location = new System.Drawing.Point(0x59, 0x3d);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(0xed, 0x15);
            this.txtName.TabIndex = 3;
            this.txtClassName.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtClassName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClassName.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.txtClassName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtClassName.InactiveColor = System.Drawing.Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtClassName.Location = new System.Drawing.Point(0x59, 0x15);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new System.Drawing.Size(0xed, 0x15);
            this.txtClassName.TabIndex = 1;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(0x3d, 0x4c, 0xdb);
            this.linkLabel1.Location = new System.Drawing.Point(0x14c, 0x18);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(0x35, 12);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "选择分类";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(0x12, 0x65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "问卷描述：";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label1.Location = new System.Drawing.Point(0x12, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "问卷分类：";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(0x12, 0x3f);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "问卷问题：";
            this.tabPage3.Controls.Add(this.panelAccount);
            this.tabPage3.Controls.Add(this.panelBoby);
            this.tabPage3.Controls.Add(this.txtVisitor);
            this.tabPage3.Controls.Add(this.linkLabel4);
            this.tabPage3.Controls.Add(this.linkLabel3);
            this.tabPage3.Controls.Add(this.dateTimePickerVisitDate);
            this.tabPage3.Controls.Add(this.listViewAnswer);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.linkLabelAnwerDelete);
            this.tabPage3.Controls.Add(this.linkLabelAnswerAdd);
            this.tabPage3.Controls.Add(this.txtBaby);
            this.tabPage3.Controls.Add(this.txtAnswer);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.tabPage3.Location = new System.Drawing.Point(4, 0x1a);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(0x1cf, 0x13c);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "答案信息";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.panelBoby.BackColor = System.Drawing.Color.White;
            this.panelBoby.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBoby.Controls.Add(this.panel3);
            this.panelBoby.Controls.Add(this.listBoxbaby);
            this.panelBoby.Location = new System.Drawing.Point(0x141, 140);
            this.panelBoby.Name = "panelBoby";
            this.panelBoby.Size = new System.Drawing.Size(0x83, 170);
            this.panelBoby.TabIndex = 0x2b;
            this.panelBoby.Visible = false;
            this.panel3.BackgroundImage = EarlyEducationMaster.Properties.Resources.list_top1;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0x81, 0x1f);
            this.panel3.TabIndex = 0;
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = EarlyEducationMaster.Properties.Resources.close;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(0x62, 1);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(0x1d, 0x16);
            this.button3.TabIndex = 0x18;
            this.button3.TabStop = false;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(0x1d, 0x70, 0x91);
            this.label10.Location = new System.Drawing.Point(5, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x43, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "回答会员";
            this.panelAccount.BackColor = System.Drawing.Color.MintCream;
            this.panelAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAccount.Controls.Add(this.listBoxVisitor);
            this.panelAccount.Controls.Add(this.panel2);
            this.panelAccount.Location = new System.Drawing.Point(0x141, 0xb4);
            this.panelAccount.Name = "panelAccount";
            this.panelAccount.Size = new System.Drawing.Size(0x83, 0x7f);
            this.panelAccount.TabIndex = 0x2b;
            this.panelAccount.Visible = false;
            this.listBoxVisitor.BackColor = System.Drawing.Color.White;
            this.listBoxVisitor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxVisitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxVisitor.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listBoxVisitor.FormattingEnabled = true;
            this.listBoxVisitor.ItemHeight = 12;
            this.listBoxVisitor.Location = new System.Drawing.Point(0, 0x1f);
            this.listBoxVisitor.Name = "listBoxVisitor";
            this.listBoxVisitor.Size = new System.Drawing.Size(0x81, 0x5e);
            this.listBoxVisitor.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listBoxVisitor, "双击选中");
            this.listBoxVisitor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxVisitor_MouseDoubleClick);
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0x81, 0x1f);
            this.panel2.TabIndex = 0;
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = EarlyEducationMaster.Properties.Resources.close;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(0x5f, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(0x1d, 0x16);
            this.button2.TabIndex = 0x18;
            this.button2.TabStop = false;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(0xfe, 0xfe, 0xfe);
            this.label9.Location = new System.Drawing.Point(7, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 0x13);
            this.label9.TabIndex = 1;
            this.label9.Text = "回  访  人";
            this.listBoxbaby.BackColor = System.Drawing.Color.White;
            this.listBoxbaby.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxbaby.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listBoxbaby.FormattingEnabled = true;
            this.listBoxbaby.ItemHeight = 12;
            this.listBoxbaby.Location = new System.Drawing.Point(2, 0x20);
            this.listBoxbaby.Name = "listBoxbaby";
            this.listBoxbaby.Size = new System.Drawing.Size(0x7d, 0x84);
            this.listBoxbaby.TabIndex = 1;
            this.listBoxbaby.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxbaby_MouseDoubleClick);
            this.txtVisitor.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtVisitor.BackColor = System.Drawing.Color.White;
            this.txtVisitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVisitor.Enabled = false;
            this.txtVisitor.Font = new System.Drawing.Font("宋体", 9f);
            this.txtVisitor.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtVisitor.InactiveColor = System.Drawing.Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtVisitor.Location = new System.Drawing.Point(0x4e, 0xb9);
            this.txtVisitor.Name = "txtVisitor";
            this.txtVisitor.Size = new System.Drawing.Size(0xed, 0x15);
            this.txtVisitor.TabIndex = 7;
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel4.LinkColor = System.Drawing.Color.FromArgb(0x3d, 0x4c, 0xdb);
            this.linkLabel4.Location = new System.Drawing.Point(0x141, 0xbb);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(0x41, 12);
            this.linkLabel4.TabIndex = 0x2c;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "选择回访人";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel3.LinkColor = System.Drawing.Color.FromArgb(0x3d, 0x4c, 0xdb);
            this.linkLabel3.Location = new System.Drawing.Point(0x141, 0x99);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(0x35, 12);
            this.linkLabel3.TabIndex = 0x2c;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "选择会员";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            this.dateTimePickerVisitDate.CalendarForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dateTimePickerVisitDate.Location = new System.Drawing.Point(0x4e, 220);
            this.dateTimePickerVisitDate.Name = "dateTimePickerVisitDate";
            this.dateTimePickerVisitDate.Size = new System.Drawing.Size(0xed, 0x15);
            this.dateTimePickerVisitDate.TabIndex = 7;
            this.listViewAnswer.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.listViewAnswer.BackColor = System.Drawing.Color.White;
            this.listViewAnswer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewAnswer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.header, this.babyName, this.visitor, this.visitDate });
            this.listViewAnswer.Font = new System.Drawing.Font("宋体", 9f);
            this.listViewAnswer.ForeColor = System.Drawing.Color.FromArgb(0x2c, 0xab, 0xd4);
            this.listViewAnswer.FullRowSelect = true;
            this.listViewAnswer.GridLines = true;
            this.listViewAnswer.Location = new System.Drawing.Point(6, 4);
            this.listViewAnswer.MultiSelect = false;
            this.listViewAnswer.Name = "listViewAnswer";
            this.listViewAnswer.Size = new System.Drawing.Size(0x1c7, 0x8c);
            this.listViewAnswer.TabIndex = 5;
            this.listViewAnswer.UseCompatibleStateImageBehavior = false;
            this.listViewAnswer.View = System.Windows.Forms.View.Details;
            this.listViewAnswer.SelectedIndexChanged += new System.EventHandler(this.listViewAnswer_SelectedIndexChanged);
            this.header.Text = "";
            this.header.Width = 1;
            this.babyName.Text = "回答会员";
            this.babyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.babyName.Width = 120;
            this.visitor.Text = "回访人";
            this.visitor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.visitor.Width = 120;
            this.visitDate.Text = "回访时间";
            this.visitDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.visitDate.Width = 200;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9f);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(7, 0xdf);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x41, 12);
            this.label6.TabIndex = 0x21;
            this.label6.Text = "回访时间：";
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9f);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label7.Location = new System.Drawing.Point(7, 0x99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x41, 12);
            this.label7.TabIndex = 0x1a;
            this.label7.Text = "回答会员：";
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9f);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(7, 0xbb);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x41, 12);
            this.label5.TabIndex = 0x1f;
            this.label5.Text = "回 访 人：";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9f);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(7, 0xfc);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x41, 12);
            this.label4.TabIndex = 0x1b;
            this.label4.Text = "答    案：";
            this.linkLabelAnwerDelete.AutoSize = true;
            this.linkLabelAnwerDelete.Enabled = false;
            this.linkLabelAnwerDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAnwerDelete.Location = new System.Drawing.Point(0x141, 0x112);
            this.linkLabelAnwerDelete.Name = "linkLabelAnwerDelete";
            this.linkLabelAnwerDelete.Size = new System.Drawing.Size(0x35, 12);
            this.linkLabelAnwerDelete.TabIndex = 10;
            this.linkLabelAnwerDelete.TabStop = true;
            this.linkLabelAnwerDelete.Text = "删除答案";
            this.linkLabelAnwerDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAnwerDelete_LinkClicked);
            this.linkLabelAnswerAdd.AutoSize = true;
            this.linkLabelAnswerAdd.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelAnswerAdd.Location = new System.Drawing.Point(0x141, 0xfe);
            this.linkLabelAnswerAdd.Name = "linkLabelAnswerAdd";
            this.linkLabelAnswerAdd.Size = new System.Drawing.Size(0x35, 12);
            this.linkLabelAnswerAdd.TabIndex = 9;
            this.linkLabelAnswerAdd.TabStop = true;
            this.linkLabelAnswerAdd.Text = "添加答案";
            this.linkLabelAnswerAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAnswerAdd_LinkClicked);
            this.txtBaby.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtBaby.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBaby.Font = new System.Drawing.Font("宋体", 9f);
            this.txtBaby.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtBaby.InactiveColor = System.Drawing.Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtBaby.Location = new System.Drawing.Point(0x4e, 0x95);
            this.txtBaby.Name = "txtBaby";
            this.txtBaby.Size = new System.Drawing.Size(0xed, 0x15);
            this.txtBaby.TabIndex = 6;
            this.txtAnswer.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.txtAnswer.BackColor = System.Drawing.Color.White;
            this.txtAnswer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAnswer.Font = new System.Drawing.Font("宋体", 9f);
            this.txtAnswer.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtAnswer.InactiveColor = System.Drawing.Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtAnswer.Location = new System.Drawing.Point(0x4e, 0xfc);
            this.txtAnswer.Multiline = true;
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnswer.Size = new System.Drawing.Size(0xed, 0x35);
            this.txtAnswer.TabIndex = 8;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(475, 485);
            base.Name = "QuestionAddEdit";
            this.Opacity = 1.0;
            this.Text = "问卷管理-编辑问卷";
            base.panelBase.ResumeLayout(false);
            base.panelTop.ResumeLayout(false);
            base.panelTop.PerformLayout();
            base.panelBottom.ResumeLayout(false);
            base.panelMiddleTop.ResumeLayout(false);
            base.panelMiddleTop.PerformLayout();
            base.panelCnter.ResumeLayout(false);
            base.panelButton1.ResumeLayout(false);
            base.panelButton2.ResumeLayout(false);
            this.tabControlEx1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panelViewMessage.ResumeLayout(false);
            this.panelViewMessageHead.ResumeLayout(false);
            this.panelViewMessageHead.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panelBoby.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelAccount.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The handler is invoked after a successful save to reload the survey list.
        /// </summary>
        public QuestionAddEdit(QuestionManage.LoadDataGridViewQuestionHandler loadDataGridQuestionHandler)
        {
            // The business objects are not created here but in ShowQuestionAddEditDialog, so save
            // and load methods work only after that call.
            InitializeComponent();
            _loadDataGridQuestionHandler = loadDataGridQuestionHandler;
        }

        #region 保存问卷


        /// <summary>
        /// 私有方法，保存
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Validation messages come from inside SaveData; on any failure the form stays open
            // with the user's input intact.
            SaveData();
           
        }


        /// <summary>
        /// 添加答案
        /// </summary>
        private void linkLabelAnswerAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The answer text is read first but checked last, after the member and visitor checks
            // pass, so the user sees only one warning at a time.
            string answer = txtAnswer.Text;
            DateTime visitDate = dateTimePickerVisitDate.Value;
            // A missing member or visitor opens the matching picker panel along with the warning.
            if (string.IsNullOrEmpty(txtBaby.Text.Trim()) || listBoxbaby.SelectedItem == null)
            {
                // The member text box is not enough on its own. The list box must also have a
                // selection, and that selection is what gets stored.
                panelBoby.Visible = true;
                new MsgBox().Show(this, "请选择回答会员！", "Ok", "warning");
                return;

            }
            // This is the same double check for the visitor, and it runs only when a member is
            // already chosen.
            if (string.IsNullOrEmpty(txtVisitor.Text.Trim()) || listBoxVisitor.SelectedItem == null)
            {
                panelAccount.Visible = true;
                new MsgBox().Show(this, "请选择回访人！", "Ok", "warning");
                return;

            }
            // Only the required check applies here. The row is built from the current editors
            // without a length limit.
            if (!Validator.checkRequired(answer))
            {
                new MsgBox().Show(this, "答案不能为空！", "Ok", "warning");

                txtAnswer.Focus();
                return;
            }

            // Each press adds a new row, even if the same member, visitor and answer are already
            // listed.
            ListViewItem item = new ListViewItem();
            // A Tag of -1 marks a row not yet stored. Delete and save compare Tag.ToString() with
            // "-1" to tell it apart from rows whose Tag is a stored answer id.
            item.Tag = -1;
            // The member and visitor come from the list boxes' current selection, set by a
            // double-click or by selecting a row, not from the text boxes.
            ListItem babyItem = (ListItem)listBoxbaby.SelectedItem;
            ListItem visitor = (ListItem)listBoxVisitor.SelectedItem;
            // The first column is 1 pixel wide, so its text stays empty and it serves only to
            // carry the encoded Tag.
            item.SubItems[0].Text = "";
            // The first subitem's Tag holds "memberId,visitorId,answerText". Selection and save
            // split it on commas and read index 0 as the member, 1 as the visitor and 2 as the
            // answer.
            item.SubItems[0].Tag = babyItem.Value.ToString() + "," + visitor.Value.ToString()+"," + answer;
            item.SubItems.Add(babyItem.Text);//回答会员姓名
            item.SubItems.Add(visitor.Text);//回访人姓名
            // Only the date part is shown. Selection and save read it back with DateTime.Parse, so
            // this text is the stored visit date and must parse in the same culture.
            item.SubItems.Add(visitDate.ToShortDateString());//回访时间

            // Items.Add returns the item it inserted, so item still refers to the row now in the
            // list.
            item = listViewAnswer.Items.Add(item);
            // Selecting the new row fires SelectedIndexChanged, which reloads the editors from
            // this row. With MultiSelect false, any previous selection is dropped.
            item.Checked = true;
            // The selection handler parses the short date back, so the picker's time part is reset
            // to midnight after adding.
            item.Selected = true;
            // Focus goes back to the answer box so the next answer can be typed at once.
            txtAnswer.Focus();
        }

        /// <summary>
        /// 删除答案
        /// </summary>
        private void linkLabelAnwerDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // MultiSelect is false, so this loops at most once.
            foreach (ListViewItem item in listViewAnswer.SelectedItems)
            {
                // A new row's Tag is the integer -1 and a loaded row's Tag is an id string.
                // ToString gives "-1" or the id either way.
                string tmp = item.Tag.ToString();
                if (!tmp.Equals("-1"))
                {
                    // Only stored answers are queued for deletion. A row never saved is simply
                    // dropped from the list.
                    deleteIds.Add(tmp);
                }
                // The editors are cleared here, and the selection handler clears them again when
                // the row is removed.
                txtAnswer.Clear();
                // After a delete the visit date resets to the server's current time.
                dateTimePickerVisitDate.Value = SystemTimer.GetServerDateTimer();
                // Focus moves to the list before the row goes away, so the delete link, which is
                // disabled next, does not keep focus.
                listViewAnswer.Focus();
                // Removing the selected row leaves no selection, which fires SelectedIndexChanged
                // and clears the editors and disables delete.
                listViewAnswer.Items.Remove(item);
            }

        }

        /// <summary>
        /// 答案列表选择改变
        /// </summary>
        private void listViewAnswer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected row loads its visit date, answer, member and visitor into the editors. No
            // selection resets them and disables delete.
            if (listViewAnswer.SelectedItems.Count > 0)
            {
                // Only one row can be selected, so this loads that row's values.
                foreach (ListViewItem item in listViewAnswer.SelectedItems)
                {
                    // Splitting with a limit of 3 keeps commas inside the answer. For example,
                    // "b1,u7,yes, twice" gives ["b1", "u7", "yes, twice"]. A comma inside a member
                    // or visitor id would shift the fields instead.
                    string[] dicts = item.SubItems[0].Tag.ToString().Split(new char[] { ',' }, 3);
                    // The shown text carries only the date, so the picker gets that day at 00:00.
                    dateTimePickerVisitDate.Value = DateTime.Parse(item.SubItems[3].Text);
                    // Both builders of the Tag write two commas, so index 2 exists for rows made
                    // by this form.
                    txtAnswer.Text = dicts[2];
                    // The member and visitor are reselected in the pickers so a following add uses
                    // the same people as this row.
                    foreach (ListItem babyItem in listBoxbaby.Items)
                    {
                        // Ids are compared as strings. If no member matches, the list box
                        // selection and txtBaby keep their previous values.
                        if (babyItem.Value.ToString().Equals(dicts[0]))
                        {
                            listBoxbaby.SelectedItem = babyItem;
                            txtBaby.Text = babyItem.Text;
                            txtBaby.Tag = babyItem.Value.ToString();
                            break;
                        }
                    }
                    // If no visitor matches, the previous visitor selection stays as it is.
                    foreach (ListItem visitorItem in listBoxVisitor.Items)
                    {
                        if (visitorItem.Value.ToString().Equals(dicts[1]))
                        {
                            listBoxVisitor.SelectedItem = visitorItem;
                            txtVisitor.Text = visitorItem.Text;
                            txtVisitor.Tag = visitorItem.Value.ToString();
                            break;
                        }
                    }
                   
                }
                // Delete is possible only while a row is selected.
                linkLabelAnwerDelete.Enabled = true;
            }
            else
            {
                // The picker selections are cleared, but txtBaby and txtVisitor keep their text. A
                // following add therefore fails on the null selection until a member and visitor
                // are picked again.
                listBoxbaby.SelectedIndex = -1;
                listBoxVisitor.SelectedIndex = -1;
                // An integer -1 is stored here, while picking a member stores the id as a string.
                txtBaby.Tag = -1;
                // The visit date goes back to the server's clock rather than the local one.
                dateTimePickerVisitDate.Value = SystemTimer.GetServerDateTimer();
                txtAnswer.Text = "";
                linkLabelAnwerDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 切换选项卡
        /// </summary>
        private void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControlEx tabControl = sender as TabControlEx;
            if (tabControl != null)
            {
                switch (tabControl.SelectedIndex)
                {
                    case (int)UserEditTab.UserBaseTable:
                        break;
                    case (int)UserEditTab.UserAnswerTable:
                        break;
                    case (int)UserEditTab.UserAnswerTableAdd:
                        break;
                }
            }
        }

        private void buttonClosePanel_Click(object sender, EventArgs e)
        {
            // Hiding the panel keeps any category already chosen in txtClassName.
            panelViewMessage.Visible = false;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The category list stays filled and selected from the last load, so reopening shows
            // the current choice.
            panelViewMessage.Visible = true;
        }

        /// <summary>
        /// 选择分类项
        /// </summary>
        private void listBoxTypeClass_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The cast gives null when the double-click lands with nothing selected, and then
            // nothing changes.
            ListItem item = listBoxTypeClass.SelectedItem as ListItem;
            if (item != null)
            {
                txtClassName.Text = item.Text.ToString();
                // The category value goes in the Tag and is what gets saved. The text is only
                // shown.
                txtClassName.Tag = item.Value.ToString();
                panelViewMessage.Visible = false;
            }
        }

        /// <summary>
        /// 会员选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The member picker opens over the answer tab; a double-click on a member closes it
            // again.
            panelBoby.Visible = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Closing the picker leaves its selection in place, and the add link uses that
            // selection.
            panelBoby.Visible = false;
        }

        /// <summary>
        /// 回访人选择
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This opens the visitor picker; a double-click on a visitor closes it again.
            panelAccount.Visible = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            panelAccount.Visible = false;
        }

        /// <summary>
        /// 回答会员
        /// </summary>
        private void listBoxbaby_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The list box selection stays set after this, and the add link reads that selection,
            // not txtBaby.
            ListItem item = listBoxbaby.SelectedItem as ListItem;
            if (item != null)
            {
                txtBaby.Text = item.Text.ToString();
                txtBaby.Tag = item.Value.ToString();
                panelBoby.Visible = false;
            }
        }

        /// <summary>
        /// 回访人
        /// </summary>
        private void listBoxVisitor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The visitor selection stays set, and the add link reads it when building a row.
            ListItem item = listBoxVisitor.SelectedItem as ListItem;
            if (item != null)
            {
                txtVisitor.Text = item.Text.ToString();
                txtVisitor.Tag = item.Value.ToString();
                panelAccount.Visible = false;
            }
        }
        #endregion

        #region public function
        /// <summary>
        /// 显示添加问卷
        /// </summary>
        public void ShowQuestionAddEditDialog(IWin32Window parent, Model.Entity.question question)
        {
            // Opens on the first tab.
            ShowQuestionAddEditDialog(parent, question, 0);
        }

        /// <summary>
        /// 显示添加问卷
        /// </summary>
        public void ShowQuestionAddEditDialog(IWin32Window parent, Model.Entity.question question, int tabPage)
        {
            #region 实例化BLL
            // New business objects are created on every call, so a dialog must be shown before
            // saving or loading.
            this.question_bll = new BLL.Entity.question();
            this.baby_bll = new BLL.Entity.baby();
            this.answer_bll = new BLL.Entity.answer();
            this.user_bll = new BLL.Entity.user();
            this.item_bll = new BLL.Entity.dict_code_item();
            #endregion

            #region 初始化Combobox和lits

            babyList = new List<ListItem>();
            visitList = new List<ListItem>();

            // Both pickers are filled before LoadAnswerList runs, because that method looks up
            // member names in listBoxbaby, and row selection looks up members and visitors in both
            // lists.
            foreach (baby baby in baby_bll.GetModelList(""))
            {
                // Each member becomes a list item whose value is the member id and whose text is
                // the name. The id is later matched against the Tag fields.
                listBoxbaby.Items.Add(new ListItem(baby.id, baby.name));
            }

            foreach (user user in user_bll.GetModelList(""))
            {
                listBoxVisitor.Items.Add(new ListItem(user.id, user.name));
            }

            #endregion

            // _question must be set before LoadTypeComb and LoadAnswerList, because both read it
            // to decide whether to preselect and whether to load.
            this._question = question;
            // LoadTypeComb must run before unpackQuestion, because unpackQuestion fills the
            // category box from the list box selection that LoadTypeComb makes, not from
            // question.type.
            LoadTypeComb();         //装载分类
            // For a new question this returns at once and the answer list stays empty.
            LoadAnswerList();       // 装载答案信息
           
            if (_question != null)
            {
                if (question != null)
                {

                    unpackQuestion(question);
                }
                else
                {
                    if (new MsgBox().Show(this, "该记录不存在！", "Ok", "error"))
                        Close();
                }
                // Opens an existing question on the requested tab index.
                tabControlEx1.SelectedIndex = tabPage;
            }
            else
            {
                // A new question has no stored id yet, so the answer tab is detached by clearing
                // its Parent. saveAnswers also skips answers when _question is null.
                tabControlEx1.TabPages[1].Parent = null;
            }
            // This applies the shared control setup to the whole form before it becomes visible.
            ValidatorControlData.SetControl9(this);
            // Show with an owner is modeless, so this call returns at once and saving happens
            // later through the submit button.
            this.Show(parent);
        }


        /// <summary>
        /// 保存问卷
        /// </summary>
        private bool saveBase()
        {
            // ok stays false when validation fails; validateQuestion has already shown the
            // warning.
            bool ok = false;
            if (validateQuestion())
            {
                // An existing question is overwritten from the editors and written back under its
                // own id.
                if (_question != null)
                {
                    Model.Entity.question question = _question;
                    packQuestion(question);
                    ok = question_bll.Update(question);
                }
                else
                {
                    // A new question gets a fresh id here; the answer tab is not shown for it.
                    Model.Entity.question question = new Model.Entity.question();
                    // The "N" format gives 32 hex digits with no hyphens.
                    question.id = Guid.NewGuid().ToString("N");
                    packQuestion(question);
                    ok = question_bll.Add(question);
                }
            }
            return ok;
        }

        /// <summary>
        /// 保存答案信息
        /// </summary>
        /// <returns></returns>
        private bool saveAnswers()
        {
            // A new question has no answer tab, so there is nothing to write.
            if (_question == null)
            {
                return true;
            }

            // All rows are turned into entities first and written afterwards.
            List<Model.Entity.answer> ansers = new List<Model.Entity.answer>();

            foreach (ListViewItem item in listViewAnswer.Items)
            {
                // This is either a stored answer id or "-1" for a row added in this dialog.
                string id = item.Tag.ToString();
                Model.Entity.answer answer;

                // Rows tagged "-1" become new answers that keep id "-1", which the write loop
                // below uses to choose Add over Update.
                if (!id.Equals("-1"))
                {
                    //修改
                    answer = answer_bll.GetModel(id);
                }
                else
                {
                    //新增
                    answer = new Model.Entity.answer();
                    // The id stays "-1" so the write loop below picks Add.
                    answer.id = id;
                    // Only new answers get the question id here; loaded answers keep the one
                    // returned by GetModel.
                    answer.question_id = _question.id;
                }
                // This uses the same three-part split as the selection handler, so answers
                // containing commas are kept whole.
                string[] dicts = item.SubItems[0].Tag.ToString().Split(new char[] { ',' }, 3);
                if (dicts.Length > 0)
                {
                    answer.baby_id = dicts[0];  
                    answer.visitor = dicts[1];
                    // The visit date comes from the displayed short date, so the stored time part
                    // is 00:00.
                    answer.visitDate = DateTime.Parse(item.SubItems[3].Text);
                    answer.title = dicts[2];
                    if (answer.question_id.Equals("-1") || answer.baby_id.Equals("-1"))
                    {
                        new MsgBox().Show(this, "保存失败！", "Ok", "error");
                    }
                    ansers.Add(answer);
                }
            }
            // Writing stops at the first failed Add or Update. Rows written before it stay
            // written, and queued deletions do not run.
            foreach (Model.Entity.answer answer in ansers)
            {
                // The id marker alone decides between inserting and updating.
                if (answer.id.Equals("-1"))
                {

                    if (!answer_bll.Add(answer))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!answer_bll.Update(answer))
                    {
                        return false;
                    }
                }
            }
            // Deletions run only after every add and update succeeded.
            foreach (string id in deleteIds)
            {
                // Each queued id is passed to Delete once, in the order the rows were removed.
                answer_bll.Delete(id);
            }
            return true;
        }

        /// <summary>
        /// 打包问卷信息
        /// </summary>
        /// <param name="question"></param>
        private void packQuestion(Model.Entity.question question)
        {
            // Category is taken from the Tag set when a category is picked. validateQuestion
            // rejects an empty Tag before this runs.
            question.type = txtClassName.Tag.ToString().Trim();
            // The name and description are stored as typed; only the category value is trimmed.
            question.name = txtName.Text;
            question.remark = txtRemark.Text;
            // The question is stamped with the logged-in user's organ on every save, including
            // edits.
            question.Organ_id = LoginInfo.loginUser.organ_id;
        }

        /// <summary>
        /// 解开问卷信息
        /// </summary>
        /// <param name="question"></param>
        private void unpackQuestion(Model.Entity.question question)
        {
            // The category comes from the list box selection that LoadTypeComb made. If the stored
            // type matched no item, txtClassName.Tag stays null and validateQuestion stops the
            // save until a category is picked.
            ListItem type = listBoxTypeClass.SelectedItem as ListItem;
            if (type != null)
            {
                txtClassName.Text = type.Text.ToString();
                txtClassName.Tag = type.Value.ToString();
            }

            // These values are copied straight from the stored question into the editors.
            txtName.Text = question.name;
            txtRemark.Text = question.remark;

        }

        /// <summary>
        /// 校验问卷
        /// </summary>
        /// <returns></returns>
        private bool validateQuestion()
        {
            // Example: a category is chosen and the name is empty. The first test sets valid to
            // false, the second sets it to true and shows its warning, the chain stops, and the
            // method returns false.
            bool valid = true;
            // Here valid is true when a check fails. The else-if chain stops at the first failure
            // and the method returns the inverse, so true means every check passed.
            if (valid = !Validator.checkRequired(Convert.ToString(txtClassName.Tag)))
            {
                new MsgBox().Show(this, "问卷分类不能为空！", "Ok", "warning");
                txtName.Focus();
            }
            else if (valid = !Validator.checkRequired(txtName.Text))
            {
                new MsgBox().Show(this, "问卷问题不能为空！", "Ok", "warning");
                txtName.Focus();
            }
            else if (valid = StringPlus.GetStrLength(txtName.Text) > 100)
            {
                new MsgBox().Show(this, "问卷问题长度过长！", "Ok", "warning");
                txtName.Focus();
            }
            else if (valid = !Validator.checkRequired(txtRemark.Text))
            {
                new MsgBox().Show(this, "问卷描述不能为空！", "Ok", "warning");
                txtRemark.Focus();
            }
            else if (valid = StringPlus.GetStrLength(txtRemark.Text) > 500)
            {
                new MsgBox().Show(this, "问卷描述长度过长！", "Ok", "warning");
                txtRemark.Focus();
            }
            return !valid;
        }

        /// <summary>
        /// 校验答案信息
        /// </summary>
        /// <returns></returns>
        private bool validateAnswer()
        {
            // Answer rules are that the text is required and StringPlus.GetStrLength must not
            // exceed 100.
            if (!Validator.checkRequired(txtAnswer.Text))
            {
                new MsgBox().Show(this, "问卷答案不能为空！", "Ok", "warning");
                txtAnswer.Focus();
                return false;
            }
            // The length limit counts with StringPlus.GetStrLength, not string.Length.
            if (StringPlus.GetStrLength(txtAnswer.Text) > 100)
            {
                new MsgBox().Show(this, "问卷答案长度过长！", "Ok", "warning");
                txtAnswer.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 装载问卷分类
        /// </summary>
        private void LoadTypeComb()
        {
            // Any exception while loading is swallowed, leaving the list as filled so far, and the
            // dialog still opens.
            try
            {
                List<ListItem> items = new List<ListItem>();
                items.Add(new ListItem("-1", ""));
                // Each dictionary item becomes a list entry whose value is saved as the question's
                // type and whose name is shown.
                foreach (dict_code_item typeClass in item_bll.GetCodeItemByCodeName(TYPECODE))
                {
                    listBoxTypeClass.Items.Add(new ListItem(typeClass.value, typeClass.name));
                }
                // The stored category is preselected. The loop does not break, so the last
                // matching item stays selected.
                if (_question != null)
                {
                    foreach (ListItem type in listBoxTypeClass.Items)
                    {
                        Model.Entity.question question = _question;
                        // A null stored type throws at Equals. The catch below swallows it, so no
                        // category is preselected and the dialog still opens.
                        if (question != null && question.type.Equals(type.Value.ToString()))
                        {
                            listBoxTypeClass.SelectedItem = type;
                        }
                    }
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// This fills listViewAnswer with the stored answers of _question, building rows in the
        /// same layout as the add link so that selection, delete and save treat loaded and new rows
        /// alike.
        /// </summary>
        private void LoadAnswerList() 
        {
            if (_question == null)
                return;
            // The list is cleared first so a repeated load does not duplicate rows.
            listViewAnswer.Items.Clear();
            string babyid = "-1";
            List<Model.Entity.answer> answerLists = answer_bll.GetAnswerByQuestionAndBaby(_question.id, babyid);
            foreach (Model.Entity.answer  answer in answerLists)
            {
                ListViewItem item = new ListViewItem();
                // The stored answer id goes in the Tag, so save updates this row rather than
                // adding it.
                item.Tag = answer.id;

                foreach (ListItem babyItem in listBoxbaby.Items)
                {
                    // Member names come from listBoxbaby, which is why the pickers must be filled
                    // before this runs.
                    if (babyItem.Value.Equals(answer.baby_id))
                    {
                        item.SubItems[0].Text = "";
                        // Same "memberId,visitorId,answerText" layout as rows added by hand, so
                        // selection and save read both kinds alike.
                        item.SubItems[0].Tag = babyItem.Value + "," + answer.visitor + "," + answer.title;
                        item.SubItems.Add(babyItem.Text);//回答会员姓名
                        break;
                    }
                }
                // If no member matches, the raw member id is still encoded and the name column is
                // left empty. That keeps every row at four columns, so index 3 is always the date.
                if (item.SubItems[0].Tag == null)
                {
                    item.SubItems[0].Tag = answer.baby_id + "," + answer.visitor + "," + answer.title;
                    item.SubItems.Add("");//回答会员姓名
                }
                // The visitor name is fetched by id for each answer row.
                item.SubItems.Add(user_bll.GetModel(answer.visitor).name);//回访人姓名
                // Only the date is shown, and that text is what save parses back.
                item.SubItems.Add(answer.visitDate.ToShortDateString());//回访时间
                listViewAnswer.Items.Add(item);
            }

        }


        /// <summary>
        /// This runs on submit. It writes the question and then its answers, refreshes the list and
        /// reports success.
        /// </summary>
        private void SaveData()
        {
            // Answers are saved only if the question saved. The survey list is refreshed before
            // the success message.
            if (saveBase() && saveAnswers())
            {
                //刷新数据
                _loadDataGridQuestionHandler.Invoke();
                // The form closes only when the message box returns true.
                if (new MsgBox().Show(this, "问卷信息保存成功！", "Ok", "success"))
                    Close();
            }
        }
        #endregion
    }
}
