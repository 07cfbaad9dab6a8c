/*
 * Shows questionnaire questions in a paged grid, with each row ticked or unticked by a click.
 * Loading reads every matching row from the question BLL into memory, the Pager cuts it into pages
 * of 15, and BindGridView binds one page to the grid through bindingSourceQuestion. Each write to
 * the tick column fires CellValueChanged, which adds or removes that question in selectQuestions
 * and then resets the Edit and Delete buttons from its count. Search, add, edit, delete and paging
 * all lead back to the two LoadDataGridViewQuestion overloads or BindGridView, and each of those
 * clears the selection when the shown rows change. WJDC_Load must run before any other handler,
 * because it creates the pager, the BLL objects and the selection list.
 */
namespace EarlyEducationMaster.Com.Manage.Question
{
    using BLL.Entity;
    using Common;
    using Common.IListCompare;
    using Common.ValidatorForm;
    using Model.Bean;
    using Model.Entity;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using EarlyEducationMaster.Com.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;

    /// <summary>
    /// Paged question list. Ticked rows are mirrored in selectQuestions, and the toolbar buttons
    /// and deletes act on that list.
    /// </summary>
    public class QuestionManage : ListParentForm
    {
        /// <summary>
        /// Index of the tick-box column: column 0 is the hidden id column, so the ticks sit at 1.
        /// </summary>
        private int columnIndex = 1;
        private IContainer components;
        private ToolStrip toolStripButton;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton EidtToolStripMenuItem;
        private ToolStripButton DelToolStripMenuItem;
        private DataGridView dataGridViewQuestion;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn answerNum;
        private DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private BindingSource bindingSourceQuestion;
        protected BindingNavigator bindingNavigator;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton buttonBatchDelete;
        private PictureBox pbLoading;
        private Pager pager;
        /// <summary>
        /// Runs the load delegate given to ActionT and then its completion callback. WJDC_Load
        /// calls Init on it with this form before the first load.
        /// </summary>
        private Common.WorkerHelper worker = new Common.WorkerHelper();
        /// <summary>
        /// The BLL objects and the pager stay null until WJDC_Load creates them, so no handler that
        /// uses them can run before the form has loaded.
        /// </summary>
        private BLL.Entity.question question_bll;
        private BLL.Entity.answer answer_bll;
        private BLL.Entity.user user_bll;
        private BLL.Entity.dict_code_item item_bll;
        /// <summary>
        /// Questions ticked on the current page, in the order they were ticked. Entry 0 is the
        /// question that Edit and double-click open.
        /// </summary>
        private List<Model.Entity.question> selectQuestions;

        /// <summary>
        /// Every row returned by the last query, turned into beans. BindGridView takes each page
        /// from this list, so paging never queries again.
        /// </summary>
        private BindingList<QuestionBean> ListQAuestion;

        /// <summary>
        /// Builds the controls only. The data objects and the first load wait for the Load event.
        /// </summary>
        public QuestionManage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The container holds the binding source and the navigator, because both were created with
        /// it, so disposing it releases them along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid binds through bindingSourceQuestion, whose source starts as the QuestionBean
        /// type, so its columns can map by DataPropertyName before any list is bound. The tick
        /// column has no DataPropertyName, so its cells hold only what this class writes into them.
        /// Edit, Delete and Batch delete start disabled. The base form's search and reset buttons
        /// are also hooked to handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QuestionManage));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.toolStripButton = new ToolStrip();
            this.toolStripButtonAdd = new ToolStripButton();
            this.EidtToolStripMenuItem = new ToolStripButton();
            this.DelToolStripMenuItem = new ToolStripButton();
            this.dataGridViewQuestion = new DataGridView();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.answerNum = new DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.bindingSourceQuestion = new BindingSource(this.components);
            this.bindingNavigator = new BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.buttonBatchDelete = new ToolStripButton();
            this.pbLoading = new PictureBox();
            this.panelBaseBg.SuspendLayout();
            this.panelInsideBg.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelTop1.SuspendLayout();
            this.panelTop3.SuspendLayout();
            this.panelTop2.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelCenterListBg.SuspendLayout();
            this.panelCenterToolStrip.SuspendLayout();
            this.panelCenterList.SuspendLayout();
            this.toolStripButton.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewQuestion).BeginInit();
            ((ISupportInitialize)this.bindingSourceQuestion).BeginInit();
            ((ISupportInitialize)this.bindingNavigator).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((ISupportInitialize)this.pbLoading).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.bindingNavigator);
            // 
            // panelCenterToolStrip
            // 
            this.panelCenterToolStrip.Controls.Add(this.toolStripButton);
            // 
            // panelCenterList
            // 
            this.panelCenterList.Controls.Add(this.pbLoading);
            this.panelCenterList.Controls.Add(this.dataGridViewQuestion);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = Color.White;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button1.Click += new EventHandler(this.btnReset_Click);
            // 
            // buttonSeach
            // 
            this.buttonSeach.FlatAppearance.BorderColor = Color.White;
            this.buttonSeach.FlatAppearance.BorderSize = 0;
            this.buttonSeach.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSeach.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSeach.Click += new EventHandler(this.button_sele_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new Size(97, 14);
            this.labelTitle.Text = "问卷调查管理";
            // 
            // buttonMin
            // 
            this.buttonMin.FlatAppearance.BorderColor = Color.White;
            this.buttonMin.FlatAppearance.BorderSize = 0;
            this.buttonMin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonMin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // labelSearchName
            // 
            this.labelSearchName.Text = "问卷标题：";
            // 
            // toolStripButton
            // 
            this.toolStripButton.BackColor = Color.FromArgb(252, 255, 255);
            this.toolStripButton.Dock = DockStyle.Fill;
            this.toolStripButton.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripButton.Items.AddRange(new ToolStripItem[] { this.toolStripButtonAdd, this.EidtToolStripMenuItem, this.DelToolStripMenuItem });
            this.toolStripButton.Location = new Point(0, 0);
            this.toolStripButton.Name = "toolStripButton";
            this.toolStripButton.ShowItemToolTips = false;
            this.toolStripButton.Size = new Size(998, 25);
            this.toolStripButton.Stretch = true;
            this.toolStripButton.TabIndex = 19;
            this.toolStripButton.TabStop = true;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.Font = new Font("宋体", 9F);
            this.toolStripButtonAdd.ForeColor = Color.FromArgb(91, 91, 91);
            this.toolStripButtonAdd.Image = (Image)resources.GetObject("toolStripButtonAdd.Image");
            this.toolStripButtonAdd.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new Size(73, 22);
            this.toolStripButtonAdd.Text = "添加问卷";
            this.toolStripButtonAdd.Click += new EventHandler(this.button_Add_Click);
            // 
            // EidtToolStripMenuItem
            // 
            this.EidtToolStripMenuItem.Enabled = false;
            this.EidtToolStripMenuItem.Font = new Font("宋体", 9F);
            this.EidtToolStripMenuItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.EidtToolStripMenuItem.Image = (Image)resources.GetObject("EidtToolStripMenuItem.Image");
            this.EidtToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.EidtToolStripMenuItem.Name = "EidtToolStripMenuItem";
            this.EidtToolStripMenuItem.Size = new Size(73, 22);
            this.EidtToolStripMenuItem.Text = "编辑问卷";
            this.EidtToolStripMenuItem.Click += new EventHandler(this.btnEdit_Click);
            // 
            // DelToolStripMenuItem
            // 
            this.DelToolStripMenuItem.BackgroundImageLayout = ImageLayout.None;
            this.DelToolStripMenuItem.Enabled = false;
            this.DelToolStripMenuItem.Font = new Font("宋体", 9F);
            this.DelToolStripMenuItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.DelToolStripMenuItem.Image = (Image)resources.GetObject("DelToolStripMenuItem.Image");
            this.DelToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            this.DelToolStripMenuItem.Size = new Size(73, 22);
            this.DelToolStripMenuItem.Text = "删除问卷";
            this.DelToolStripMenuItem.Click += new EventHandler(this.buttonBatchDelete_Click);
            // 
            // dataGridViewQuestion
            // 
            this.dataGridViewQuestion.AllowUserToAddRows = false;
            this.dataGridViewQuestion.AllowUserToDeleteRows = false;
            this.dataGridViewQuestion.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 253, 250);
            this.dataGridViewQuestion.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewQuestion.AutoGenerateColumns = false;
            this.dataGridViewQuestion.BackgroundColor = Color.FromArgb(252, 255, 255);
            this.dataGridViewQuestion.BorderStyle = BorderStyle.None;
            this.dataGridViewQuestion.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(253, 253, 253);
            dataGridViewCellStyle2.Font = new Font("宋体", 10F, FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(44, 171, 212);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridViewQuestion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewQuestion.ColumnHeadersHeight = 30;
            this.dataGridViewQuestion.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewQuestion.Columns.AddRange(new DataGridViewColumn[] { this.idDataGridViewTextBoxColumn, this.Column1, this.nameDataGridViewTextBoxColumn, this.typeDataGridViewTextBoxColumn, this.answerNum, this.remarkDataGridViewTextBoxColumn });
            this.dataGridViewQuestion.DataSource = this.bindingSourceQuestion;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle3.SelectionBackColor = Color.PowderBlue;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridViewQuestion.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewQuestion.EnableHeadersVisualStyles = false;
            this.dataGridViewQuestion.GridColor = Color.FromArgb(224, 228, 229);
            this.dataGridViewQuestion.Location = new Point(3, 1);
            this.dataGridViewQuestion.MultiSelect = false;
            this.dataGridViewQuestion.Name = "dataGridViewQuestion";
            this.dataGridViewQuestion.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(230, 247, 249);
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridViewQuestion.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewQuestion.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewQuestion.RowTemplate.Height = 23;
            this.dataGridViewQuestion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewQuestion.Size = new Size(993, 372);
            this.dataGridViewQuestion.TabIndex = 18;
            this.dataGridViewQuestion.CellClick += new DataGridViewCellEventHandler(this.dataGridViewQuestion_CellClick);
            this.dataGridViewQuestion.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewQuestion_CellDoubleClick);
            this.dataGridViewQuestion.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewQuestion_CellValueChanged);
            this.dataGridViewQuestion.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewQuestion_ColumnHeaderMouseClick);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "选";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.Width = 20;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.nameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.nameDataGridViewTextBoxColumn.HeaderText = "问题标题";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.nameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "typeName";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.typeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.typeDataGridViewTextBoxColumn.HeaderText = "问题类型";
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.ReadOnly = true;
            this.typeDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.typeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // answerNum
            // 
            this.answerNum.DataPropertyName = "answerNum";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.answerNum.DefaultCellStyle = dataGridViewCellStyle7;
            this.answerNum.HeaderText = "回答数量";
            this.answerNum.Name = "answerNum";
            this.answerNum.ReadOnly = true;
            this.answerNum.Resizable = DataGridViewTriState.False;
            this.answerNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "remark";
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            this.remarkDataGridViewTextBoxColumn.ReadOnly = true;
            this.remarkDataGridViewTextBoxColumn.Visible = false;
            // 
            // bindingSourceQuestion
            // 
            this.bindingSourceQuestion.DataSource = typeof(QuestionBean);
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BackColor = Color.Transparent;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Dock = DockStyle.Fill;
            this.bindingNavigator.GripStyle = ToolStripGripStyle.Hidden;
            this.bindingNavigator.Items.AddRange(new ToolStripItem[] { this.bindingNavigatorMoveLastItem, this.bindingNavigatorMoveNextItem, this.bindingNavigatorSeparator1, this.bindingNavigatorCountItem, this.bindingNavigatorPositionItem, this.bindingNavigatorSeparator, this.bindingNavigatorMovePreviousItem, this.bindingNavigatorMoveFirstItem, this.buttonBatchDelete });
            this.bindingNavigator.Location = new Point(0, 0);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator.ShowItemToolTips = false;
            this.bindingNavigator.Size = new Size(998, 30);
            this.bindingNavigator.TabIndex = 3;
            this.bindingNavigator.TabStop = true;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorCountItem.Font = new Font("宋体", 9F);
            this.bindingNavigatorCountItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size(35, 27);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveLastItem.Font = new Font("宋体", 9F);
            this.bindingNavigatorMoveLastItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveLastItem.Image = EarlyEducationMaster.Properties.Resources.last;
            this.bindingNavigatorMoveLastItem.Margin = new Padding(0, 1, 10, 2);
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(49, 27);
            this.bindingNavigatorMoveLastItem.Text = "末页";
            this.bindingNavigatorMoveLastItem.Click += new EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveNextItem.Font = new Font("宋体", 9F);
            this.bindingNavigatorMoveNextItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveNextItem.Image = EarlyEducationMaster.Properties.Resources.next;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(61, 27);
            this.bindingNavigatorMoveNextItem.Text = "下一页";
            this.bindingNavigatorMoveNextItem.Click += new EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 30);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "页数";
            this.bindingNavigatorPositionItem.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Font = new Font("宋体", 9F);
            this.bindingNavigatorPositionItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(25, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前页";
            this.bindingNavigatorPositionItem.KeyDown += new KeyEventHandler(this.bindingNavigatorPositionItem_KeyDown);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 30);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorMovePreviousItem.Font = new Font("宋体", 9F);
            this.bindingNavigatorMovePreviousItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMovePreviousItem.Image = EarlyEducationMaster.Properties.Resources.previous;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(61, 27);
            this.bindingNavigatorMovePreviousItem.Text = "上一页";
            this.bindingNavigatorMovePreviousItem.Click += new EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.Alignment = ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveFirstItem.Font = new Font("宋体", 9F);
            this.bindingNavigatorMoveFirstItem.ForeColor = Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveFirstItem.Image = EarlyEducationMaster.Properties.Resources.first;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(49, 27);
            this.bindingNavigatorMoveFirstItem.Text = "首页";
            this.bindingNavigatorMoveFirstItem.Click += new EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // buttonBatchDelete
            // 
            this.buttonBatchDelete.Enabled = false;
            this.buttonBatchDelete.Font = new Font("宋体", 9F);
            this.buttonBatchDelete.ForeColor = Color.FromArgb(91, 91, 91);
            this.buttonBatchDelete.Image = EarlyEducationMaster.Properties.Resources.list_batch_delete;
            this.buttonBatchDelete.ImageTransparentColor = Color.Magenta;
            this.buttonBatchDelete.Margin = new Padding(10, 1, 0, 2);
            this.buttonBatchDelete.Name = "buttonBatchDelete";
            this.buttonBatchDelete.Size = new Size(73, 27);
            this.buttonBatchDelete.Text = "批量删除";
            this.buttonBatchDelete.Click += new EventHandler(this.buttonBatchDelete_Click);
            // 
            // pbLoading
            // 
            this.pbLoading.Image = EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new Point(475, 164);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new Size(48, 48);
            this.pbLoading.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 81;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // QuestionManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 569);
            this.Name = "QuestionManage";
            this.Opacity = 1D;
            this.Text = "问卷调查管理";
            this.Load += new EventHandler(this.WJDC_Load);
            this.panelBaseBg.ResumeLayout(false);
            this.panelInsideBg.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop1.ResumeLayout(false);
            this.panelTop1.PerformLayout();
            this.panelTop3.ResumeLayout(false);
            this.panelTop2.ResumeLayout(false);
            this.panelTop2.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelCenterListBg.ResumeLayout(false);
            this.panelCenterToolStrip.ResumeLayout(false);
            this.panelCenterToolStrip.PerformLayout();
            this.panelCenterList.ResumeLayout(false);
            this.panelCenterList.PerformLayout();
            this.toolStripButton.ResumeLayout(false);
            this.toolStripButton.PerformLayout();
            ((ISupportInitialize)this.dataGridViewQuestion).EndInit();
            ((ISupportInitialize)this.bindingSourceQuestion).EndInit();
            ((ISupportInitialize)this.bindingNavigator).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((ISupportInitialize)this.pbLoading).EndInit();
            this.ResumeLayout(false);
        }

       
        /// <summary>
        /// Creates the pager and the BLL objects, then starts the first load.
        /// </summary>
        private void WJDC_Load(object sender, EventArgs e)
        {
            this.pager = new Pager();
            this.question_bll = new BLL.Entity.question();
            this.user_bll = new BLL.Entity.user();
            this.answer_bll = new BLL.Entity.answer();
            this.item_bll = new BLL.Entity.dict_code_item();
            this.worker.Init(this, false);
            // Must exist before the first load, because LoadDataGridViewQuestion(string) clears it
            // and CellValueChanged adds to it.
            this.selectQuestions = new List<Model.Entity.question>();
            this.worker.Init(this, false);
            // Shows the spinner and binds the first page when the load delegate has finished.
            this.LoadDataGridViewQuestion();
        }
     
       
        private void button_Add_Click(object sender, EventArgs e)
        {
            // isOpenForm checks by form name, and the dialog opens only when it returns true.
            if (ValidatorFormOpen.isOpenForm("QuestionAddEdit"))
            {
                // Null opens the dialog for a new question. The reload callback refreshes the grid
                // after saving.
                new QuestionAddEdit(new LoadDataGridViewQuestionHandler(this.LoadDataGridViewQuestion)).ShowQuestionAddEditDialog(this, null);
            }
        }

       
        /// <summary>
        /// Builds an optional name filter and loads directly, so the spinner is not shown. An empty
        /// box gives an empty condition, which lists every question, as the parameterless load
        /// does.
        /// </summary>
        private void button_sele_Click(object sender, EventArgs e)
        {
            string strSearch = "";
            // Only text that passes checkRequired adds a condition. For example, ab becomes name
            // like '%ab%', and otherwise strSearch stays empty.
            if (Config.Validator.checkRequired(this.myTextBoxSearchValue.Text.Trim()))
            {
                // The search text goes into a raw SQL condition handed to GetList, so it is
                // escaped before it is spliced in.
                strSearch = strSearch + "name like '%" + EscapeSqlText(this.myTextBoxSearchValue.Text.Trim()) + "%'";
            }
            // The load rebuilds the pager from the new table before BindGridView cuts out the page
            // to show.
            this.LoadDataGridViewQuestion(strSearch);
            this.BindGridView();
            this.UpdateEditDeleteButtonStatus();
        }

       
        private void myTextBoxSearchValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the search button. Escape
            // only empties the box and does not reload.
            if (e.KeyCode == Keys.Enter)
            {
                if ((this.myTextBoxSearchValue.Text.Trim() != null) || (this.myTextBoxSearchValue.Text.Trim() != ""))
                {
                    string strSearch = "";
                    if (Config.Validator.checkRequired(this.myTextBoxSearchValue.Text.Trim()))
                    {
                        strSearch = strSearch + "name like '%" + EscapeSqlText(this.myTextBoxSearchValue.Text.Trim()) + "%'";
                    }
                    this.LoadDataGridViewQuestion(strSearch);
                    this.BindGridView();
                    this.UpdateEditDeleteButtonStatus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                if ((this.myTextBoxSearchValue.Text.Trim() != null) || (this.myTextBoxSearchValue.Text.Trim() != ""))
                {
                    this.myTextBoxSearchValue.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Doubles backslashes and single quotes for a quoted SQL literal. For example, a'b\c
        /// becomes a''b\\c.
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            return text.Replace("\\", "\\\\").Replace("'", "''");
        }
       
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit opens the first selected question, and the button is only enabled when exactly
            // one is ticked.
            if ((this.selectQuestions.Count > 0) && ValidatorFormOpen.isOpenForm("QuestionAddEdit"))
            {
                new QuestionAddEdit(new LoadDataGridViewQuestionHandler(this.LoadDataGridViewQuestion)).ShowQuestionAddEditDialog(this, this.selectQuestions[0]);
            }
        }

        /// <summary>
        /// Nothing is deleted unless the confirmation box returns true. After that, each ticked
        /// question is handled in turn, in the order it was ticked.
        /// </summary>
        private void buttonBatchDelete_Click(object sender, EventArgs e)
        {
            if (new MsgBox().Show(this, "是否要删除该数据，删除后将不可恢复！", "OkCancel", "question"))
            {
                // Answers are removed before their question, so none are left behind for a
                // question that no longer exists.
                foreach (Model.Entity.question entry in this.selectQuestions)
                {
                    this.answer_bll.DeleteByQuestion(entry.id);
                    this.question_bll.Delete(entry.id);
                }
                // Reloading clears selectQuestions, and the button update that follows then
                // disables Edit and Delete.
                this.LoadDataGridViewQuestion();
                this.UpdateEditDeleteButtonStatus();
            }
        }
      
        /// <summary>
        /// A click on the tick column header inverts every row on the page, with an empty cell
        /// counted as unticked. Each write fires CellValueChanged, which updates selectQuestions.
        /// </summary>
        private void dataGridViewQuestion_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == this.columnIndex)
            {
                this.dataGridViewQuestion.CurrentCell = null;
                foreach (DataGridViewRow row in (IEnumerable)this.dataGridViewQuestion.Rows)
                {
                    DataGridViewCell cell = row.Cells[this.columnIndex];
                    // The tick cell is unbound, so it holds null until this class first writes to
                    // it.
                    if (cell.Value != null)
                    {
                        if ((bool)cell.Value)
                        {
                            this.dataGridViewQuestion.Rows[cell.RowIndex].Cells[this.columnIndex].Value = false;
                        }
                        else
                        {
                            this.dataGridViewQuestion.Rows[cell.RowIndex].Cells[this.columnIndex].Value = true;
                        }
                    }
                    else
                    {
                        this.dataGridViewQuestion.Rows[cell.RowIndex].Cells[this.columnIndex].Value = true;
                    }
                }
            }
            else
            {
                // Any other header rebinds the current page only. The cast works because
                // BindGridView binds a List<QuestionBean>. Before the first bind the source is
                // still the type object, the cast gives null, and nothing changes.
                IEnumerable<QuestionBean> dataSource = this.bindingSourceQuestion.DataSource as IEnumerable<QuestionBean>;
                if (dataSource != null)
                {
                    // Sorting columns are marked NotSortable, so this rebind only resets the rows
                    // and their ticks and keeps their order.
                    this.bindingSourceQuestion.DataSource = new BindingCollection<QuestionBean>(dataSource.ToList<QuestionBean>());
                    // The rebound rows come without ticks, so nothing stays selected.
                    this.selectQuestions.Clear();
                    this.UpdateEditDeleteButtonStatus();
                }
            }
        }
    
        private void dataGridViewQuestion_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row header clicks (-1) and the hidden id column (0) are ignored. The grid is
            // read-only, so ticking a row is done here by toggling its tick cell from a click on
            // any visible cell.
            if ((e.RowIndex > -1) && (e.ColumnIndex > 0))
            {
               
                // The tick cell is looked up by columnIndex, not by e.ColumnIndex, so a click on
                // the name, type or answer count column toggles the same tick.
                DataGridViewCell cell = this.dataGridViewQuestion.Rows[e.RowIndex].Cells[this.columnIndex];
                this.dataGridViewQuestion.ClearSelection();
                // Only the clicked row is left selected, which matches MultiSelect being off.
                this.dataGridViewQuestion.Rows[e.RowIndex].Selected = true;
                this.dataGridViewQuestion.CurrentCell = this.dataGridViewQuestion.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // For example, null becomes true, true becomes false and false becomes true. Each
                // write then fires CellValueChanged.
                if (cell.Value != null)
                {
                    if ((bool)cell.Value)
                    {
                        this.dataGridViewQuestion.Rows[e.RowIndex].Cells[this.columnIndex].Value = false;
                    }
                    else
                    {
                        this.dataGridViewQuestion.Rows[e.RowIndex].Cells[this.columnIndex].Value = true;
                    }
                }
                else
                {
                    this.dataGridViewQuestion.Rows[e.RowIndex].Cells[this.columnIndex].Value = true;
                }
            }
        }

       
        private void dataGridViewQuestion_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click edits the first ticked question, not necessarily the row clicked.
            if ((this.selectQuestions.Count > 0) && ValidatorFormOpen.isOpenForm("QuestionAddEdit"))
            {
                new QuestionAddEdit(new LoadDataGridViewQuestionHandler(this.LoadDataGridViewQuestion)).ShowQuestionAddEditDialog(this, this.selectQuestions[0]);
            }
        }

      
        /// <summary>
        /// The only place selectQuestions gains or loses single entries; a rebind of the rows empties
        /// it. It runs on every tick write made in this class, so the value is always a bool set by
        /// this code.
        /// </summary>
        private void dataGridViewQuestion_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row, and other columns never change selectQuestions.
            if ((e.ColumnIndex == this.columnIndex) && (e.RowIndex != -1))
            {
                // DataBoundItem is the bean for that row in the page list that BindGridView bound.
                QuestionBean item = this.dataGridViewQuestion.Rows[e.RowIndex].DataBoundItem as QuestionBean;
                if ((bool)this.dataGridViewQuestion.Rows[e.RowIndex].Cells[this.columnIndex].Value)
                {
                    this.selectQuestions.Add((Model.Entity.question)item);
                }
                else
                {
                    this.selectQuestions.Remove((Model.Entity.question)item);
                }
                // Buttons follow each tick. For example, one tick turns on Edit, Delete and batch
                // delete, and a second tick turns Edit and Delete off while batch delete stays on.
                this.UpdateEditDeleteButtonStatus();
            }
        }
      
        /// <summary>
        /// Each pager move returns false when already at that end, and the page is then left as it
        /// is.
        /// </summary>
        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            if (this.pager.FirstPage())
            {
                this.BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是首页！", "Ok", "warning");
            }
        }

        private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
        {
            if (this.pager.LastPage())
            {
                this.BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是末页！", "Ok", "warning");
            }
        }
        
        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            if (this.pager.PreviousPage())
            {
                this.BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是首页！", "Ok", "warning");
            }
        }
     
        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            if (this.pager.NextPage())
            {
                this.BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是末页！", "Ok", "warning");
            }
        }

       
        /// <summary>
        /// Enter jumps to the typed page. Text that is not a number, or a page the pager rejects,
        /// resets the box to 1, or to 0 when there are no pages.
        /// </summary>
        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return is the same key code as Keys.Enter.
            if (e.KeyCode == Keys.Return)
            {
                string targetPage = this.bindingNavigatorPositionItem.Text;
                // Text that fails checkRequired is ignored, with no message and no change of page.
                if (Config.Validator.checkRequired(targetPage))
                {
                    int pageNumber;
                    // For example, 3 with five pages jumps and rebinds. abc fails TryParse, so
                    // JumpPage is never called and the box is reset.
                    if (int.TryParse(targetPage, out pageNumber) && this.pager.JumpPage(pageNumber))
                    {
                        this.BindGridView();
                    }
                    else
                    {
                        if (this.pager.PageCount > 0)
                        {
                            targetPage = "1";
                        }
                        else
                        {
                            targetPage = "0";
                        }
                        this.bindingNavigatorPositionItem.Text = targetPage;
                        new MsgBox().Show(this, "请输入正确的页数！", "Ok", "warning");
                    }
                }
            }
        }
       
        /// <summary>
        /// The spinner is shown first. BindGridView, passed as the completion callback, binds the
        /// first page and hides the spinner again.
        /// </summary>
        private void LoadDataGridViewQuestion()
        {
            this.pbLoading.Visible = true;
            this.worker.ActionT(delegate
            {
                // An empty condition lists every question.
                this.LoadDataGridViewQuestion("");
                // The button update runs inside the load delegate, before BindGridView, the
                // completion callback.
                this.UpdateEditDeleteButtonStatus();
            }, new LoadDataGridViewQuestionHandler(this.BindGridView));
        }
        /// <summary>
        /// 加载问题列表 sql条件语句
        /// </summary>
        /// <param name="sql">条件语句</param>
        private void LoadDataGridViewQuestion(string sql)
        {
            // The rows are about to be replaced, so old selections would point at rows that are no
            // longer shown.
            this.selectQuestions.Clear();
            // Tables[0] feeds the pager, and the same DataSet is turned into beans below, so the
            // record count and the bean list come from one query.
            DataSet data = this.question_bll.GetList(sql);
            DataTable source = data.Tables[0];
            this.pager.DataTableSource = source;
            // The page size must be set before InitPage so the page count is worked out from it.
            this.pager.PageSize = 15; //每页显示条数设置
            this.pager.InitPage();
           // Every matching row is kept in memory, and paging only slices this list.
           this.ListQAuestion = new BindingList<QuestionBean>(question_bll.DataTableToBeanList(data));
        }

        /// <summary>
        /// Binds the pager's current page to the grid and refreshes the page display. It reads
        /// CurrentPage, PageCount, MaxRecord and RecordNo, so a load must have set up the pager
        /// first.
        /// </summary>
        private void BindGridView()
        {
            int minIndex;
            int maxIndex;
            // On the last page the upper bound is the total record count rather than PageSize ×
            // page.
            if (this.pager.CurrentPage == this.pager.PageCount)
            {
                // For example, with 40 records on page 3 of 3, maxIndex is 40, and if RecordNo is
                // 30, Take(40).Skip(30) shows rows 31 to 40.
                maxIndex = this.pager.MaxRecord;
            }
            else
            {
                maxIndex = this.pager.PageSize * this.pager.CurrentPage;
            }
            minIndex = this.pager.RecordNo;
            // Take the upper bound, then Skip the records before the page. For example, with
            // PageSize 15, page 2 and RecordNo 15, Take(30).Skip(15) yields rows 16 to 30.
            this.bindingSourceQuestion.DataSource = this.ListQAuestion.Take<QuestionBean>(maxIndex).Skip<QuestionBean>(minIndex).ToList<QuestionBean>();
            // The page's rows come without ticks, so nothing stays selected.
            this.selectQuestions.Clear();
            this.UpdateEditDeleteButtonStatus();
            this.DisplayPageInfo();
            // This is where each load ends, since BindGridView also runs as the worker's
            // completion callback.
            this.pbLoading.Visible = false;
        }
        /// <summary>
        /// 显示页面信息
        /// </summary>
        private void DisplayPageInfo()
        {
            // Shows the page total as "/ N" beside the current page box.
            this.bindingNavigatorCountItem.Text = "/ " + this.pager.PageCount;
            this.bindingNavigatorPositionItem.Text = this.pager.CurrentPage.ToString();
            // The navigation states are worked out again each time the page text is set, so they
            // always match the page just shown.
            this.UpdatePageInfoButtonStatus();
        }
        /// <summary>
        /// 更新动作按钮的状态
        /// </summary>
        private void UpdatePageInfoButtonStatus()
        {
            // With zero or one page there is nowhere to move, so all navigation is disabled.
            if ((this.pager.PageCount == 1) || (this.pager.PageCount == 0))
            {
                this.bindingNavigatorMoveFirstItem.Enabled = false;
                this.bindingNavigatorMovePreviousItem.Enabled = false;
                this.bindingNavigatorMoveNextItem.Enabled = false;
                this.bindingNavigatorMoveLastItem.Enabled = false;
                this.bindingNavigatorPositionItem.Enabled = false;
                this.bindingNavigatorCountItem.Enabled = false;
            }
            else
            {
                // For example, page 1 of 4 enables only Next and Last, page 4 of 4 enables only
                // First and Previous, and page 2 of 4 enables all four.
                if (this.pager.CurrentPage == 1)
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = false;
                    this.bindingNavigatorMovePreviousItem.Enabled = false;
                    this.bindingNavigatorMoveNextItem.Enabled = true;
                    this.bindingNavigatorMoveLastItem.Enabled = true;
                }
                else if (this.pager.CurrentPage == this.pager.PageCount)
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = true;
                    this.bindingNavigatorMovePreviousItem.Enabled = true;
                    this.bindingNavigatorMoveNextItem.Enabled = false;
                    this.bindingNavigatorMoveLastItem.Enabled = false;
                }
                else if ((this.pager.CurrentPage > 1) && (this.pager.CurrentPage < this.pager.PageCount))
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = true;
                    this.bindingNavigatorMovePreviousItem.Enabled = true;
                    this.bindingNavigatorMoveNextItem.Enabled = true;
                    this.bindingNavigatorMoveLastItem.Enabled = true;
                }
                // The page box and the count label are turned back on whenever there is more than
                // one page.
                this.bindingNavigatorPositionItem.Enabled = true;
                this.bindingNavigatorCountItem.Enabled = true;
            }
        }
        /// <summary>
        /// 更新编辑 删除动作的状态
        /// </summary>
        private void UpdateEditDeleteButtonStatus()
        {
            // Edit and the single Delete need exactly one ticked row. Batch delete needs at least
            // one. Both delete buttons run the same handler over every ticked row.
            int selectCount = this.selectQuestions.Count;
            if (selectCount > 0)
            {
                if (selectCount == 1)
                {
                    this.EidtToolStripMenuItem.Enabled = true;
                    this.DelToolStripMenuItem.Enabled = true;
                }
                else
                {
                    this.DelToolStripMenuItem.Enabled = false;
                    this.EidtToolStripMenuItem.Enabled = false;
                }
                this.buttonBatchDelete.Enabled = true;
            }
            else
            {
                this.buttonBatchDelete.Enabled = false;
                this.DelToolStripMenuItem.Enabled = false;
                this.EidtToolStripMenuItem.Enabled = false;
            }
        }

       
        /// <summary>
        /// Only empties the search box. The grid keeps its current filter until the next search.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.myTextBoxSearchValue.Text = string.Empty;
        }

        /// <summary>
        /// Refresh callback, used both by the add/edit dialog and as the worker's completion step.
        /// </summary>
        public delegate void LoadDataGridViewQuestionHandler();
    }
}
