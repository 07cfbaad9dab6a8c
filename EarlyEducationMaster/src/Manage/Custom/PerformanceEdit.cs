/*
 * Lets a user split one customer's paid total among teachers as shares, edit or audit those
 * shares, and write the result back. ShowPerformanceEditDialog creates the BLL objects and loads
 * the customer, then SetObjectData fills the labels, the share list view and the post list before
 * the dialog is shown. Add, edit and audit each run CheckPerformance, then CheckMoney, then
 * HandlePerformance, and each step can stop the action with a warning. The list view rows, whose
 * Tag holds the share object, and performanceList are the shared state, and InitMoney recomputes
 * the remaining-balance label from the rows after every change. SetPerformanceInfo keeps the
 * editor controls and the enabled links in step with the selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Model.Bean;
using Model.Entity;
using TimerClass;
using Common.ComboBoxItem;
using System.Transactions;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Com.Manage.PublicFrom;


namespace EarlyEducationMaster.Com.Manage.Custom
{
    /// <summary>
    /// Dialog for splitting a customer's paid total into teacher shares. All changes stay in the
    /// list view until Save, which replaces every stored share for the customer.
    /// </summary>
    public class PerformanceEdit : EditParentForm
    {
        #region 私有属性

        private Label label16;
        private IContainer components;
        private NumericUpDown numericUpDownAllotMoney;
        private Label label9;
        private ComboBox comboBoxTeacher;
        private Label label8;
        private ComboBox comboBoxPosts;
        private Label label7;
        private Label labelLeavingsMoneyInfo;
        private Label label6;
        private Label labelDefrayMonryInfo;
        private Label label5;
        private Label labelEnrollTimeInfo;
        private Label label3;
        private Label labelLinkmanInfo;
        private Label label2;
        private Label labelBabyNameInfo;
        private Label label1;
        private ListView listViewPerformances;
        private ColumnHeader columnHeader;
        private ColumnHeader columnHeaderAllotPost;
        private ColumnHeader columnHeaderTeacher;
        private ColumnHeader columnHeaderMoney;
        private ColumnHeader columnHeaderAllotMan;
        private ColumnHeader columnHeaderAuditingTag;
        private ColumnHeader columnHeaderAuditingMan;
        private LinkLabel linkLabelAuding;
        private LinkLabel linkLabelDelete;
        private LinkLabel linkLabelAdd;
        private LinkLabel linkLabelUpdate;
        private Label label4;
        /// <summary>
        /// These BLL fields stay null until ShowPerformanceEditDialog assigns them, and every
        /// handler and helper below calls through them.
        /// </summary>
        private BLL.Entity.post post_bll;
        private BLL.Entity.user user_bll;
        private BLL.Entity.custom custom_bll;
        private BLL.Entity.account account_bll;
        private BLL.Entity.performance performance_bll;
        private BLL.Entity.user_assignment user_assignment_bll;

        //客户业务bean
        private CustomBeam _obj;

        //宝宝信息
        private baby _baby;

        //页面上分配业绩集合
        private List<performance> performanceList;

        //员工集合
        private List<user> userList;
        
        //宝宝id
        private string babyID = string.Empty;

        //缴纳金额
        private decimal totalMoney = 0;
       
        #endregion

        #region 构造方法

        /// <summary>
        /// Only builds the controls. Showing the dialog through ShowPerformanceEditDialog is what
        /// loads data and creates the BLL objects.
        /// </summary>
        public PerformanceEdit()
        {
            // InitializeComponent starts the teacher list and the audit, edit and delete links
            // disabled, so only adding is possible until a row is shown.
            InitializeComponent();
        }

        #endregion

        #region 页面事件

        /// <summary>
        /// Item 0 of both lists is a blank entry. Picking it takes the else branch, which disables
        /// the teacher list and the audit link.
        /// </summary>
        private void comboBoxPosts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when SelectedIndex is -1, so a cleared post list also takes the
            // else branch.
            ListItem li = this.comboBoxPosts.SelectedItem as ListItem;
            if (li != null && Validator.checkRequired(li.Text))
            {
                this.comboBoxTeacher.Enabled = true;
                // The post id is put into the filter text with single quotes doubled.
                userList = user_bll.GetModelList(" id in (select user_id from user_post where post_id = '" + li.Value.ToString().Replace("'", "''") + "')");
                // The teacher list is rebuilt from userList with its own blank first entry,
                // matching the post list's layout.
                this.comboBoxTeacher.Items.Clear();
                this.comboBoxTeacher.Items.Add(new ListItem("", ""));
                foreach (user u in userList)
                {
                    // Each item's Value is the user id and its Text the name. CheckPerformance
                    // reads Value as the teacher id, and SetPerformanceInfo searches by Value.
                    this.comboBoxTeacher.Items.Add(new ListItem(u.id, u.name));
                }
            }
            else
            {
                this.linkLabelAuding.Enabled = false;
                this.comboBoxTeacher.Enabled = false;
                // The selection is cleared before the items, so the combo never points at a
                // removed entry.
                this.comboBoxTeacher.SelectedIndex = -1;
                this.comboBoxTeacher.Items.Clear();
            }
        }

        //列表项选中事件
        private void listViewPerformances_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving the selection between rows can raise this event with nothing selected first,
            // which clears the editor before the new row fills it.
            if (this.listViewPerformances.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so index 0 is the only selected row.
                ListViewItem lvi = this.listViewPerformances.SelectedItems[0];
                // The Tag is the share object set by EncapObejct, so this shows the same instance
                // that performanceList holds.
                performance performance = lvi.Tag as performance;
                SetPerformanceInfo(performance);
            }
            else
            {
                SetPerformanceInfo(null);
            }
        }

        //保存按钮事件
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // No extra check runs here. Each share was checked when it was added or edited, and
            // SaveData writes whatever the list holds.
            SaveData();
        }

        //添加业绩按钮事件
        private void linkLabelAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Returns a new share built from the editor, or null after a warning has been shown
            // and focus moved to the faulty control.
            performance performance = CheckPerformance(true);
            if (performance != null)
            {
                // The result is not needed here because CheckMoney adds the row itself when the
                // total check passes.
                CheckMoney("add", performance);
            }
        }

        //审核分配
        private void linkLabelAuding_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Audit reads the current editor values like an edit, so an amount or teacher changed
            // before auditing is saved with the audit.
            performance performance = CheckPerformance(false);

            if (performance != null)
            {
                if (CheckMoney("update", performance))
                {
                    // The audit fields are set only on the checked copy. If any check fails, the
                    // row keeps its old unaudited share.
                    performance.auditing_man = LoginInfo.loginUser.id;
                    performance.auditing_tag = true;
                    // Replaces the selected row with the audited copy, which then shows "已审" and
                    // the auditor's name.
                    HandlePerformance(performance, false);
                }
            }
        }

        //修改按钮事件
        private void linkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            performance performance = CheckPerformance(false);

            if (performance != null)
            {
                if (CheckMoney("update", performance))
                {
                    HandlePerformance(performance, false);
                }
            }
        }

        //删除业绩按钮事件
        private void linkLabelDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.listViewPerformances.SelectedItems.Count > 0)
            {
                ListViewItem lvi = this.listViewPerformances.SelectedItems[0];
                if (lvi != null)
                {
                    performance performance = lvi.Tag as performance;
                    if (performance != null)
                    {
                        // Removed from both the list and the view so they stay aligned. Nothing is
                        // stored until Save.
                        this.performanceList.Remove(performance);
                        this.listViewPerformances.Items.Remove(lvi);

                        // Recomputes the remaining balance from the rows still in the view.
                        InitMoney();
                        // Clears the editor and disables the row links, since no row is selected
                        // any more.
                        SetPerformanceInfo(null);


                    }
                }
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 用于打开对话框
        /// </summary>
        public void ShowPerformanceEditDialog(IWin32Window parent, baby baby)
        {
            // Open the dialog through this method. The BLL objects and the customer data are set
            // up only here, before SetObjectData uses them.
            this.post_bll = new BLL.Entity.post();
            this.user_bll = new BLL.Entity.user();
            this.custom_bll = new BLL.Entity.custom();
            this.account_bll = new BLL.Entity.account();
            this.performance_bll = new BLL.Entity.performance();
            this.user_assignment_bll = new BLL.Entity.user_assignment();

            // GetBeanByBaby may give null or a bean without a baby id. SetObjectData,
            // CheckPerformance and SaveData then fall back to _baby.
            this._baby = baby;
            this._obj = custom_bll.GetBeanByBaby(baby);
            // Starts empty. It is refilled each time a post is chosen.
            this.userList = new List<user>();

            SetObjectData();
            // ShowDialog is modal, so this call returns only after the dialog closes.
            this.ShowDialog(parent);
        }

        #endregion

        #region 设置数据

        /// <summary>
        /// 设置客户对象数据
        /// </summary>
        private void SetObjectData()
        {
            // A customer bean with a baby id is used when present. Otherwise the plain baby record
            // is used. Either way, the customer id for shares is the baby id.
            if (_obj != null && Validator.checkRequired(_obj.baby_id))
            {
                // The total paid is read once when the dialog opens. Every later balance check
                // uses this value.
                totalMoney = account_bll.GetTotalAccountByBaby(_obj.baby_id);

                this.labelBabyNameInfo.Text = _obj.name;
                // The linkman is looked up as a user id. A user that is not found shows "-".
                user user = user_bll.GetModel(_obj.linkuser);
                if (user != null)
                {
                    this.labelLinkmanInfo.Text = user.name;
                }
                else
                {
                    this.labelLinkmanInfo.Text = "-";
                }
                // ToShortDateString formats the date with the current culture.
                this.labelEnrollTimeInfo.Text = _obj.enrolldate.ToShortDateString();

                this.listViewPerformances.Items.Clear();
                // The loaded objects are both kept in performanceList and tagged on the rows.
                // Delete and HandlePerformance remove them by reference, so both must hold the
                // same instances.
                this.performanceList = performance_bll.GetPerformancesByCustom(_obj.baby_id);
                foreach (performance p in performanceList)
                {
                    this.listViewPerformances.Items.Add(EncapObejct(p));
                }

            }
            else
            {
                // Without a usable customer bean, only the baby's name and id are known, so the
                // linkman and enrol date show "-".
                totalMoney = account_bll.GetTotalAccountByBaby(_baby.id);

                this.labelBabyNameInfo.Text = _baby.name;
                this.labelLinkmanInfo.Text = "-";
                this.labelEnrollTimeInfo.Text = "-";

                this.listViewPerformances.Items.Clear();
                this.performanceList = performance_bll.GetPerformancesByCustom(_baby.id);
                foreach (performance p in performanceList)
                {
                    this.listViewPerformances.Items.Add(EncapObejct(p));
                }
            }
            
            // Shown as the decimal followed by 元, for example 1000元.
            this.labelDefrayMonryInfo.Text = totalMoney + "元";

            this.comboBoxPosts.Items.Clear();
            // Loaded with an empty filter. The blank first entry added below lets the user clear
            // the post.
            List<post> postList = post_bll.GetModelList("");
            this.comboBoxPosts.Items.Add(new ListItem("", ""));
            foreach (post p in postList)
            {
                this.comboBoxPosts.Items.Add(new ListItem(p.id, p.name));
            }
            
            // Runs after the rows are filled, so the remaining balance reflects the shares already
            // stored.
            InitMoney();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void ResetData()
        {
            this.comboBoxPosts.SelectedIndex = -1;
            this.comboBoxTeacher.SelectedIndex = -1;
            this.numericUpDownAllotMoney.Value = 0;
        }

        /// <summary>
        /// 提交数据
        /// </summary>
        private void SaveData()
        {
            // Saving replaces the whole set. Every stored share for this customer is deleted
            // first, then the list kept in the dialog is written back. If the list is empty, the
            // customer ends up with no shares.
            if (_obj != null && Validator.checkRequired(_obj.baby_id))
            {
                // The delete and the save below are separate BLL calls made one after the other.
                performance_bll.DeletePerformanceByCustom(_obj.baby_id);
            }
            else
            {
                performance_bll.DeletePerformanceByCustom(_baby.id);
            }
            // performanceList must match the list view at this point. Delete removes from both,
            // and CheckMoney rebuilds the list from the view before any add or edit.
            if (this.performanceList.Count > 0)
            {
                // Skipped when no share is left, so an empty list only deletes.
                performance_bll.SavePerformances(this.performanceList);
            }
            // The dialog closes only when the message box's Show returns true.
            if (new MsgBox().Show(this, "业绩分配保存成功！", "Ok", "success"))
            {
                this.Close();
            }
        }

        /// <summary>
        /// 检查输入的业绩是否通过（主要用于新增和修改）
        /// </summary>
        /// <param name="isAdd">是否是新增：true：是；false：否</param>
        private performance CheckPerformance(bool isAdd)
        {
            // The checks run in order, and only the first failure shows its warning and moves
            // focus.
            bool result = true;
            performance performance = null;

            // The spinner allows 0 to 1000000 with two decimal places, so the amount cannot be
            // negative here.
            decimal allot_money = numericUpDownAllotMoney.Value;
            ListItem li = this.comboBoxTeacher.SelectedItem as ListItem;
            
            // A missing selection or the blank first teacher entry, whose Value is empty, fails
            // this check.
            if (li == null || !Validator.checkRequired(li.Value.ToString()))
            {
                new MsgBox().Show(this, "分配教师不能为空！", "Ok", "warning");
                this.comboBoxTeacher.Focus();
                result = false;
            }
            else if (allot_money == 0)
            {
                new MsgBox().Show(this, "分配金额不能为零！", "Ok", "warning");
                this.numericUpDownAllotMoney.Focus();
                result = false;
            }
            else
            {
                decimal newMoney = allot_money;
                // When editing, only the increase over the old share is checked against the
                // remaining balance. For example, old 300, new 500 and remaining 100 gives an
                // increase of 200, which is rejected; new 350 gives 50, which passes.
                if (!isAdd)
                {
                    // Edit and audit rely on a row being selected. Their links are enabled only by
                    // SetPerformanceInfo when a selected row is shown.
                    ListViewItem lvi = this.listViewPerformances.SelectedItems[0];
                    if (lvi != null)
                    {
                        performance performance_old = lvi.Tag as performance;
                        // The old amount is a double, and new decimal(double) turns it into a
                        // decimal before the subtraction.
                        newMoney -= new decimal(performance_old.allot_money);
                    }
                }

                //判断剩余的钱是否够分
                if (_obj != null && Validator.checkRequired(_obj.baby_id))
                {
                    // The limit is the remaining amount that performance_bll returns for this
                    // baby, given totalMoney.
                    if (newMoney > performance_bll.GetLeavingsMoneyByBaby(_obj.baby_id, totalMoney))
                    {
                        new MsgBox().Show(this, "分配金额必须小于或等于剩余金额！", "Ok", "warning");
                        this.numericUpDownAllotMoney.Focus();
                        result = false;
                    }
                }
                else
                {
                    if (newMoney > performance_bll.GetLeavingsMoneyByBaby(_baby.id, totalMoney))
                    {
                        new MsgBox().Show(this, "分配金额必须小于或等于剩余金额！", "Ok", "warning");
                        this.numericUpDownAllotMoney.Focus();
                        result = false;
                    }
                }
            }

            if (result)
            {
                if (isAdd)
                {
                    performance = new performance();
                }
                else
                {
                    // When editing, a copy of the row's object is changed. The row keeps the old
                    // share until CheckMoney accepts the copy and HandlePerformance puts it in.
                    ListViewItem lvi = this.listViewPerformances.SelectedItems[0];
                    performance old = lvi.Tag as performance;
                    performance = new performance();
                    // The id, audit flag and auditor are carried over, so an edited share keeps
                    // its identity and audit state. Every other field is set below from the
                    // editor.
                    performance.id = old.id;
                    performance.auditing_tag = old.auditing_tag;
                    performance.auditing_man = old.auditing_man;
                }

                if (_obj != null && Validator.checkRequired(_obj.baby_id))
                {
                    performance.custom_id = _obj.baby_id;
                }
                else
                {
                    performance.custom_id = _baby.id;
                }
                // The share amount is stored as double. It is converted through its string form to
                // avoid binary conversion noise, for example 0.1 stays 0.1.
                performance.allot_money = double.Parse(allot_money.ToString());
                // The teacher id comes from the selected item's Value, which the check above
                // already required.
                performance.allot_teacher = li.Value.ToString();
                // Editing or auditing also overwrites the allotting user and time with the current
                // login and the server time.
                performance.allot_time = SystemTimer.GetServerDateTimer();
                // The share is credited to the user who is logged in now.
                performance.allot_user = LoginInfo.loginUser.id;
            }
            
            // Null whenever any check failed. Callers test for null before going on.
            return performance;
        }

        /// <summary>
        /// 检查当前分配业绩是否超出缴纳金额
        /// </summary>
        /// <param name="type">操作类型："add"：新增；其他：修改</param>
        /// <param name="performance_old">当前分配业绩</param>
        private bool CheckMoney(string type, performance performance_old)
        {
            // Checks the sum of all shares against the total paid. This is separate from
            // CheckPerformance's check against the remaining balance.
            bool result = true;
            decimal money_add = 0;
            decimal money_clear = 0;
            // The list view is the source of truth. performanceList is rebuilt from its rows in
            // display order.
            this.performanceList.Clear();
            // Walks the rows in display order, so the rebuilt list has the same order as the view.
            foreach (ListViewItem lvi in this.listViewPerformances.Items)
            {
                performance performance = lvi.Tag as performance;

                // For an edit or audit, the selected row counts with the edited copy's amount.
                money_clear += decimal.Parse((lvi.Selected && !"add".Equals(type) ? performance_old : performance).allot_money.ToString());

                // Each row's own object is added, not the edited copy. For an edit, the list still
                // holds the old share until HandlePerformance swaps it.
                this.performanceList.Add(performance);
            }

            if ("add".Equals(type))
            {
                // For an add, the new share is not in the view yet, so the spinner value is added
                // on top. For example, shares 600, new 500 and paid 1000 gives 1100, which is
                // rejected.
                if ((money_clear + this.numericUpDownAllotMoney.Value) > totalMoney)
                {
                    new MsgBox().Show(this, "分配金额超出缴纳金额，请仔细检查！", "Ok", "warning");
                    result = false;
                }
                else
                {
                    // The add is performed here, not by the caller, and only when the total check
                    // passes.
                    HandlePerformance(performance_old, true);
                }
            }
            else
            {
                // For an edit or audit, the edited copy is already in the sum, so the sum alone
                // is compared.
                if (money_clear > totalMoney)
                {
                    new MsgBox().Show(this, "分配金额超出缴纳金额，请仔细检查！", "Ok", "warning");
                    result = false;
                }
            }
            // Edit and audit callers apply the change only when this is true. For an add, the row
            // has already been added when true.
            return result;
        }

        /// <summary>
        /// 处理业绩行
        /// </summary>
        private void HandlePerformance(performance performance, bool isAdd)
        {
            if (isAdd)
            {
                // Adds the new share to the view and the list together, so both stay the same
                // length.
                this.listViewPerformances.Items.Add(EncapObejct(performance));
                this.performanceList.Add(performance);
            }
            else
            {
                // The edited row is removed and a new row is appended for the edited copy, so it
                // moves to the bottom of the list, and performanceList likewise.
                if (this.listViewPerformances.SelectedItems.Count > 0)
                {
                    // The old object is taken from the selected row's Tag and removed from the
                    // list before the row itself is removed.
                    this.performanceList.Remove(this.listViewPerformances.SelectedItems[0].Tag as performance);
                    this.listViewPerformances.Items.Remove(this.listViewPerformances.SelectedItems[0]);
                }
                // Appending after the removal keeps one row per share.
                this.listViewPerformances.Items.Add(EncapObejct(performance));
                this.performanceList.Add(performance);
            }
          
            // The balance is recomputed after the row change, and then the editor is cleared and
            // its links disabled.
            InitMoney();
            SetPerformanceInfo(null);
        }

        /// <summary>
        /// Builds one list row. The sub-items must follow the column order: hidden first column,
        /// post, teacher, amount, allotting user, audit state, auditor. Each row looks users up
        /// through user_bll, and any user not found is shown as "-".
        /// </summary>
        private ListViewItem EncapObejct(performance performance)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Tag = performance;
            // The first column is 1 pixel wide, so its text is left blank.
            lvi.SubItems[0].Text = "";
            user teacher = user_bll.GetModel(performance.allot_teacher);

            if (teacher != null)
            {
                // The post column shows the post names that user_bll returns for the teacher.
                lvi.SubItems.Add(user_bll.GetUserPostNamesByUser(teacher.id));
                lvi.SubItems.Add(teacher.name);
            }
            else
            {
                lvi.SubItems.Add("-");
                lvi.SubItems.Add("-");
            }
            // The double amount is shown with its default string form, for example 500 or 350.5.
            lvi.SubItems.Add(performance.allot_money.ToString());
            
            user user = user_bll.GetModel(performance.allot_user);
            if (user != null)
            {
                lvi.SubItems.Add(user.name);
            }
            else
            {
                lvi.SubItems.Add("-");
            }

            // The audit column shows "未审" when the share is not audited and "已审" when it is.
            if (!performance.auditing_tag)
            {
                lvi.SubItems.Add("未审");
            }
            else
            {
                lvi.SubItems.Add("已审");
            }

            // An unaudited share usually has no auditor set, so this lookup finds nobody and shows
            // "-".
            user user_auditing = user_bll.GetModel(performance.auditing_man);
            if (user_auditing != null)
            {
                lvi.SubItems.Add(user_auditing.name);
            }
            else
            {
                lvi.SubItems.Add("-");
            }

            return lvi;
        }

        /// <summary>
        /// 初始化余额
        /// </summary>
        private void InitMoney()
        {
            // The remaining balance is the total paid minus every share in the view. For example,
            // paid 1000 with shares 300 and 200 shows 500元. When the total paid is zero or less,
            // nothing is subtracted and the total is shown as is.
            decimal totalMoneyNew = totalMoney;
            //判断是否已有缴纳金额，如果是，则扣除已分配金额
            if (totalMoney > 0)
            {
                // Reads the view rather than performanceList, so the label follows exactly what
                // the user sees.
                for (int i = 0; i < listViewPerformances.Items.Count; i++)
                {
                    performance performance = listViewPerformances.Items[i].Tag as performance;

                    // Each double share becomes a decimal before it is subtracted.
                    totalMoneyNew -= new decimal(performance.allot_money);
                }
            }
            // The result can go negative if the stored shares exceed the total paid.
            this.labelLeavingsMoneyInfo.Text = totalMoneyNew + "元";
        }

        /// <summary>
        /// 根据业绩对象，填充业绩各个空间
        /// </summary>
        private void SetPerformanceInfo(performance performance)
        {
            if (performance != null)
            {
                // Setting Value outside the spinner's range of 0 to 1000000 throws, so a shown
                // share must lie inside that range.
                this.numericUpDownAllotMoney.Value = decimal.Parse(performance.allot_money.ToString()); //金额
                
                //设置职位
                string post_id = user_bll.GetUserPostIdByUser(performance.allot_teacher);
                // The post must be selected before the teacher. Changing the post raises
                // comboBoxPosts_SelectedIndexChanged, which reloads the teacher list that the next
                // loop searches. If no post matches, the teacher list is left as it was.
                for (int i = 0; i < this.comboBoxPosts.Items.Count; i++)
                {
                    ListItem li = this.comboBoxPosts.Items[i] as ListItem;
                    if (li.Value.ToString().Equals(post_id))
                    {
                        this.comboBoxPosts.SelectedIndex = i;
                        break;
                    }
                }
                //设置用户
                for (int i = 0; i < this.comboBoxTeacher.Items.Count; i++)
                {
                    ListItem li = this.comboBoxTeacher.Items[i] as ListItem;
                    // Matching is by user id in the list that the post change just reloaded. If
                    // the teacher is missing there, the teacher selection stays as it was.
                    if (li.Value.ToString().Equals(performance.allot_teacher.ToString()))
                    {
                        this.comboBoxTeacher.SelectedIndex = i;
                        break;
                    }
                }

                // Audit, edit and delete are enabled only with the "custom_performance" right.
                // Audit is enabled only for shares not yet audited.
                if (CheckUserPopedom())
                {
                    //审核
                    if (!performance.auditing_tag)
                    {
                        // Audit is enabled only here, so an audited share can still be edited or
                        // deleted but not audited again.
                        this.linkLabelAuding.Enabled = true;
                    }

                    //修改
                    this.linkLabelUpdate.Enabled = true;

                    //删除
                    this.linkLabelDelete.Enabled = true;
                }
            }
            else
            {
                // The amount resets to 0, which would also fail CheckPerformance's zero check.
                this.numericUpDownAllotMoney.Value = 0;
                // Clearing the post also runs the post handler's else branch, which empties and
                // disables the teacher list.
                this.comboBoxPosts.SelectedIndex = -1;
                // Clears the teacher even if the post change has already emptied it.
                this.comboBoxTeacher.SelectedIndex = -1;

                // All three row links go off together, so they cannot act on a row that is no
                // longer shown.
                this.linkLabelAuding.Enabled = false;
                this.linkLabelUpdate.Enabled = false;
                this.linkLabelDelete.Enabled = false;
            }
        }


        /// <summary>
        /// 检查当前登录用户是否对该页面具备相关权限
        /// </summary>
        /// <returns>true：具有权限;false:不具备权限</returns>
        private bool CheckUserPopedom()
        {
            // The right is looked up by the login name, not the user id.
            bool result = false;
            
            // The BLL call takes the right's name and the login name and decides the result by
            // itself.
            if (user_assignment_bll.CheckUserPopedom("custom_performance", LoginInfo.loginUser.login_name))
            {
                result = true;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// The container is disposed only on an explicit dispose. The base form then releases its
        /// own panels and buttons.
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
        /// Builds and places this form's own controls inside panels and buttons that come from
        /// EditParentForm, which are only resized and restyled here. It wires the post change, the
        /// list selection change and the four link clicks to the handlers above. The spinner takes
        /// two decimal places up to 1000000. The teacher combo binds Text for display and Value for
        /// the id and starts disabled. The list view is in Details mode with full-row, single
        /// selection, and its first column is 1 pixel wide. Layout is suspended while the controls
        /// are set up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownAllotMoney = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxTeacher = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxPosts = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelLeavingsMoneyInfo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelDefrayMonryInfo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelEnrollTimeInfo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelLinkmanInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelBabyNameInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewPerformances = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAllotPost = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTeacher = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMoney = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAllotMan = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAuditingTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAuditingMan = new System.Windows.Forms.ColumnHeader();
            this.linkLabelAuding = new System.Windows.Forms.LinkLabel();
            this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
            this.linkLabelAdd = new System.Windows.Forms.LinkLabel();
            this.linkLabelUpdate = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAllotMoney)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "客户管理-业绩分配";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(9, 10);
            this.labelTip.Size = new System.Drawing.Size(207, 12);
            this.labelTip.Text = "1、分配金额需小于或等于剩余金额";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(535, 527);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(535, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 486);
            this.panelBottom.Size = new System.Drawing.Size(535, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.label16);
            this.panelMiddleTop.Size = new System.Drawing.Size(535, 54);
            this.panelMiddleTop.Controls.SetChildIndex(this.labelTip, 0);
            this.panelMiddleTop.Controls.SetChildIndex(this.label16, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.linkLabelAuding);
            this.panelCnter.Controls.Add(this.linkLabelDelete);
            this.panelCnter.Controls.Add(this.linkLabelAdd);
            this.panelCnter.Controls.Add(this.linkLabelUpdate);
            this.panelCnter.Controls.Add(this.listViewPerformances);
            this.panelCnter.Controls.Add(this.numericUpDownAllotMoney);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.comboBoxTeacher);
            this.panelCnter.Controls.Add(this.label8);
            this.panelCnter.Controls.Add(this.comboBoxPosts);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.labelLeavingsMoneyInfo);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.labelDefrayMonryInfo);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.labelEnrollTimeInfo);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.labelLinkmanInfo);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.labelBabyNameInfo);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Size = new System.Drawing.Size(535, 397);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(469, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(371, 4);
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
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(201)))), ((int)(((byte)(213)))));
            this.label16.Location = new System.Drawing.Point(9, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(233, 12);
            this.label16.TabIndex = 12;
            this.label16.Text = "2、分配业绩后，需管理者审核方可生效";
            // 
            // numericUpDownAllotMoney
            // 
            this.numericUpDownAllotMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownAllotMoney.DecimalPlaces = 2;
            this.numericUpDownAllotMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.numericUpDownAllotMoney.Location = new System.Drawing.Point(91, 152);
            this.numericUpDownAllotMoney.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownAllotMoney.Name = "numericUpDownAllotMoney";
            this.numericUpDownAllotMoney.Size = new System.Drawing.Size(140, 21);
            this.numericUpDownAllotMoney.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label9.Location = new System.Drawing.Point(18, 154);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 89;
            this.label9.Text = "分配金额：";
            // 
            // comboBoxTeacher
            // 
            this.comboBoxTeacher.DisplayMember = "Text";
            this.comboBoxTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTeacher.Enabled = false;
            this.comboBoxTeacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.comboBoxTeacher.FormattingEnabled = true;
            this.comboBoxTeacher.Location = new System.Drawing.Point(328, 118);
            this.comboBoxTeacher.MaxDropDownItems = 100;
            this.comboBoxTeacher.Name = "comboBoxTeacher";
            this.comboBoxTeacher.Size = new System.Drawing.Size(140, 20);
            this.comboBoxTeacher.TabIndex = 1;
            this.comboBoxTeacher.ValueMember = "Value";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label8.Location = new System.Drawing.Point(255, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 87;
            this.label8.Text = "分配教师：";
            // 
            // comboBoxPosts
            // 
            this.comboBoxPosts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.comboBoxPosts.FormattingEnabled = true;
            this.comboBoxPosts.Location = new System.Drawing.Point(91, 118);
            this.comboBoxPosts.MaxDropDownItems = 100;
            this.comboBoxPosts.Name = "comboBoxPosts";
            this.comboBoxPosts.Size = new System.Drawing.Size(140, 20);
            this.comboBoxPosts.TabIndex = 0;
            this.comboBoxPosts.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosts_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label7.Location = new System.Drawing.Point(18, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 85;
            this.label7.Text = "员工职位：";
            // 
            // labelLeavingsMoneyInfo
            // 
            this.labelLeavingsMoneyInfo.AutoSize = true;
            this.labelLeavingsMoneyInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelLeavingsMoneyInfo.Location = new System.Drawing.Point(326, 87);
            this.labelLeavingsMoneyInfo.Name = "labelLeavingsMoneyInfo";
            this.labelLeavingsMoneyInfo.Size = new System.Drawing.Size(53, 12);
            this.labelLeavingsMoneyInfo.TabIndex = 84;
            this.labelLeavingsMoneyInfo.Text = "金额信息";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label6.Location = new System.Drawing.Point(255, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 83;
            this.label6.Text = "剩余金额：";
            // 
            // labelDefrayMonryInfo
            // 
            this.labelDefrayMonryInfo.AutoSize = true;
            this.labelDefrayMonryInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelDefrayMonryInfo.Location = new System.Drawing.Point(89, 87);
            this.labelDefrayMonryInfo.Name = "labelDefrayMonryInfo";
            this.labelDefrayMonryInfo.Size = new System.Drawing.Size(53, 12);
            this.labelDefrayMonryInfo.TabIndex = 82;
            this.labelDefrayMonryInfo.Text = "金额信息";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label5.Location = new System.Drawing.Point(18, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 81;
            this.label5.Text = "缴纳金额：";
            // 
            // labelEnrollTimeInfo
            // 
            this.labelEnrollTimeInfo.AutoSize = true;
            this.labelEnrollTimeInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelEnrollTimeInfo.Location = new System.Drawing.Point(89, 56);
            this.labelEnrollTimeInfo.Name = "labelEnrollTimeInfo";
            this.labelEnrollTimeInfo.Size = new System.Drawing.Size(53, 12);
            this.labelEnrollTimeInfo.TabIndex = 80;
            this.labelEnrollTimeInfo.Text = "签约时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label3.Location = new System.Drawing.Point(18, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 79;
            this.label3.Text = "签约时间：";
            // 
            // labelLinkmanInfo
            // 
            this.labelLinkmanInfo.AutoSize = true;
            this.labelLinkmanInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelLinkmanInfo.Location = new System.Drawing.Point(326, 56);
            this.labelLinkmanInfo.Name = "labelLinkmanInfo";
            this.labelLinkmanInfo.Size = new System.Drawing.Size(41, 12);
            this.labelLinkmanInfo.TabIndex = 78;
            this.labelLinkmanInfo.Text = "联系人";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label2.Location = new System.Drawing.Point(267, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 77;
            this.label2.Text = "联系人：";
            // 
            // labelBabyNameInfo
            // 
            this.labelBabyNameInfo.AutoSize = true;
            this.labelBabyNameInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelBabyNameInfo.Location = new System.Drawing.Point(89, 24);
            this.labelBabyNameInfo.Name = "labelBabyNameInfo";
            this.labelBabyNameInfo.Size = new System.Drawing.Size(53, 12);
            this.labelBabyNameInfo.TabIndex = 76;
            this.labelBabyNameInfo.Text = "宝宝姓名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 75;
            this.label1.Text = "宝宝姓名：";
            // 
            // listViewPerformances
            // 
            this.listViewPerformances.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewPerformances.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeaderAllotPost,
            this.columnHeaderTeacher,
            this.columnHeaderMoney,
            this.columnHeaderAllotMan,
            this.columnHeaderAuditingTag,
            this.columnHeaderAuditingMan});
            this.listViewPerformances.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listViewPerformances.FullRowSelect = true;
            this.listViewPerformances.GridLines = true;
            this.listViewPerformances.Location = new System.Drawing.Point(20, 186);
            this.listViewPerformances.MultiSelect = false;
            this.listViewPerformances.Name = "listViewPerformances";
            this.listViewPerformances.Size = new System.Drawing.Size(495, 174);
            this.listViewPerformances.TabIndex = 3;
            this.listViewPerformances.UseCompatibleStateImageBehavior = false;
            this.listViewPerformances.View = System.Windows.Forms.View.Details;
            this.listViewPerformances.SelectedIndexChanged += new System.EventHandler(this.listViewPerformances_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Width = 1;
            // 
            // columnHeaderAllotPost
            // 
            this.columnHeaderAllotPost.Text = "分配职位";
            this.columnHeaderAllotPost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderAllotPost.Width = 110;
            // 
            // columnHeaderTeacher
            // 
            this.columnHeaderTeacher.Text = "分配教师";
            this.columnHeaderTeacher.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderTeacher.Width = 90;
            // 
            // columnHeaderMoney
            // 
            this.columnHeaderMoney.Text = "分配金额";
            this.columnHeaderMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderMoney.Width = 80;
            // 
            // columnHeaderAllotMan
            // 
            this.columnHeaderAllotMan.Text = "分配人";
            this.columnHeaderAllotMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderAllotMan.Width = 70;
            // 
            // columnHeaderAuditingTag
            // 
            this.columnHeaderAuditingTag.Text = "审核状态";
            this.columnHeaderAuditingTag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderAuditingTag.Width = 70;
            // 
            // columnHeaderAuditingMan
            // 
            this.columnHeaderAuditingMan.Text = "审核人";
            this.columnHeaderAuditingMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderAuditingMan.Width = 70;
            // 
            // linkLabelAuding
            // 
            this.linkLabelAuding.AutoSize = true;
            this.linkLabelAuding.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelAuding.Enabled = false;
            this.linkLabelAuding.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAuding.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAuding.Location = new System.Drawing.Point(337, 372);
            this.linkLabelAuding.Name = "linkLabelAuding";
            this.linkLabelAuding.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAuding.TabIndex = 5;
            this.linkLabelAuding.TabStop = true;
            this.linkLabelAuding.Text = "审核分配";
            this.linkLabelAuding.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAuding_LinkClicked);
            // 
            // linkLabelDelete
            // 
            this.linkLabelDelete.AutoSize = true;
            this.linkLabelDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelDelete.Enabled = false;
            this.linkLabelDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDelete.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelDelete.Location = new System.Drawing.Point(455, 372);
            this.linkLabelDelete.Name = "linkLabelDelete";
            this.linkLabelDelete.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDelete.TabIndex = 7;
            this.linkLabelDelete.TabStop = true;
            this.linkLabelDelete.Text = "删除分配";
            this.linkLabelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDelete_LinkClicked);
            // 
            // linkLabelAdd
            // 
            this.linkLabelAdd.AutoSize = true;
            this.linkLabelAdd.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelAdd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAdd.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAdd.Location = new System.Drawing.Point(278, 372);
            this.linkLabelAdd.Name = "linkLabelAdd";
            this.linkLabelAdd.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAdd.TabIndex = 4;
            this.linkLabelAdd.TabStop = true;
            this.linkLabelAdd.Text = "添加分配";
            this.linkLabelAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAdd_LinkClicked);
            // 
            // linkLabelUpdate
            // 
            this.linkLabelUpdate.AutoSize = true;
            this.linkLabelUpdate.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelUpdate.Enabled = false;
            this.linkLabelUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelUpdate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelUpdate.Location = new System.Drawing.Point(396, 372);
            this.linkLabelUpdate.Name = "linkLabelUpdate";
            this.linkLabelUpdate.Size = new System.Drawing.Size(53, 12);
            this.linkLabelUpdate.TabIndex = 6;
            this.linkLabelUpdate.TabStop = true;
            this.linkLabelUpdate.Text = "修改分配";
            this.linkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdate_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label4.Location = new System.Drawing.Point(237, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 89;
            this.label4.Text = "元";
            // 
            // PerformanceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 527);
            this.Name = "PerformanceEdit";
            this.Opacity = 1;
            this.Text = "客户管理-业绩分配";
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAllotMoney)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
