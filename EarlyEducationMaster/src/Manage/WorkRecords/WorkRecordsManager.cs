/*
 * Shows a customer grid beside a panel for creating dated reminders, and lets the user add custom
 * reminder times. Each load hands the worker a delegate that fills a field (roomDataSet,
 * remindTimeItems, remindContents or userList) and a handler that binds that field to a control,
 * so the fields are shared between the two halves of each load. On Load the worker is initialised
 * first, InitObject creates the BLL objects, and then the time, template, customer and contact
 * lists are requested in that order. Searches build a filter string that DataBindCustomList passes
 * to custom_bll.GetList. Adding a reminder runs CheckInputData, which checks the inputs against
 * the server clock, may first store the typed text as a new template through AddContent, and
 * builds a remind entity that RemindAddEdit.buttonSourceSave persists. A grid click stores the row
 * id in currentlyId, which a double click then hands to the CustomAddEdit dialog.
 */
namespace EarlyEducationMaster.Com.Manage.WorkRecords
{
    using Common;
    using ValidatorForm = Common.ValidatorForm;
    using Common.ComboBoxItem;
    using EarlyEducationMaster.Com.Manage.Custom;
    using EarlyEducationMaster.Com.Manage.PublicFrom;
    using EarlyEducationMaster.Com.Manage.Remind;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;
    using EarlyEducationMaster.Properties;
    using Model.Bean;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using TimerClass;

    /// <summary>
    /// Built on EditParentForm, whose panels and buttons InitializeComponent sizes; the inherited
    /// submit button is disabled and hidden there, so the reminder link and grid events drive the
    /// form instead.
    /// </summary>
    public class WorkRecordsManager : EditParentForm
    {
        /// <summary>
        /// Id of the customer row last clicked, read by the double-click handler and passed to
        /// CustomAddEdit.
        /// </summary>
        private string currentlyId = "-1";
        /// <summary>
        /// The BLL objects below are created in InitObject, and every loader delegate reads them,
        /// so they must exist before any load starts.
        /// </summary>
        private BLL.Entity.remind_queue queue_bll;
        private BLL.Entity.remind remind_bll;
        private BLL.Entity.remind_content remind_content_bll;
        private List<RemindUserBean> chooseUser;
        private BLL.Entity.user user_bll;
        private BLL.Entity.custom custom_bll;
        private BLL.Entity.dict_code code_bll;
        private BLL.Entity.dict_code_item code_item_bll;
        private BLL.Entity.user_assignment user_assignment_bll;
        /// <summary>
        /// Copied from LoginInfo.loginUser during Load; the type "1" branch of Load reads its id to
        /// build the initial filter.
        /// </summary>
        private Model.Entity.user LoginUser;
        /// <summary>
        /// The four fields below are each written by a loader delegate and read by its matching
        /// bind handler; every reload overwrites them.
        /// </summary>
        private List<Model.Entity.dict_code_item> remindTimeItems;
        private List<Model.Entity.remind_content> remindContents;
        /// <summary>
        /// Result of the latest customer query, replaced by every DataBindCustomList call.
        /// </summary>
        private DataSet roomDataSet;
        private List<Model.Entity.user> userList;
        private IContainer components;
        private BindingSource bindingSourceCustom;
        /// <summary>
        /// Set only by the one-argument constructor; Load compares it with "1" to choose the
        /// initial customer filter.
        /// </summary>
        private string type = "";
        private Panel panel1;
        private Panel panel3;
        private Panel panel5;
        private MyTextBox txtContent;
        private LinkLabel buttonAddRemind;
        private LinkLabel linkLabel1;
        private ComboBox comboBoxContent;
        private LinkLabel linkLabelOtherTime;
        private ComboBox comboBoxTime;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerBegin;
        private ComboBox comboBoxCycle;
        private MyTextBox txtTile;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label3;
        private Label label4;
        private Label label7;
        private Label label6;
        private Panel panel4;
        private PictureBox pbLoading;
        private Panel panelViewOtherTimes;
        private Button buttonSaveOtherTime;
        private Label label5;
        private MaskedTextBox maskedTextBoxOtherTime;
        private Panel panelViewMessageHead;
        private Button buttonClosePanel;
        private Label label15;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn genearchName;
        private DataGridViewTextBoxColumn nickName;
        private DataGridViewTextBoxColumn linkPhone;
        private DataGridViewTextBoxColumn teacher_name;
        private DataGridViewTextBoxColumn enroll_date_view;
        private DataGridViewTextBoxColumn linkUser;
        private DataGridViewTextBoxColumn baby_id;
        private Panel panel2;
        private Button buttonAllCustom;
        private Button buttonMyCustom;
        private Button buttonSearch;
        private ComboBox comboLinkuser;
        private Label label2;
        private Label label1;
        private MyTextBox txtName;
        /// <summary>
        /// Each load passes ActionT a delegate that fills a field and a handler that binds it; Load
        /// calls Init on the worker before the first ActionT.
        /// </summary>
        private WorkerHelper worker = new WorkerHelper();

        /// <summary>
        /// Leaves type empty, so Load lists all customers.
        /// </summary>
        public WorkRecordsManager()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the mode string that WorkRecordsManager_Load reads after the controls are built.
        /// </summary>
        public WorkRecordsManager(string _type)
        {
            this.InitializeComponent();
            this.type = _type;
        }

        /// <summary>
        /// Stores the typed content as a new template titled by txtTile and returns its new id. It
        /// returns an empty string if the content is too long, if the user declines to overwrite an
        /// existing title, or if Add fails, and CheckInputData stops on that empty result.
        /// </summary>
        public string AddContent()
        {
            string title = this.txtTile.Text;
            string content = this.txtContent.Text;
            // This limit of 70 is stricter than the 200 checked in CheckInputData. Content of 71
            // to 200 units passes that check and is stopped here, which makes CheckInputData
            // return null.
            if (StringPlus.GetStrLength(content) > 70)
            {
                new MsgBox().Show(this, "短信内容长度不能超过70个字符！", "Ok", "warning");
                return string.Empty;
            }
            // The title is checked as typed, untrimmed, while CheckInputData validated the trimmed
            // form.
            if (this.CheckTitle(title))
            {
                string question = "内容[name]已存在，是否覆盖？".Replace("[name]", " " + title + " ");
                if (new MsgBox().Show(this, question, "OkCancel", "question"))
                {
                    // The existing title's rows are removed through DeleteByTile before the new
                    // row is added, so the two steps run in that order.
                    this.remind_content_bll.DeleteByTile(title);
                }
                else
                {
                    return string.Empty;
                }
            }
            Model.Entity.remind_content model = new Model.Entity.remind_content();
            // Format "N" gives 32 hex digits with no hyphens.
            model.id = Guid.NewGuid().ToString("N");
            model.title = title;
            // Type "2" is the filter LoadRemindContent uses, so content saved here is listed in
            // comboBoxContent on the next load.
            model.type = "2";
            model.content = content;
            // The template is tied to the logged-in user's organisation.
            model.Organ_id = LoginInfo.loginUser.organ_id;
            if (this.remind_content_bll.Add(model))
            {
                return model.id;
            }
            return string.Empty;
        }

        /// <summary>
        /// CheckInputData shows its own warnings, so a null result just returns here. A new
        /// RemindAddEdit is created only to store the entity.
        /// </summary>
        private void buttonAddRemind_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Model.Entity.remind remindInfo = this.CheckInputData();
                if (remindInfo == null)
                {
                    return;
                }
                RemindAddEdit remind = new RemindAddEdit();
                if (!remind.buttonSourceSave(remindInfo))
                {
                    new MsgBox().Show(this, "提醒保存失败！", "Ok", "error");
                    return;
                }
                // The form is cleared only after a successful save, so on failure the user's input
                // stays for another try.
                this.SetNullData();
                new MsgBox().Show(this, "提醒保存成功！", "Ok", "success");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only hides the custom-time panel; comboBoxTime keeps any times already saved.
        /// </summary>
        private void buttonClosePanel_Click(object sender, EventArgs e)
        {
            // Closing the panel discards any partly typed custom time.
            this.maskedTextBoxOtherTime.Text = string.Empty;
            this.panelViewOtherTimes.Visible = false;
        }

        /// <summary>
        /// The two mouse handlers swap the close button between the red and normal images.
        /// </summary>
        private void buttonClosePanel_MouseEnter(object sender, EventArgs e)
        {
            this.buttonClosePanel.BackgroundImage = Resources.CloseRed;
        }

        private void buttonClosePanel_MouseLeave(object sender, EventArgs e)
        {
            this.buttonClosePanel.BackgroundImage = Resources.close;
        }

        /// <summary>
        /// Reads all reminder inputs and checks them in a fixed order: title, title length, begin
        /// date, end date, time, content, content length, and then the exact moment. On the first
        /// failure it warns, focuses the field where it has one, and returns null. On success it
        /// can store a new template as a side effect before building the remind entity.
        /// </summary>
        private Model.Entity.remind CheckInputData()
        {
            bool flag = true;
            Model.Entity.remind remind = null;
            string title = string.Empty;
            string content = this.txtContent.Text;
            string timeCode = "";
            string contentId = "";
            string type = string.Empty;
            string cycleDay = string.Empty;
            // The Value of a time entry is the RemindTime code value that GetModelByCodeValue
            // resolves further down.
            ListItem selectedItem = this.comboBoxTime.SelectedItem as ListItem;
            if (selectedItem != null)
            {
                timeCode = selectedItem.Value.ToString();
            }
            // The template id is taken only from an entry with non-blank Text. The typed content
            // is read separately, so either one can satisfy the content check.
            ListItem contentItem = this.comboBoxContent.SelectedItem as ListItem;
            // Checking Text skips the blank first entry, whose Text is empty.
            if ((contentItem != null) && Validator.checkRequired(contentItem.Text))
            {
                contentId = contentItem.Value.ToString();
            }
            // The title is trimmed before validation and before it goes into remind.theme.
            title = this.txtTile.Text.Trim().ToString();
            DateTime begintime = this.dateTimePickerBegin.Value;
            DateTime endtime = this.dateTimePickerEnd.Value;
            ListItem cycleItem = this.comboBoxCycle.SelectedItem as ListItem;
            if ((cycleItem != null) && Validator.checkRequired(cycleItem.Text))
            {
                cycleDay = cycleItem.Value.ToString();
            }
            else
            {
                // With no cycle chosen the end date is forced to the begin date, so a one-off
                // reminder covers a single day. The end picker is also disabled in that state.
                endtime = begintime;
            }
            // A title of only spaces is empty after trimming and fails here.
            if (!Validator.checkRequired(title))
            {
                new MsgBox().Show(this, "提醒主题不能为空！", "Ok", "warning");
                this.txtTile.Focus();
                return null;
            }
            // The theme may be at most 100 units as counted by StringPlus.GetStrLength.
            if (StringPlus.GetStrLength(title) > 100)
            {
                new MsgBox().Show(this, "提醒主题长度过长！", "Ok", "warning");
                this.txtTile.Focus();
                return null;
            }
            // Only the date parts are compared, so today is allowed here. The time of day is
            // checked once the RemindTime item is resolved.
            if (begintime.Date < SystemTimer.GetServerDateTimer().Date)
            {
                new MsgBox().Show(this, "开始日期不能小于当前日期！", "Ok", "warning");
                this.dateTimePickerBegin.Focus();
                return null;
            }
            if ((endtime.Date < begintime.Date) && !Validator.checkRequired(cycleDay))
            {
                new MsgBox().Show(this, "截止日期不能小于开始日期！", "Ok", "warning");
                this.dateTimePickerEnd.Focus();
                return null;
            }
            if (!Validator.checkRequired(timeCode))
            {
                new MsgBox().Show(this, "提醒时间不能为空！", "Ok", "warning");
                return null;
            }
            // The reminder fails only when both the text box and the template are empty.
            if (!Validator.checkRequired(content) && !Validator.checkRequired(contentId))
            {
                new MsgBox().Show(this, "请选择提醒内容或模版中的任意一项不能为空！", "Ok", "warning");
                this.txtContent.Focus();
                return null;
            }
            // The content may be at most 200 units. AddContent later applies its own limit of 70.
            if (StringPlus.GetStrLength(content) > 200)
            {
                new MsgBox().Show(this, "提醒内容长度过长！", "Ok", "warning");
                this.txtContent.Focus();
                return null;
            }
            Model.Entity.dict_code_item modelByCodeValue = this.code_item_bll.GetModelByCodeValue("RemindTime", timeCode);
            // The reminder moment is the begin day's date part plus the RemindTime item's name.
            // With name "08:30" it is that day at 08:30, so the name must parse as a time of day
            // or DateTime.Parse throws.
            DateTime remindAt = DateTime.Parse(begintime.ToString("yyyy-MM-dd") + " " + modelByCodeValue.name);
            // This compares the full date and time. If the begin date is today and the chosen time
            // has already passed, the check fails even though the date check above passed.
            if (DateTime.Compare(remindAt, SystemTimer.GetServerDateTimer()) < 0)
            {
                new MsgBox().Show(this, "提醒时间不能小于当前时间！", "Ok", "warning");
                return null;
            }
            // With no template chosen the typed content first goes through AddContent and is
            // stored as a new type 2 content row. If AddContent refuses or fails, nothing is
            // returned and no reminder is built.
            if (flag)
            {
                if (string.IsNullOrEmpty(contentId))
                {
                    // This runs only when no template was picked, so a picked template is never
                    // duplicated as a new row.
                    string createcontentId = this.AddContent();
                    if (string.IsNullOrEmpty(createcontentId))
                    {
                        return null;
                    }
                    contentId = createcontentId;
                }
                Model.Entity.user loginUser = LoginInfo.loginUser;
                remind = new Model.Entity.remind();
                remind.id = Guid.NewGuid().ToString("N");
                remind.theme = title;
                remind.updatestatus = true;
                remind.usestatus = true;
                remind.circumstance = "1";
                remind.type = type;
                remind.begindate = begintime;
                remind.enddate = endtime;
                // The stored time is the RemindTime code value, not the clock text shown in the
                // combo.
                remind.time = timeCode;
                // The cycstatus flag and cycleday are set only when a non-blank cycle entry was
                // picked, as RemindAddEdit sets them.
                if (Validator.checkRequired(cycleDay))
                {
                    remind.cycstatus = true;
                    remind.cycleday = cycleDay;
                }
                else
                {
                    remind.cycstatus = false;
                }
                remind.content_id = contentId;
                // remark holds txtContent as it stands. After a template pick that is the
                // template's text, unless the user edited it.
                remind.remark = content;
                // Creation time and the date checks all come from the server clock, not from the
                // local machine.
                remind.createdate = SystemTimer.GetServerDateTimer();
                remind.createuser = loginUser.id;
            }
            return remind;
        }

        /// <summary>
        /// Compares against item Text, which holds the RemindTime item names.
        /// </summary>
        private bool CheckTimeExist(int hour, int minute)
        {
            bool flag = false;
            // Formats the candidate the same way as stored names: (9, 0) gives "09:00", and it is
            // then compared with each item's Text.
            string text = this.TimeToStr(hour, minute);
            // Scans every item without stopping early; the result is true if any Text matches
            // exactly.
            foreach (ListItem item in this.comboBoxTime.Items)
            {
                if (text.Equals(item.Text))
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// 24:00 and later are rejected, as the slot's name must parse as a time of day. The mask
        /// admits digits only, so no negative values arrive here.
        /// </summary>
        private bool CheckTimeFormat(int hour, int minute)
        {
            bool flag = true;
            if (hour > 24)
            {
                new MsgBox().Show(this, "不能大于24小时！", "Ok", "warning");
                return false;
            }
            // Hour 24 shows the same message as the case above and is refused the same way.
            if (hour == 24)
            {
                new MsgBox().Show(this, "不能大于24小时！", "Ok", "warning");
                return false;
            }
            // The minute check runs only after the hour passes. A minute of 60 or more sets false,
            // and the method returns at its end.
            if (minute > 59)
            {
                new MsgBox().Show(this, "不能大于59分钟！", "Ok", "warning");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Reports whether any stored template has a non-blank title equal to the given one. The
        /// comparison is ordinal and case-sensitive, so " A" and "A" differ.
        /// </summary>
        private bool CheckTitle(string title)
        {
            bool flag = false;
            // Unlike LoadRemindContent, no type '2' condition is passed here.
            List<Model.Entity.remind_content> modelList = this.remind_content_bll.GetModelList("");
            foreach (Model.Entity.remind_content content in modelList)
            {
                if (Validator.checkRequired(content.title) && title.Equals(content.title))
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Bind handler for LoadRemindContent. Each entry's Value is a template id and its Text is
        /// the title, which the content combo handler then uses to fetch the template.
        /// </summary>
        public void BindDataToComBox()
        {
            // A blank first entry lets the user deselect a template. Picking it clears txtContent.
            this.comboBoxContent.Items.Add(new ListItem("", ""));
            for (int i = 0; i < this.remindContents.Count; i++)
            {
                Model.Entity.remind_content content = this.remindContents[i];
                this.comboBoxContent.Items.Add(new ListItem(content.id, content.title));
            }
        }

        /// <summary>
        /// Bind handler for LoadComboBoxRemindTime. Value is the code value stored in remind.time,
        /// and Text is the item name that CheckTimeExist and CheckInputData read as a clock time.
        /// </summary>
        public void BindDataToControl()
        {
            for (int i = 0; i < this.remindTimeItems.Count; i++)
            {
                Model.Entity.dict_code_item item = this.remindTimeItems[i];
                this.comboBoxTime.Items.Add(new ListItem(item.value, item.name));
            }
        }

        /// <summary>
        /// Bind handler for every DataBindCustomList call, whatever filter produced roomDataSet.
        /// </summary>
        public void BindDataToCustom()
        {
            if (this.roomDataSet != null)
            {
                DataTable table = this.roomDataSet.Tables[0];
                // Rows are bound through a BindingList of CustomBeam. A null data set binds an
                // empty list, so the grid is emptied rather than left stale.
                this.bindingSourceCustom.DataSource = new BindingList<CustomBeam>(this.custom_bll.DataTableToListBean(this.roomDataSet));
            }
            else
            {
                this.bindingSourceCustom.DataSource = new BindingList<CustomBeam>();
            }
            // Clears the selection after binding, so no row looks chosen until a click sets
            // currentlyId.
            this.dataGridView1.ClearSelection();
            // Hides the spinner that InitLoadData showed.
            this.pbLoading.Visible = false;
        }

        /// <summary>
        /// Bind handler for LoadLinkusers. Value is the user id that buttonSearch_Click puts in the
        /// linkuser filter, and Text is the user's name.
        /// </summary>
        public void BindDataToLinkUser()
        {
            // The placeholder entry carries "-1", which the search code treats as no filter.
            this.comboLinkuser.Items.Add(new ListItem("-1", ""));
            foreach (Model.Entity.user user in this.userList)
            {
                this.comboLinkuser.Items.Add(new ListItem(user.id, user.name));
            }
            // ValueMember and DisplayMember name the ListItem properties Value and Text.
            this.comboLinkuser.ValueMember = "Value";
            this.comboLinkuser.DisplayMember = "Text";
        }

        /// <summary>
        /// Handles buttonMyCustom's Click event.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Limits the list to customers whose linkuser is the logged-in user's id.
            this.DataBindCustomList(" linkuser='" + LoginInfo.loginUser.id + "'");
        }

        /// <summary>
        /// Handles buttonAllCustom's Click event.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Reloads everything unfiltered, then resets the search inputs to match.
            this.DataBindCustomList("");
            this.txtName.Text = string.Empty;
            // Clearing the selection leaves SelectedItem null, so the next search adds no contact
            // filter.
            this.comboLinkuser.SelectedIndex = -1;
        }

        /// <summary>
        /// Builds the same filter as button1_Click.
        /// </summary>
        private void buttonMyCustom_Click(object sender, EventArgs e)
        {
            this.DataBindCustomList(" linkuser='" + LoginInfo.loginUser.id + "'");
        }

        /// <summary>
        /// Checks the custom time typed in the panel and, when it is valid and new, adds it as a
        /// RemindTime item both in the dictionary and at the end of comboBoxTime.
        /// </summary>
        private void buttonSaveOtherTime_Click(object sender, EventArgs e)
        {
            string text = this.maskedTextBoxOtherTime.Text;
            // The "99:99" mask keeps the colon in Text, so the hour part is [0] and the minute
            // part [1]. For example "08:30" gives hour 8 and minute 30.
            string[] strArray = text.Split(new char[] { ':' });
            int hour = 0;
            int minute = 0;
            // Both parts must pass checkRequired; otherwise the user is asked to type a time and
            // nothing is saved.
            if (Validator.checkRequired(strArray[0]) && Validator.checkRequired(strArray[1]))
            {
                hour = int.Parse(strArray[0].ToString().Trim());
                minute = int.Parse(strArray[1].ToString().Trim());
                if (!this.CheckTimeFormat(hour, minute))
                {
                    return;
                }
                // Duplicates are found by padded text, so hour 8 and minute 30 are compared as
                // "08:30".
                if (this.CheckTimeExist(hour, minute))
                {
                    new MsgBox().Show(this, "该时间已存在！", "Ok", "warning");
                    return;
                }
                this.SaveTime(hour, minute);
                this.maskedTextBoxOtherTime.Text = string.Empty;
                new MsgBox().Show(this, "时间保存成功！", "Ok", "success");
            }
            else
            {
                new MsgBox().Show(this, "请输入自定义时间！", "Ok", "warning");
            }
        }

        private void buttonSaveOtherTime_MouseEnter(object sender, EventArgs e)
        {
            this.buttonSaveOtherTime.BackgroundImage = Resources.button2_move;
        }

        private void buttonSaveOtherTime_MouseLeave(object sender, EventArgs e)
        {
            this.buttonSaveOtherTime.BackgroundImage = Resources.button2_unselect;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the text stays inside a quoted SQL literal. For
        /// example O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Builds a filter from the name box and the contact combo, then reloads the grid. With
        /// name "Li" and contact "u1" the filter is " 1=1   and name like '%Li%' and
        /// linkuser='u1'". With both empty it stays " 1=1  ".
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The leading " 1=1 " lets each filter be appended with " and ..." whether or not an
            // earlier one was added.
            string str = " 1=1  ";
            // The emptiness test uses the trimmed text, but the pattern below uses the untrimmed
            // text, so surrounding spaces stay in the LIKE pattern.
            if (!string.IsNullOrWhiteSpace(this.txtName.Text.Trim()))
            {
                str = str + " and name like '%" + EscapeSqlValue(this.txtName.Text.ToString()) + "%'";
            }
            ListItem selectedItem = this.comboLinkuser.SelectedItem as ListItem;
            // "-1" is the blank first entry of comboLinkuser and means no contact filter.
            if (((selectedItem != null) && !string.IsNullOrWhiteSpace(selectedItem.Value.ToString())) && !"-1".Equals(selectedItem.Value.ToString()))
            {
                str = str + " and linkuser='" + selectedItem.Value.ToString() + "'";
            }
            this.DataBindCustomList(str);
        }

        /// <summary>
        /// Shared by the three buttons in the search bar; the sender decides which button's image
        /// changes.
        /// </summary>
        private void buttonSearch_MouseEnter(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.button2_move;
            }
        }

        private void buttonSearch_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.button2_unselect;
            }
        }

        /// <summary>
        /// The template is fetched by id on every change, so the text box shows the stored content
        /// rather than a cached copy.
        /// </summary>
        private void comboBoxContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = this.comboBoxContent.SelectedItem as ListItem;
            if ((selectedItem != null) && Validator.checkRequired(selectedItem.Text))
            {
                Model.Entity.remind_content model = this.remind_content_bll.GetModel(selectedItem.Value.ToString());
                // If no row comes back, the text box keeps its previous text.
                if (model != null)
                {
                    this.txtContent.Text = model.content;
                }
            }
            else
            {
                // Runs for the blank first entry and when the selection is cleared to -1.
                this.txtContent.Text = "";
            }
        }

        private void comboBoxCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = this.comboBoxCycle.SelectedItem as ListItem;
            // Only a chosen cycle makes the end date meaningful, so the end picker is enabled just
            // then.
            if ((selectedItem != null) && !string.IsNullOrEmpty(selectedItem.Text.Trim()))
            {
                this.dateTimePickerEnd.Enabled = true;
            }
            else
            {
                this.dateTimePickerEnd.Enabled = false;
            }
        }

        /// <summary>
        /// The designer container owns bindingSourceCustom, so it is disposed before the base form.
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
        /// Only records the clicked row id; the dialog itself opens on double click.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    // The hidden baby_id column is bound to "id". currentlyId stays "-1" until a
                    // data row (RowIndex above -1) is clicked.
                    this.currentlyId = this.dataGridView1.Rows[e.RowIndex].Cells["baby_id"].Value.ToString();
                }
            }
            catch (Exception exception)
            {
                // A failure here, such as a null id cell, is shown in a message box rather than
                // thrown.
                new MsgBox().Show(this, exception.Message, "Ok", "error");
            }
        }

        /// <summary>
        /// A double click on a data row is preceded by that row's CellClick, so currentlyId already
        /// holds its id. A header double click reuses whatever id was set last.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!ValidatorForm.ValidatorFormOpen.isOpenForm("CustomAddEdit"))
            {
                return;
            }
            // Passes DelegateDataBindCustomList so the grid reloads after editing. That reload is
            // unfiltered, so any active search is dropped.
            new CustomAddEdit(new LoadDataGridViewHandler(this.DelegateDataBindCustomList)).ShowObjectAddEditDialog(this, this.currentlyId);
        }

        /// <summary>
        /// Wraps the unfiltered reload so it matches the parameterless LoadDataGridViewHandler.
        /// </summary>
        private void DelegateDataBindCustomList()
        {
            this.DataBindCustomList("");
        }

        private void DataBindCustomList(string sqlStr)
        {
            // The query result reaches BindDataToCustom through the roomDataSet field, not as a
            // return value.
            this.worker.ActionT(delegate {
                // The delegate captures sqlStr, so each call queries with its own filter.
                this.roomDataSet = this.custom_bll.GetList(sqlStr);
            }, new LoadDataGridViewHandler(this.BindDataToCustom));
        }

        /// <summary>
        /// Designer layout: the search bar panel2 docks at the top, the grid panel4 docks left with
        /// the spinner and custom-time panel over it, and the reminder panel5 fills the rest. Event
        /// handlers are wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style9 = new DataGridViewCellStyle();
            DataGridViewCellStyle style10 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.panel5 = new Panel();
            this.txtContent = new MyTextBox();
            this.buttonAddRemind = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            this.comboBoxContent = new ComboBox();
            this.linkLabelOtherTime = new LinkLabel();
            this.comboBoxTime = new ComboBox();
            this.dateTimePickerEnd = new DateTimePicker();
            this.dateTimePickerBegin = new DateTimePicker();
            this.comboBoxCycle = new ComboBox();
            this.txtTile = new MyTextBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.panel4 = new Panel();
            this.pbLoading = new PictureBox();
            this.panelViewOtherTimes = new Panel();
            this.buttonSaveOtherTime = new Button();
            this.label5 = new Label();
            this.maskedTextBoxOtherTime = new MaskedTextBox();
            this.panelViewMessageHead = new Panel();
            this.buttonClosePanel = new Button();
            this.label15 = new Label();
            this.dataGridView1 = new DataGridView();
            this.name = new DataGridViewTextBoxColumn();
            this.genearchName = new DataGridViewTextBoxColumn();
            this.nickName = new DataGridViewTextBoxColumn();
            this.linkPhone = new DataGridViewTextBoxColumn();
            this.teacher_name = new DataGridViewTextBoxColumn();
            this.enroll_date_view = new DataGridViewTextBoxColumn();
            this.linkUser = new DataGridViewTextBoxColumn();
            this.baby_id = new DataGridViewTextBoxColumn();
            this.bindingSourceCustom = new BindingSource(this.components);
            this.panel2 = new Panel();
            this.buttonAllCustom = new Button();
            this.buttonMyCustom = new Button();
            this.buttonSearch = new Button();
            this.comboLinkuser = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtName = new MyTextBox();
            base.panelBase.SuspendLayout();
            base.panelTop.SuspendLayout();
            base.panelBottom.SuspendLayout();
            base.panelMiddleTop.SuspendLayout();
            base.panelCnter.SuspendLayout();
            base.panelButton1.SuspendLayout();
            base.panelButton2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)this.pbLoading).BeginInit();
            this.panelViewOtherTimes.SuspendLayout();
            this.panelViewMessageHead.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            ((ISupportInitialize)this.bindingSourceCustom).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            base.labelTitle.Size = new Size(0x43, 14);
            base.labelTitle.Text = "我的客户";
            base.labelTip.Size = new Size(0x6d, 12);
            base.labelTip.Text = "我的客户信息管理";
            base.panelBase.Size = new Size(0x359, 0x217);
            base.panelTop.Size = new Size(0x359, 0x23);
            base.panelBottom.Location = new Point(0, 0x1ee);
            base.panelBottom.Size = new Size(0x359, 0x29);
            base.panelMiddleTop.Size = new Size(0x359, 0x36);
            base.panelCnter.Controls.Add(this.panel1);
            base.panelCnter.Size = new Size(0x359, 0x195);
            base.panelButton1.Location = new Point(790, 0);
            base.panelButton2.Location = new Point(0x2b5, 4);
            base.buttonSubmit.Enabled = false;
            base.buttonSubmit.FlatAppearance.BorderColor = Color.White;
            base.buttonSubmit.FlatAppearance.BorderSize = 0;
            base.buttonSubmit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            base.buttonSubmit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            base.buttonSubmit.Visible = false;
            base.buttonClose.FlatAppearance.BorderColor = Color.White;
            base.buttonClose.FlatAppearance.BorderSize = 0;
            base.buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            base.buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            base.buttonCancel.FlatAppearance.BorderColor = Color.White;
            base.buttonCancel.FlatAppearance.BorderSize = 0;
            base.buttonCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            base.buttonCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x355, 0x192);
            this.panel1.TabIndex = 0;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0x35);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x355, 0x15d);
            this.panel3.TabIndex = 1;
            this.panel5.Controls.Add(this.txtContent);
            this.panel5.Controls.Add(this.buttonAddRemind);
            this.panel5.Controls.Add(this.linkLabel1);
            this.panel5.Controls.Add(this.comboBoxContent);
            this.panel5.Controls.Add(this.linkLabelOtherTime);
            this.panel5.Controls.Add(this.comboBoxTime);
            this.panel5.Controls.Add(this.dateTimePickerEnd);
            this.panel5.Controls.Add(this.dateTimePickerBegin);
            this.panel5.Controls.Add(this.comboBoxCycle);
            this.panel5.Controls.Add(this.txtTile);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0x26b, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0xea, 0x15d);
            this.panel5.TabIndex = 1;
            this.txtContent.ActiveColor = Color.FromArgb(170, 230, 0xf8);
            this.txtContent.BackColor = Color.White;
            this.txtContent.BorderStyle = BorderStyle.FixedSingle;
            this.txtContent.Font = new Font("宋体", 9.75f);
            this.txtContent.ForeColor = Color.FromArgb(50, 50, 50);
            this.txtContent.InactiveColor = Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtContent.Location = new Point(0x48, 0xfb);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.Size = new Size(0x94, 0x42);
            this.txtContent.TabIndex = 13;
            this.buttonAddRemind.AutoSize = true;
            this.buttonAddRemind.Font = new Font("宋体", 9f);
            this.buttonAddRemind.ForeColor = Color.FromArgb(50, 50, 50);
            this.buttonAddRemind.LinkBehavior = LinkBehavior.HoverUnderline;
            this.buttonAddRemind.LinkColor = Color.FromArgb(0x3d, 0x4c, 0xdb);
            this.buttonAddRemind.Location = new Point(0xa8, 0x142);
            this.buttonAddRemind.Name = "buttonAddRemind";
            this.buttonAddRemind.Size = new Size(0x35, 12);
            this.buttonAddRemind.TabIndex = 14;
            this.buttonAddRemind.TabStop = true;
            this.buttonAddRemind.Text = "添加提醒";
            this.buttonAddRemind.LinkClicked += new LinkLabelLinkClickedEventHandler(this.buttonAddRemind_LinkClicked);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font("宋体", 9f);
            this.linkLabel1.ForeColor = Color.FromArgb(50, 50, 50);
            this.linkLabel1.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = Color.FromArgb(0x3d, 0x4c, 0xdb);
            this.linkLabel1.Location = new Point(0xa8, 0xdf);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(0x35, 12);
            this.linkLabel1.TabIndex = 12;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "模板设置";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.comboBoxContent.BackColor = Color.White;
            this.comboBoxContent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxContent.Font = new Font("宋体", 9f);
            this.comboBoxContent.ForeColor = Color.FromArgb(50, 50, 50);
            this.comboBoxContent.FormattingEnabled = true;
            this.comboBoxContent.Location = new Point(0x48, 0xc2);
            this.comboBoxContent.Name = "comboBoxContent";
            this.comboBoxContent.Size = new Size(0x94, 20);
            this.comboBoxContent.TabIndex = 11;
            this.comboBoxContent.SelectedIndexChanged += new EventHandler(this.comboBoxContent_SelectedIndexChanged);
            this.linkLabelOtherTime.AutoSize = true;
            this.linkLabelOtherTime.Font = new Font("宋体", 9f);
            this.linkLabelOtherTime.ForeColor = Color.FromArgb(50, 50, 50);
            this.linkLabelOtherTime.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkLabelOtherTime.LinkColor = Color.FromArgb(0x3d, 0x4c, 0xdb);
            this.linkLabelOtherTime.Location = new Point(0xa7, 0xa1);
            this.linkLabelOtherTime.Name = "linkLabelOtherTime";
            this.linkLabelOtherTime.Size = new Size(0x35, 12);
            this.linkLabelOtherTime.TabIndex = 10;
            this.linkLabelOtherTime.TabStop = true;
            this.linkLabelOtherTime.Text = "其他时间";
            this.linkLabelOtherTime.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelOtherTime_LinkClicked);
            this.comboBoxTime.BackColor = Color.White;
            this.comboBoxTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTime.Font = new Font("宋体", 9f);
            this.comboBoxTime.ForeColor = Color.FromArgb(50, 50, 50);
            this.comboBoxTime.FormattingEnabled = true;
            this.comboBoxTime.Location = new Point(0x48, 0x9e);
            this.comboBoxTime.Name = "comboBoxTime";
            this.comboBoxTime.Size = new Size(0x58, 20);
            this.comboBoxTime.TabIndex = 9;
            this.dateTimePickerEnd.CalendarTitleForeColor = Color.FromArgb(0xcb, 0xe9, 0xcd);
            this.dateTimePickerEnd.Enabled = false;
            this.dateTimePickerEnd.Location = new Point(0x48, 0x7b);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new Size(0x94, 0x15);
            this.dateTimePickerEnd.TabIndex = 8;
            this.dateTimePickerBegin.CalendarTitleForeColor = Color.FromArgb(0xcb, 0xe9, 0xcd);
            this.dateTimePickerBegin.Location = new Point(0x48, 0x59);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new Size(0x92, 0x15);
            this.dateTimePickerBegin.TabIndex = 7;
            this.comboBoxCycle.BackColor = Color.White;
            this.comboBoxCycle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCycle.Font = new Font("宋体", 9f);
            this.comboBoxCycle.ForeColor = Color.FromArgb(50, 50, 50);
            this.comboBoxCycle.FormattingEnabled = true;
            this.comboBoxCycle.Location = new Point(0x48, 0x36);
            this.comboBoxCycle.Name = "comboBoxCycle";
            this.comboBoxCycle.Size = new Size(0x91, 20);
            this.comboBoxCycle.TabIndex = 6;
            this.comboBoxCycle.SelectedIndexChanged += new EventHandler(this.comboBoxCycle_SelectedIndexChanged);
            this.txtTile.ActiveColor = Color.FromArgb(170, 230, 0xf8);
            this.txtTile.BackColor = Color.White;
            this.txtTile.BorderStyle = BorderStyle.FixedSingle;
            this.txtTile.Font = new Font("宋体", 9.75f);
            this.txtTile.ForeColor = Color.FromArgb(50, 50, 50);
            this.txtTile.InactiveColor = Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtTile.Location = new Point(0x48, 15);
            this.txtTile.Name = "txtTile";
            this.txtTile.Size = new Size(0x92, 0x16);
            this.txtTile.TabIndex = 5;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("宋体", 9f);
            this.label10.ForeColor = Color.FromArgb(50, 50, 50);
            this.label10.Location = new Point(7, 0x39);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x41, 12);
            this.label10.TabIndex = 0x3d;
            this.label10.Text = "循环周期：";
            this.label9.AutoSize = true;
            this.label9.Font = new Font("宋体", 9f);
            this.label9.ForeColor = Color.FromArgb(50, 50, 50);
            this.label9.Location = new Point(7, 0xc6);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x41, 12);
            this.label9.TabIndex = 60;
            this.label9.Text = "提醒模版：";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("宋体", 9f);
            this.label8.ForeColor = Color.FromArgb(50, 50, 50);
            this.label8.Location = new Point(7, 0x7e);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x41, 12);
            this.label8.TabIndex = 0x3b;
            this.label8.Text = "结束日期：";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9f);
            this.label3.ForeColor = Color.FromArgb(50, 50, 50);
            this.label3.Location = new Point(7, 0xa1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 12);
            this.label3.TabIndex = 0x3a;
            this.label3.Text = "提醒时间：";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 9f);
            this.label4.ForeColor = Color.FromArgb(50, 50, 50);
            this.label4.Location = new Point(7, 0x5d);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 12);
            this.label4.TabIndex = 0x39;
            this.label4.Text = "开始日期：";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 9f);
            this.label7.ForeColor = Color.FromArgb(50, 50, 50);
            this.label7.Location = new Point(7, 0x15);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x41, 12);
            this.label7.TabIndex = 0x38;
            this.label7.Text = "提醒主题：";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("宋体", 9f);
            this.label6.ForeColor = Color.FromArgb(50, 50, 50);
            this.label6.Location = new Point(7, 0xfb);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x41, 12);
            this.label6.TabIndex = 0x37;
            this.label6.Text = "提醒内容：";
            this.panel4.Controls.Add(this.pbLoading);
            this.panel4.Controls.Add(this.panelViewOtherTimes);
            this.panel4.Controls.Add(this.dataGridView1);
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x26b, 0x15d);
            this.panel4.TabIndex = 0;
            this.pbLoading.Image = Resources.loading1;
            this.pbLoading.Location = new Point(290, 0x94);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new Size(0x30, 0x30);
            this.pbLoading.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 0x6d;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            this.panelViewOtherTimes.BackColor = Color.White;
            this.panelViewOtherTimes.BorderStyle = BorderStyle.FixedSingle;
            this.panelViewOtherTimes.Controls.Add(this.buttonSaveOtherTime);
            this.panelViewOtherTimes.Controls.Add(this.label5);
            this.panelViewOtherTimes.Controls.Add(this.maskedTextBoxOtherTime);
            this.panelViewOtherTimes.Controls.Add(this.panelViewMessageHead);
            this.panelViewOtherTimes.Font = new Font("微软雅黑", 10f);
            this.panelViewOtherTimes.Location = new Point(0x153, 0x87);
            this.panelViewOtherTimes.Name = "panelViewOtherTimes";
            this.panelViewOtherTimes.Size = new Size(0x107, 110);
            this.panelViewOtherTimes.TabIndex = 0x6c;
            this.panelViewOtherTimes.Visible = false;
            this.buttonSaveOtherTime.BackgroundImage = Resources.button2_unselect;
            this.buttonSaveOtherTime.BackgroundImageLayout = ImageLayout.Center;
            this.buttonSaveOtherTime.Cursor = Cursors.Hand;
            this.buttonSaveOtherTime.FlatAppearance.BorderColor = Color.White;
            this.buttonSaveOtherTime.FlatAppearance.BorderSize = 0;
            this.buttonSaveOtherTime.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSaveOtherTime.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSaveOtherTime.FlatStyle = FlatStyle.Flat;
            this.buttonSaveOtherTime.Font = new Font("宋体", 9f);
            this.buttonSaveOtherTime.ForeColor = Color.FromArgb(0x1d, 0x36, 0x43);
            this.buttonSaveOtherTime.Location = new Point(0xa6, 0x49);
            this.buttonSaveOtherTime.Name = "buttonSaveOtherTime";
            this.buttonSaveOtherTime.Size = new Size(0x51, 0x1f);
            this.buttonSaveOtherTime.TabIndex = 0x10;
            this.buttonSaveOtherTime.Text = "保  存";
            this.buttonSaveOtherTime.UseVisualStyleBackColor = true;
            this.buttonSaveOtherTime.Click += new EventHandler(this.buttonSaveOtherTime_Click);
            this.buttonSaveOtherTime.MouseEnter += new EventHandler(this.buttonSaveOtherTime_MouseEnter);
            this.buttonSaveOtherTime.MouseLeave += new EventHandler(this.buttonSaveOtherTime_MouseLeave);
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 9f);
            this.label5.ForeColor = Color.FromArgb(50, 50, 50);
            this.label5.Location = new Point(12, 0x2d);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x41, 12);
            this.label5.TabIndex = 0x33;
            this.label5.Text = "其他时间：";
            this.maskedTextBoxOtherTime.BackColor = Color.White;
            this.maskedTextBoxOtherTime.BeepOnError = true;
            this.maskedTextBoxOtherTime.BorderStyle = BorderStyle.FixedSingle;
            this.maskedTextBoxOtherTime.Font = new Font("宋体", 9f);
            this.maskedTextBoxOtherTime.ForeColor = Color.FromArgb(50, 50, 50);
            this.maskedTextBoxOtherTime.Location = new Point(0x53, 0x2b);
            this.maskedTextBoxOtherTime.Mask = "99:99";
            this.maskedTextBoxOtherTime.Name = "maskedTextBoxOtherTime";
            this.maskedTextBoxOtherTime.PromptChar = ' ';
            this.maskedTextBoxOtherTime.Size = new Size(0xa4, 0x15);
            this.maskedTextBoxOtherTime.TabIndex = 15;
            this.maskedTextBoxOtherTime.TextAlign = HorizontalAlignment.Center;
            this.panelViewMessageHead.BackgroundImage = Resources.list_top;
            this.panelViewMessageHead.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelViewMessageHead.Controls.Add(this.buttonClosePanel);
            this.panelViewMessageHead.Controls.Add(this.label15);
            this.panelViewMessageHead.Dock = DockStyle.Top;
            this.panelViewMessageHead.Location = new Point(0, 0);
            this.panelViewMessageHead.Name = "panelViewMessageHead";
            this.panelViewMessageHead.Size = new Size(0x105, 0x1f);
            this.panelViewMessageHead.TabIndex = 0;
            this.buttonClosePanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClosePanel.BackColor = Color.Transparent;
            this.buttonClosePanel.BackgroundImage = Resources.close;
            this.buttonClosePanel.BackgroundImageLayout = ImageLayout.Center;
            this.buttonClosePanel.Cursor = Cursors.Hand;
            this.buttonClosePanel.FlatAppearance.BorderColor = Color.White;
            this.buttonClosePanel.FlatAppearance.BorderSize = 0;
            this.buttonClosePanel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonClosePanel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonClosePanel.FlatStyle = FlatStyle.Flat;
            this.buttonClosePanel.Location = new Point(0xe5, 0);
            this.buttonClosePanel.Name = "buttonClosePanel";
            this.buttonClosePanel.Size = new Size(0x1d, 0x16);
            this.buttonClosePanel.TabIndex = 0x18;
            this.buttonClosePanel.TabStop = false;
            this.buttonClosePanel.UseVisualStyleBackColor = false;
            this.buttonClosePanel.Click += new EventHandler(this.buttonClosePanel_Click);
            this.buttonClosePanel.MouseEnter += new EventHandler(this.buttonClosePanel_MouseEnter);
            this.buttonClosePanel.MouseLeave += new EventHandler(this.buttonClosePanel_MouseLeave);
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.Font = new Font("宋体", 10f, FontStyle.Bold);
            this.label15.ForeColor = Color.FromArgb(0x1d, 0x70, 0x91);
            this.label15.Location = new Point(5, 7);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x87, 14);
            this.label15.TabIndex = 1;
            this.label15.Text = "提醒时间-其他时间";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            style.BackColor = Color.FromArgb(0xe2, 0xf7, 0xfb);
            this.dataGridView1.AlternatingRowsDefaultCellStyle = style;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = Color.FromArgb(0xfc, 0xff, 0xff);
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.FromArgb(0xfd, 0xfd, 0xfd);
            style2.Font = new Font("宋体", 10f, FontStyle.Bold);
            style2.ForeColor = Color.FromArgb(0x2c, 0xab, 0xd4);
            style2.SelectionBackColor = Color.FromArgb(0xa6, 0xe5, 0xf8);
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style2;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.name, this.genearchName, this.nickName, this.linkPhone, this.teacher_name, this.enroll_date_view, this.linkUser, this.baby_id });
            this.dataGridView1.Cursor = Cursors.Default;
            this.bindingSourceCustom.DataSource = typeof(CustomBeam);
            this.dataGridView1.DataSource = this.bindingSourceCustom;
            style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("宋体", 9f);
            style3.ForeColor = Color.FromArgb(50, 50, 50);
            style3.SelectionBackColor = Color.FromArgb(0xa6, 0xe5, 0xf8);
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style3;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.FromArgb(0xe0, 0xe4, 0xe5);
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style4.BackColor = Color.FromArgb(230, 0xf7, 0xf9);
            style4.Font = new Font("宋体", 9f);
            style4.ForeColor = Color.Black;
            style4.SelectionBackColor = Color.FromArgb(0xa6, 0xe5, 0xf8);
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(0x26b, 0x15d);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.name.DataPropertyName = "name";
            style5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.name.DefaultCellStyle = style5;
            this.name.HeaderText = "宝宝姓名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.genearchName.DataPropertyName = "genearchName";
            style6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.genearchName.DefaultCellStyle = style6;
            this.genearchName.HeaderText = "家长姓名";
            this.genearchName.Name = "genearchName";
            this.genearchName.ReadOnly = true;
            this.genearchName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.genearchName.Width = 80;
            this.nickName.DataPropertyName = "nickName";
            style7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.nickName.DefaultCellStyle = style7;
            this.nickName.HeaderText = "宝宝昵称";
            this.nickName.Name = "nickName";
            this.nickName.ReadOnly = true;
            this.nickName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.nickName.Width = 80;
            this.linkPhone.DataPropertyName = "linkPhone";
            style8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.linkPhone.DefaultCellStyle = style8;
            this.linkPhone.HeaderText = "联系电话";
            this.linkPhone.Name = "linkPhone";
            this.linkPhone.ReadOnly = true;
            this.linkPhone.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.teacher_name.DataPropertyName = "teacher_name";
            style9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.teacher_name.DefaultCellStyle = style9;
            this.teacher_name.HeaderText = "操作人";
            this.teacher_name.Name = "teacher_name";
            this.teacher_name.ReadOnly = true;
            this.teacher_name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.teacher_name.Width = 80;
            this.enroll_date_view.DataPropertyName = "enroll_date_view";
            style10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.enroll_date_view.DefaultCellStyle = style10;
            this.enroll_date_view.HeaderText = "创建时间";
            this.enroll_date_view.Name = "enroll_date_view";
            this.enroll_date_view.ReadOnly = true;
            this.enroll_date_view.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.enroll_date_view.Width = 140;
            this.linkUser.HeaderText = "联系人ID";
            this.linkUser.Name = "linkUser";
            this.linkUser.ReadOnly = true;
            this.linkUser.Visible = false;
            this.baby_id.DataPropertyName = "id";
            this.baby_id.HeaderText = "CustomId";
            this.baby_id.Name = "baby_id";
            this.baby_id.ReadOnly = true;
            this.baby_id.Visible = false;
            this.panel2.Controls.Add(this.buttonAllCustom);
            this.panel2.Controls.Add(this.buttonMyCustom);
            this.panel2.Controls.Add(this.buttonSearch);
            this.panel2.Controls.Add(this.comboLinkuser);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtName);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x355, 0x35);
            this.panel2.TabIndex = 0;
            this.buttonAllCustom.BackgroundImage = Resources.button2_unselect;
            this.buttonAllCustom.BackgroundImageLayout = ImageLayout.Center;
            this.buttonAllCustom.Cursor = Cursors.Hand;
            this.buttonAllCustom.FlatAppearance.BorderColor = Color.White;
            this.buttonAllCustom.FlatAppearance.BorderSize = 0;
            this.buttonAllCustom.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonAllCustom.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonAllCustom.FlatStyle = FlatStyle.Flat;
            this.buttonAllCustom.Font = new Font("宋体", 9f);
            this.buttonAllCustom.ForeColor = Color.FromArgb(0x1d, 0x36, 0x43);
            this.buttonAllCustom.Location = new Point(760, 12);
            this.buttonAllCustom.Name = "buttonAllCustom";
            this.buttonAllCustom.Size = new Size(80, 0x1f);
            this.buttonAllCustom.TabIndex = 4;
            this.buttonAllCustom.Text = "所有客户";
            this.buttonAllCustom.UseVisualStyleBackColor = true;
            this.buttonAllCustom.Click += new EventHandler(this.button1_Click_1);
            this.buttonAllCustom.MouseEnter += new EventHandler(this.buttonSearch_MouseEnter);
            this.buttonAllCustom.MouseLeave += new EventHandler(this.buttonSearch_MouseLeave);
            this.buttonMyCustom.BackgroundImage = Resources.button2_unselect;
            this.buttonMyCustom.BackgroundImageLayout = ImageLayout.Center;
            this.buttonMyCustom.Cursor = Cursors.Hand;
            this.buttonMyCustom.FlatAppearance.BorderColor = Color.White;
            this.buttonMyCustom.FlatAppearance.BorderSize = 0;
            this.buttonMyCustom.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonMyCustom.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonMyCustom.FlatStyle = FlatStyle.Flat;
            this.buttonMyCustom.Font = new Font("宋体", 9f);
            this.buttonMyCustom.ForeColor = Color.FromArgb(0x1d, 0x36, 0x43);
            this.buttonMyCustom.Location = new Point(0x2a2, 12);
            this.buttonMyCustom.Name = "buttonMyCustom";
            this.buttonMyCustom.Size = new Size(80, 0x1f);
            this.buttonMyCustom.TabIndex = 3;
            this.buttonMyCustom.Text = "我的客户";
            this.buttonMyCustom.UseVisualStyleBackColor = true;
            this.buttonMyCustom.Click += new EventHandler(this.button1_Click);
            this.buttonMyCustom.MouseEnter += new EventHandler(this.buttonSearch_MouseEnter);
            this.buttonMyCustom.MouseLeave += new EventHandler(this.buttonSearch_MouseLeave);
            this.buttonSearch.BackgroundImage = Resources.button2_unselect;
            this.buttonSearch.BackgroundImageLayout = ImageLayout.Center;
            this.buttonSearch.Cursor = Cursors.Hand;
            this.buttonSearch.FlatAppearance.BorderColor = Color.White;
            this.buttonSearch.FlatAppearance.BorderSize = 0;
            this.buttonSearch.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSearch.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSearch.FlatStyle = FlatStyle.Flat;
            this.buttonSearch.Font = new Font("宋体", 9f);
            this.buttonSearch.ForeColor = Color.FromArgb(0x1d, 0x36, 0x43);
            this.buttonSearch.Location = new Point(0x1ac, 14);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(80, 0x1f);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "搜  索";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.buttonSearch.MouseEnter += new EventHandler(this.buttonSearch_MouseEnter);
            this.buttonSearch.MouseLeave += new EventHandler(this.buttonSearch_MouseLeave);
            this.comboLinkuser.BackColor = Color.White;
            this.comboLinkuser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboLinkuser.Font = new Font("宋体", 9f);
            this.comboLinkuser.ForeColor = Color.FromArgb(50, 50, 50);
            this.comboLinkuser.FormattingEnabled = true;
            this.comboLinkuser.Location = new Point(0x129, 0x13);
            this.comboLinkuser.Name = "comboLinkuser";
            this.comboLinkuser.Size = new Size(120, 20);
            this.comboLinkuser.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 9f);
            this.label2.ForeColor = Color.FromArgb(50, 50, 50);
            this.label2.Location = new Point(0xf1, 0x17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 0x11;
            this.label2.Text = "联系人：";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9f);
            this.label1.ForeColor = Color.FromArgb(50, 50, 50);
            this.label1.Location = new Point(0x19, 0x15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 12);
            this.label1.TabIndex = 0x10;
            this.label1.Text = "宝宝姓名：";
            this.txtName.ActiveColor = Color.FromArgb(170, 230, 0xf8);
            this.txtName.BackColor = Color.White;
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Font = new Font("宋体", 9f);
            this.txtName.ForeColor = Color.FromArgb(50, 50, 50);
            this.txtName.InactiveColor = Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.txtName.Location = new Point(0x60, 0x13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(120, 0x15);
            this.txtName.TabIndex = 0;
            this.txtName.KeyDown += new KeyEventHandler(this.txtName_KeyDown);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x359, 0x217);
            base.Name = "WorkRecordsManager";
            this.Opacity = 1.0;
            this.Text = "我的客户";
            base.Load += new EventHandler(this.WorkRecordsManager_Load);
            base.panelBase.ResumeLayout(false);
            base.panelTop.ResumeLayout(false);
            base.panelTop.PerformLayout();
            base.panelBottom.ResumeLayout(false);
            base.panelMiddleTop.ResumeLayout(false);
            base.panelMiddleTop.PerformLayout();
            base.panelCnter.ResumeLayout(false);
            base.panelButton1.ResumeLayout(false);
            base.panelButton2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)this.pbLoading).EndInit();
            this.panelViewOtherTimes.ResumeLayout(false);
            this.panelViewOtherTimes.PerformLayout();
            this.panelViewMessageHead.ResumeLayout(false);
            this.panelViewMessageHead.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            ((ISupportInitialize)this.bindingSourceCustom).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Opens the template editor only when isOpenForm("RemindContent") returns true.
        /// comboBoxContent keeps its current items until LoadRemindContent runs again.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ValidatorForm.ValidatorFormOpen.isOpenForm("RemindContent"))
            {
                new RemindContent().ShowRemindContentDialog(this);
            }
        }

        /// <summary>
        /// Only shows the panel; its own close and save buttons hide it or add a time.
        /// </summary>
        private void linkLabelOtherTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.panelViewOtherTimes.Visible)
            {
                this.panelViewOtherTimes.Visible = true;
            }
        }

        private void LoadComboBoxRemindTime()
        {
            // Items are cleared before loading because BindDataToControl only appends. Without
            // this, a reload would duplicate entries.
            this.comboBoxTime.Items.Clear();
            this.worker.ActionT(delegate {
                // Items are fetched under the dictionary code name "RemindTime", the same code
                // that SaveTime adds to.
                this.remindTimeItems = this.code_item_bll.GetCodeItemByCodeName("RemindTime");
            }, new LoadDataGridViewHandler(this.BindDataToControl));
        }

        public void LoadRemindContent()
        {
            // Cleared first for the same reason, since BindDataToComBox only appends.
            this.comboBoxContent.Items.Clear();
            this.worker.ActionT(delegate {
                // The delegate replaces remindContents with the fresh list before BindDataToComBox
                // appends it.
                this.remindContents = this.remind_content_bll.GetModelList(" type = '2'");
            }, new LoadDataGridViewHandler(this.BindDataToComBox));
        }

        private void LoadLinkusers()
        {
            // Cleared first because BindDataToLinkUser only appends.
            this.comboLinkuser.Items.Clear();
            this.worker.ActionT(delegate {
                this.userList = this.user_bll.GetModelLinkeUserList("");
            }, new LoadDataGridViewHandler(this.BindDataToLinkUser));
        }

        /// <summary>
        /// Shows the spinner. Only BindDataToCustom hides it, so it stays visible until a customer
        /// load has been bound.
        /// </summary>
        public void InitLoadData()
        {
            this.pbLoading.Visible = true;
            // The BLL objects must exist before the loaders run, because their delegates use these
            // fields.
            this.InitObject();
            this.LoadComboBoxRemindTime();
            this.LoadRemindContent();
        }

        /// <summary>
        /// Each call replaces every BLL object and starts chooseUser as an empty list.
        /// </summary>
        private void InitObject()
        {
            this.queue_bll = new BLL.Entity.remind_queue();
            this.remind_bll = new BLL.Entity.remind();
            this.code_bll = new BLL.Entity.dict_code();
            this.code_item_bll = new BLL.Entity.dict_code_item();
            this.user_bll = new BLL.Entity.user();
            this.custom_bll = new BLL.Entity.custom();
            this.user_assignment_bll = new BLL.Entity.user_assignment();
            this.remind_content_bll = new BLL.Entity.remind_content();
            this.chooseUser = new List<RemindUserBean>();
        }

        private void SaveTime(int hour, int minute)
        {
            // The new item's value and sort order are the current item count plus one. With 4
            // times listed, the new one gets value "5" and taxis 5.
            int num = this.comboBoxTime.Items.Count + 1;
            string text = this.TimeToStr(hour, minute);
            // New items attach to the RemindTime code by its id. If GetModelByCode returns null,
            // nothing is added to the dictionary or the combo.
            Model.Entity.dict_code modelByCode = this.code_bll.GetModelByCode("RemindTime");
            if (modelByCode != null)
            {
                Model.Entity.dict_code_item model = new Model.Entity.dict_code_item {
                    id = Guid.NewGuid().ToString("N"),
                    name = text
                };
                // With an empty combo num is 1, so both branches give value "1" and taxis 1.
                if (num >= 2)
                {
                    model.value = num.ToString();
                    model.taxis = num;
                }
                else
                {
                    model.value = "1";
                    model.taxis = 1;
                }
                model.code_id = modelByCode.id;
                model.Organ_id = LoginInfo.loginUser.organ_id;
                // The system flag is copied from the logged-in user.
                if (LoginInfo.loginUser.Is_system)
                {
                    model.Is_system = true;
                }
                else
                {
                    model.Is_system = false;
                }
                // The Add result is not checked before the combo entry is appended.
                this.code_item_bll.Add(model);
                // The entry is appended in place rather than reloaded, with the same Value and
                // Text pairing that BindDataToControl uses.
                this.comboBoxTime.Items.Add(new ListItem(model.value, model.name));
            }
        }

        /// <summary>
        /// Resets the reminder inputs after a save. Both date pickers take the server's current
        /// time, and the combo resets fire their change handlers.
        /// </summary>
        public void SetNullData()
        {
            this.txtContent.Text = string.Empty;
            // An index of -1 leaves the combos with no selection, so the end picker returns to
            // disabled.
            this.comboBoxCycle.SelectedIndex = -1;
            this.dateTimePickerBegin.Value = SystemTimer.GetServerDateTimer();
            this.dateTimePickerEnd.Value = SystemTimer.GetServerDateTimer();
            this.comboBoxTime.SelectedIndex = -1;
            this.comboBoxContent.SelectedIndex = -1;
            this.txtTile.Text = string.Empty;
        }

        /// <summary>
        /// Zero-pads both parts, so (8, 5) gives "08:05" and (14, 30) gives "14:30". CheckTimeExist
        /// relies on this to match the Text of existing time entries.
        /// </summary>
        private string TimeToStr(int hour, int minute)
        {
            string str = "";
            // Hours below 10 get a leading zero, so 8 becomes "08" and 14 stays "14".
            if (hour < 10)
            {
                str = str + "0" + hour;
            }
            else
            {
                str = str + hour;
            }
            // Minutes follow the same rule after the colon: 5 gives ":05" and 30 gives ":30".
            if (minute < 10)
            {
                str = str + ":0" + minute;
            }
            else
            {
                str = str + ":" + minute;
            }
            return str;
        }

        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same filter as the search button.
            if (e.KeyCode == Keys.Enter)
            {
                if ((this.txtName.Text.Trim() != null) || (this.txtName.Text.Trim() != ""))
                {
                    if ((this.comboLinkuser.Text.Trim() != null) || (this.comboLinkuser.Text.Trim() != ""))
                    {
                        string sqlStr = " 1=1  ";
                        // This builds the same filter string as buttonSearch_Click, including
                        // escaping the untrimmed name.
                        if (!string.IsNullOrWhiteSpace(this.txtName.Text.Trim()))
                        {
                            sqlStr = sqlStr + " and name like '%" + EscapeSqlValue(this.txtName.Text.ToString()) + "%'";
                        }
                        ListItem selectedItem = this.comboLinkuser.SelectedItem as ListItem;
                        // The "-1" placeholder entry and a cleared selection both skip the contact
                        // filter.
                        if (((selectedItem != null) && !string.IsNullOrWhiteSpace(selectedItem.Value.ToString())) && !"-1".Equals(selectedItem.Value.ToString()))
                        {
                            sqlStr = sqlStr + " and linkuser='" + selectedItem.Value.ToString() + "'";
                        }
                        this.DataBindCustomList(sqlStr);
                    }
                }
            }
            // Escape only empties the name box and does not reload the list.
            if (e.KeyCode == Keys.Escape)
            {
                if ((this.txtName.Text.Trim() != null) || (this.txtName.Text.Trim() != ""))
                {
                    if ((this.comboLinkuser.Text.Trim() != null) || (this.comboLinkuser.Text.Trim() != ""))
                    {
                        this.txtName.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Runs once when the form loads, after InitializeComponent has built the controls.
        /// </summary>
        private void WorkRecordsManager_Load(object sender, EventArgs e)
        {
            // The worker is initialised before any ActionT call made by the loaders below.
            this.worker.Init(this, false);
            // InitLoadData creates custom_bll, which DataBindCustomList further down depends on.
            this.InitLoadData();
            // The cycle values run from "1" to "4". The blank first entry means no repeat and
            // keeps the end picker disabled.
            this.comboBoxCycle.Items.Add(new ListItem("", ""));
            // These Values become remind.cycleday in CheckInputData, and picking any of them
            // enables the end date picker.
            this.comboBoxCycle.Items.Add(new ListItem("1", "一天"));
            this.comboBoxCycle.Items.Add(new ListItem("2", "一周"));
            this.comboBoxCycle.Items.Add(new ListItem("3", "两周"));
            this.comboBoxCycle.Items.Add(new ListItem("4", "三十天"));
            // LoginUser is assigned only when a user is logged in.
            if (LoginInfo.loginUser != null)
            {
                this.LoginUser = LoginInfo.loginUser;
            }
            // Type "1" opens the screen showing only the logged-in user's customers.
            if ("1".Equals(this.type))
            {
                this.DataBindCustomList(" linkuser='" + this.LoginUser.id + "'");
            }
            else
            {
                // Any type other than "1", including the empty default, loads every customer.
                this.DataBindCustomList("");
            }
            // The contact list is requested after the customer list, so its combo fills
            // independently of the grid.
            this.LoadLinkusers();
        }

        public delegate void LoadComboBoxRemindTimeHandler();

        /// <summary>
        /// Parameterless callback type used for every worker bind step and for the reload that
        /// CustomAddEdit triggers.
        /// </summary>
        public delegate void LoadDataGridViewHandler();
    }
}
