/*
 * Builds and saves one reminder: a theme, a time slot, a one-off date or a recurring date range
 * with a cycle, typed text or a content template, and a list of recipients.
 * ShowRemindAddEditDialog creates the business objects, SetNullData fills the lists and preselects
 * the login user, and SetRemindData loads a reminder being edited. The transfer buttons copy
 * entries from listBoxUserMember into chooseUser, which is the list every save reads. On submit,
 * SaveData runs CheckInputData, which may store a new template through AddContent, then checks the
 * recipients, writes the reminder and its remind_user rows, and builds the send queue. A side
 * panel adds custom time slots as "RemindTime" dictionary items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Config;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    /// <summary>
    /// Uses the panels and the submit, close and cancel buttons of EditParentForm, which
    /// InitializeComponent configures. Of those buttons, only buttonSubmit gets a handler here, and
    /// it leads to SaveData.
    /// </summary>
    public class RemindAddEdit : EditParentForm
    {
        /// <summary>
        /// The business objects below do every read and write. InitNullData creates them for the
        /// parameterless constructor, and ShowRemindAddEditDialog creates them again on each call,
        /// so a handler that runs before either of these finds them null.
        /// </summary>
        private BLL.Entity.remind remind_bll;
        private BLL.Entity.message message_bll;
        private BLL.Entity.remind_content remind_content_bll;
        private BLL.Entity.user_assignment user_assignment_bll;
        private BLL.Entity.user user_bll;
        private BLL.Entity.baby baby_bll;
        private BLL.Entity.remind_user reuser_bll;
        private BLL.Entity.remind_queue queue_bll;
        private BLL.Entity.custom custom_bll;
        /// <summary>
        /// Created by both constructors and used only by SaveTime, which looks up the "RemindTime"
        /// code before it stores a new slot.
        /// </summary>
        private BLL.Entity.dict_code code_bll;
        private BLL.Entity.dict_code_item code_item_bll;
        /// <summary>
        /// Null in add mode. LoadComboBoxRemindTime and LoadRemindContent read it to preselect
        /// items, and SaveData updates this same instance in edit mode.
        /// </summary>
        private Model.Entity.remind _remind;
        /// <summary>
        /// The unlocked users that SetNullData loads. LoadListBoxUserData binds this list directly,
        /// and SearchName filters it without another query.
        /// </summary>
        private List<Model.Entity.user> users;
        /// <summary>
        /// Selected recipients. An entry is identified by the pair user_id and user_type ("1", "2"
        /// or "3"), never by id alone.
        /// </summary>
        private List<Model.Bean.RemindUserBean> chooseUser;
        /// <summary>
        /// Invoked without arguments after a successful save. It stays null with the parameterless
        /// constructor, so no grid is refreshed in that case.
        /// </summary>
        private RemindManage.LoadDataGridViewRemindHandler _loadDataGridViewRemind;
        /// <summary>
        /// Owns the two binding sources created in InitializeComponent, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden at start. linkLabelOtherTime shows it and buttonClosePanel hides it, and it holds
        /// the custom time entry and its save button.
        /// </summary>
        private System.Windows.Forms.Panel panelViewOtherTimes;
        private System.Windows.Forms.Button buttonSaveOtherTime;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its mask "99:99" accepts only digits or blanks in each half, which
        /// buttonSaveOtherTime_Click splits at the colon.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTextBoxOtherTime;
        private System.Windows.Forms.Panel panelViewMessageHead;
        private System.Windows.Forms.Button buttonClosePanel;
        private System.Windows.Forms.Label label15;
        private Common.MyTextBox richTextBoxRemark;
        private System.Windows.Forms.Label label1;
        private Common.MyTextBox textBoxTheme;
        private System.Windows.Forms.Button buttonChooseAll;
        private System.Windows.Forms.CheckBox checkBoxUse;
        /// <summary>
        /// Bound through bindingSourceChooseUser to the list that wraps chooseUser. It shows
        /// user_name, and its selection is what buttonCancel2_Click removes.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxChooseUserMember;
        private System.Windows.Forms.BindingSource bindingSourceChooseUser;
        private System.Windows.Forms.CheckBox checkBoxCanUpdate;
        /// <summary>
        /// Shows the name of each entity that can be chosen. Its items are whatever list was last
        /// bound, which is either users, a filtered subset or an empty list.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxUserMember;
        private System.Windows.Forms.BindingSource bindingSourceUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.RadioButton radioButtonIsCyc;
        private Common.MyTextBox textBoxNameSearch;
        private System.Windows.Forms.RadioButton radioButtonNoCyc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxUserType;
        /// <summary>
        /// Disabled until recurring mode is chosen. Its index stays -1 until the user picks a cycle
        /// or SetRemindData selects one.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxCycle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelBeginEndDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerBeginDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label labelSpace;
        private System.Windows.Forms.ComboBox comboBoxContent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Each item pairs a slot value with a display name such as "08:30". The value is stored in
        /// remind.time, while the name is what CheckTimeExist compares and what the one-off check
        /// parses.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTime;
        private System.Windows.Forms.LinkLabel linkLabelOtherTime;
        private System.Windows.Forms.Button buttonCancelAll;
        private System.Windows.Forms.Button buttonCancel2;
        private System.Windows.Forms.Button buttonChoose;
        /// <summary>
        /// Becomes false only when ShowRemindAddEditDialog receives an existing reminder, and it
        /// decides between insert and update in SaveData.
        /// </summary>
        private bool isAdd = true;

        /// <summary>
        /// Fills the lists at once through InitNullData, so the form works without
        /// ShowRemindAddEditDialog. SetNullData reads the login user, so a user must be logged in
        /// before this runs.
        /// </summary>
        public RemindAddEdit()
        {
            // Must run first, because InitNullData writes into the combo boxes and binding sources
            // that it creates.
            InitializeComponent();
            InitNullData("");
            code_bll = new BLL.Entity.dict_code();
        }

        /// <summary>
        /// This constructor creates no business objects except code_bll. ShowRemindAddEditDialog
        /// must run before any handler that uses them.
        /// </summary>
        public RemindAddEdit(RemindManage.LoadDataGridViewRemindHandler loadDataGridRemindHandler)
        {
            InitializeComponent();
            _loadDataGridViewRemind = loadDataGridRemindHandler;
            code_bll = new BLL.Entity.dict_code();
        }

        /// <summary>
        /// Showing the panel leaves any text already typed. Only buttonClosePanel_Click clears the
        /// text and hides the panel again.
        /// </summary>
        private void linkLabelOtherTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.panelViewOtherTimes.Visible)
            {
                this.panelViewOtherTimes.Visible = true;
            }
        }

        /// <summary>
        /// Shows the red close image while the pointer is over the button. MouseLeave restores the
        /// normal image that the designer sets.
        /// </summary>
        private void buttonClosePanel_MouseEnter(object sender, EventArgs e)
        {
            this.buttonClosePanel.BackgroundImage = Properties.Resources.CloseRed;
        }

        private void buttonClosePanel_MouseLeave(object sender, EventArgs e)
        {
            this.buttonClosePanel.BackgroundImage = Properties.Resources.close;
        }

        /// <summary>
        /// Opens the template editor for type "2" templates only when ValidatorFormOpen.isOpenForm
        /// returns true for that form name. Templates added there appear in comboBoxContent only
        /// after LoadRemindContent runs again, as it does after a save.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Common.ValidatorForm.ValidatorFormOpen.isOpenForm("RemindContent"))
            {
                RemindContent remindContent = new RemindContent("2");
                remindContent.ShowRemindContentDialog(this);
            }
        }

        /// <summary>
        /// buttonSubmit.Click is wired here in InitializeComponent. All validation and writing
        /// happen in SaveData.
        /// </summary>
        private void buttonDefine_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        /// <summary>
        /// Wired to the search button. It filters only when user type "1" is selected.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            Common.ComboBoxItem.ListItem userItem = this.comboBoxUserType.SelectedItem as Common.ComboBoxItem.ListItem;
            if (userItem != null)
            {
                if ("1".Equals(userItem.Value))
                {
                    // SearchName keeps users whose name contains the typed text, and it shows the
                    // full list again when the text is blank.
                    this.SearchName("1", this.textBoxNameSearch.Text);
                }
            }
        }

        /// <summary>
        /// Adds every listed entity not yet chosen, so repeated clicks add no duplicates. The
        /// foreach casts each item to the entity type of the selected user type, so the list
        /// contents must match that type.
        /// </summary>
        private void buttonChooseAll_Click(object sender, EventArgs e)
        {
            Common.ComboBoxItem.ListItem userItem = this.comboBoxUserType.SelectedItem as Common.ComboBoxItem.ListItem;
            if (userItem != null)
            {
                if ("1".Equals(userItem.Value))
                {
                    foreach (Model.Entity.user u in this.listBoxUserMember.Items)
                    {
                        if (!this.CheckUserExist(u.id, "1"))
                        {
                            Model.Bean.RemindUserBean userBean = new Model.Bean.RemindUserBean();
                            userBean.user_id = u.id; userBean.user_name = u.name; userBean.user_type = "1";
                            this.chooseUser.Add(userBean);
                        }
                    }

                }
                else if ("2".Equals(userItem.Value))
                {
                    // Type "2" entries are built from baby entities. Their ids may equal user ids,
                    // so CheckUserExist also compares the type.
                    foreach (Model.Entity.baby u in this.listBoxUserMember.Items)
                    {
                        if (!this.CheckUserExist(u.id, "2"))
                        {
                            Model.Bean.RemindUserBean userBean = new Model.Bean.RemindUserBean();
                            userBean.user_id = u.id; userBean.user_name = u.name; userBean.user_type = "2";
                            this.chooseUser.Add(userBean);
                        }
                    }
                }
                else
                {
                    // The blank type also falls into this branch. While it is selected the list
                    // box holds the empty list bound on type change, so the loop adds nothing.
                    foreach (Model.Entity.custom u in this.listBoxUserMember.Items)
                    {
                        if (!this.CheckUserExist(u.id, "3"))
                        {
                            Model.Bean.RemindUserBean userBean = new Model.Bean.RemindUserBean();
                            userBean.user_id = u.id; userBean.user_name = u.name; userBean.user_type = "3";
                            this.chooseUser.Add(userBean);
                        }
                    }
                }
                // The new BindingList wraps chooseUser rather than copying it, and rebinding
                // refreshes the list box.
                this.bindingSourceChooseUser.DataSource = new BindingList<Model.Bean.RemindUserBean>(this.chooseUser);
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            Common.ComboBoxItem.ListItem userItem = this.comboBoxUserType.SelectedItem as Common.ComboBoxItem.ListItem;
            if (userItem != null)
            {
                if ("1".Equals(userItem.Value))
                {
                    // The as cast gives null when no item is selected or when the item has another
                    // type, and then nothing is added.
                    Model.Entity.user user = this.listBoxUserMember.SelectedItem as Model.Entity.user;
                    if (user != null)
                    {
                        if (!this.CheckUserExist(user.id, "1"))
                        {
                            Model.Bean.RemindUserBean userBean = new Model.Bean.RemindUserBean();
                            userBean.user_id = user.id;
                            userBean.user_name = user.name;
                            userBean.user_type = "1";
                            this.chooseUser.Add(userBean);
                        }
                    }
                }
                else if ("2".Equals(userItem.Value))
                {
                    Model.Entity.baby baby = this.listBoxUserMember.SelectedItem as Model.Entity.baby;
                    if (baby != null)
                    {
                        if (!this.CheckUserExist(baby.id, "2"))
                        {
                            Model.Bean.RemindUserBean userBean = new Model.Bean.RemindUserBean();
                            userBean.user_id = baby.id;
                            userBean.user_name = baby.name;
                            userBean.user_type = "2";
                            this.chooseUser.Add(userBean);
                        }
                    }
                }
                else
                {
                    Model.Entity.custom custom = this.listBoxUserMember.SelectedItem as Model.Entity.custom;
                    if (custom != null)
                    {
                        if (!this.CheckUserExist(custom.id, "3"))
                        {
                            Model.Bean.RemindUserBean userBean = new Model.Bean.RemindUserBean();
                            userBean.user_id = custom.id;
                            userBean.user_name = custom.name;
                            userBean.user_type = "3";
                            this.chooseUser.Add(userBean);
                        }
                    }
                }
                // Rebinds after each click, even when the selection was already chosen and nothing
                // changed.
                this.bindingSourceChooseUser.DataSource = new BindingList<Model.Bean.RemindUserBean>(this.chooseUser);
            }
        }

        /// <summary>
        /// Removes the entries whose id and type both match the selected one.
        /// </summary>
        private void buttonCancel2_Click(object sender, EventArgs e)
        {
            Model.Bean.RemindUserBean userBean = this.listBoxChooseUserMember.SelectedItem as Model.Bean.RemindUserBean;
            if (userBean != null)
            {
                List<Model.Bean.RemindUserBean> users = this.chooseUser;
                for (int i = 0; i < users.Count; ++i)
                {
                    Model.Bean.RemindUserBean bean = this.chooseUser[i];
                    // Uses the same id-and-type rule as CheckUserExist, so a user and a baby with
                    // the same id are separate entries.
                    if (bean.user_id.Equals(userBean.user_id) && bean.user_type.Equals(userBean.user_type))
                    {
                        this.chooseUser.Remove(bean);
                    }
                }
                // Rebinding makes the list box drop the removed entries.
                this.bindingSourceChooseUser.DataSource = new BindingList<Model.Bean.RemindUserBean>(this.chooseUser);
            }
        }

        /// <summary>
        /// This also removes the login user that SetNullData adds by default, so CheckChooseUser
        /// will then refuse to save.
        /// </summary>
        private void buttonCancelAll_Click(object sender, EventArgs e)
        {
            // Clears the list in place. The BindingList made on the next line wraps the same
            // now-empty list.
            this.chooseUser.Clear();
            this.bindingSourceChooseUser.DataSource = new BindingList<Model.Bean.RemindUserBean>(this.chooseUser);
        }

        private void PublicButton_MouseEnter(object sender, EventArgs e)
        {
            // Shared by the search button and the four transfer buttons. The as Button check
            // leaves other senders unchanged.
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = Properties.Resources.button2_move;
            }
        }

        private void PublicButton_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = Properties.Resources.button2_unselect;
            }
        }

        private void buttonSaveOtherTime_Click(object sender, EventArgs e)
        {
            // An entry such as "08:30" splits into the halves "08" and "30", which give hour 8 and
            // minute 30.
            string time = this.maskedTextBoxOtherTime.Text;
            string[] str = time.Split(':');
            int hour = 0; int minute = 0;
            // Both halves must be non-empty before parsing. Each half is trimmed, so a single
            // digit parses as well.
            if (Validator.checkRequired(str[0]) && Validator.checkRequired(str[1]))
            {
                hour = Int32.Parse(str[0].ToString().Trim());
                minute = Int32.Parse(str[1].ToString().Trim());
                // CheckTimeFormat shows its own warning, and nothing is saved when it returns
                // false.
                if (this.CheckTimeFormat(hour, minute))
                {
                    // The duplicate test compares display names against every item now in
                    // comboBoxTime, including slots added earlier in this session by SaveTime.
                    if (!this.CheckTimeExist(hour, minute))
                    {
                        this.SaveTime(hour, minute);
                        // The box is cleared only after a successful save, and the panel stays
                        // open for another entry. The duplicate and format paths keep the typed
                        // text.
                        this.maskedTextBoxOtherTime.Text = string.Empty;
                        Tools.MsgBox msg = new Tools.MsgBox();
                        msg.Show(this, "时间保存成功！", "Ok", "success");
                    }
                    else
                    {
                        Tools.MsgBox msg = new Tools.MsgBox();
                        msg.Show(this, "该时间已存在！", "Ok", "warning");
                        return;
                    }
                }
            }
            else
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "请输入自定义时间！", "Ok", "warning");
            }
        }

        private void buttonSaveOtherTime_MouseEnter(object sender, EventArgs e)
        {
            // Swaps the background image of the save button while the pointer is over it, and
            // MouseLeave swaps it back.
            this.buttonSaveOtherTime.BackgroundImage = Properties.Resources.button2_unselect;
        }

        private void buttonSaveOtherTime_MouseLeave(object sender, EventArgs e)
        {
            this.buttonSaveOtherTime.BackgroundImage = Properties.Resources.button2_move;
        }

        /// <summary>
        /// Clears the typed time so the panel opens empty next time.
        /// </summary>
        private void buttonClosePanel_Click(object sender, EventArgs e)
        {
            this.maskedTextBoxOtherTime.Text = string.Empty;
            this.panelViewOtherTimes.Visible = false;
        }

        /// <summary>
        /// Recurring mode enables the cycle and the end date, and the label switches between a date
        /// range and a single date.
        /// </summary>
        private void radioButtonIsCyc_CheckedChanged(object sender, EventArgs e)
        {
            // radioButtonNoCyc has no handler of its own. Checking it unchecks this button, which
            // raises this handler with Checked false. The hidden end-date picker still keeps its
            // value, and CheckInputData stores that value as enddate.
            if (this.radioButtonIsCyc.Checked)
            {
                this.comboBoxCycle.Enabled = true;
                this.labelSpace.Visible = true;
                this.dateTimePickerEndDate.Visible = true;
                this.labelBeginEndDate.Text = "起止日期";
            }
            else
            {
                this.comboBoxCycle.Enabled = false;
                this.labelSpace.Visible = false;
                this.dateTimePickerEndDate.Visible = false;
                this.labelBeginEndDate.Text = "提醒日期";
            }
        }

        /// <summary>
        /// Choosing a template overwrites whatever is in the content box with the template text.
        /// </summary>
        private void comboBoxContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadRemindContent can raise this handler while it fills the list, so
            // remind_content_bll must already exist. When GetModel returns null, the content box
            // keeps its text.
            Common.ComboBoxItem.ListItem listItem = this.comboBoxContent.SelectedItem as Common.ComboBoxItem.ListItem;
            if (listItem != null)
            {
                Model.Entity.remind_content codeItem = this.remind_content_bll.GetModel(listItem.Value.ToString());
                if (codeItem != null)
                {
                    this.richTextBoxRemark.Text = codeItem.content;
                }
            }
        }

        /// <summary>
        /// Only type "1" loads a list. A blank type binds an empty list. The search text is cleared
        /// either way.
        /// </summary>
        private void comboBoxUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.ComboBoxItem.ListItem listItem = this.comboBoxUserType.SelectedItem as Common.ComboBoxItem.ListItem;
            if (listItem != null && Validator.checkRequired(listItem.Text))
            {
                if ("1".Equals(listItem.Value))
                {
                    // Types "2" and "3" load nothing here, so the list keeps its previous
                    // contents.
                    LoadListBoxUserData();
                }
            }
            else
            {
                this.listBoxUserMember.DataSource = new BindingList<Model.Entity.baby>();
            }
            // Clears the filter text so a later search does not carry over text typed for another
            // list.
            this.textBoxNameSearch.Text = "";
        }

        /// <summary>
        /// _remind is assigned before SetNullData so that LoadComboBoxRemindTime and
        /// LoadRemindContent can preselect the edited reminder's time slot and template while they
        /// fill their lists.
        /// </summary>
        public void ShowRemindAddEditDialog(IWin32Window parent, Model.Entity.remind remind)
        {
            // Each call builds fresh business objects. These replace any that InitNullData made,
            // so both constructors end up with the same set.
            remind_bll = new BLL.Entity.remind();
            message_bll = new BLL.Entity.message();
            user_bll = new BLL.Entity.user();
            baby_bll = new BLL.Entity.baby();
            custom_bll = new BLL.Entity.custom();
            queue_bll = new BLL.Entity.remind_queue();
            reuser_bll = new BLL.Entity.remind_user();
            remind_content_bll = new BLL.Entity.remind_content();
            code_item_bll = new BLL.Entity.dict_code_item();
            user_assignment_bll = new BLL.Entity.user_assignment();
            // A new empty list that SetNullData fills with the login user. The binding sources
            // then wrap this list, not any earlier one.
            chooseUser = new List<Model.Bean.RemindUserBean>();
            _remind = remind;

            this.SetNullData();
            if (this._remind != null)
            {
                // SetRemindData fills the edit fields before the dialog shows and replaces
                // chooseUser with the stored recipients, dropping the default login-user entry
                // that SetNullData added.
                this.SetRemindData();
                this.isAdd = false;
            }
            // Show(parent) is modeless and returns at once. Results reach the caller only through
            // the refresh handler that SaveData invokes.
            this.Show(parent);
        }

        /// <summary>
        /// Resets the lists. Cycle values "1" to "4" are one day, one week, two weeks and thirty
        /// days. Only the blank user type and type "1" are offered. The login user is preselected
        /// as a type "1" recipient.
        /// </summary>
        private void SetNullData()
        {
            // Time slots are loaded before the templates. Both loaders preselect from _remind,
            // which must already be set.
            this.LoadComboBoxRemindTime();
            // Cleared before it is refilled so repeated calls do not duplicate the four cycle
            // entries. No cycle is selected afterwards.
            this.comboBoxCycle.Items.Clear();
            this.comboBoxCycle.Items.Add(new Common.ComboBoxItem.ListItem("1", "一天"));
            this.comboBoxCycle.Items.Add(new Common.ComboBoxItem.ListItem("2", "一周"));
            this.comboBoxCycle.Items.Add(new Common.ComboBoxItem.ListItem("3", "两周"));
            this.comboBoxCycle.Items.Add(new Common.ComboBoxItem.ListItem("4", "三十天"));
            // In edit mode this can select the stored template, which copies its text into the
            // content box. SetRemindData then overwrites that text with the stored remark.
            this.LoadRemindContent();
            this.comboBoxUserType.Items.Clear();
            // This blank entry at index 0 has an empty value, so none of the typed branches in the
            // transfer handlers match it except the final else.
            this.comboBoxUserType.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
            this.comboBoxUserType.Items.Add(new Common.ComboBoxItem.ListItem("1", "用户"));
            // Changing the index raises comboBoxUserType_SelectedIndexChanged, which binds the
            // empty list to the member list box.
            this.comboBoxUserType.SelectedIndex = 0;

            // Loaded once. Searching filters this list in memory instead of querying again.
            this.users = user_bll.GetModelList("is_lock=0");
            // loginUser must be set. Its id and name become the first recipient, with type "1".
            Model.Entity.user user = Model.Bean.LoginInfo.loginUser;
            this.chooseUser.Clear();
            Model.Bean.RemindUserBean userBean = new Model.Bean.RemindUserBean();
            userBean.user_id = user.id; userBean.user_name = user.name; userBean.user_type = "1";
            this.chooseUser.Add(userBean);
            this.bindingSourceChooseUser.DataSource = new BindingList<Model.Bean.RemindUserBean>(this.chooseUser);
        }

        /// <summary>
        /// The blank first item means that no choice is read as an empty time in CheckInputData.
        /// </summary>
        private void LoadComboBoxRemindTime()
        {
            // Clearing first lets this run again, from ResetData through SetNullData, without
            // duplicating the slots.
            comboBoxTime.Items.Clear();
            // Reads the slots of the "RemindTime" dictionary code. These are the same items that
            // SaveTime adds and that CheckInputData looks up by value in the one-off check.
            List<Model.Entity.dict_code_item> codeItems = code_item_bll.GetCodeItemByCodeName("RemindTime");
            comboBoxTime.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
            foreach (Model.Entity.dict_code_item codeItem in codeItems)
            {
                Common.ComboBoxItem.ListItem listItem = new Common.ComboBoxItem.ListItem(codeItem.value, codeItem.name);
                comboBoxTime.Items.Add(listItem);
                // The reminder stores the slot's value, not its display name, so the match is on
                // value.
                if (this._remind != null && this._remind.time.Equals(codeItem.value))
                {
                    comboBoxTime.SelectedItem = listItem;
                }
            }
        }

        /// <summary>
        /// 加载提醒内容模版类型
        /// </summary>
        public void LoadRemindContent()
        {
            // Public, so it can be called again to pick up templates added elsewhere, and SaveData
            // does so after a save.
            this.comboBoxContent.Items.Clear();
            // Only type '2' templates are offered, which is the type that AddContent stores and
            // that linkLabel1 opens the editor for.
            List<Model.Entity.remind_content> contents = remind_content_bll.GetModelList(" type = '2'");
            // The blank first item lets the user pick no template. CheckInputData then reads an
            // empty template id and creates one from the typed text.
            this.comboBoxContent.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
            for (int i = 0; i < contents.Count; ++i)
            {
                Model.Entity.remind_content content = contents[i];
                this.comboBoxContent.Items.Add(new Common.ComboBoxItem.ListItem(content.id, content.title));
                if (this._remind != null && this._remind.content_id == content.id)
                {
                    // The +1 skips the blank item at index 0, so contents[0] lands at index 1.
                    // Setting SelectedIndex raises SelectedIndexChanged, which copies that
                    // template's text into the content box.
                    this.comboBoxContent.SelectedIndex = i + 1;
                }
            }
        }

        /// <summary>
        /// Runs only from ShowRemindAddEditDialog, after SetNullData. It needs _remind and
        /// reuser_bll to be non-null.
        /// </summary>
        private void SetRemindData()
        {
            this.textBoxTheme.Text = this._remind.theme;
            this.richTextBoxRemark.Text = this._remind.remark;
            // The two check boxes mirror usestatus and updatestatus. Both are checked by default
            // in the designer.
            if (!this._remind.usestatus)
            {
                this.checkBoxUse.Checked = false;
            }
            else
            {
                this.checkBoxUse.Checked = true;
            }
            if (!this._remind.updatestatus)
            {
                this.checkBoxCanUpdate.Checked = false;
            }
            else
            {
                this.checkBoxCanUpdate.Checked = true;
            }
            // The begin date is loaded for every reminder. For a one-off reminder it is the
            // reminder date.
            this.dateTimePickerBeginDate.Value = this._remind.begindate;
            // The end date is shown and loaded only for recurring reminders.
            if (this._remind.cycstatus)
            {
                this.labelSpace.Visible = true;
                this.dateTimePickerEndDate.Visible = true;
                this.labelBeginEndDate.Text = "起止日期";
                this.dateTimePickerEndDate.Value = this._remind.enddate;
            }
            // Setting Checked to true raises radioButtonIsCyc_CheckedChanged, which enables
            // comboBoxCycle. Setting false when it is already false raises nothing, and the
            // designer default already leaves the controls in one-off mode.
            if (this._remind.cycstatus)
            {
                this.radioButtonIsCyc.Checked = true;
            }
            else
            {
                this.radioButtonIsCyc.Checked = false;
            }
            // cycleday "1" to "4" maps to indexes 0 to 3. For example, "3" selects index 2, two
            // weeks.
            for (int i = 1; i < 5; ++i)
            {
                // A cycleday that is empty or outside "1" to "4" selects nothing and leaves the
                // index at -1. A recurring reminder then fails with the missing-cycle warning when
                // saved.
                if (Validator.checkRequired(this._remind.cycleday) && this._remind.cycleday.Equals(i.ToString()))
                {
                    this.comboBoxCycle.SelectedIndex = i - 1;
                }
            }
            // The add and remove handlers change this returned list in place, and SaveData writes
            // back whatever it holds.
            this.chooseUser = this.reuser_bll.GetChooseUserByRemind(this._remind.id);
            this.bindingSourceChooseUser.DataSource = new BindingList<Model.Bean.RemindUserBean>(this.chooseUser);
        }

        /// <summary>
        /// Validates the form, then the recipients, then inserts or updates. CheckInputData can
        /// already have stored a new template through AddContent before the recipient check runs.
        /// </summary>
        private void SaveData()
        {
            // Null means that a warning has already been shown, or that AddContent declined or
            // failed. Nothing is written to the reminder tables in that case.
            Model.Entity.remind remind = this.CheckInputData();
            if (remind != null)
            {
                // A warning is shown when no recipient is left, for example after
                // buttonCancelAll_Click.
                if (CheckChooseUser())
                {
                    if (this.isAdd)
                    {
                        // This id replaces the one CheckInputData put on the entity, and the same
                        // value links every remind_user row written below.
                        string guid = System.Guid.NewGuid().ToString("N");
                        remind.id = guid;
                        // The new reminder belongs to the login user's organisation.
                        remind.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                        // Add runs before the recipient rows and the queue, so the rows can refer
                        // to the new reminder id.
                        this.remind_bll.Add(remind);
                        foreach (Model.Bean.RemindUserBean bean in this.chooseUser)
                        {
                            Model.Entity.remind_user reUser = new Model.Entity.remind_user();
                            reUser.remind_id = guid;
                            reUser.user_id = bean.user_id;
                            reUser.user_type = bean.user_type;
                            this.reuser_bll.Add(reUser);
                        }
                        // The queue is built from the in-memory chooseUser after the recipient
                        // rows are stored, so both reflect the same selection.
                        queue_bll.BuildQueueDataByRmind(remind, chooseUser);
                    }
                    else
                    {
                        // Edit mode copies the validated fields onto the loaded entity rather than
                        // saving the new one, so id, createdate, createuser and Organ_id keep
                        // their stored values and the new id made by CheckInputData is dropped.
                        Model.Entity.remind _edit_remind = _remind;
                        // Every field that CheckInputData sets is copied here except id,
                        // createdate, createuser and Organ_id.
                        _edit_remind.theme = remind.theme;
                        _edit_remind.time = remind.time;
                        _edit_remind.type = remind.type;
                        _edit_remind.updatestatus = remind.updatestatus;
                        _edit_remind.usestatus = remind.usestatus;
                        _edit_remind.remark = remind.remark;
                        _edit_remind.enddate = remind.enddate;
                        _edit_remind.cycstatus = remind.cycstatus;
                        _edit_remind.cycleday = remind.cycleday;
                        _edit_remind.content_id = remind.content_id;
                        _edit_remind.circumstance = remind.circumstance;
                        _edit_remind.begindate = remind.begindate;
                        // The update runs before the recipient rows are rebuilt, and the queue is
                        // built last from the edited entity.
                        this.remind_bll.Update(_edit_remind);
                        // Recipients are replaced as a whole: every remind_user row of this
                        // reminder is deleted, then one row is added per current entry in
                        // chooseUser.
                        this.reuser_bll.DeleteByRemind(_remind.id);
                        foreach (Model.Bean.RemindUserBean bean in this.chooseUser)
                        {
                            Model.Entity.remind_user reUser = new Model.Entity.remind_user();
                            reUser.remind_id = _remind.id;
                            reUser.user_id = bean.user_id;
                            reUser.user_type = bean.user_type;
                            this.reuser_bll.Add(reUser);
                        }
                        queue_bll.BuildQueueDataByRmind(_edit_remind, chooseUser);
                    }
                    // Reloads the templates so that one just created by AddContent appears. Errors
                    // here are ignored so they do not block the success path.
                    try
                    {
                        this.LoadRemindContent();
                    }
                    catch { }
                    // Refreshes the parent grid only when a handler was passed to the constructor.
                    if (this._loadDataGridViewRemind != null)
                    {
                        // Runs before the success message, so the parent grid already shows the
                        // change while the message box is open.
                        this._loadDataGridViewRemind();
                    }
                    Tools.MsgBox msg = new Tools.MsgBox();
                    // The dialog closes only when the message box returns true.
                    if (msg.Show(this, "提醒信息保存成功！", "Ok", "success"))
                    {
                        this.Close();
                    }
                }
            }
        }

        // 加载用户类型数据列表
        private void LoadListBoxUserData()
        {
            // Wraps the full users list rather than a copy. The list box is pointed at
            // bindingSourceUser again because the type handler may have bound it to an empty list.
            this.bindingSourceUser.DataSource = new BindingList<Model.Entity.user>(this.users);
            this.listBoxUserMember.DataSource = this.bindingSourceUser;
        }

        // 检查选择的用户是否存在
        private bool CheckUserExist(string user_id, string user_type)
        {
            // Returns true when any chosen entry matches both id and type. For example, id "a1"
            // with type "1" matches an entry ("a1", "1") but not an entry ("a1", "2").
            bool exist = false;
            foreach (Model.Bean.RemindUserBean userBean in this.chooseUser)
            {
                if (userBean.user_id.Equals(user_id) && userBean.user_type.Equals(user_type))
                {
                    exist = true;
                }
            }
            return exist;
        }

        // 检查输入数据格式是否有效
        private Model.Entity.remind CheckInputData()
        {
            // Each field is checked in a fixed order: theme, theme length, time, content or
            // template, content length, then the date rules. The first failure shows one warning,
            // focuses its control and leaves the result null.
            bool flagBool = true;
            Model.Entity.remind remind = null;
            string EditThemeText = textBoxTheme.Text;
            string EditContentText = richTextBoxRemark.Text;
            string EditCycleText = string.Empty;
            string EditTimeText = string.Empty;
            string EditModeText = string.Empty;
            string EditTypeText = string.Empty;
            DateTime beginDate = dateTimePickerBeginDate.Value;
            DateTime endDate = dateTimePickerEndDate.Value;
            bool cyc = false; bool status = false; bool update = false;
            // The blank slot has empty text, so EditTimeText stays empty and the later time check
            // rejects it.
            Common.ComboBoxItem.ListItem item = comboBoxTime.SelectedItem as Common.ComboBoxItem.ListItem;
            if (item != null && Validator.checkRequired(item.Text))
            {
                EditTimeText = item.Value.ToString();
            }
            Common.ComboBoxItem.ListItem cycItem = this.comboBoxCycle.SelectedItem as Common.ComboBoxItem.ListItem;
            if (cycItem != null && Validator.checkRequired(cycItem.Text))
            {
                EditCycleText = cycItem.Value.ToString();
            }
            // The blank template leaves EditModeText empty, which is what makes AddContent run
            // later.
            Common.ComboBoxItem.ListItem contentItem = this.comboBoxContent.SelectedItem as Common.ComboBoxItem.ListItem;
            if (contentItem != null && Validator.checkRequired(contentItem.Text))
            {
                EditModeText = contentItem.Value.ToString();
            }
            beginDate = this.dateTimePickerBeginDate.Value;
            endDate = this.dateTimePickerEndDate.Value;
            if (this.radioButtonIsCyc.Checked)
            {
                cyc = true;
            }
            if (this.checkBoxUse.Checked)
            {
                status = true;
            }
            if (this.checkBoxCanUpdate.Checked)
            {
                update = true;
            }
            if (!Validator.checkRequired(EditThemeText))
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "提醒主题不能为空！", "Ok", "warning");
                textBoxTheme.Focus();
                flagBool = false;
            }
            else if (Common.StringPlus.GetStrLength(EditThemeText) > 100)
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "提醒主题长度过长！", "Ok", "warning");
                textBoxTheme.Focus();
                flagBool = false;
            }
            else if (!Validator.checkRequired(EditTimeText))
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "提醒时间不能为空！", "Ok", "warning");
                comboBoxTime.Focus();
                flagBool = false;
            }
            else if (!Validator.checkRequired(EditContentText) && !Validator.checkRequired(EditModeText))
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "请选择提醒内容或模版中的任意一项不能为空！", "Ok", "warning");
                richTextBoxRemark.Focus();
                flagBool = false;
            }
            else if (Common.StringPlus.GetStrLength(EditContentText) > 200)
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "提醒内容长度过长！", "Ok", "warning");
                richTextBoxRemark.Focus();
                flagBool = false;
            }
            else if (cyc)
            {
                if (beginDate.Date < TimerClass.SystemTimer.GetServerDateTimer().Date)
                {
                    Tools.MsgBox msg = new Tools.MsgBox();
                    msg.Show(this, "开始日期不能小于当前日期！", "Ok", "warning");
                    dateTimePickerBeginDate.Focus();
                    flagBool = false;
                }
                else if (endDate.Date < beginDate.Date)
                {
                    Tools.MsgBox msg = new Tools.MsgBox();
                    msg.Show(this, "截止日期不能小于开始日期！", "Ok", "warning");
                    dateTimePickerEndDate.Focus();
                    flagBool = false;
                }
                else if (Validator.checkRequired(EditCycleText))
                {
                    // ts.Days counts whole days and includes the pickers' time of day. A start at
                    // 10:00 on day 1 and an end at 09:00 on day 8 give 6, not 7.
                    TimeSpan ts = endDate.Subtract(beginDate);
                    // GetCycleDay turns the cycle code into a number of days. If it returns 7 for
                    // a one-week cycle, a range from the 1st to the 5th gives ts.Days 4 and is
                    // rejected.
                    int day = remind_bll.GetCycleDay(EditCycleText);
                    if (ts.Days < day)
                    {
                        Tools.MsgBox msg = new Tools.MsgBox();
                        msg.Show(this, "循环天数不能大于截止日期总天数！", "Ok", "warning");
                        comboBoxCycle.Focus();
                        flagBool = false;
                    }
                }
                else
                {
                    Tools.MsgBox msg = new Tools.MsgBox();
                    msg.Show(this, "循环周期不能为空！", "Ok", "warning");
                    comboBoxCycle.Focus();
                    flagBool = false;
                }
            }
            else
            {
                // One-off reminders combine the begin date with the slot's display name, for
                // example "2024-01-05" and "08:30", and reject a moment earlier than server time.
                // The slot name must therefore parse as a time.
                Model.Entity.dict_code_item newCodeItem = code_item_bll.GetModelByCodeValue("RemindTime", EditTimeText);
                DateTime beginDateCompare = DateTime.Parse(beginDate.ToString("yyyy-MM-dd") + " " + newCodeItem.name);
                if (DateTime.Compare(beginDateCompare, TimerClass.SystemTimer.GetServerDateTimer()) < 0)
                {
                    Tools.MsgBox msg = new Tools.MsgBox();
                    msg.Show(this, "提醒时间不能小于当前时间！", "Ok", "warning");
                    this.comboBoxTime.Focus();
                    flagBool = false;
                }
            }
            if (flagBool)
            {
                // A template is created from the typed text only when none is selected. An empty
                // id from AddContent aborts the save.
                if (String.IsNullOrEmpty(EditModeText))
                {
                    // AddContent may show its own warning or question. A non-empty id becomes this
                    // reminder's content_id.
                    string modeId = this.AddContent();
                    if (String.IsNullOrEmpty(modeId))
                    {
                        flagBool = false;
                        return null;
                    }
                    else
                    {
                        EditModeText = modeId;
                    }
                }
                Model.Entity.user currentLoginUser = Model.Bean.LoginInfo.loginUser;
                // The fields are built only after every check has passed, so a failed check
                // returns null with no entity.
                remind = new Model.Entity.remind();
                remind.id = Guid.NewGuid().ToString("N");
                remind.theme = EditThemeText;
                remind.updatestatus = update;
                remind.usestatus = status;
                // Every new reminder is given circumstance "1", and edit mode copies that same
                // value onto the stored entity.
                remind.circumstance = "1";
                remind.type = EditTypeText;
                remind.begindate = beginDate;
                remind.enddate = endDate;
                remind.time = EditTimeText;
                remind.cycstatus = cyc;
                // cycleday is set only for recurring reminders and otherwise keeps the entity's
                // default.
                if (cyc)
                {
                    remind.cycleday = EditCycleText;
                }
                // Holds either the template the user chose or the one AddContent just created.
                remind.content_id = EditModeText;
                remind.remark = EditContentText;
                // The creation time comes from the server clock, not the local clock, which is the
                // same clock the date checks use.
                remind.createdate = TimerClass.SystemTimer.GetServerDateTimer();
                remind.createuser = currentLoginUser.id;
            }
            return remind;
        }

        /// <summary>
        /// Saves the typed content as a type "2" template titled with the theme. Returns its id, or
        /// an empty string when the length check fails, the overwrite is declined or Add returns
        /// false.
        /// </summary>
        public string AddContent()
        {
            string EditTitleText = this.textBoxTheme.Text;
            string EditModeText = this.richTextBoxRemark.Text;
            // The limit of 70 applies to StringPlus.GetStrLength, not to string.Length. The same
            // holds for the limits of 100 and 200 in CheckInputData.
            if (Common.StringPlus.GetStrLength(EditModeText) > 70)
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "短信内容长度不能超过70个字符！", "Ok", "warning");
                return String.Empty;
            }
            // Confirming deletes every template with this title before the new one is added.
            // Declining keeps them and adds nothing, so the save stops.
            if (this.CheckTitle(EditTitleText))
            {
                string overContent = "内容[name]已存在，是否覆盖？".Replace("[name]", " " + EditTitleText + " ");
                Tools.MsgBox msg = new Tools.MsgBox();
                if (msg.Show(this, overContent, "OkCancel", "question"))
                {
                    // Deletes every template whose title equals the theme, whatever its type,
                    // because CheckTitle searches all templates.
                    this.remind_content_bll.DeleteByTile(EditTitleText);
                }
                else
                {
                    return String.Empty;
                }
            }
            Model.Entity.remind_content content = new Model.Entity.remind_content();
            // A new id is made for each save, so an overwrite replaces the old template row with a
            // new one rather than updating it.
            content.id = Guid.NewGuid().ToString("N");
            content.title = EditTitleText;
            content.type = "2";
            content.content = EditModeText;
            // The template belongs to the login user's organisation, just like the reminder that
            // SaveData stores.
            content.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
            if (remind_content_bll.Add(content))
            {
                return content.id;
            }
            return String.Empty;
        }


        // 检查标题是否有效
        private bool CheckTitle(string title)
        {
            // Loads every template with an empty filter and compares titles exactly and
            // case-sensitively. Blank titles never match.
            bool flagBool = false;
            List<Model.Entity.remind_content> contents = remind_content_bll.GetModelList("");
            foreach (Model.Entity.remind_content content in contents)
            {
                if (Validator.checkRequired(content.title))
                {
                    if (title.Equals(content.title))
                    {
                        flagBool = true;
                    }
                }
            }
            return flagBool;
        }

        // 检查是否选择了提醒对象
        private bool CheckChooseUser()
        {
            // Only the count is checked. An entry's id and type are not looked up again before
            // saving.
            bool flagBool = false;
            if (this.chooseUser.Count > 0)
            {
                flagBool = true;
            }
            else
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "提醒对象不能为空！", "Ok", "warning");
            }
            return flagBool;
        }

        // 重置数据
        private void ResetData()
        {
            // Does nothing in edit mode. The two Clear calls clear the lists that the binding
            // sources wrap, so the chosen list, including the login user added by SetNullData,
            // ends up empty.
            if (this.isAdd)
            {
                this.textBoxTheme.Text = "";
                this.checkBoxUse.Checked = true;
                this.checkBoxCanUpdate.Checked = true;
                this.dateTimePickerBeginDate.Value = TimerClass.SystemTimer.GetServerDateTimer();
                this.dateTimePickerEndDate.Value = TimerClass.SystemTimer.GetServerDateTimer();
                this.richTextBoxRemark.Text = "";
                this.SetNullData();
                this.bindingSourceUser.Clear();
                this.bindingSourceChooseUser.Clear();
                this.comboBoxCycle.Enabled = false;
                this.textBoxTheme.Focus();
            }
        }

        /// <summary>
        /// 搜索名称查找
        /// </summary>
        /// <param name="searchTxt">查询数据</param>
        private void SearchName(string userType, string searchTxt)
        {
            // Only type "1" filters. Any other type leaves the list box unchanged.
            if ("1".Equals(userType))
            {
                List<Model.Entity.user> ens = new List<Model.Entity.user>();
                if (Validator.checkRequired(searchTxt))
                {
                    foreach (Model.Entity.user user in this.users)
                    {
                        // IndexOf is case-sensitive, so "an" matches "Jane" and "Dan" but not
                        // "ANN".
                        if (user.name.IndexOf(searchTxt) > -1)
                        {
                            ens.Add(user);
                        }
                    }
                }
                else
                {
                    // Binds the shared users list itself, so the full list is shown again.
                    ens = this.users;
                }
                this.bindingSourceUser.DataSource = new BindingList<Model.Entity.user>(ens);
                this.listBoxUserMember.DataSource = this.bindingSourceUser;
            }
        }

        /// <summary>
        /// 检查时间格式是否正确
        /// </summary>
        /// <param name="hour">小时</param>
        /// <param name="minute">分钟</param>
        /// <returns>true：正确；false：不正确</returns>
        private bool CheckTimeFormat(int hour, int minute)
        {
            // Accepts hours 0 to 23 and minutes 0 to 59. For example, "23:59" passes, "24:00" is
            // refused with the hour message, and "07:60" is refused with the minute message.
            bool flagBool = true;
            if (hour > 24)
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "不能大于24小时！", "Ok", "warning");
                flagBool = false;
            }
            else if (hour == 24)
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "不能大于24小时！", "Ok", "warning");
                flagBool = false;
            }
            else if (minute > 59)
            {
                Tools.MsgBox msg = new Tools.MsgBox();
                msg.Show(this, "不能大于59分钟！", "Ok", "warning");
                flagBool = false;
            }
            return flagBool;
        }

        /// <summary>
        /// 检查时间是否存在
        /// </summary>
        /// <param name="hour">小时</param>
        /// <param name="minute">分钟</param>
        /// <returns>true：存在；false：不存在</returns>
        private bool CheckTimeExist(int hour, int minute)
        {
            // Matches on display text, unlike LoadComboBoxRemindTime, which matches on value. The
            // blank first item never matches.
            bool flagBool = false;
            string time = this.TimeToStr(hour, minute);
            foreach (Common.ComboBoxItem.ListItem listItem in this.comboBoxTime.Items)
            {
                if (time.Equals(listItem.Text))
                {
                    flagBool = true;
                }
            }
            return flagBool;
        }

        // 解析时间格式为字符串
        private string TimeToStr(int hour, int minute)
        {
            // Pads each part to two digits so the result has the same form as the slot names. For
            // example, (8, 5) gives "08:05" and (14, 30) gives "14:30".
            string time = "";
            if (hour < 10)
            {
                time += "0" + hour;
            }
            else
            {
                time += hour;
            }
            if (minute < 10)
            {
                time += ":0" + minute;
            }
            else
            {
                time += ":" + minute;
            }
            return time;
        }

        /// <summary>
        /// 保存提示时间数据
        /// </summary>
        private void SaveTime(int hour, int minute)
        {
            // The count includes the blank first item. With the blank item and three slots, size
            // is 5, so the new slot gets value "5" and order 5.
            int size = this.comboBoxTime.Items.Count + 1;
            string time = this.TimeToStr(hour, minute);
            Model.Entity.dict_code codeEntity = code_bll.GetModelByCode("RemindTime");
            // Nothing is stored or added to the list unless the "RemindTime" code entry exists.
            if (codeEntity != null)
            {
                Model.Entity.dict_code_item itemEntity = new Model.Entity.dict_code_item();
                itemEntity.id = System.Guid.NewGuid().ToString("N");
                itemEntity.name = time;
                // The else branch runs only when the combo box is empty, which gives value "1".
                if (size >= 2)
                {
                    itemEntity.value = size.ToString();
                    itemEntity.taxis = size;
                }
                else
                {
                    itemEntity.value = "1";
                    itemEntity.taxis = 1;
                }
                // Links the slot to the "RemindTime" code, so GetCodeItemByCodeName returns it the
                // next time the list loads.
                itemEntity.code_id = codeEntity.id;
                itemEntity.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                // The new slot inherits Is_system from the login user.
                if (Model.Bean.LoginInfo.loginUser.Is_system)
                {
                    itemEntity.Is_system = true;
                }
                else
                {
                    itemEntity.Is_system = false;
                }
                code_item_bll.Add(itemEntity);
                // Appending the item lets it be chosen at once and lets CheckTimeExist see it
                // without reloading.
                this.comboBoxTime.Items.Add(new Common.ComboBoxItem.ListItem(itemEntity.value, itemEntity.name));
            }
        }

        /// <summary>
        /// 保存自动提醒消息信息
        /// </summary>
        public bool buttonSourceSave(Model.Entity.remind mer)
        {
            // Stores the given reminder under a new id and links only the login user, with type
            // "0". The queue is built from chooseUser, not from that row. It needs remind_bll,
            // reuser_bll, queue_bll and chooseUser to exist first.
            try
            {
                var ret = false;
                var _entity = mer;
                var guid = System.Guid.NewGuid().ToString("N");
                _entity.id = guid;
                remind_bll.Add(_entity);
                BLL.Entity.user user_bll = new BLL.Entity.user();
                Model.Entity.user user = Model.Bean.LoginInfo.loginUser;
                Model.Entity.remind_user reUser = new Model.Entity.remind_user();
                reUser.remind_id = guid; reUser.user_id = user.id; reUser.user_type = "0";
                reuser_bll.Add(reUser);
                queue_bll.BuildQueueDataByRmind(_entity, this.chooseUser);
                ret = true;
                return ret;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Creates the same business objects as ShowRemindAddEditDialog, including a new
        /// chooseUser, then fills the lists through SetNullData.
        /// </summary>
        private void InitNullData(string displayIndex)
        {
            this.remind_bll = new BLL.Entity.remind();
            this.message_bll = new BLL.Entity.message();
            this.user_bll = new BLL.Entity.user();
            this.baby_bll = new BLL.Entity.baby();
            this.custom_bll = new BLL.Entity.custom();
            this.queue_bll = new BLL.Entity.remind_queue();
            this.reuser_bll = new BLL.Entity.remind_user();
            this.remind_content_bll = new BLL.Entity.remind_content();
            this.code_item_bll = new BLL.Entity.dict_code_item();
            this.user_assignment_bll = new BLL.Entity.user_assignment();
            this.chooseUser = new List<Model.Bean.RemindUserBean>();
            this.SetNullData();
        }

        /// <summary>
        /// Releases the components container, which owns the two binding sources, before the base
        /// form disposes its controls.
        /// </summary>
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
        /// Also wires the event handlers. buttonSearch.Click goes to buttonReset_Click, and the
        /// member and chosen lists display name and user_name. The form starts in one-off mode,
        /// with radioButtonNoCyc checked, the cycle disabled and the end date hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTheme = new Common.MyTextBox();
            this.checkBoxUse = new System.Windows.Forms.CheckBox();
            this.checkBoxCanUpdate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonIsCyc = new System.Windows.Forms.RadioButton();
            this.radioButtonNoCyc = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxCycle = new System.Windows.Forms.ComboBox();
            this.labelBeginEndDate = new System.Windows.Forms.Label();
            this.dateTimePickerBeginDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.labelSpace = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxTime = new System.Windows.Forms.ComboBox();
            this.linkLabelOtherTime = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxContent = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.richTextBoxRemark = new Common.MyTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxUserType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxNameSearch = new Common.MyTextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.listBoxUserMember = new System.Windows.Forms.ListBox();
            this.bindingSourceUser = new System.Windows.Forms.BindingSource(this.components);
            this.listBoxChooseUserMember = new System.Windows.Forms.ListBox();
            this.bindingSourceChooseUser = new System.Windows.Forms.BindingSource(this.components);
            this.buttonChooseAll = new System.Windows.Forms.Button();
            this.panelViewOtherTimes = new System.Windows.Forms.Panel();
            this.buttonSaveOtherTime = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.maskedTextBoxOtherTime = new System.Windows.Forms.MaskedTextBox();
            this.panelViewMessageHead = new System.Windows.Forms.Panel();
            this.buttonClosePanel = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonChoose = new System.Windows.Forms.Button();
            this.buttonCancel2 = new System.Windows.Forms.Button();
            this.buttonCancelAll = new System.Windows.Forms.Button();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChooseUser)).BeginInit();
            this.panelViewOtherTimes.SuspendLayout();
            this.panelViewMessageHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "提醒管理-编辑提醒";
            // 
            // labelTip
            // 
            this.labelTip.Size = new System.Drawing.Size(83, 12);
            this.labelTip.Text = "提醒编辑管理";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(715, 446);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(715, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 405);
            this.panelBottom.Size = new System.Drawing.Size(715, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(715, 54);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.buttonCancelAll);
            this.panelCnter.Controls.Add(this.buttonCancel2);
            this.panelCnter.Controls.Add(this.buttonChoose);
            this.panelCnter.Controls.Add(this.panelViewOtherTimes);
            this.panelCnter.Controls.Add(this.richTextBoxRemark);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Controls.Add(this.textBoxTheme);
            this.panelCnter.Controls.Add(this.buttonChooseAll);
            this.panelCnter.Controls.Add(this.checkBoxUse);
            this.panelCnter.Controls.Add(this.listBoxChooseUserMember);
            this.panelCnter.Controls.Add(this.checkBoxCanUpdate);
            this.panelCnter.Controls.Add(this.listBoxUserMember);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.buttonSearch);
            this.panelCnter.Controls.Add(this.radioButtonIsCyc);
            this.panelCnter.Controls.Add(this.textBoxNameSearch);
            this.panelCnter.Controls.Add(this.radioButtonNoCyc);
            this.panelCnter.Controls.Add(this.label10);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.comboBoxUserType);
            this.panelCnter.Controls.Add(this.comboBoxCycle);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.labelBeginEndDate);
            this.panelCnter.Controls.Add(this.dateTimePickerBeginDate);
            this.panelCnter.Controls.Add(this.label8);
            this.panelCnter.Controls.Add(this.dateTimePickerEndDate);
            this.panelCnter.Controls.Add(this.linkLabel1);
            this.panelCnter.Controls.Add(this.labelSpace);
            this.panelCnter.Controls.Add(this.comboBoxContent);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.comboBoxTime);
            this.panelCnter.Controls.Add(this.linkLabelOtherTime);
            this.panelCnter.Size = new System.Drawing.Size(715, 316);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(649, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(551, 4);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSubmit.FlatAppearance.BorderSize = 0;
            this.buttonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonDefine_Click);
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
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "提醒主题：";
            // 
            // textBoxTheme
            // 
            this.textBoxTheme.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxTheme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTheme.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTheme.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxTheme.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxTheme.Location = new System.Drawing.Point(89, 22);
            this.textBoxTheme.Name = "textBoxTheme";
            this.textBoxTheme.Size = new System.Drawing.Size(200, 21);
            this.textBoxTheme.TabIndex = 0;
            // 
            // checkBoxUse
            // 
            this.checkBoxUse.AutoSize = true;
            this.checkBoxUse.Checked = true;
            this.checkBoxUse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUse.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkBoxUse.Location = new System.Drawing.Point(298, 23);
            this.checkBoxUse.Name = "checkBoxUse";
            this.checkBoxUse.Size = new System.Drawing.Size(48, 16);
            this.checkBoxUse.TabIndex = 1;
            this.checkBoxUse.Text = "启用";
            this.checkBoxUse.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanUpdate
            // 
            this.checkBoxCanUpdate.AutoSize = true;
            this.checkBoxCanUpdate.Checked = true;
            this.checkBoxCanUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCanUpdate.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkBoxCanUpdate.Location = new System.Drawing.Point(352, 23);
            this.checkBoxCanUpdate.Name = "checkBoxCanUpdate";
            this.checkBoxCanUpdate.Size = new System.Drawing.Size(48, 16);
            this.checkBoxCanUpdate.TabIndex = 2;
            this.checkBoxCanUpdate.Text = "编辑";
            this.checkBoxCanUpdate.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(18, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "是否循环：";
            // 
            // radioButtonIsCyc
            // 
            this.radioButtonIsCyc.AutoSize = true;
            this.radioButtonIsCyc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonIsCyc.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.radioButtonIsCyc.Location = new System.Drawing.Point(89, 58);
            this.radioButtonIsCyc.Name = "radioButtonIsCyc";
            this.radioButtonIsCyc.Size = new System.Drawing.Size(35, 16);
            this.radioButtonIsCyc.TabIndex = 3;
            this.radioButtonIsCyc.TabStop = true;
            this.radioButtonIsCyc.Text = "是";
            this.radioButtonIsCyc.UseVisualStyleBackColor = true;
            this.radioButtonIsCyc.CheckedChanged += new System.EventHandler(this.radioButtonIsCyc_CheckedChanged);
            // 
            // radioButtonNoCyc
            // 
            this.radioButtonNoCyc.AutoSize = true;
            this.radioButtonNoCyc.Checked = true;
            this.radioButtonNoCyc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonNoCyc.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.radioButtonNoCyc.Location = new System.Drawing.Point(132, 58);
            this.radioButtonNoCyc.Name = "radioButtonNoCyc";
            this.radioButtonNoCyc.Size = new System.Drawing.Size(35, 16);
            this.radioButtonNoCyc.TabIndex = 4;
            this.radioButtonNoCyc.TabStop = true;
            this.radioButtonNoCyc.Text = "否";
            this.radioButtonNoCyc.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(201, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "循环周期：";
            // 
            // comboBoxCycle
            // 
            this.comboBoxCycle.BackColor = System.Drawing.Color.White;
            this.comboBoxCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCycle.Enabled = false;
            this.comboBoxCycle.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxCycle.FormattingEnabled = true;
            this.comboBoxCycle.Location = new System.Drawing.Point(272, 57);
            this.comboBoxCycle.MaxDropDownItems = 100;
            this.comboBoxCycle.Name = "comboBoxCycle";
            this.comboBoxCycle.Size = new System.Drawing.Size(128, 20);
            this.comboBoxCycle.TabIndex = 5;
            // 
            // labelBeginEndDate
            // 
            this.labelBeginEndDate.AutoSize = true;
            this.labelBeginEndDate.Font = new System.Drawing.Font("宋体", 9F);
            this.labelBeginEndDate.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelBeginEndDate.Location = new System.Drawing.Point(18, 94);
            this.labelBeginEndDate.Name = "labelBeginEndDate";
            this.labelBeginEndDate.Size = new System.Drawing.Size(65, 12);
            this.labelBeginEndDate.TabIndex = 13;
            this.labelBeginEndDate.Text = "提醒日期：";
            // 
            // dateTimePickerBeginDate
            // 
            this.dateTimePickerBeginDate.CalendarForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dateTimePickerBeginDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerBeginDate.Location = new System.Drawing.Point(89, 88);
            this.dateTimePickerBeginDate.Name = "dateTimePickerBeginDate";
            this.dateTimePickerBeginDate.Size = new System.Drawing.Size(142, 21);
            this.dateTimePickerBeginDate.TabIndex = 6;
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.CalendarForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(250, 88);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(150, 21);
            this.dateTimePickerEndDate.TabIndex = 7;
            this.dateTimePickerEndDate.Visible = false;
            // 
            // labelSpace
            // 
            this.labelSpace.AutoSize = true;
            this.labelSpace.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelSpace.Location = new System.Drawing.Point(235, 94);
            this.labelSpace.Name = "labelSpace";
            this.labelSpace.Size = new System.Drawing.Size(11, 12);
            this.labelSpace.TabIndex = 49;
            this.labelSpace.Text = "-";
            this.labelSpace.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(18, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 50;
            this.label5.Text = "提醒时间：";
            // 
            // comboBoxTime
            // 
            this.comboBoxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxTime.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxTime.FormattingEnabled = true;
            this.comboBoxTime.Location = new System.Drawing.Point(89, 125);
            this.comboBoxTime.MaxDropDownItems = 100;
            this.comboBoxTime.Name = "comboBoxTime";
            this.comboBoxTime.Size = new System.Drawing.Size(142, 20);
            this.comboBoxTime.TabIndex = 8;
            // 
            // linkLabelOtherTime
            // 
            this.linkLabelOtherTime.AutoSize = true;
            this.linkLabelOtherTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelOtherTime.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.linkLabelOtherTime.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelOtherTime.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelOtherTime.Location = new System.Drawing.Point(237, 128);
            this.linkLabelOtherTime.Name = "linkLabelOtherTime";
            this.linkLabelOtherTime.Size = new System.Drawing.Size(53, 12);
            this.linkLabelOtherTime.TabIndex = 9;
            this.linkLabelOtherTime.TabStop = true;
            this.linkLabelOtherTime.Text = "其他时间";
            this.linkLabelOtherTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOtherTime_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(18, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "内容模板：";
            // 
            // comboBoxContent
            // 
            this.comboBoxContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxContent.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxContent.FormattingEnabled = true;
            this.comboBoxContent.Location = new System.Drawing.Point(89, 160);
            this.comboBoxContent.MaxDropDownItems = 100;
            this.comboBoxContent.Name = "comboBoxContent";
            this.comboBoxContent.Size = new System.Drawing.Size(270, 20);
            this.comboBoxContent.TabIndex = 10;
            this.comboBoxContent.SelectedIndexChanged += new System.EventHandler(this.comboBoxContent_SelectedIndexChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabel1.Location = new System.Drawing.Point(365, 163);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "提醒模板";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label8.Location = new System.Drawing.Point(18, 196);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 56;
            this.label8.Text = "提醒内容：";
            // 
            // richTextBoxRemark
            // 
            this.richTextBoxRemark.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.richTextBoxRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxRemark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBoxRemark.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.richTextBoxRemark.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.richTextBoxRemark.Location = new System.Drawing.Point(89, 196);
            this.richTextBoxRemark.Multiline = true;
            this.richTextBoxRemark.Name = "richTextBoxRemark";
            this.richTextBoxRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.richTextBoxRemark.Size = new System.Drawing.Size(329, 100);
            this.richTextBoxRemark.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(422, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 58;
            this.label9.Text = "用户类别：";
            // 
            // comboBoxUserType
            // 
            this.comboBoxUserType.BackColor = System.Drawing.Color.White;
            this.comboBoxUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUserType.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxUserType.FormattingEnabled = true;
            this.comboBoxUserType.Location = new System.Drawing.Point(483, 21);
            this.comboBoxUserType.MaxDropDownItems = 100;
            this.comboBoxUserType.Name = "comboBoxUserType";
            this.comboBoxUserType.Size = new System.Drawing.Size(70, 20);
            this.comboBoxUserType.TabIndex = 13;
            this.comboBoxUserType.SelectedIndexChanged += new System.EventHandler(this.comboBoxUserType_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label10.Location = new System.Drawing.Point(562, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 60;
            this.label10.Text = "用户姓名：";
            // 
            // textBoxNameSearch
            // 
            this.textBoxNameSearch.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.textBoxNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNameSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxNameSearch.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxNameSearch.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.textBoxNameSearch.Location = new System.Drawing.Point(623, 21);
            this.textBoxNameSearch.Name = "textBoxNameSearch";
            this.textBoxNameSearch.Size = new System.Drawing.Size(70, 21);
            this.textBoxNameSearch.TabIndex = 14;
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackgroundImage = Properties.Resources.button2_unselect;
            this.buttonSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSearch.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSearch.FlatAppearance.BorderSize = 0;
            this.buttonSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSearch.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonSearch.Location = new System.Drawing.Point(614, 51);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(81, 31);
            this.buttonSearch.TabIndex = 15;
            this.buttonSearch.Text = "查  找";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonReset_Click);
            this.buttonSearch.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonSearch.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // listBoxUserMember
            // 
            this.listBoxUserMember.BackColor = System.Drawing.Color.White;
            this.listBoxUserMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxUserMember.DataSource = this.bindingSourceUser;
            this.listBoxUserMember.DisplayMember = "name";
            this.listBoxUserMember.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxUserMember.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listBoxUserMember.FormattingEnabled = true;
            this.listBoxUserMember.ItemHeight = 12;
            this.listBoxUserMember.Location = new System.Drawing.Point(424, 90);
            this.listBoxUserMember.Name = "listBoxUserMember";
            this.listBoxUserMember.Size = new System.Drawing.Size(100, 206);
            this.listBoxUserMember.TabIndex = 16;
            this.listBoxUserMember.ValueMember = "id";
            // 
            // bindingSourceUser
            // 
            this.bindingSourceUser.DataSource = typeof(Model.Entity.user);
            // 
            // listBoxChooseUserMember
            // 
            this.listBoxChooseUserMember.BackColor = System.Drawing.Color.White;
            this.listBoxChooseUserMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxChooseUserMember.DataSource = this.bindingSourceChooseUser;
            this.listBoxChooseUserMember.DisplayMember = "user_name";
            this.listBoxChooseUserMember.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxChooseUserMember.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listBoxChooseUserMember.FormattingEnabled = true;
            this.listBoxChooseUserMember.ItemHeight = 12;
            this.listBoxChooseUserMember.Location = new System.Drawing.Point(595, 90);
            this.listBoxChooseUserMember.Name = "listBoxChooseUserMember";
            this.listBoxChooseUserMember.Size = new System.Drawing.Size(100, 206);
            this.listBoxChooseUserMember.TabIndex = 21;
            this.listBoxChooseUserMember.ValueMember = "user_id";
            // 
            // bindingSourceChooseUser
            // 
            this.bindingSourceChooseUser.DataSource = typeof(Model.Bean.RemindUserBean);
            // 
            // buttonChooseAll
            // 
            this.buttonChooseAll.BackgroundImage = Properties.Resources.button2_unselect;
            this.buttonChooseAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonChooseAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonChooseAll.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonChooseAll.FlatAppearance.BorderSize = 0;
            this.buttonChooseAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonChooseAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonChooseAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonChooseAll.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonChooseAll.Location = new System.Drawing.Point(529, 125);
            this.buttonChooseAll.Name = "buttonChooseAll";
            this.buttonChooseAll.Size = new System.Drawing.Size(60, 23);
            this.buttonChooseAll.TabIndex = 17;
            this.buttonChooseAll.Text = ">>";
            this.buttonChooseAll.UseVisualStyleBackColor = true;
            this.buttonChooseAll.Click += new System.EventHandler(this.buttonChooseAll_Click);
            this.buttonChooseAll.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonChooseAll.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // panelViewOtherTimes
            // 
            this.panelViewOtherTimes.BackColor = System.Drawing.Color.White;
            this.panelViewOtherTimes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelViewOtherTimes.Controls.Add(this.buttonSaveOtherTime);
            this.panelViewOtherTimes.Controls.Add(this.label4);
            this.panelViewOtherTimes.Controls.Add(this.maskedTextBoxOtherTime);
            this.panelViewOtherTimes.Controls.Add(this.panelViewMessageHead);
            this.panelViewOtherTimes.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelViewOtherTimes.Location = new System.Drawing.Point(296, 128);
            this.panelViewOtherTimes.Name = "panelViewOtherTimes";
            this.panelViewOtherTimes.Size = new System.Drawing.Size(205, 115);
            this.panelViewOtherTimes.TabIndex = 107;
            this.panelViewOtherTimes.Visible = false;
            // 
            // buttonSaveOtherTime
            // 
            this.buttonSaveOtherTime.BackgroundImage = Properties.Resources.button2_unselect;
            this.buttonSaveOtherTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSaveOtherTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSaveOtherTime.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSaveOtherTime.FlatAppearance.BorderSize = 0;
            this.buttonSaveOtherTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSaveOtherTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSaveOtherTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveOtherTime.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSaveOtherTime.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonSaveOtherTime.Location = new System.Drawing.Point(120, 78);
            this.buttonSaveOtherTime.Name = "buttonSaveOtherTime";
            this.buttonSaveOtherTime.Size = new System.Drawing.Size(78, 31);
            this.buttonSaveOtherTime.TabIndex = 23;
            this.buttonSaveOtherTime.Text = "保  存";
            this.buttonSaveOtherTime.UseVisualStyleBackColor = true;
            this.buttonSaveOtherTime.Click += new System.EventHandler(this.buttonSaveOtherTime_Click);
            this.buttonSaveOtherTime.MouseEnter += new System.EventHandler(this.buttonSaveOtherTime_MouseEnter);
            this.buttonSaveOtherTime.MouseLeave += new System.EventHandler(this.buttonSaveOtherTime_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(12, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 51;
            this.label4.Text = "其他时间：";
            // 
            // maskedTextBoxOtherTime
            // 
            this.maskedTextBoxOtherTime.BackColor = System.Drawing.Color.White;
            this.maskedTextBoxOtherTime.BeepOnError = true;
            this.maskedTextBoxOtherTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxOtherTime.Font = new System.Drawing.Font("宋体", 10F);
            this.maskedTextBoxOtherTime.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.maskedTextBoxOtherTime.Location = new System.Drawing.Point(83, 45);
            this.maskedTextBoxOtherTime.Mask = "99:99";
            this.maskedTextBoxOtherTime.Name = "maskedTextBoxOtherTime";
            this.maskedTextBoxOtherTime.PromptChar = ' ';
            this.maskedTextBoxOtherTime.Size = new System.Drawing.Size(78, 23);
            this.maskedTextBoxOtherTime.TabIndex = 22;
            this.maskedTextBoxOtherTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelViewMessageHead
            // 
            this.panelViewMessageHead.BackgroundImage = Properties.Resources.list_top1;
            this.panelViewMessageHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelViewMessageHead.Controls.Add(this.buttonClosePanel);
            this.panelViewMessageHead.Controls.Add(this.label15);
            this.panelViewMessageHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelViewMessageHead.Location = new System.Drawing.Point(0, 0);
            this.panelViewMessageHead.Name = "panelViewMessageHead";
            this.panelViewMessageHead.Size = new System.Drawing.Size(203, 31);
            this.panelViewMessageHead.TabIndex = 0;
            // 
            // buttonClosePanel
            // 
            this.buttonClosePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClosePanel.BackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.BackgroundImage = Properties.Resources.close;
            this.buttonClosePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClosePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClosePanel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClosePanel.FlatAppearance.BorderSize = 0;
            this.buttonClosePanel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClosePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClosePanel.Location = new System.Drawing.Point(169, 0);
            this.buttonClosePanel.Name = "buttonClosePanel";
            this.buttonClosePanel.Size = new System.Drawing.Size(29, 22);
            this.buttonClosePanel.TabIndex = 24;
            this.buttonClosePanel.TabStop = false;
            this.buttonClosePanel.UseVisualStyleBackColor = false;
            this.buttonClosePanel.Click += new System.EventHandler(this.buttonClosePanel_Click);
            this.buttonClosePanel.MouseEnter += new System.EventHandler(this.buttonClosePanel_MouseEnter);
            this.buttonClosePanel.MouseLeave += new System.EventHandler(this.buttonClosePanel_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(29, 112, 145);
            this.label15.Location = new System.Drawing.Point(7, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 15);
            this.label15.TabIndex = 1;
            this.label15.Text = "其他时间";
            // 
            // buttonChoose
            // 
            this.buttonChoose.BackgroundImage = Properties.Resources.button2_unselect;
            this.buttonChoose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonChoose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonChoose.FlatAppearance.BorderSize = 0;
            this.buttonChoose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonChoose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonChoose.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonChoose.Location = new System.Drawing.Point(529, 166);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(60, 23);
            this.buttonChoose.TabIndex = 18;
            this.buttonChoose.Text = ">";
            this.buttonChoose.UseVisualStyleBackColor = true;
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            this.buttonChoose.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonChoose.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // buttonCancel2
            // 
            this.buttonCancel2.BackgroundImage = Properties.Resources.button2_unselect;
            this.buttonCancel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCancel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancel2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancel2.FlatAppearance.BorderSize = 0;
            this.buttonCancel2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel2.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonCancel2.Location = new System.Drawing.Point(529, 207);
            this.buttonCancel2.Name = "buttonCancel2";
            this.buttonCancel2.Size = new System.Drawing.Size(60, 23);
            this.buttonCancel2.TabIndex = 19;
            this.buttonCancel2.Text = "<";
            this.buttonCancel2.UseVisualStyleBackColor = true;
            this.buttonCancel2.Click += new System.EventHandler(this.buttonCancel2_Click);
            this.buttonCancel2.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonCancel2.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // buttonCancelAll
            // 
            this.buttonCancelAll.BackgroundImage = Properties.Resources.button2_unselect;
            this.buttonCancelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCancelAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancelAll.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancelAll.FlatAppearance.BorderSize = 0;
            this.buttonCancelAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelAll.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonCancelAll.Location = new System.Drawing.Point(529, 245);
            this.buttonCancelAll.Name = "buttonCancelAll";
            this.buttonCancelAll.Size = new System.Drawing.Size(60, 23);
            this.buttonCancelAll.TabIndex = 20;
            this.buttonCancelAll.Text = "<<";
            this.buttonCancelAll.UseVisualStyleBackColor = true;
            this.buttonCancelAll.Click += new System.EventHandler(this.buttonCancelAll_Click);
            this.buttonCancelAll.MouseEnter += new System.EventHandler(this.PublicButton_MouseEnter);
            this.buttonCancelAll.MouseLeave += new System.EventHandler(this.PublicButton_MouseLeave);
            // 
            // RemindAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 446);
            this.Name = "RemindAddEdit";
            this.Opacity = 1D;
            this.Text = "提醒管理-编辑提醒";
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
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChooseUser)).EndInit();
            this.panelViewOtherTimes.ResumeLayout(false);
            this.panelViewOtherTimes.PerformLayout();
            this.panelViewMessageHead.ResumeLayout(false);
            this.panelViewMessageHead.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// A parameterless void delegate type. The refresh callback in SaveData is invoked the same
        /// way, with no arguments.
        /// </summary>
        public delegate void LoadComboBoxRemindTimeHandler();
    }
}
