/*
 * Edits one scheduled class session and its class appraisals in a modal Windows Forms dialog. A
 * show method creates the data-access objects, stores the session, the parent and the refresh
 * flags, and fills the form through SetObjectData before ShowDialog blocks. On save, GetObject
 * checks the name and copies the form values into the session object. The session is then updated
 * and the parent view is refreshed according to the flags. Last, the session's stored appraisals
 * are replaced by the rows left in the list view. The other links open ClazzAppraiseAdd, delete
 * checked appraisals after a permission check, or show an attendance summary in an overlay panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syd.ScheduleControls;

namespace EarlyEducationMaster.Com.Manage.CurriculaArrange
{
    /// <summary>
    /// Edit dialog for one curricula_table session. It is opened through ShowObjectEditDialog or
    /// ShowObjectEditDialog2, which must run before anything else because they create the BLL
    /// objects and load the data.
    /// </summary>
    public class CurriculaTableEdit : Com.Manage.PublicFrom.EditParentForm
    {
        #region 变量

        /// <summary>
        /// Used only by GetCurriculaCircs, which reads the expected and the signed-in babies from
        /// it.
        /// </summary>
        private BLL.Entity.baby baby_bll;
        private BLL.Entity.user user_bll;
        /// <summary>
        /// Supplies the course list for comboBoxCurricula in SetObjectData.
        /// </summary>
        private BLL.Entity.curricula curricula_bll;
        private BLL.Entity.classroom classroom_bll;
        /// <summary>
        /// Serves the initial appraisal load, the per-row delete in the delete link, and the
        /// delete-all then re-add done on save.
        /// </summary>
        private BLL.Entity.clazz_appraise appraise_bll;
        /// <summary>
        /// Reads the session's time range and its edit-lock check in SetObjectData, and writes the
        /// session on save.
        /// </summary>
        private BLL.Entity.curricula_table curriculaTable_bll;
        /// <summary>
        /// Read only by CheckUserPopedom.
        /// </summary>
        private BLL.Entity.user_assignment user_assignment_bll;

        /// <summary>
        /// The same window is the owner passed to ShowDialog and the object that buttonSubmit_Click
        /// casts to refresh after a save.
        /// </summary>
        private IWin32Window parent;
        /// <summary>
        /// Its id and arrange_id feed every appraisal and attendance call, so handlers that use it
        /// assume a show method has set it.
        /// </summary>
        private Model.Entity.curricula_table curriculaTable;
        /// <summary>
        /// Replaced by the loaded list in SetObjectData. The save reads the list view's row tags,
        /// not this list.
        /// </summary>
        public List<Model.Entity.clazz_appraise> clazzAppraises;

        #endregion

        #region 窗体组件

        private IContainer components = null;
        private Label label1;
        private Panel panel;
        private Label label2;
        private Label labelTime;
        private Label label3;
        private Common.MyTextBox textBoxName;
        private Label label4;
        private ComboBox comboBoxCurricula;
        private Label label5;
        private ComboBox comboBoxRoom;
        private Label label6;
        private ComboBox comboBoxMostlyTeacher;
        private Label label7;
        private ComboBox comboBoxCooperateTeacher;
        private LinkLabel linkLabelCircs;
        private Label label8;
        private Panel panel1;
        /// <summary>
        /// The delete and save loops read each row's Tag as a clazz_appraise.
        /// </summary>
        public ListView listViewAppraises;
        private ColumnHeader columnHeader;
        private ColumnHeader columnHeaderContent;
        private ColumnHeader columnHeaderUser;
        private ColumnHeader columnHeaderDate;
        private LinkLabel linkLabelAppraiseView;
        private LinkLabel linkLabelAppraiseAdd;
        private LinkLabel linkLabelAppraiseDelete;
        private Panel panel2;
        /// <summary>
        /// Read-only, multiline and scrolling. It holds the text GetCurriculaCircs builds.
        /// </summary>
        private TextBox textBox1;
        private Panel panelViewMessageHead;
        private Button buttonClosePanel;
        private Label label15;

        /// <summary>
        /// True unless the dialog was opened through ShowObjectEditDialog2. It decides which kind
        /// of parent is refreshed after a save.
        /// </summary>
        bool isAduditing = true;   //是否审核 

        /// <summary>
        /// Only "month" is tested. Any other value, including "", makes the save refresh a
        /// CurriculaTableDayView.
        /// </summary>
        string refurbishType = "";   //刷新窗体类型 （month，day）

        #endregion 窗体组件

        #region 构造方法

        /// <summary>
        /// Only the controls are built here. Data and the data-access objects come from the show
        /// methods.
        /// </summary>
        public CurriculaTableEdit()
        {
            InitializeComponent();
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 查看课程表上课情况
        /// 查看课程表的应上课人员以及已签到人员
        /// </summary>
        private void linkLabelCircs_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Does nothing when no session was passed in.
            if (null != curriculaTable)
            {
                // The title keeps this text after the panel is closed.
                this.labelTitle.Text = curriculaTable.arrangename + "-上课情况";

                // arrange_id selects the babies expected for the arrangement, and the session id
                // selects those who signed in to this session.
                string userCircs = GetCurriculaCircs(curriculaTable.arrange_id, curriculaTable.id);

                if (Config.Validator.checkRequired(userCircs))
                {
                    this.textBox1.Text = userCircs;

                    // panel2 sits on top of the form fields until buttonClosePanel hides it.
                    this.panel2.Visible = true;
                }
                else
                {
                    Com.Tools.MsgBox m = new Com.Tools.MsgBox();
                    m.Show(this, "该课程没有宝宝上课！", "Ok", "warning");
                }
            }
        }

        /// <summary>
        /// 选择主课老师事件
        /// </summary>
        private void comboBoxMostlyTeacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when SetObjectData sets the lead teacher's SelectedIndex. The
            // cooperate combo is disabled in the designer and becomes enabled only here. The blank
            // first item is a ListItem, not null, so choosing it also enables the combo.
            comboBoxCooperateTeacher.Items.Clear();

            // The handler is wired only to comboBoxMostlyTeacher in InitializeComponent, so sender
            // is always the lead combo.
            ComboBox cb = sender as ComboBox;
            Common.ComboBoxItem.ListItem li = cb.SelectedItem as Common.ComboBoxItem.ListItem;
            if (null != li)
            {
                comboBoxCooperateTeacher.Enabled = true;

                comboBoxCooperateTeacher.Items.Clear();
                //排除主课老师
                List<Model.Entity.user> users = user_bll.GetModelList("");
                // Unlike the list SetObjectData builds, this rebuilt list has no blank first item.
                foreach (Model.Entity.user user in users)
                {
                    // Leaves out the chosen lead teacher, so the same user cannot be picked as
                    // both lead and assistant.
                    if (!user.id.Equals(li.Value))
                    {
                        // Value is the user id that GetObject later stores, and the text shown is
                        // the user's name.
                        Common.ComboBoxItem.ListItem item = new Common.ComboBoxItem.ListItem(user.id, user.name);
                        comboBoxCooperateTeacher.Items.Add(item);
                    }
                }
            }
            else
            {
                // Reached when the lead combo has SelectedIndex -1, which makes SelectedItem null.
                comboBoxCooperateTeacher.Enabled = false;
            }
        }

        /// <summary>
        /// 添加评课信息
        /// </summary>
        private void linkLabelAppraiseAdd_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // true opens ClazzAppraiseAdd in add mode for this session's id, with no existing
            // appraisal.
            ClazzAppraiseAdd appraise = new ClazzAppraiseAdd();
            // Nothing is added to listViewAppraises in this method. The list and
            // GetListViewItemByAppraise are public.
            appraise.ShowObjectAddEditDialog(this, true, this.curriculaTable.id, null);
        }

        /// <summary>
        /// 查看评课信息
        /// </summary>
        private void linkLabelAppraiseView_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the first checked row is opened. The ItemChecked handler keeps this link
            // disabled unless exactly one row is checked.
            if (this.listViewAppraises.CheckedItems.Count > 0)
            {
                //只能选择一项，编辑
                ListViewItem lvItem = this.listViewAppraises.CheckedItems[0];

                // The Tag is the entity that GetListViewItemByAppraise attached when the row was
                // made.
                Model.Entity.clazz_appraise appraise = lvItem.Tag as Model.Entity.clazz_appraise;

                ClazzAppraiseAdd apprasieAdd = new ClazzAppraiseAdd();
                // false opens the dialog on the existing appraisal taken from the row.
                apprasieAdd.ShowObjectAddEditDialog(this, false, this.curriculaTable.id, appraise);
            }
        }

        /// <summary>
        /// 删除评课信息
        /// </summary>
        private void linkLabelAppraiseDelete_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //判断是否有删除权限
            bool check = this.CheckUserPopedom();

            // CheckUserPopedom already shows the warning when permission is missing.
            if (check)
            {
                // Permission is checked first, so a user without it sees the permission warning
                // even when no row is checked.
                if (this.listViewAppraises.CheckedItems.Count > 0)
                {
                    Model.Entity.clazz_appraise appraise = null;
                    Model.Entity.clazz_appraise item = null;

                    // Each checked review is deleted from the database at once, as ClazzAppraiseAdd
                    // stores a new one at once, and removed from the list view.
                    foreach (ListViewItem lvItem in this.listViewAppraises.CheckedItems)
                    {
                        // A row whose Tag is not a clazz_appraise is neither deleted nor removed.
                        appraise = lvItem.Tag as Model.Entity.clazz_appraise;
                        if (null != appraise)
                        {
                            // The stored record is deleted by id before its row is looked up and
                            // removed from the list.
                            appraise_bll.Delete(appraise.id);
                            //循环找到等于当前项的列表对象
                            foreach (ListViewItem lvitem in this.listViewAppraises.Items)
                            {
                                // This scans all rows for the one whose Tag equals the deleted
                                // entity.
                                item = lvitem.Tag as Model.Entity.clazz_appraise;
                                if (item.Equals(appraise))
                                {
                                    this.listViewAppraises.Items.Remove(lvitem);
                                    // The checked rows are gone, so both links are disabled until
                                    // something is checked again.
                                    this.linkLabelAppraiseView.Enabled = false;
                                    this.linkLabelAppraiseDelete.Enabled = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    Com.Tools.MsgBox m = new Com.Tools.MsgBox();
                    m.Show(this, "请选择评课信息！", "Ok", "warning");

                    // Returns focus to the list so the user can check a row.
                    this.listViewAppraises.Focus();
                }
            }
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // GetObject writes the form values into the same curriculaTable instance the caller
            // passed in. It returns null after it has already shown its own warning, so nothing
            // else is reported here.
            Model.Entity.curricula_table curriIculaTable = this.GetObject();

            // On null the dialog stays open with the user's input, and nothing is written.
            if (null != curriIculaTable)
            {
                //修改课程表信息
                curriculaTable_bll.Update(curriIculaTable);

                // The parent passed to ShowObjectEditDialog must match these flags. If isAduditing
                // is true and refurbishType is "month", it must be a CurriculaTableView. If
                // isAduditing is true with any other refurbishType, it must be a
                // CurriculaTableDayView. If isAduditing is false, it must be a
                // UserControlCurricula. The "as" casts give null for any other type, and the next
                // call then throws.
                if (this.isAduditing)
                {
                    //重新获取课程表数据
                    if ("month".Equals(this.refurbishType))
                    {

                        //配置数据源（返回CurriculaTable类型的数据集合，并绑定到视图中）
                        Com.Manage.CurriculaArrange.CurriculaTableView cta = parent as Com.Manage.CurriculaArrange.CurriculaTableView;

                        // The session's date is passed so the parent view rebuilds its data for
                        // that date.
                        cta.BuildCurriculaData(curriIculaTable.arrangedate);
                    }
                    else
                    {
                        //配置数据源（返回CurriculaTable类型的数据集合，并绑定到视图中）
                        Com.Manage.CurriculaArrange.CurriculaTableDayView cta = parent as Com.Manage.CurriculaArrange.CurriculaTableDayView;

                        // The day view is rebuilt for the same date as the month view is.
                        cta.BuildCurriculaData(curriIculaTable.arrangedate);
                    }
                }
                else
                {
                    // This cast is used when the dialog came from ShowObjectEditDialog2.
                    Com.Main.UserControlCurricula cc = parent as Com.Main.UserControlCurricula;

                    cc.RefreshUserControl();
                }
                //修改评课信息
                Model.Entity.clazz_appraise item = null;

                //删除该课程表下所有的评课信息
                appraise_bll.DeleteByCurriculaTable(curriIculaTable.id);

                // The list view is taken as the complete set of appraisals for this session. All
                // stored rows were deleted just above, so every row still in the list is added
                // back, and rows removed by "delete" stay gone.
                foreach (ListViewItem lvitem in this.listViewAppraises.Items)
                {
                    // The Tag set in GetListViewItemByAppraise or by the caller who added the row.
                    item = lvitem.Tag as Model.Entity.clazz_appraise;

                    // Rows are added back one by one in list order.
                    appraise_bll.Add(item);
                }

                // The success message comes after the session update, the parent refresh and the
                // appraisal rewrite.
                Com.Tools.MsgBox m = new Com.Tools.MsgBox();
                // The dialog closes only when the message box reports true.
                bool flag = m.Show(this, "课程表信息保存成功！", "Ok", "success");
                if (flag)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 改变选择项事件
        /// </summary>
        private void listViewAppraises_ItemChecked_1(object sender, ItemCheckedEventArgs e)
        {
            // View needs exactly one checked row, because it opens only CheckedItems[0]. Delete
            // works on one or more checked rows.
            if (this.listViewAppraises.CheckedItems.Count > 0)
            {
                // Exactly one checked row enables both links.
                if (this.listViewAppraises.CheckedItems.Count == 1)
                {
                    this.linkLabelAppraiseView.Enabled = true;
                    this.linkLabelAppraiseDelete.Enabled = true;
                }
                else
                {
                    // Two or more checked rows: delete stays on, view goes off.
                    this.linkLabelAppraiseView.Enabled = false;
                    this.linkLabelAppraiseDelete.Enabled = true;
                }
            }
            else
            {
                // With no row checked, both links go back to their designer state, disabled.
                this.linkLabelAppraiseView.Enabled = false;
                this.linkLabelAppraiseDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 关闭查看上课情况提示面板
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Hides the attendance overlay. textBox1 keeps its text until the next time the link
            // is clicked.
            this.panel2.Visible = false;
        }

        /// <summary>
        /// 关闭按钮MouseEnter
        /// </summary>
        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            // Wired to buttonClosePanel's MouseEnter, it swaps in the red close image while the
            // pointer is over it.
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.BackgroundImage = EarlyEducationMaster.Properties.Resources.CloseRed;
            }
        }

        /// <summary>
        /// 关闭按钮MouseLeave
        /// </summary>
        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal close image that the designer set on buttonClosePanel.
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.BackgroundImage = EarlyEducationMaster.Properties.Resources.close;
            }
        }

        #endregion

        #region 接口方法
        /// <summary>
        /// 显示编辑窗口
        /// </summary>
        /// <param name="_parent">父窗口</param>
        /// <param name="_curriculaTable">课程表对象</param>
        public void ShowObjectEditDialog(IWin32Window _parent, Model.Entity.curricula_table _curriculaTable, string _refurbishType)
        {
            // The BLL objects are created for each show, not in the constructor. Any handler that
            // uses them depends on this having run.
            this.baby_bll = new BLL.Entity.baby();
            this.curriculaTable_bll = new BLL.Entity.curricula_table();
            this.curricula_bll = new BLL.Entity.curricula();
            this.classroom_bll = new BLL.Entity.classroom();
            this.user_bll = new BLL.Entity.user();
            this.appraise_bll = new BLL.Entity.clazz_appraise();
            this.user_assignment_bll = new BLL.Entity.user_assignment();

            // Kept for the cast that buttonSubmit_Click uses to refresh after a save.
            this.parent = _parent;
            // The caller's object is edited in place when the dialog is saved.
            this.curriculaTable = _curriculaTable;
            this.refurbishType = _refurbishType;
            // Replaced by the loaded list in SetObjectData when a session is given.
            clazzAppraises = new List<Model.Entity.clazz_appraise>();

            // Must run after the data-access objects and the session field are set, because it
            // reads both.
            this.SetObjectData(); //配置数据

            // Blocks until the dialog closes, so the caller continues only after any save and
            // refresh.
            this.ShowDialog(_parent);
        }

        /// <summary>
        /// 显示编辑窗口(用于处理课程表日历中：获取已审核的课程表信息 传入false值)
        /// </summary>
        /// <param name="_parent">父窗口</param>
        /// <param name="_curriculaTable">课程表对象</param>
        public void ShowObjectEditDialog2(IWin32Window _parent, Model.Entity.curricula_table _curriculaTable, string _refurbishType)
        {
            // Same as ShowObjectEditDialog, except isAduditing is set to false, so a save
            // refreshes a UserControlCurricula parent.
            this.baby_bll = new BLL.Entity.baby();
            this.curriculaTable_bll = new BLL.Entity.curricula_table();
            this.curricula_bll = new BLL.Entity.curricula();
            this.classroom_bll = new BLL.Entity.classroom();
            this.user_bll = new BLL.Entity.user();
            this.appraise_bll = new BLL.Entity.clazz_appraise();
            this.user_assignment_bll = new BLL.Entity.user_assignment();

            this.parent = _parent;
            // Only this method sets the flag to false, and nothing sets it back, so it stays false
            // for the rest of this instance's life.
            this.isAduditing = false;
            this.curriculaTable = _curriculaTable;
            this.refurbishType = _refurbishType;
            clazzAppraises = new List<Model.Entity.clazz_appraise>();

            // Loads the form the same way ShowObjectEditDialog does.
            this.SetObjectData(); //配置数据

            // Modal, with the same owner that the save later casts for its refresh.
            this.ShowDialog(_parent);
        }

        /// <summary>
        /// 配置数据
        /// </summary>
        private void SetObjectData()
        {
            // With no session, the form keeps its designer text and empty combos.
            if (null != curriculaTable)
            {
                // The times array must hold at least two entries: index 0 is the start and index 1
                // is the end. The label reads as the date in "yyyy年MM月dd日" form, then "start 至
                // end".
                string[] times = curriculaTable_bll.GetCurriculaTime(curriculaTable.arrangetime);

                //显示时间控件
                this.labelTime.Text = this.curriculaTable.arrangedate.ToString("yyyy年MM月dd日") + " " + times[0] + " 至 " + times[1];
                // The same text is checked for required and length again in GetObject on save.
                this.textBoxName.Text = curriculaTable.arrangename;

                //显示课程类型
                List<Model.Entity.curricula> a1 = curricula_bll.GetModelList("");
                // The blank item at index 0 stands for "none". A matching item is selected right
                // after it is added, when it is the last item, so Count - 1 is its index. If
                // nothing matches, SelectedIndex stays -1.
                comboBoxCurricula.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
                // For example, with courses c1, c2 and c3 and a session course of c2, the items
                // become blank, c1, c2 and c3. When c2 is added, Count is 3, so SelectedIndex
                // becomes 2. If several items match, the last one stays selected.
                foreach (Model.Entity.curricula curricula in a1)
                {
                    comboBoxCurricula.Items.Add(new Common.ComboBoxItem.ListItem(curricula.id, curricula.name));
                    // The null check keeps sessions with no course from throwing on Equals. The
                    // room and teacher loops below follow the same rule.
                    if (null != curriculaTable.curricula_id && curriculaTable.curricula_id.Equals(curricula.id))
                    {
                        comboBoxCurricula.SelectedIndex = comboBoxCurricula.Items.Count - 1;
                    }
                }

                //显示教室
                List<Model.Entity.classroom> a2 = classroom_bll.GetModelList("");
                comboBoxRoom.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
                foreach (Model.Entity.classroom room in a2)
                {
                    // The blank room item at index 0 lets GetObject write an empty room id.
                    comboBoxRoom.Items.Add(new Common.ComboBoxItem.ListItem(room.id, room.name));
                    if (null != curriculaTable.room_id && curriculaTable.room_id.Equals(room.id))
                    {
                        comboBoxRoom.SelectedIndex = comboBoxRoom.Items.Count - 1;
                    }
                }

                //显示主课老师
                List<Model.Entity.user> a3 = user_bll.GetModelList("");
                // The blank lead item is a ListItem too, so choosing it still fires the handler
                // with a non-null item.
                comboBoxMostlyTeacher.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
                foreach (Model.Entity.user user in a3)
                {
                    // Setting SelectedIndex on a match fires
                    // comboBoxMostlyTeacher_SelectedIndexChanged at once, during this loop.
                    comboBoxMostlyTeacher.Items.Add(new Common.ComboBoxItem.ListItem(user.id, user.name));
                    if (null != curriculaTable.import_teacher && curriculaTable.import_teacher.Equals(user.id))
                    {
                        comboBoxMostlyTeacher.SelectedIndex = comboBoxMostlyTeacher.Items.Count - 1;
                    }
                }

                //显示配课老师
                List<Model.Entity.user> a4 = user_bll.GetModelList("");
                // Selecting the lead teacher above has filled the list already; it is built again
                // here with the blank item, still without the lead teacher.
                comboBoxCooperateTeacher.Items.Clear();
                comboBoxCooperateTeacher.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
                foreach (Model.Entity.user user in a4)
                {
                    // When import_teacher is null, Equals(null) is false, so no user is skipped.
                    if (user.id.Equals(curriculaTable.import_teacher))
                    {
                        continue;
                    }
                    comboBoxCooperateTeacher.Items.Add(new Common.ComboBoxItem.ListItem(user.id, user.name));
                    if (null != curriculaTable.cooperate_teacher && curriculaTable.cooperate_teacher.Equals(user.id))
                    {
                        comboBoxCooperateTeacher.SelectedIndex = comboBoxCooperateTeacher.Items.Count - 1;
                    }
                }

                //显示该课程表对应的评课信息
                clazzAppraises = appraise_bll.GetListByArrange(curriculaTable.id);
                // Rows appear in the order GetListByArrange returns.
                foreach (Model.Entity.clazz_appraise appraise in clazzAppraises)
                {
                    listViewAppraises.Items.Add(this.GetListViewItemByAppraise(appraise));
                }

                // When CheckNowTime returns true, the session fields become read-only and the save
                // button is hidden. Attendance viewing and adding appraisals stay available.
                // Otherwise the reverse holds.
                if (curriculaTable_bll.CheckNowTime(curriculaTable.arrangedate, curriculaTable.arrangetime))
                {
                    // Editing is locked here, yet reviews can still be added and attendance
                    // viewed.
                    this.linkLabelCircs.Enabled = true;
                    this.linkLabelAppraiseAdd.Enabled = true;

                    this.textBoxName.Enabled = false;
                    this.comboBoxCurricula.Enabled = false;
                    this.comboBoxRoom.Enabled = false;
                    this.comboBoxMostlyTeacher.Enabled = false;
                    this.comboBoxCooperateTeacher.Enabled = false;
                    this.buttonSubmit.Visible = false;
                }
                else
                {
                    // In this branch the assistant combo's enabled state is whatever the lead
                    // teacher handler last set.
                    this.linkLabelCircs.Enabled = false;    //上课情况查看链接
                    this.linkLabelAppraiseAdd.Enabled = false;   //添加评课链接
                    this.buttonSubmit.Enabled = true;   //保存按钮
                }
            }
        }

        /// <summary>
        /// 返回评课信息集合的ListView数据
        /// </summary>
        /// <param name="clazzAppraise">评课信息对象</param>
        public ListViewItem GetListViewItemByAppraise(Model.Entity.clazz_appraise clazzAppraise)
        {
            // Sub-item 0 stays blank because the first column is the 20-pixel checkbox column.
            // Content, appraiser and date follow in column order. The Tag keeps the entity that
            // the save reads back.
            string content = clazzAppraise.content;

            // A new ListViewItem starts with one sub-item, which here is the checkbox column.
            ListViewItem item = new ListViewItem();
            item.Tag = clazzAppraise;
            // Cleared so nothing shows in the 20-pixel checkbox column.
            item.SubItems[0].Text = "";
            item.SubItems.Add(content);
            item.SubItems.Add(clazzAppraise.appraiseuser);
            // ToShortDateString uses the current culture's short date pattern.
            item.SubItems.Add(clazzAppraise.createdate.ToShortDateString());
            return item;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 返回课程表对象，并作简单数据验证
        /// </summary>
        private Model.Entity.curricula_table GetObject()
        {
            // Set to false by either check. A false value makes the method return null without
            // touching the session.
            bool flag = true;

            //开课班级
            string name = this.textBoxName.Text;

            //课程
            Common.ComboBoxItem.ListItem li_curricula = comboBoxCurricula.SelectedItem as Common.ComboBoxItem.ListItem;

            //教室
            Common.ComboBoxItem.ListItem li_room = comboBoxRoom.SelectedItem as Common.ComboBoxItem.ListItem;

            //主教老师
            Common.ComboBoxItem.ListItem li_teacher_import = comboBoxMostlyTeacher.SelectedItem as Common.ComboBoxItem.ListItem;

            //配课老师
            Common.ComboBoxItem.ListItem li_teacher_cooperate = comboBoxCooperateTeacher.SelectedItem as Common.ComboBoxItem.ListItem;

            #region 简单数据验证

            // The empty-name check runs first, so the length check only sees non-empty names.
            if (!Config.Validator.checkRequired(name))
            {
                Com.Tools.MsgBox m = new Com.Tools.MsgBox();
                m.Show(this, "开课名称不能为空！", "Ok", "warning");

                this.textBoxName.Focus();

                flag = false;
            }
            else if (Common.StringPlus.GetStrLength(name) > 100)
            {
                // The limit is 100 as measured by StringPlus.GetStrLength.
                Com.Tools.MsgBox m = new Com.Tools.MsgBox();
                m.Show(this, "开课名称长度过长！", "Ok", "warning");

                this.textBoxName.Focus();

                flag = false;
            }

            #endregion 简单数据验证

            if (flag)//验证通过，实例化对象
            {
                // Fields are written only after validation passes, so a failed save leaves the
                // session object as it was.
                this.curriculaTable.arrangename = name;
                // A null selection (no match at load) leaves the stored id unchanged. Choosing the
                // blank item writes "" instead.
                if (null != li_curricula)
                {
                    // Value is the id stored in the ListItem, turned into a string for the entity.
                    this.curriculaTable.curricula_id = li_curricula.Value.ToString();
                }
                if (null != li_room)
                {
                    this.curriculaTable.room_id = li_room.Value.ToString();
                }
                if (null != li_teacher_import)
                {
                    this.curriculaTable.import_teacher = li_teacher_import.Value.ToString();
                }
                if (null != li_teacher_cooperate)
                {
                    this.curriculaTable.cooperate_teacher = li_teacher_cooperate.Value.ToString();
                }
                else if (null != li_teacher_import && this.curriculaTable.import_teacher == this.curriculaTable.cooperate_teacher)
                {
                    // The kept assistant has just been made lead teacher, whom the assistant list
                    // leaves out.
                    this.curriculaTable.cooperate_teacher = "";
                }
            }
            else
            {
                // The caller reads null as a failed check; the warning has already been shown.
                return null;
            }

            // The same instance as the field and as the object the caller passed in.
            return this.curriculaTable;
        }

        /// <summary>
        /// 校验当前用户是否具备该权限
        /// </summary>
        private bool CheckUserPopedom()
        {
            // Stays false unless the permission check passes.
            bool flag = false;
            //判断是否有删除权限
            bool check = this.user_assignment_bll.CheckUserPopedom("appraises_popedom", Model.Bean.LoginInfo.loginUser.login_name);
            if (!check)
            {
                Com.Tools.MsgBox m = new Com.Tools.MsgBox();
                m.Show(this, "您不具备该功能权限！", "Ok", "warning");
            }
            else
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 返回课程表的上课情况（应上课会员及已签到会员）
        /// </summary>
        /// <returns>上课情况信息</returns>
        private string GetCurriculaCircs(string curriculaArrange_id, string curriculaTable_id)
        {
            // Stays "" when both lists are empty. The caller treats that as "no babies" and shows
            // a warning instead of the panel.
            string userCircs = "";

            // 1-based position of the current name in the list being appended. The separator test
            // compares it to the list's Count.
            int i = 1;

            //得到该课程表上课宝宝（还没有签到的宝宝及已签到的宝宝）
            List<Model.Entity.baby> Nobabys = baby_bll.GetNoCurriculaBabyByArrange(curriculaArrange_id);
            //得到已签到的宝宝
            List<Model.Entity.baby> Yesbabys = baby_bll.GetYesCurriculaBabyByTable(curriculaTable_id);


            // s1babys collects both sections, s3babys holds the expected names and s2babys holds
            // the signed-in names.
            StringBuilder s1babys = new StringBuilder();//应上会员内容信息
            StringBuilder s3babys = new StringBuilder();//结果字符串
            StringBuilder s2babys = new StringBuilder();//签到会员内容信息

            s1babys.Append("应上课会员：\n");
            // i counts from 1, so only the last name gets "。" and the others get "，". For example,
            // babies A, B and C give "A，B，C。".
            foreach (Model.Entity.baby baby in Nobabys)
            {
                s3babys.Append(baby.name);
                // When the list has one baby, i is 1 and equals Count, so the single name ends
                // with "。".
                if (i == Nobabys.Count)
                {
                    s3babys.Append("。");
                }
                else
                {
                    s3babys.Append("，");
                }
                i++;
            }

            // An empty list still produces a line, shown as "暂无。".
            if (s3babys.Length == 0)
            {
                s3babys.Append("暂无。");
            }

            s1babys.Append(s3babys.ToString());
            // Reset so the signed-in list ends its last name with "。" the same way.
            i = 1;
            // "\r\n" is needed to start a new line in the multiline TextBox.
            s1babys.Append("\r\n").Append("已签到会员：\n");

            foreach (Model.Entity.baby baby in Yesbabys)
            {
                s2babys.Append(baby.name);
                if (i == Yesbabys.Count)
                {
                    s2babys.Append("。");
                }
                else
                {
                    s2babys.Append("，");
                }
                i++;
            }

            if (s2babys.Length == 0)
            {
                s2babys.Append("暂无。");
            }

            s1babys.Append(s2babys.ToString());

            // Either list being non-empty is enough to return the full two-section text, with
            // "暂无。" for the empty one.
            if (Nobabys.Count != 0 || Yesbabys.Count != 0)
            {
                userCircs = s1babys.ToString();
            }

            return userCircs;
        }

        #endregion 私有方法

        #region 窗体生成代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form then disposes its own resources.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The base form's panels and buttons are only resized or restyled here. panel2 is added to
        /// panelCnter first, which puts it in front of the form fields. Only the lead teacher combo
        /// has a SelectedIndexChanged handler, and comboBoxCooperateTeacher and the view and delete
        /// links start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxName = new Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxCurricula = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxRoom = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxMostlyTeacher = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxCooperateTeacher = new System.Windows.Forms.ComboBox();
            this.linkLabelCircs = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewAppraises = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderContent = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUser = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.linkLabelAppraiseView = new System.Windows.Forms.LinkLabel();
            this.linkLabelAppraiseAdd = new System.Windows.Forms.LinkLabel();
            this.linkLabelAppraiseDelete = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelViewMessageHead = new System.Windows.Forms.Panel();
            this.buttonClosePanel = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelViewMessageHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(120, 14);
            this.labelTitle.Text = "课程表-编辑课程";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(438, 472);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(438, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 431);
            this.panelBottom.Size = new System.Drawing.Size(438, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(438, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.panel2);
            this.panelCnter.Controls.Add(this.linkLabelAppraiseView);
            this.panelCnter.Controls.Add(this.linkLabelAppraiseAdd);
            this.panelCnter.Controls.Add(this.linkLabelAppraiseDelete);
            this.panelCnter.Controls.Add(this.listViewAppraises);
            this.panelCnter.Controls.Add(this.panel1);
            this.panelCnter.Controls.Add(this.label8);
            this.panelCnter.Controls.Add(this.linkLabelCircs);
            this.panelCnter.Controls.Add(this.comboBoxCooperateTeacher);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.comboBoxMostlyTeacher);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.comboBoxRoom);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.comboBoxCurricula);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.textBoxName);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.labelTime);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.panel);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Location = new System.Drawing.Point(0, 35);
            this.panelCnter.Size = new System.Drawing.Size(438, 396);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(372, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(274, 4);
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
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "课程信息";
            // 
            // panel
            // 
            this.panel.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.line;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Location = new System.Drawing.Point(20, 41);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(400, 1);
            this.panel.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label2.Location = new System.Drawing.Point(18, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "开班时间：";
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelTime.Font = new System.Drawing.Font("宋体", 9F);
            this.labelTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelTime.Location = new System.Drawing.Point(87, 51);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(53, 12);
            this.labelTime.TabIndex = 58;
            this.labelTime.Text = "时间信息";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label3.Location = new System.Drawing.Point(18, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 59;
            this.label3.Text = "班级名称：";
            // 
            // textBoxName
            // 
            this.textBoxName.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(230)))), ((int)(((byte)(248)))));
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.textBoxName.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(183)))), ((int)(((byte)(184)))));
            this.textBoxName.Location = new System.Drawing.Point(89, 80);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(330, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label4.Location = new System.Drawing.Point(18, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 115;
            this.label4.Text = "课程类型：";
            // 
            // comboBoxCurricula
            // 
            this.comboBoxCurricula.BackColor = System.Drawing.Color.White;
            this.comboBoxCurricula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurricula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.comboBoxCurricula.FormattingEnabled = true;
            this.comboBoxCurricula.Location = new System.Drawing.Point(89, 115);
            this.comboBoxCurricula.MaxDropDownItems = 100;
            this.comboBoxCurricula.Name = "comboBoxCurricula";
            this.comboBoxCurricula.Size = new System.Drawing.Size(120, 20);
            this.comboBoxCurricula.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label5.Location = new System.Drawing.Point(233, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 117;
            this.label5.Text = "开班教室：";
            // 
            // comboBoxRoom
            // 
            this.comboBoxRoom.BackColor = System.Drawing.Color.White;
            this.comboBoxRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.comboBoxRoom.FormattingEnabled = true;
            this.comboBoxRoom.Location = new System.Drawing.Point(299, 115);
            this.comboBoxRoom.MaxDropDownItems = 100;
            this.comboBoxRoom.Name = "comboBoxRoom";
            this.comboBoxRoom.Size = new System.Drawing.Size(120, 20);
            this.comboBoxRoom.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label6.Location = new System.Drawing.Point(18, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 119;
            this.label6.Text = "主课教师：";
            // 
            // comboBoxMostlyTeacher
            // 
            this.comboBoxMostlyTeacher.BackColor = System.Drawing.Color.White;
            this.comboBoxMostlyTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMostlyTeacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.comboBoxMostlyTeacher.FormattingEnabled = true;
            this.comboBoxMostlyTeacher.Location = new System.Drawing.Point(89, 150);
            this.comboBoxMostlyTeacher.MaxDropDownItems = 100;
            this.comboBoxMostlyTeacher.Name = "comboBoxMostlyTeacher";
            this.comboBoxMostlyTeacher.Size = new System.Drawing.Size(120, 20);
            this.comboBoxMostlyTeacher.TabIndex = 4;
            this.comboBoxMostlyTeacher.SelectedIndexChanged += new System.EventHandler(this.comboBoxMostlyTeacher_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label7.Location = new System.Drawing.Point(233, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 121;
            this.label7.Text = "配课教师：";
            // 
            // comboBoxCooperateTeacher
            // 
            this.comboBoxCooperateTeacher.BackColor = System.Drawing.Color.White;
            this.comboBoxCooperateTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCooperateTeacher.Enabled = false;
            this.comboBoxCooperateTeacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.comboBoxCooperateTeacher.FormattingEnabled = true;
            this.comboBoxCooperateTeacher.Location = new System.Drawing.Point(299, 150);
            this.comboBoxCooperateTeacher.MaxDropDownItems = 100;
            this.comboBoxCooperateTeacher.Name = "comboBoxCooperateTeacher";
            this.comboBoxCooperateTeacher.Size = new System.Drawing.Size(120, 20);
            this.comboBoxCooperateTeacher.TabIndex = 5;
            // 
            // linkLabelCircs
            // 
            this.linkLabelCircs.AutoSize = true;
            this.linkLabelCircs.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelCircs.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelCircs.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelCircs.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelCircs.Location = new System.Drawing.Point(343, 51);
            this.linkLabelCircs.Name = "linkLabelCircs";
            this.linkLabelCircs.Size = new System.Drawing.Size(77, 12);
            this.linkLabelCircs.TabIndex = 0;
            this.linkLabelCircs.TabStop = true;
            this.linkLabelCircs.Text = "查看上课情况";
            this.linkLabelCircs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCircs_LinkClicked_1);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label8.Location = new System.Drawing.Point(18, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 124;
            this.label8.Text = "评课信息";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.line;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(20, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 1);
            this.panel1.TabIndex = 125;
            // 
            // listViewAppraises
            // 
            this.listViewAppraises.BackColor = System.Drawing.Color.White;
            this.listViewAppraises.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewAppraises.CheckBoxes = true;
            this.listViewAppraises.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeaderContent,
            this.columnHeaderUser,
            this.columnHeaderDate});
            this.listViewAppraises.Font = new System.Drawing.Font("宋体", 9F);
            this.listViewAppraises.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listViewAppraises.FullRowSelect = true;
            this.listViewAppraises.GridLines = true;
            this.listViewAppraises.Location = new System.Drawing.Point(20, 215);
            this.listViewAppraises.Name = "listViewAppraises";
            this.listViewAppraises.Size = new System.Drawing.Size(400, 149);
            this.listViewAppraises.TabIndex = 6;
            this.listViewAppraises.UseCompatibleStateImageBehavior = false;
            this.listViewAppraises.View = System.Windows.Forms.View.Details;
            this.listViewAppraises.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewAppraises_ItemChecked_1);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "";
            this.columnHeader.Width = 20;
            // 
            // columnHeaderContent
            // 
            this.columnHeaderContent.Text = "            评课内容";
            this.columnHeaderContent.Width = 191;
            // 
            // columnHeaderUser
            // 
            this.columnHeaderUser.Text = "评课人";
            this.columnHeaderUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderUser.Width = 83;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "评课时间";
            this.columnHeaderDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderDate.Width = 101;
            // 
            // linkLabelAppraiseView
            // 
            this.linkLabelAppraiseView.AutoSize = true;
            this.linkLabelAppraiseView.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelAppraiseView.Enabled = false;
            this.linkLabelAppraiseView.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelAppraiseView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.linkLabelAppraiseView.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAppraiseView.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAppraiseView.Location = new System.Drawing.Point(308, 374);
            this.linkLabelAppraiseView.Name = "linkLabelAppraiseView";
            this.linkLabelAppraiseView.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAppraiseView.TabIndex = 8;
            this.linkLabelAppraiseView.TabStop = true;
            this.linkLabelAppraiseView.Text = "查看评课";
            this.linkLabelAppraiseView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAppraiseView_LinkClicked_1);
            // 
            // linkLabelAppraiseAdd
            // 
            this.linkLabelAppraiseAdd.AutoSize = true;
            this.linkLabelAppraiseAdd.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelAppraiseAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelAppraiseAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.linkLabelAppraiseAdd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAppraiseAdd.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAppraiseAdd.Location = new System.Drawing.Point(249, 374);
            this.linkLabelAppraiseAdd.Name = "linkLabelAppraiseAdd";
            this.linkLabelAppraiseAdd.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAppraiseAdd.TabIndex = 7;
            this.linkLabelAppraiseAdd.TabStop = true;
            this.linkLabelAppraiseAdd.Text = "添加评课";
            this.linkLabelAppraiseAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAppraiseAdd_LinkClicked_1);
            // 
            // linkLabelAppraiseDelete
            // 
            this.linkLabelAppraiseDelete.AutoSize = true;
            this.linkLabelAppraiseDelete.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelAppraiseDelete.Enabled = false;
            this.linkLabelAppraiseDelete.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelAppraiseDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.linkLabelAppraiseDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAppraiseDelete.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAppraiseDelete.Location = new System.Drawing.Point(367, 374);
            this.linkLabelAppraiseDelete.Name = "linkLabelAppraiseDelete";
            this.linkLabelAppraiseDelete.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAppraiseDelete.TabIndex = 9;
            this.linkLabelAppraiseDelete.TabStop = true;
            this.linkLabelAppraiseDelete.Text = "删除评课";
            this.linkLabelAppraiseDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAppraiseDelete_LinkClicked_1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.panelViewMessageHead);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panel2.Location = new System.Drawing.Point(157, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(263, 223);
            this.panel2.TabIndex = 130;
            this.panel2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 10F);
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.textBox1.Location = new System.Drawing.Point(0, 31);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(259, 191);
            this.textBox1.TabIndex = 0;
            // 
            // panelViewMessageHead
            // 
            this.panelViewMessageHead.BackgroundImage = EarlyEducationMaster.Properties.Resources.list_top1;
            this.panelViewMessageHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelViewMessageHead.Controls.Add(this.buttonClosePanel);
            this.panelViewMessageHead.Controls.Add(this.label15);
            this.panelViewMessageHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelViewMessageHead.Location = new System.Drawing.Point(0, 0);
            this.panelViewMessageHead.Name = "panelViewMessageHead";
            this.panelViewMessageHead.Size = new System.Drawing.Size(261, 31);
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
            this.buttonClosePanel.Location = new System.Drawing.Point(228, 0);
            this.buttonClosePanel.Name = "buttonClosePanel";
            this.buttonClosePanel.Size = new System.Drawing.Size(29, 22);
            this.buttonClosePanel.TabIndex = 24;
            this.buttonClosePanel.TabStop = false;
            this.buttonClosePanel.UseVisualStyleBackColor = false;
            this.buttonClosePanel.Click += new System.EventHandler(this.button1_Click_1);
            this.buttonClosePanel.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClosePanel.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(112)))), ((int)(((byte)(145)))));
            this.label15.Location = new System.Drawing.Point(7, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 15);
            this.label15.TabIndex = 1;
            this.label15.Text = "上课情况";
            // 
            // CurriculaTableEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 472);
            this.Name = "CurriculaTableEdit";
            this.Opacity = 1D;
            this.Text = "课程表-编辑课程";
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
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelViewMessageHead.ResumeLayout(false);
            this.panelViewMessageHead.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 设计器生成的代码

        #endregion 窗体生成代码
    }
}
