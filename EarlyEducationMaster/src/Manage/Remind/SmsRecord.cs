/*
 * Shows the SMS send log for the logged-in user's organ_id as a read-only grid, fifteen rows a
 * page, with the remaining message count above it. On Load the form creates its pager and
 * data-access object and reads the remaining count. The worker then runs LoadDataGridViewData,
 * which fills both the pager and the full record list from one DataSet, and afterwards calls
 * BindGridView. BindGridView cuts the current page out of the list and binds it, then rewrites the
 * navigator's page text and button states through DisplayPageInfo and UpdatePageInfoButtonStatus.
 * Each navigation handler asks the pager to move first and rebinds only when the move succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EarlyEducationMaster.Com.PublicFrom;
using Model.Bean;
using Common;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    /// <summary>
    /// The panels, buttonMin, buttonClose and labelTitle set up in InitializeComponent are not
    /// declared in this class, so they come from ListParentForm3.
    /// </summary>
    public class SmsRecord : ListParentForm3
    {
        /// <summary>
        /// Holds every loaded record. The grid is only ever bound to one page sliced from it, so it
        /// must be assigned before BindGridView runs.
        /// </summary>
        private BindingList<MessageLogBean> ListMessageLog;
        /// <summary>
        /// Initialised with this form in Manage_Load; LoadAllDataGridViewData uses it to run the
        /// load and then call BindGridView.
        /// </summary>
        private WorkerHelper worker = new WorkerHelper();

        /// <summary>
        /// Holds the current page and page count over the loaded table. Every navigation handler
        /// and BindGridView read it, so it stays null until Manage_Load has run.
        /// </summary>
        private Pager pager;

        /// <summary>
        /// Supplies the remaining-message count, the log DataSet and its conversion to
        /// MessageLogBean objects; created in Manage_Load.
        /// </summary>
        private BLL.Entity.message_log message_log_bll;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBaseList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridViewRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn select;
        private System.Windows.Forms.DataGridViewTextBoxColumn phones;
        private System.Windows.Forms.DataGridViewTextBoxColumn content;
        private System.Windows.Forms.DataGridViewTextBoxColumn send_username;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendtime;
        private System.Windows.Forms.BindingSource bindingSourceMessageLog;
        protected System.Windows.Forms.BindingNavigator bindingNavigator;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.PictureBox pbLoading;

        /// <summary>
        /// Callback type for worker.ActionT; it wraps BindGridView so the grid is bound once the
        /// load has finished.
        /// </summary>
        private delegate void LoadDataGridView();

        public SmsRecord()
        {
            InitializeComponent();
        }

        private void Manage_Load(object sender, EventArgs e)
        {
            // These are created here, not in the constructor, and must exist before
            // LoadAllDataGridViewData uses them.
            pager = new Pager();
            message_log_bll = new BLL.Entity.message_log();
            worker.Init(this, false);
            LoadAllDataGridViewData();
        }

        protected override void OnResize(EventArgs e)
        {
            // The region is in pixels, so it must be rebuilt on every size change. It trims 2
            // pixels from the left and top and rounds the corners with radius 5. Before the window
            // exists there is nothing to shape: reading Handle would create it, and under Mono the
            // menu's TopLevel = true then shows it, so its ShowDialog fails.
            if (IsHandleCreated)
            {
                int ptr = Win32.CreateRoundRectRgn(2, 2, Width - 2, Height, 5, 5); //窗体圆角
                Win32.SetWindowRgn(Handle, ptr, true);
            }
            base.OnResize(e);
        }

        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            // A false result leaves the grid and page unchanged and only shows a warning.
            if (pager.FirstPage())
            {
                BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是首页！", "Ok", "warning");
            }
        }

        /// <summary>
        /// Same pattern as the first-page button: the pager decides whether a move is possible, and
        /// only a successful move rebinds the grid.
        /// </summary>
        private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
        {
            if (pager.LastPage())
            {
                BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是末页！", "Ok", "warning");
            }
        }

        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            if (pager.PreviousPage())
            {
                BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是首页！", "Ok", "warning");
            }
        }

        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            if (pager.NextPage())
            {
                BindGridView();
            }
            else
            {
                new MsgBox().Show(this, "已是末页！", "Ok", "warning");
            }
        }

        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter jumps. Blank text is ignored.
            if (e.KeyCode == Keys.Return)
            {
                string num = bindingNavigatorPositionItem.Text;
                if (Validator.checkRequired(num))
                {
                    int page;
                    // TryParse runs first, so JumpPage is only called with text that parsed as a
                    // number.
                    if (int.TryParse(num, out page) && pager.JumpPage(page))
                    {
                        BindGridView();
                    }
                    else
                    {
                        // On a non-number or a refused page, the box is reset to 1, or to 0 when
                        // there are no pages, but the grid stays on its current page.
                        if (pager.PageCount > 0)
                            num = "1";
                        else
                            num = "0";

                        bindingNavigatorPositionItem.Text = num;

                        new MsgBox().Show(this, "请输入正确的页数！", "Ok", "warning");
                    }
                }
            }
        }

        private void LoadAllDataGridViewData()
        {
            pbLoading.Visible = true;
            // The quota is read on the UI thread before the background load starts. The loading
            // image stays up until BindGridView hides it.
            label2.Text = message_log_bll.GetOverplusMessageNum(LoginInfo.loginUser.organ_id) + "条";
            worker.ActionT(() =>
            {
                LoadDataGridViewData("");
            }, new LoadDataGridView(BindGridView));
        }

        /// <summary>
        /// The argument is passed straight to GetList. Tables[0] is read without a check, so
        /// GetList must return at least one table. The page size is fixed at 15 here, not in the
        /// designer.
        /// </summary>
        private void LoadDataGridViewData(String sql)
        {
            DataSet dt = message_log_bll.GetList(sql);
            DataTable m_dataTable = dt.Tables[0];

            // The pager gets its source and page size before InitPage, and BindGridView later
            // reads CurrentPage, PageCount and RecordNo from it.
            pager.DataTableSource = m_dataTable;
            pager.PageSize = 15;
            pager.InitPage();
            // The pager and the bound list come from the same DataSet, so page numbers match list
            // positions.
            ListMessageLog = new BindingList<MessageLogBean>(message_log_bll.DataTableToBeanList(dt));
        }

        private void BindGridView()
        {
            // iRecordCount is the number of rows up to the end of the current page. It is PageSize
            // times CurrentPage, except on the last page, where it is MaxRecord so that a short
            // last page is not overrun; with PageSize 15, page 1 of 3 gives 15.
            int iPageSize = 0, iRecordCount;

            if (pager.CurrentPage == pager.PageCount)
                iRecordCount = pager.MaxRecord;
            else
                iRecordCount = pager.PageSize * pager.CurrentPage;

            // iPageSize receives pager.RecordNo and is used below as the number of rows to skip.
            iPageSize = pager.RecordNo;

            // Take and Skip cut out one page: Take keeps rows up to the end of the current page
            // and Skip drops the RecordNo rows before it. With PageSize 15 and 40 records, page 2
            // takes 30 and, with RecordNo 15, shows rows 16 to 30; the last page takes MaxRecord
            // (40) and, with RecordNo 30, shows 10 rows.
            bindingSourceMessageLog.DataSource = (from ps in ListMessageLog select ps).Take(iRecordCount).Skip(iPageSize).ToList();

            // This must follow the DataSource assignment. The navigator refreshes its own count,
            // position and buttons from the bound page, and these calls then overwrite them with
            // whole-list page numbers.
            DisplayPageInfo();

            pbLoading.Visible = false;
        }

        /// <summary>
        /// Writes "/ N" over the designer's "/ {0}" placeholder and puts the current page number in
        /// the jump box, then sets the buttons to match.
        /// </summary>
        private void DisplayPageInfo()
        {
            this.bindingNavigatorCountItem.Text = "/ " + pager.PageCount;
            this.bindingNavigatorPositionItem.Text = pager.CurrentPage.ToString();

            UpdatePageInfoButtonStatus();
        }

        private void UpdatePageInfoButtonStatus()
        {
            // With zero or one page, every navigation item is disabled, including the jump box.
            if (pager.PageCount == 1 || pager.PageCount == 0)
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
                // With two or more pages, the first branch disables moving back on page 1 and the
                // second disables moving forward on the last page; on page 2 of 3 the third branch
                // enables all four. A CurrentPage outside 1 to PageCount matches no branch and
                // leaves the four buttons as they were.
                if (pager.CurrentPage == 1)
                {
                    bindingNavigatorMoveFirstItem.Enabled = false;
                    bindingNavigatorMovePreviousItem.Enabled = false;
                    bindingNavigatorMoveNextItem.Enabled = true;
                    bindingNavigatorMoveLastItem.Enabled = true;
                }
                else if (pager.CurrentPage == pager.PageCount)
                {
                    bindingNavigatorMoveFirstItem.Enabled = true;
                    bindingNavigatorMovePreviousItem.Enabled = true;
                    bindingNavigatorMoveNextItem.Enabled = false;
                    bindingNavigatorMoveLastItem.Enabled = false;
                }
                else if (pager.CurrentPage > 1 & pager.CurrentPage < pager.PageCount)
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = true;
                    this.bindingNavigatorMovePreviousItem.Enabled = true;
                    this.bindingNavigatorMoveNextItem.Enabled = true;
                    this.bindingNavigatorMoveLastItem.Enabled = true;
                }

                // These are re-enabled here because the single-page branch disables them.
                this.bindingNavigatorPositionItem.Enabled = true;
                this.bindingNavigatorCountItem.Enabled = true;
            }
        }

        #region 自动生成代码
        /// <summary>
        /// Disposes the components container, which holds bindingSourceMessageLog and
        /// bindingNavigator, before handing off to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AutoGenerateColumns is off, so the grid shows only the seven declared
        /// columns, each filled from the MessageLogBean property named in its DataPropertyName; the
        /// id and select columns are hidden. The navigator items are right-aligned and added
        /// last-to-first, so on screen they read first, previous, page box, count, next, last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SmsRecord));
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.panelBaseList = new global::System.Windows.Forms.Panel();
            this.pbLoading = new global::System.Windows.Forms.PictureBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label1 = new global::System.Windows.Forms.Label();
            this.dataGridViewRecord = new global::System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.select = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.phones = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.content = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.send_username = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendstatus = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendtime = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceMessageLog = new global::System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigator = new global::System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new global::System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveLastItem = new global::System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveNextItem = new global::System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new global::System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator = new global::System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMovePreviousItem = new global::System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new global::System.Windows.Forms.ToolStripButton();
            this.panelBaseBg.SuspendLayout();
            this.panelInsideBg.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelCenterListBg.SuspendLayout();
            this.panelCenterList.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelTop1.SuspendLayout();
            this.panelBaseList.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSourceMessageLog)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseBg
            // 
            this.panelBaseBg.Size = new global::System.Drawing.Size(1003, 569);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.bindingNavigator);
            // 
            // panelCenterList
            // 
            this.panelCenterList.Controls.Add(this.panelBaseList);
            // 
            // buttonMin
            // 
            this.buttonMin.FlatAppearance.BorderColor = global::System.Drawing.Color.White;
            this.buttonMin.FlatAppearance.BorderSize = 0;
            this.buttonMin.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.buttonMin.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = global::System.Drawing.Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new global::System.Drawing.Size(97, 14);
            this.labelTitle.Text = "短信发送记录";
            // 
            // panelBaseList
            // 
            this.panelBaseList.Controls.Add(this.pbLoading);
            this.panelBaseList.Controls.Add(this.label2);
            this.panelBaseList.Controls.Add(this.label1);
            this.panelBaseList.Controls.Add(this.dataGridViewRecord);
            this.panelBaseList.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panelBaseList.Location = new global::System.Drawing.Point(0, 0);
            this.panelBaseList.Name = "panelBaseList";
            this.panelBaseList.Size = new global::System.Drawing.Size(998, 502);
            this.panelBaseList.TabIndex = 0;
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new global::System.Drawing.Point(454, 226);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new global::System.Drawing.Size(48, 48);
            this.pbLoading.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 81;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("宋体", 11F, global::System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = global::System.Drawing.Color.FromArgb(29, 112, 145);
            this.label2.Location = new global::System.Drawing.Point(105, 13);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(32, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "0条";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("宋体", 11F, global::System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = global::System.Drawing.Color.FromArgb(29, 112, 145);
            this.label1.Location = new global::System.Drawing.Point(16, 13);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(87, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "剩余短信：";
            // 
            // dataGridViewRecord
            // 
            this.dataGridViewRecord.AllowUserToAddRows = false;
            this.dataGridViewRecord.AllowUserToDeleteRows = false;
            this.dataGridViewRecord.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = global::System.Drawing.Color.FromArgb(226, 247, 251);
            this.dataGridViewRecord.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRecord.AutoGenerateColumns = false;
            this.dataGridViewRecord.BackgroundColor = global::System.Drawing.Color.FromArgb(252, 255, 255);
            this.dataGridViewRecord.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.dataGridViewRecord.ColumnHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = global::System.Drawing.Color.FromArgb(253, 253, 253);
            dataGridViewCellStyle2.Font = new global::System.Drawing.Font("宋体", 10F, global::System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = global::System.Drawing.Color.FromArgb(44, 171, 212);
            dataGridViewCellStyle2.SelectionBackColor = global::System.Drawing.Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle2.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRecord.ColumnHeadersHeight = 30;
            this.dataGridViewRecord.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.select,
            this.phones,
            this.content,
            this.send_username,
            this.sendstatus,
            this.sendtime});
            this.dataGridViewRecord.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.dataGridViewRecord.DataSource = this.bindingSourceMessageLog;
            dataGridViewCellStyle3.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = global::System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new global::System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = global::System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle3.SelectionBackColor = global::System.Drawing.Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle3.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRecord.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRecord.EnableHeadersVisualStyles = false;
            this.dataGridViewRecord.GridColor = global::System.Drawing.Color.FromArgb(224, 228, 229);
            this.dataGridViewRecord.Location = new global::System.Drawing.Point(4, 35);
            this.dataGridViewRecord.MultiSelect = false;
            this.dataGridViewRecord.Name = "dataGridViewRecord";
            this.dataGridViewRecord.ReadOnly = true;
            this.dataGridViewRecord.RowHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = global::System.Drawing.Color.FromArgb(230, 247, 249);
            dataGridViewCellStyle4.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = global::System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = global::System.Drawing.Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle4.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecord.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewRecord.RowHeadersVisible = false;
            this.dataGridViewRecord.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRecord.RowTemplate.Height = 23;
            this.dataGridViewRecord.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRecord.Size = new global::System.Drawing.Size(992, 466);
            this.dataGridViewRecord.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn6.HeaderText = "id";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // select
            // 
            this.select.HeaderText = "选";
            this.select.Name = "select";
            this.select.ReadOnly = true;
            this.select.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.select.ToolTipText = "全选或取消";
            this.select.Visible = false;
            this.select.Width = 20;
            // 
            // phones
            // 
            this.phones.DataPropertyName = "phones";
            dataGridViewCellStyle5.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.phones.DefaultCellStyle = dataGridViewCellStyle5;
            this.phones.HeaderText = "发送号码";
            this.phones.Name = "phones";
            this.phones.ReadOnly = true;
            this.phones.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // content
            // 
            this.content.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.content.DataPropertyName = "content";
            dataGridViewCellStyle6.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.content.DefaultCellStyle = dataGridViewCellStyle6;
            this.content.HeaderText = "发送内容";
            this.content.Name = "content";
            this.content.ReadOnly = true;
            this.content.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // send_username
            // 
            this.send_username.DataPropertyName = "send_username";
            dataGridViewCellStyle7.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.send_username.DefaultCellStyle = dataGridViewCellStyle7;
            this.send_username.HeaderText = "发送人";
            this.send_username.Name = "send_username";
            this.send_username.ReadOnly = true;
            this.send_username.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sendstatus
            // 
            this.sendstatus.DataPropertyName = "sendstatus";
            dataGridViewCellStyle8.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sendstatus.DefaultCellStyle = dataGridViewCellStyle8;
            this.sendstatus.HeaderText = "发送状态";
            this.sendstatus.Name = "sendstatus";
            this.sendstatus.ReadOnly = true;
            this.sendstatus.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sendtime
            // 
            this.sendtime.DataPropertyName = "sendtime";
            dataGridViewCellStyle9.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sendtime.DefaultCellStyle = dataGridViewCellStyle9;
            this.sendtime.HeaderText = "发送时间";
            this.sendtime.Name = "sendtime";
            this.sendtime.ReadOnly = true;
            this.sendtime.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sendtime.Width = 120;
            // 
            // bindingSourceMessageLog
            // 
            this.bindingSourceMessageLog.DataSource = typeof(Model.Bean.MessageLogBean);
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BackColor = global::System.Drawing.Color.Transparent;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.bindingNavigator.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bindingNavigator.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorMoveFirstItem
            }
            );
            this.bindingNavigator.Location = new global::System.Drawing.Point(0, 0);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator.ShowItemToolTips = false;
            this.bindingNavigator.Size = new global::System.Drawing.Size(998, 30);
            this.bindingNavigator.TabIndex = 3;
            this.bindingNavigator.TabStop = true;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorCountItem.Font = new global::System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorCountItem.ForeColor = global::System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new global::System.Drawing.Size(35, 27);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveLastItem.Font = new global::System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMoveLastItem.ForeColor = global::System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveLastItem.Image = global::EarlyEducationMaster.Properties.Resources.last;
            this.bindingNavigatorMoveLastItem.Margin = new global::System.Windows.Forms.Padding(0, 1, 10, 2);
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new global::System.Drawing.Size(49, 27);
            this.bindingNavigatorMoveLastItem.Text = "末页";
            this.bindingNavigatorMoveLastItem.Click += new global::System.EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveNextItem.Font = new global::System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMoveNextItem.ForeColor = global::System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveNextItem.Image = global::EarlyEducationMaster.Properties.Resources.next;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new global::System.Drawing.Size(61, 27);
            this.bindingNavigatorMoveNextItem.Text = "下一页";
            this.bindingNavigatorMoveNextItem.Click += new global::System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new global::System.Drawing.Size(6, 30);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "页数";
            this.bindingNavigatorPositionItem.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Font = new global::System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorPositionItem.ForeColor = global::System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new global::System.Drawing.Size(25, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前页";
            this.bindingNavigatorPositionItem.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.bindingNavigatorPositionItem_KeyDown);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new global::System.Drawing.Size(6, 30);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMovePreviousItem.Font = new global::System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMovePreviousItem.ForeColor = global::System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMovePreviousItem.Image = global::EarlyEducationMaster.Properties.Resources.previous;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new global::System.Drawing.Size(61, 27);
            this.bindingNavigatorMovePreviousItem.Text = "上一页";
            this.bindingNavigatorMovePreviousItem.Click += new global::System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveFirstItem.Font = new global::System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMoveFirstItem.ForeColor = global::System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveFirstItem.Image = global::EarlyEducationMaster.Properties.Resources.first;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new global::System.Drawing.Size(49, 27);
            this.bindingNavigatorMoveFirstItem.Text = "首页";
            this.bindingNavigatorMoveFirstItem.Click += new global::System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // SmsRecord
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1003, 569);
            this.Name = "SmsRecord";
            this.Opacity = 1D;
            this.Text = "SmsRecord1";
            this.Load += new global::System.EventHandler(this.Manage_Load);
            this.panelBaseBg.ResumeLayout(false);
            this.panelInsideBg.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelCenterListBg.ResumeLayout(false);
            this.panelCenterList.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop1.ResumeLayout(false);
            this.panelTop1.PerformLayout();
            this.panelBaseList.ResumeLayout(false);
            this.panelBaseList.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSourceMessageLog)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
