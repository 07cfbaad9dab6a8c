/*
 * Lists members on a paged grid with a tick column for choosing rows, and offers search, add,
 * edit, delete, import, export and course and performance dialogs. Each load passes a condition
 * string to the business layer, rebuilds the Pager from the returned table and keeps every
 * matching member in listBabys. BindGridView then binds one 15-row slice of that list. The grid's
 * CellValueChanged handler keeps selectModels equal to the ticked rows, and the toolbar buttons
 * are enabled from its count. Dialogs that can change data get LoadAllDataGridViewData as a
 * callback so they can ask for a full reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using BLL.Entity;
using Model.Entity;
using Model.Bean;
using TimerClass;
using Common;
using ValidatorForm = Common.ValidatorForm;

namespace EarlyEducationMaster.Com.Manage.Baby
{
    /// <summary>
    /// The panels, title, search box and search and reset buttons used in InitializeComponent are
    /// inherited from ListParentForm; this class adds the grid, toolbars and paging.
    /// </summary>
    public class BabyManage : ListParentForm
    {
        /// <summary>
        /// Only the controls are built here. The pager, business object and selection list are
        /// created in the Load handler, so nothing that uses them may run before Load.
        /// </summary>
        public BabyManage()
        {
            InitializeComponent();
        }

        #region 变量申明
        /// <summary>
        /// Holds the page size, current page, page count and record offsets. The navigation
        /// handlers move it and BindGridView reads it.
        /// </summary>
        private Pager pager; //分页实例对象
        /// <summary>
        /// Used for the three data calls here: GetList, DataTableToList and DeleteBabys.
        /// </summary>
        private BLL.Entity.baby baby_bll; //会员业务逻辑
        /// <summary>
        /// Models of the ticked rows, in the order they were ticked. Every single-record action
        /// uses element 0. It is null until Load runs.
        /// </summary>
        private List<Model.Entity.baby> selectModels; //选择对象集合
        /// <summary>
        /// The whole result of the last load, not just one page. Each load replaces it with a new
        /// list, and both BindGridView and the full export read it.
        /// </summary>
        private BindingList<Model.Entity.baby> listBabys; //会员集合
        /// <summary>
        /// 界面加载列表数据委托
        /// </summary>
        public delegate void LoadDataGridViewBabyHandler();
        /// <summary>
        /// Index of the unbound "选" check column. Column 0 is the hidden id column, so this must
        /// follow the column order in InitializeComponent.
        /// </summary>
        private int columnIndex = 1;
        /// <summary>
        /// Init is called on it in the Load handler, before the first ActionT.
        /// </summary>
        private WorkerHelper worker = new WorkerHelper();
        #endregion

        #region 界面加载
        /// <summary>
        /// 界面加载时触发的事件！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassRoomManage2_Load(object sender, EventArgs e)
        {
            // The three objects are created before the first load because LoadDataGridViewData and
            // BindGridView use all of them.
            pager = new Pager();
            baby_bll = new BLL.Entity.baby();
            selectModels = new List<Model.Entity.baby>();
            worker.Init(this, false);
            LoadAllDataGridViewData();
        }
        #endregion

        #region 列表表格点击事件[1.选择,查看,修改,删除]
        /// <summary>
        /// [选择]列表头单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewClassRooms_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on any other header do nothing here.
            if (e.ColumnIndex == columnIndex)
            {
                // Clearing the current cell first means no cell is being edited while the values
                // are rewritten from code.
                dataGridViewDatas.CurrentCell = null;
                // Each row's tick is inverted, not set, so a header click flips the selection.
                // Every write raises CellValueChanged, which keeps selectModels in step row by
                // row.
                foreach (DataGridViewRow row in this.dataGridViewDatas.Rows)
                {
                    // Worked example: if row A is ticked and row B is not, one header click
                    // unticks A and ticks B, so selectModels ends up holding only B's model.
                    DataGridViewCell cell = row.Cells[columnIndex];
                    if (cell.Value != null)
                    {
                        if ((bool)cell.Value)
                        {
                            dataGridViewDatas.Rows[cell.RowIndex].Cells[columnIndex].Value = false;
                        }
                        else
                        {
                            dataGridViewDatas.Rows[cell.RowIndex].Cells[columnIndex].Value = true;
                        }
                    }
                    else
                    {
                        // A cell that has never been written holds null and counts as unticked, so
                        // it becomes ticked.
                        dataGridViewDatas.Rows[cell.RowIndex].Cells[columnIndex].Value = true;
                    }
                }
            }
        }
        /// <summary>
        /// [选择]单元格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDatas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only, so a click never ticks the box itself; this handler toggles
            // the row's check cell from any visible column. Header clicks (row -1) and the hidden
            // id column (0) are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                // This is the row's check cell, not the clicked cell, so clicking any visible
                // column toggles the tick.
                DataGridViewCell cell = dataGridViewDatas.Rows[e.RowIndex].Cells[columnIndex];
                // Only the clicked row is highlighted, and the current cell moves to the clicked
                // column. MultiSelect is off, so this matches a normal click.
                dataGridViewDatas.ClearSelection();
                dataGridViewDatas.Rows[e.RowIndex].Selected = true;
                dataGridViewDatas.CurrentCell = dataGridViewDatas.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Null means the row was never ticked, so the first click ticks it.
                if (cell.Value != null)
                {
                    if ((bool)cell.Value)
                    {
                        dataGridViewDatas.Rows[e.RowIndex].Cells[columnIndex].Value = false;
                    }
                    else
                    {
                        dataGridViewDatas.Rows[e.RowIndex].Cells[columnIndex].Value = true;
                    }
                }
                else
                {
                    dataGridViewDatas.Rows[e.RowIndex].Cells[columnIndex].Value = true;
                }
            }
        }
        /// <summary>
        /// [查看]单元格双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDatas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                // This is the bound object for the row on the current page, so the dialog gets the
                // same instance the grid shows.
                Model.Entity.baby model = dataGridViewDatas.Rows[e.RowIndex].DataBoundItem as Model.Entity.baby;
                // Double-click edits the row under the cursor whatever is ticked. The dialog opens
                // only when isOpenForm returns true for that form name.
                if (ValidatorForm.ValidatorFormOpen.isOpenForm("BabyAddEdit"))
                {
                    // The full-reload method is handed to the dialog as its callback.
                    new BabyAddEdit(new LoadDataGridViewBabyHandler(this.LoadAllDataGridViewData)).ShowObjectAddEditDialog(this, model);
                }
            }
        }
        /// <summary>
        /// [选择]单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDatas_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes in other columns and in the header row are ignored.
            if (e.ColumnIndex == columnIndex && e.RowIndex != -1)
            {
                Model.Entity.baby model = dataGridViewDatas.Rows[e.RowIndex].DataBoundItem as Model.Entity.baby;
                // The cast to bool holds because this form only ever writes true or false into the
                // check column. Each checked row adds its bound model and each unchecked row
                // removes it, so selectModels mirrors the visible ticks.
                if ((bool)dataGridViewDatas.Rows[e.RowIndex].Cells[columnIndex].Value)
                {
                    // Add does not look for duplicates. This is harmless because the tick
                    // alternates, so each model is added once and removed once per tick cycle.
                    selectModels.Add(model);
                }
                else
                {
                    selectModels.Remove(model);
                }
                // The buttons are refreshed after every single tick change, so during a header
                // click they are updated once per row.
                UpdateEditDeleteButtonStatus();
            }
        }
        #endregion

        #region 列表分页操作[3.第一页,4.下一页,5.上一页,6.最后页,7.页数]
        /// <summary>
        /// [分页操作]第一页单击事件
        /// /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            // When FirstPage reports false, the page and the ticks stay as they are and only the
            // warning is shown.
            if (pager.FirstPage())
            {
                // Rebinding clears every tick. A selection never carries over from one page to
                // another.
                BindGridView();
            }
            else
            {
                MsgBox mb = new MsgBox();
                mb.Show(this, "已是首页！", "Ok", "warning");
            }
        }
        /// <summary>
        /// [分页操作]末页单击事件
        /// /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
        {
            // This behaves like the first-page handler but moves to the last page.
            if (pager.LastPage())
            {
                BindGridView();
            }
            else
            {
                MsgBox mb = new MsgBox();
                mb.Show(this, "已是末页！", "Ok", "warning");
            }
        }
        /// <summary>
        /// [分页操作]上一页单击事件
        /// /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            // When PreviousPage reports false, the shown warning is the first-page message.
            if (pager.PreviousPage())
            {
                BindGridView();
            }
            else
            {
                MsgBox mb = new MsgBox();
                mb.Show(this, "已是首页！", "Ok", "warning");
            }
        }
        /// <summary>
        /// [分页操作]下一页单击事件
        /// /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            // When NextPage reports false, the shown warning is the last-page message.
            if (pager.NextPage())
            {
                BindGridView();
            }
            else
            {
                MsgBox mb = new MsgBox();
                mb.Show(this, "已是末页！", "Ok", "warning");
            }
        }
        /// <summary>
        /// 表格页数键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing alone does nothing; the page changes only when Enter is pressed.
            if (e.KeyCode == Keys.Enter)
            {
                string newPageRecord = bindingNavigatorPositionItem.Text;
                if (Validator.checkRequired(newPageRecord))
                {
                    int newPage;
                    // Because of short-circuiting, JumpPage is only called with a parsed number.
                    // For example, "abc" fails TryParse, the pager is never touched, and the reset
                    // path runs.
                    if (int.TryParse(newPageRecord, out newPage) && pager.JumpPage(newPage))
                    {
                        BindGridView();
                    }
                    else
                    {
                        // On a bad or out-of-range page number the box is reset to "1", or to "0"
                        // when there are no pages, and the grid is left on its current page. Blank
                        // input is ignored.
                        if (pager.PageCount > 0)
                        {
                            newPageRecord = "1";
                        }
                        else
                        {
                            newPageRecord = "0";
                        }
                        // The reset value is written back to the box before the warning is shown.
                        bindingNavigatorPositionItem.Text = newPageRecord;
                        MsgBox mb = new MsgBox();
                        mb.Show(this, "请输入正确的页数！", "Ok", "warning");
                    }
                }
            }
        }
        #endregion

        #region 表格数据导入
        /// <summary>
        /// 导入Excel界面弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // The import dialog gets the full-reload method, so the list can be refreshed after an
            // import. The string argument is passed to it as it stands.
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("DataExcelForm"))
            {
                new DataExcelForm(new LoadDataGridViewBabyHandler(this.LoadAllDataGridViewData)).ShowObjectDataExcelDialog(this, "1");
            }
        }
        #endregion

        #region 会员选择课程
        /// <summary>
        /// [会员选课]按钮的单击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectCurricula_Click(object sender, EventArgs e)
        {
            // The course-selection dialog gets no reload callback, so this grid is not refreshed
            // from here after it closes.
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("CurriculaEdit"))
            {
                // The handlers below use only the first selected member and do nothing when none
                // is ticked.
                if (selectModels.Count > 0)
                {
                    new CurriculaEdit().ShowObjectAddEditDialog(this, selectModels[0]);
                }
            }
        }
        #endregion

        #region 表格按钮操作[1.添加,2.修改,3.批量删除]
        /// <summary>
        /// 添加按钮的单击触发事件
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">系统参数</param>
        private void button_Add_Click(object sender, EventArgs e)
        {
            // The add path passes null instead of a model, which is how it differs from the edit
            // path.
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("BabyAddEdit"))
            {
                new BabyAddEdit(new LoadDataGridViewBabyHandler(this.LoadAllDataGridViewData)).ShowObjectAddEditDialog(this, null);
            }
        }
        /// <summary>
        /// 编辑按钮的单击触发事件
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">系统参数</param>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("BabyAddEdit"))
            {
                // Editing opens the first ticked member. The Edit button is enabled only when
                // exactly one member is ticked.
                if (selectModels.Count > 0)
                {
                    new BabyAddEdit(new LoadDataGridViewBabyHandler(this.LoadAllDataGridViewData)).ShowObjectAddEditDialog(this, selectModels[0]);
                }
            }
        }
        /// <summary>
        /// 批量删除按钮的单击触发事件
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">系统参数</param>
        private void buttonBatchDelete_Click(object sender, EventArgs e)
        {
            // Both the batch-delete button and the single-delete button are wired here, so they
            // share one confirmation and one delete path.
            DeleteData();
        }
        #endregion

        /// <summary>
        /// 菜单已选课程单击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemChooseCurricula_Click(object sender, EventArgs e)
        {
            // Shows the chosen courses of the first ticked member, with no reload callback.
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("CurriculaView"))
            {
                if (selectModels.Count > 0)
                {
                    new CurriculaView().ShowObjectAddEditDialog(this, selectModels[0]);
                }
            }
        }
        /// <summary>
        /// 菜单查看交易记录单击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemView_Click(object sender, EventArgs e)
        {
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("OperationView"))
            {
                if (selectModels.Count > 0)
                {
                    // The transaction view is given only the member's id, not the model.
                    new OperationView().ShowObjectAddEditDialog(this, selectModels[0].id);
                }
            }
        }
        /// <summary>
        /// 菜单业绩分配单击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonPerformance_Click(object sender, EventArgs e)
        {
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("PerformanceEdit"))
            {
                // No count check here; this relies on the button being enabled only when exactly
                // one member is selected.
                new Com.Manage.Custom.PerformanceEdit().ShowPerformanceEditDialog(this, selectModels[0]);
            }
        }

        /// <summary>
        /// 搜索按钮单击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSeach_Click(object sender, EventArgs e)
        {
            // The result is a bare condition with no leading keyword, and an empty string means no
            // filter. For example, the name O'Neil with the birthday box ticked gives " name like
            // '%O''Neil%' and birthday = '<date>'".
            string sql = "";
            // Surrounding spaces are trimmed both for the blank check and for the value itself.
            if (Validator.checkRequired(myTextBoxSearchValue.Text.Trim()))
            {
                // The typed name is put inside a LIKE literal. Backslashes are doubled and single
                // quotes are doubled so they stay part of the text. A blank box adds no name
                // condition.
                sql = sql + " name like '%" + myTextBoxSearchValue.Text.Trim().Replace("\\", "\\\\").Replace("'", "''") + "%'";
            }
            // The birthday condition applies only while the picker's check box is ticked. Reset
            // clears that tick.
            if (dateTimePickerSearchBrithday.Checked)
            {
                // " and" is added only when a name condition already exists, so a birthday-only
                // search does not start with a connective.
                if (Validator.checkRequired(sql))
                {
                    sql += " and";
                }
                // Only the date part is used. The picker's time of day is dropped by the
                // yyyy-MM-dd format.
                sql += " birthday = '" + dateTimePickerSearchBrithday.Value.ToString("yyyy-MM-dd") + "'";
            }
            // The indicator is hidden again at the end of BindGridView.
            pbLoading.Visible = true;
            // Search uses the same load-then-bind pair as the full reload, with the built
            // condition instead of an empty one, so the pager is rebuilt for the filtered rows.
            worker.ActionT(() =>
            {
                LoadDataGridViewData(sql);
                UpdateEditDeleteButtonStatus();

            }, new LoadDataGridViewBabyHandler(this.BindGridView));
        }
        /// <summary>
        /// 重置搜索条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Reset only clears the inputs. The grid keeps its current results until Search is
            // pressed again.
            myTextBoxSearchValue.Focus();
            myTextBoxSearchValue.Text = string.Empty;
            dateTimePickerSearchBrithday.Checked = false;
            // The picker is reset to server time, but the date is not used until its box is ticked
            // again.
            dateTimePickerSearchBrithday.Value = SystemTimer.GetServerDateTimer();
        }
        #region 加载表格数据

        /// <summary>
        /// 加载所有表格数据
        /// </summary>
        private void LoadAllDataGridViewData()
        {
            pbLoading.Visible = true;
            // LoadDataGridViewData fills listBabys and the pager; BindGridView is passed as the
            // follow-up and reads both, so it must run after the load. An empty condition string
            // loads every member.
            worker.ActionT(() =>
            {
                // The empty string is the no-filter condition.
                LoadDataGridViewData("");
                // The selection was just cleared by the load, so this disables the single-record
                // and delete buttons.
                UpdateEditDeleteButtonStatus();
            }, new LoadDataGridViewBabyHandler(this.BindGridView));
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <returns></returns>
        private void LoadDataGridViewData(string sql)
        {
            // A reload drops the old selection because the models it held are replaced by new ones
            // from listBabys.
            selectModels.Clear();
            // Only the first table of the returned DataSet is used, both for paging and for the
            // model list.
            DataSet dataSetClassRoom = baby_bll.GetList(sql);
            // The pager counts rows from the same DataSet that listBabys is built from. This keeps
            // the page count and the list length equal, which BindGridView's Take and Skip rely
            // on.
            pager.DataTableSource = dataSetClassRoom.Tables[0];
            // PageSize is set before InitPage so the page count is worked out for 15 rows per
            // page.
            pager.PageSize = 15;
            // InitPage is called after both DataTableSource and PageSize are set, so it works from
            // the new row count.
            pager.InitPage();
            // The models are built from the same DataSet the pager counted, so the list length and
            // the pager's record total agree.
            listBabys = new BindingList<Model.Entity.baby>(baby_bll.DataTableToList(dataSetClassRoom));
        }

        /// <summary>
        /// 数据表格绑定数据
        /// </summary>
        private void BindGridView()
        {
            // Rebinding replaces every row, and the new rows start unticked because the check
            // column is unbound. Emptying selectModels here keeps it matching the grid and
            // disables the single-record buttons.
            selectModels.Clear();
            // With the selection empty, every record button is disabled until a row is ticked
            // again.
            UpdateEditDeleteButtonStatus();
            int maxRecord;
            // The last page may be short, so its end comes from MaxRecord rather than PageSize *
            // CurrentPage. With 40 rows, page 3 would otherwise ask for 45.
            if (pager.CurrentPage == pager.PageCount)
            {
                maxRecord = pager.MaxRecord;
            }
            else
            {
                maxRecord = pager.PageSize * pager.CurrentPage;
            }
            // RecordNo is the count of rows before the current page, so it is used as the Skip
            // amount.
            int recordNo = pager.RecordNo;

            // Take keeps everything up to the end of the page and Skip then drops the rows before
            // it, so the order matters. With PageSize 15 on page 2 of 3, Take(30) keeps rows 0-29
            // and Skip(RecordNo) must drop 15 of them to leave rows 15-29; RecordNo has to be the
            // count of rows before the current page.
            bindingSourceDatas.DataSource = listBabys.Take(maxRecord).Skip(recordNo).ToList<Model.Entity.baby>();
            // The page labels are refreshed only after the new slice is bound, so they show the
            // page the grid now holds.
            DisplayPageInfo();
            pbLoading.Visible = false;
        }

        /// <summary>
        /// 显示页数信息
        /// </summary>
        private void DisplayPageInfo()
        {
            // The designer text "/ {0}" is replaced by the page count, for example "/ 3".
            bindingNavigatorCountItem.Text = "/ " + pager.PageCount;
            // Writes the current page number back to the box, which also undoes anything typed
            // there without pressing Enter.
            bindingNavigatorPositionItem.Text = pager.CurrentPage.ToString();
            UpdatePageInfoButtonStatus();
        }

        /// <summary>
        /// 更新页数按钮状态
        /// </summary>
        private void UpdatePageInfoButtonStatus()
        {
            // With zero or one page there is nowhere to move, so every navigation control is
            // disabled.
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
                // On the first of several pages only the forward moves are enabled.
                if (pager.CurrentPage == 1)
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = false;
                    this.bindingNavigatorMovePreviousItem.Enabled = false;
                    this.bindingNavigatorMoveNextItem.Enabled = true;
                    this.bindingNavigatorMoveLastItem.Enabled = true;
                }
                else if (pager.CurrentPage == pager.PageCount)
                {
                    // On the last page only the backward moves are enabled.
                    this.bindingNavigatorMoveFirstItem.Enabled = true;
                    this.bindingNavigatorMovePreviousItem.Enabled = true;
                    this.bindingNavigatorMoveNextItem.Enabled = false;
                    this.bindingNavigatorMoveLastItem.Enabled = false;
                }
                else if (pager.CurrentPage > 1 && pager.CurrentPage < pager.PageCount)
                {
                    this.bindingNavigatorMoveFirstItem.Enabled = true;
                    this.bindingNavigatorMovePreviousItem.Enabled = true;
                    this.bindingNavigatorMoveNextItem.Enabled = true;
                    this.bindingNavigatorMoveLastItem.Enabled = true;
                }
                // Whenever there are two or more pages, the page box and count label stay enabled
                // on every page.
                this.bindingNavigatorPositionItem.Enabled = true;
                this.bindingNavigatorCountItem.Enabled = true;
            }
        }

        /// <summary>
        /// 更新修改删除按钮状态
        /// </summary>
        private void UpdateEditDeleteButtonStatus()
        {
            // The count alone decides the state. Which members are ticked makes no difference.
            int selectCount = selectModels.Count;
            if (selectCount > 0)
            {
                // The view, edit, choose-course, courses, performance and single-delete buttons
                // act on selectModels[0], so they are enabled only when exactly one member is
                // ticked. Batch delete needs at least one.
                if (selectCount == 1)
                {
                    toolStripButtonSeeInfo.Enabled = true;
                    EidtToolStripMenuItem.Enabled = true;
                    toolStripButtonChoose.Enabled = true;
                    toolStripButtonChooseCourse.Enabled = true;
                    toolStripButtonPerformance.Enabled = true;
                    DelToolStripMenuItem.Enabled = true;
                }
                else
                {
                    toolStripButtonSeeInfo.Enabled = false;
                    EidtToolStripMenuItem.Enabled = false;
                    toolStripButtonChoose.Enabled = false;
                    toolStripButtonChooseCourse.Enabled = false;
                    toolStripButtonPerformance.Enabled = false;
                    DelToolStripMenuItem.Enabled = false;
                }
                // Batch delete is enabled for one or more ticked members, while the single-record
                // buttons need exactly one.
                toolStripButtonBatchDelete.Enabled = true;
            }
            else
            {
                // With nothing ticked, every record button, including both delete buttons, is
                // disabled.
                toolStripButtonSeeInfo.Enabled = false;
                EidtToolStripMenuItem.Enabled = false;
                toolStripButtonChoose.Enabled = false;
                toolStripButtonChooseCourse.Enabled = false;
                toolStripButtonPerformance.Enabled = false;
                DelToolStripMenuItem.Enabled = false;
                toolStripButtonBatchDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void DeleteData()
        {
            // Show returns a bool here, and only true, which means confirmed, leads to deletion.
            MsgBox mb = new MsgBox();
            // The prompt comes before the selection check, so it appears even with nothing
            // selected. Deletion goes ahead only when Show returns true.
            if (mb.Show(this, "删除该会员将会删除他下面的所有相关数据，是否要删除该数据，删除后将不可恢复！", "OkCancel", "warning") == true)
            {
                if (selectModels.Count > 0)
                {
                    // The whole selection is sent in one call, and the call's result decides
                    // between reloading and showing the error.
                    if (baby_bll.DeleteBabys(selectModels))
                    {
                        // After a successful delete the full list is reloaded, which also clears
                        // the selection.
                        LoadAllDataGridViewData();
                        UpdateEditDeleteButtonStatus();
                    }
                    else
                    {
                        // On failure the list is not reloaded, so the grid and the ticks stay as
                        // they were.
                        MsgBox mb1 = new MsgBox();
                        mb1.Show(this, "数据删除失败！", "Ok", "error");
                    }
                }
            }
        }

        #endregion

        #region 导出Excel
        /// <summary>
        /// 导出Excel
        /// </summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void toolStripButtonDerive_Click(object sender, EventArgs e)
        {
            // Exports only the rows bound on the current page.
            ExcelHelper.DataGridViewToExcel(dataGridViewDatas, tempProgressBar, "会员信息表");
        }
        /// <summary>
        /// Exports every loaded member, not just the visible page, by binding listBabys to a copy
        /// of the grid.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // This source holds every loaded member from all pages, not the slice bound to the
            // visible grid.
            BindingSource dbbsTongHang = new BindingSource();
            dbbsTongHang.DataSource = listBabys;
            // The copy keeps the columns' DataPropertyName, so binding it to the same models fills
            // the same fields.
            DataGridView dataGridView1 = CloneDataGridView(dataGridViewDatas);
            dataGridView1.Dock = DockStyle.Top;
            //设置平行于主窗口，不要占用很大的空间来作图
            dataGridView1.Width = 0;
            dataGridView1.Height = 0;
            // The copy has to be added to a panel to take part in layout. Its zero size keeps it
            // out of sight.
            this.panelCenterList.Controls.Add(dataGridView1);
            // These flags mirror the main grid's settings, so no extra blank row is exported.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            // Because AutoGenerateColumns is off, only the cloned columns are filled from the
            // bound models.
            dataGridView1.DataSource = dbbsTongHang;
            ExcelHelper.DataGridViewToExcel(dataGridView1, tempProgressBar, "客户信息表");
            // The copy is hidden after the export but stays in the panel's controls.
            dataGridView1.Visible = false;
        }
        /// <summary>
        /// Builds an unbound copy of a grid, with the header, row and alternating styles, the
        /// columns and the current rows' values. It shows the error and returns null if any step
        /// throws.
        /// </summary>
        public DataGridView CloneDataGridView(DataGridView dgv)
        {
            try
            {
                // The copy is a new unbound grid. Styles, columns and cell values are copied onto
                // it one by one.
                DataGridView dgv_out = new DataGridView();
                //Clone ColumnHeaders
                dgv_out.ColumnHeadersDefaultCellStyle = dgv.ColumnHeadersDefaultCellStyle.Clone();
                //Clone RowHeaders
                DataGridViewCellStyle rh = dgv.RowsDefaultCellStyle.Clone();
                rh.BackColor = dgv.DefaultCellStyle.BackColor;
                rh.ForeColor = dgv.DefaultCellStyle.ForeColor;
                rh.Font = dgv.DefaultCellStyle.Font;
                dgv_out.RowsDefaultCellStyle = rh;
                // The alternating style is cloned so the copy keeps the same banding colour.
                dgv_out.AlternatingRowsDefaultCellStyle = dgv.AlternatingRowsDefaultCellStyle.Clone();
                for (int I = 0; I < dgv.Columns.Count; I++)
                {
                    // Each column is copied by index, so the copy keeps the source's column order,
                    // including the hidden id column and the tick column.
                    DataGridViewColumn dgc = (dgv.Columns[I].Clone() as DataGridViewColumn);
                    // A column without a cell type gets a text cell template so it can still hold
                    // values.
                    if (dgc.CellType == null)
                    {
                        dgc.CellTemplate = new DataGridViewTextBoxCell();
                        dgv_out.Columns.Add(dgc);
                    }
                    else
                    {
                        dgv_out.Columns.Add(dgc);
                    }
                }
                // Only the rows now in the source grid are copied, which is the current page when
                // called from the full export.
                foreach (DataGridViewRow iRow in dgv.Rows)
                {
                    DataGridViewRow dr = (iRow.Clone() as DataGridViewRow);
                    // Each row gets its own style clone, so changing the copy's colour does not
                    // touch the source row.
                    dr.DefaultCellStyle = iRow.DefaultCellStyle.Clone();
                    for (int j = 0; j < iRow.Cells.Count; j++)
                    {
                        // Values are copied cell by cell by index, which relies on the copy having
                        // the same column order.
                        dr.Cells[j].Value = iRow.Cells[j].Value;
                    }
                    // Even-indexed rows take the copy's row back colour; odd rows keep the
                    // alternating style, matching the source grid's banding.
                    if (iRow.Index % 2 == 0)
                    {
                        dr.DefaultCellStyle.BackColor = dgv_out.RowsDefaultCellStyle.BackColor;
                    }
                    // Rows are added one at a time after their values and colour are set.
                    dgv_out.Rows.Add(dr);
                }
                return dgv_out;
            }
            catch (Exception err)
            {
                // Any failure during copying is shown in a message box, and the caller gets null.
                MessageBox.Show(err.Message);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// The inherited Dispose is always called last, whatever the flag is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created binding source and navigator, so they are
            // released with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The picker starts unticked with a visible check box, so the birthday filter is off until
        /// the user ticks it.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerSearchBrithday;
        protected System.Windows.Forms.BindingNavigator bindingNavigator;
        /// <summary>
        /// DisplayPageInfo rewrites this label with the page count after every bind.
        /// </summary>
        protected System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        protected System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        /// <summary>
        /// The user types a page number here and presses Enter to jump. DisplayPageInfo overwrites
        /// the text after every bind.
        /// </summary>
        protected System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        protected System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        protected System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        /// <summary>
        /// This button sits on the bottom navigator strip, not the top toolbar, and starts disabled
        /// until something is ticked.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonBatchDelete;
        private System.Windows.Forms.ToolStrip toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonSeeInfo;
        private System.Windows.Forms.ToolStripButton EidtToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonChoose;
        private System.Windows.Forms.ToolStripButton toolStripButtonChooseCourse;
        private System.Windows.Forms.ToolStripButton toolStripButtonPerformance;
        /// <summary>
        /// This button shares the batch-delete handler but is enabled only when exactly one member
        /// is ticked.
        /// </summary>
        private System.Windows.Forms.ToolStripButton DelToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary>
        /// It is typed to the member model at design time. BindGridView replaces its DataSource
        /// with each page's list.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceDatas;
        private System.Windows.Forms.DataGridView dataGridViewDatas;
        /// <summary>
        /// Shown while a load runs and hidden at the end of BindGridView.
        /// </summary>
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.ToolStripButton toolStripButtonDerive;
        /// <summary>
        /// Passed to ExcelHelper by both export buttons.
        /// </summary>
        private System.Windows.Forms.ProgressBar tempProgressBar;
        /// <summary>
        /// Bound to the model's id and hidden. It is column 0, the column the click handlers skip.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        /// <summary>
        /// It has no DataPropertyName, so its cells hold only what the click handlers write. It is
        /// also marked read-only, so a click alone never ticks it.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nicknameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn englishnameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn birthdayDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdateDataGridViewTextBoxColumn;
        /// <summary>
        /// This is the export-all button, handled by toolStripButton2_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton2;

        /// <summary>
        /// Builds the controls and wires every handler above, including Load to
        /// ClassRoomManage2_Load. The inherited panels are suspended before the changes and resumed
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BabyManage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerSearchBrithday = new System.Windows.Forms.DateTimePicker();
            this.bindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBatchDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSeeInfo = new System.Windows.Forms.ToolStripButton();
            this.EidtToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChoose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChooseCourse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPerformance = new System.Windows.Forms.ToolStripButton();
            this.DelToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDerive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.bindingSourceDatas = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewDatas = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nicknameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.englishnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birthdayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.tempProgressBar = new System.Windows.Forms.ProgressBar();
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
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            this.toolStripButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop2
            // 
            this.panelTop2.Controls.Add(this.dateTimePickerSearchBrithday);
            this.panelTop2.Controls.Add(this.label2);
            this.panelTop2.Controls.SetChildIndex(this.labelSearchName, 0);
            this.panelTop2.Controls.SetChildIndex(this.myTextBoxSearchValue, 0);
            this.panelTop2.Controls.SetChildIndex(this.label2, 0);
            this.panelTop2.Controls.SetChildIndex(this.dateTimePickerSearchBrithday, 0);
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
            this.panelCenterList.Controls.Add(this.tempProgressBar);
            this.panelCenterList.Controls.Add(this.pbLoading);
            this.panelCenterList.Controls.Add(this.dataGridViewDatas);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonSeach
            // 
            this.buttonSeach.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSeach.FlatAppearance.BorderSize = 0;
            this.buttonSeach.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSeach.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSeach.Click += new System.EventHandler(this.buttonSeach_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(67, 14);
            this.labelTitle.Text = "会员管理";
            // 
            // buttonMin
            // 
            this.buttonMin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonMin.FlatAppearance.BorderSize = 0;
            this.buttonMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // labelSearchName
            // 
            this.labelSearchName.Text = "会员名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(29, 112, 145);
            this.label2.Location = new System.Drawing.Point(331, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "出生日期：";
            // 
            // dateTimePickerSearchBrithday
            // 
            this.dateTimePickerSearchBrithday.CalendarForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dateTimePickerSearchBrithday.Checked = false;
            this.dateTimePickerSearchBrithday.Location = new System.Drawing.Point(419, 21);
            this.dateTimePickerSearchBrithday.Name = "dateTimePickerSearchBrithday";
            this.dateTimePickerSearchBrithday.ShowCheckBox = true;
            this.dateTimePickerSearchBrithday.Size = new System.Drawing.Size(150, 21);
            this.dateTimePickerSearchBrithday.TabIndex = 20;
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorMoveFirstItem,
            this.toolStripButtonBatchDelete});
            this.bindingNavigator.Location = new System.Drawing.Point(0, 5);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator.ShowItemToolTips = false;
            this.bindingNavigator.Size = new System.Drawing.Size(998, 25);
            this.bindingNavigator.TabIndex = 4;
            this.bindingNavigator.TabStop = true;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorCountItem.Font = new System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorCountItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveLastItem.Font = new System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMoveLastItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveLastItem.Image = global::EarlyEducationMaster.Properties.Resources.last;
            this.bindingNavigatorMoveLastItem.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(49, 22);
            this.bindingNavigatorMoveLastItem.Text = "末页";
            this.bindingNavigatorMoveLastItem.Click += new System.EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveNextItem.Font = new System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMoveNextItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveNextItem.Image = global::EarlyEducationMaster.Properties.Resources.next;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(61, 22);
            this.bindingNavigatorMoveNextItem.Text = "下一页";
            this.bindingNavigatorMoveNextItem.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "页数";
            this.bindingNavigatorPositionItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Font = new System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorPositionItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(25, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前页";
            this.bindingNavigatorPositionItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bindingNavigatorPositionItem_KeyDown);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMovePreviousItem.Font = new System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMovePreviousItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMovePreviousItem.Image = global::EarlyEducationMaster.Properties.Resources.previous;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(61, 22);
            this.bindingNavigatorMovePreviousItem.Text = "上一页";
            this.bindingNavigatorMovePreviousItem.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorMoveFirstItem.Font = new System.Drawing.Font("宋体", 9F);
            this.bindingNavigatorMoveFirstItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.bindingNavigatorMoveFirstItem.Image = global::EarlyEducationMaster.Properties.Resources.first;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(49, 22);
            this.bindingNavigatorMoveFirstItem.Text = "首页";
            this.bindingNavigatorMoveFirstItem.Click += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // toolStripButtonBatchDelete
            // 
            this.toolStripButtonBatchDelete.Enabled = false;
            this.toolStripButtonBatchDelete.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButtonBatchDelete.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButtonBatchDelete.Image = global::EarlyEducationMaster.Properties.Resources.list_batch_delete;
            this.toolStripButtonBatchDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBatchDelete.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripButtonBatchDelete.Name = "toolStripButtonBatchDelete";
            this.toolStripButtonBatchDelete.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonBatchDelete.Text = "批量删除";
            this.toolStripButtonBatchDelete.Click += new System.EventHandler(this.buttonBatchDelete_Click);
            // 
            // toolStripButton
            // 
            this.toolStripButton.BackColor = System.Drawing.Color.FromArgb(252, 255, 255);
            this.toolStripButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonSeeInfo,
            this.EidtToolStripMenuItem,
            this.toolStripButtonChoose,
            this.toolStripButtonChooseCourse,
            this.toolStripButtonPerformance,
            this.DelToolStripMenuItem,
            this.toolStripButton1,
            this.toolStripButtonDerive,
            this.toolStripButton2});
            this.toolStripButton.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton.Name = "toolStripButton";
            this.toolStripButton.ShowItemToolTips = false;
            this.toolStripButton.Size = new System.Drawing.Size(998, 25);
            this.toolStripButton.Stretch = true;
            this.toolStripButton.TabIndex = 20;
            this.toolStripButton.TabStop = true;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButtonAdd.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonAdd.Text = "添加会员";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // toolStripButtonSeeInfo
            // 
            this.toolStripButtonSeeInfo.Enabled = false;
            this.toolStripButtonSeeInfo.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButtonSeeInfo.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButtonSeeInfo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSeeInfo.Image")));
            this.toolStripButtonSeeInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSeeInfo.Name = "toolStripButtonSeeInfo";
            this.toolStripButtonSeeInfo.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonSeeInfo.Text = "查看信息";
            this.toolStripButtonSeeInfo.Click += new System.EventHandler(this.ToolStripMenuItemView_Click);
            // 
            // EidtToolStripMenuItem
            // 
            this.EidtToolStripMenuItem.Enabled = false;
            this.EidtToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F);
            this.EidtToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.EidtToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("EidtToolStripMenuItem.Image")));
            this.EidtToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EidtToolStripMenuItem.Name = "EidtToolStripMenuItem";
            this.EidtToolStripMenuItem.Size = new System.Drawing.Size(73, 22);
            this.EidtToolStripMenuItem.Text = "编辑会员";
            this.EidtToolStripMenuItem.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // toolStripButtonChoose
            // 
            this.toolStripButtonChoose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonChoose.Enabled = false;
            this.toolStripButtonChoose.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButtonChoose.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButtonChoose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChoose.Image")));
            this.toolStripButtonChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChoose.Name = "toolStripButtonChoose";
            this.toolStripButtonChoose.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonChoose.Text = "会员选课";
            this.toolStripButtonChoose.Click += new System.EventHandler(this.buttonSelectCurricula_Click);
            // 
            // toolStripButtonChooseCourse
            // 
            this.toolStripButtonChooseCourse.Enabled = false;
            this.toolStripButtonChooseCourse.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButtonChooseCourse.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButtonChooseCourse.Image = global::EarlyEducationMaster.Properties.Resources.choose_course;
            this.toolStripButtonChooseCourse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChooseCourse.Name = "toolStripButtonChooseCourse";
            this.toolStripButtonChooseCourse.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonChooseCourse.Text = "已选课程";
            this.toolStripButtonChooseCourse.Click += new System.EventHandler(this.ToolStripMenuItemChooseCurricula_Click);
            // 
            // toolStripButtonPerformance
            // 
            this.toolStripButtonPerformance.Enabled = false;
            this.toolStripButtonPerformance.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButtonPerformance.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButtonPerformance.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPerformance.Image")));
            this.toolStripButtonPerformance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPerformance.Name = "toolStripButtonPerformance";
            this.toolStripButtonPerformance.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonPerformance.Text = "业绩分配";
            this.toolStripButtonPerformance.Click += new System.EventHandler(this.toolStripButtonPerformance_Click);
            // 
            // DelToolStripMenuItem
            // 
            this.DelToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DelToolStripMenuItem.Enabled = false;
            this.DelToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F);
            this.DelToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.DelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("DelToolStripMenuItem.Image")));
            this.DelToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            this.DelToolStripMenuItem.Size = new System.Drawing.Size(73, 22);
            this.DelToolStripMenuItem.Text = "删除会员";
            this.DelToolStripMenuItem.Click += new System.EventHandler(this.buttonBatchDelete_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton1.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButton1.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButton1.Image = global::EarlyEducationMaster.Properties.Resources.derive;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripButton1.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton1.Text = "导入数据";
            this.toolStripButton1.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolStripButtonDerive
            // 
            this.toolStripButtonDerive.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButtonDerive.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDerive.Image")));
            this.toolStripButtonDerive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDerive.Name = "toolStripButtonDerive";
            this.toolStripButtonDerive.Size = new System.Drawing.Size(112, 22);
            this.toolStripButtonDerive.Text = "导出当前页数据";
            this.toolStripButtonDerive.Click += new System.EventHandler(this.toolStripButtonDerive_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(112, 22);
            this.toolStripButton2.Text = "导出全部页数据";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // bindingSourceDatas
            // 
            this.bindingSourceDatas.DataSource = typeof(Model.Entity.baby);
            // 
            // dataGridViewDatas
            // 
            this.dataGridViewDatas.AllowUserToAddRows = false;
            this.dataGridViewDatas.AllowUserToDeleteRows = false;
            this.dataGridViewDatas.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 253, 250);
            this.dataGridViewDatas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDatas.AutoGenerateColumns = false;
            this.dataGridViewDatas.BackgroundColor = System.Drawing.Color.FromArgb(252, 255, 255);
            this.dataGridViewDatas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDatas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(44, 171, 212);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDatas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDatas.ColumnHeadersHeight = 30;
            this.dataGridViewDatas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDatas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.Column1,
            this.nameDataGridViewTextBoxColumn,
            this.nicknameDataGridViewTextBoxColumn,
            this.sexDataGridViewTextBoxColumn,
            this.englishnameDataGridViewTextBoxColumn,
            this.birthdayDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.createdateDataGridViewTextBoxColumn});
            this.dataGridViewDatas.DataSource = this.bindingSourceDatas;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.PowderBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDatas.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDatas.EnableHeadersVisualStyles = false;
            this.dataGridViewDatas.GridColor = System.Drawing.Color.FromArgb(224, 228, 229);
            this.dataGridViewDatas.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDatas.MultiSelect = false;
            this.dataGridViewDatas.Name = "dataGridViewDatas";
            this.dataGridViewDatas.ReadOnly = true;
            this.dataGridViewDatas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(230, 247, 249);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(166, 229, 248);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDatas.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDatas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDatas.RowTemplate.Height = 23;
            this.dataGridViewDatas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDatas.Size = new System.Drawing.Size(998, 376);
            this.dataGridViewDatas.TabIndex = 17;
            this.dataGridViewDatas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDatas_CellClick);
            this.dataGridViewDatas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDatas_CellDoubleClick);
            this.dataGridViewDatas.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDatas_CellValueChanged);
            this.dataGridViewDatas.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewClassRooms_ColumnHeaderMouseClick);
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
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 20;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.nameDataGridViewTextBoxColumn.HeaderText = "会员姓名";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nicknameDataGridViewTextBoxColumn
            // 
            this.nicknameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nicknameDataGridViewTextBoxColumn.DataPropertyName = "nickname";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nicknameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.nicknameDataGridViewTextBoxColumn.HeaderText = "会员昵称";
            this.nicknameDataGridViewTextBoxColumn.Name = "nicknameDataGridViewTextBoxColumn";
            this.nicknameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nicknameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.nicknameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sexDataGridViewTextBoxColumn
            // 
            this.sexDataGridViewTextBoxColumn.DataPropertyName = "sex";
            this.sexDataGridViewTextBoxColumn.HeaderText = "性别";
            this.sexDataGridViewTextBoxColumn.Name = "sexDataGridViewTextBoxColumn";
            this.sexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // englishnameDataGridViewTextBoxColumn
            // 
            this.englishnameDataGridViewTextBoxColumn.DataPropertyName = "englishname";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.englishnameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.englishnameDataGridViewTextBoxColumn.HeaderText = "英文名";
            this.englishnameDataGridViewTextBoxColumn.Name = "englishnameDataGridViewTextBoxColumn";
            this.englishnameDataGridViewTextBoxColumn.ReadOnly = true;
            this.englishnameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.englishnameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // birthdayDataGridViewTextBoxColumn
            // 
            this.birthdayDataGridViewTextBoxColumn.DataPropertyName = "birthday";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.birthdayDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.birthdayDataGridViewTextBoxColumn.HeaderText = "出生日期";
            this.birthdayDataGridViewTextBoxColumn.Name = "birthdayDataGridViewTextBoxColumn";
            this.birthdayDataGridViewTextBoxColumn.ReadOnly = true;
            this.birthdayDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.birthdayDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.birthdayDataGridViewTextBoxColumn.Width = 120;
            // 
            // addressDataGridViewTextBoxColumn
            // 
            this.addressDataGridViewTextBoxColumn.DataPropertyName = "address";
            this.addressDataGridViewTextBoxColumn.HeaderText = "地址";
            this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
            this.addressDataGridViewTextBoxColumn.ReadOnly = true;
            this.addressDataGridViewTextBoxColumn.Visible = false;
            // 
            // createdateDataGridViewTextBoxColumn
            // 
            this.createdateDataGridViewTextBoxColumn.DataPropertyName = "createdate";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.createdateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.createdateDataGridViewTextBoxColumn.HeaderText = "创建日期";
            this.createdateDataGridViewTextBoxColumn.Name = "createdateDataGridViewTextBoxColumn";
            this.createdateDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.createdateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.createdateDataGridViewTextBoxColumn.Width = 120;
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new System.Drawing.Point(475, 164);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(48, 48);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 86;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // tempProgressBar
            // 
            this.tempProgressBar.Location = new System.Drawing.Point(420, 175);
            this.tempProgressBar.Name = "tempProgressBar";
            this.tempProgressBar.Size = new System.Drawing.Size(159, 26);
            this.tempProgressBar.TabIndex = 87;
            this.tempProgressBar.Visible = false;
            // 
            // BabyManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 569);
            this.Name = "BabyManage";
            this.Opacity = 1D;
            this.Text = "会员管理";
            this.Load += new System.EventHandler(this.ClassRoomManage2_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            this.toolStripButton.ResumeLayout(false);
            this.toolStripButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
