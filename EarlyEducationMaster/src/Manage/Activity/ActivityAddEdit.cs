/*
 * Modal editor for one calendar activity. ShowObjectAddEditDialog fills the baby checklist, picks
 * add or edit mode and loads an existing activity into the controls. Submit validates through
 * CheckData, inserts or updates the activity, then replaces its baby list with the checked babies.
 * After the first save the form switches to edit mode and enables the appointment and preparation
 * links. The layout is built in code by small helpers that add controls to the inherited center
 * panel.
 */
namespace EarlyEducationMaster.Com.Manage.Activity
{
    using Common;
    using Common.ComboBoxItem;
    using EarlyEducationMaster.Com.Main;
    using EarlyEducationMaster.Com.Manage.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;
    using Model.Bean;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using TimerClass;

    /// <summary>
    /// 日程安排（添加 编辑活动）；编辑时可进入活动预约和活动准备
    /// </summary>
    public class ActivityAddEdit : EditParentForm
    {
        #region 变量

        private BLL.Entity.activity activity_bll;
        private BLL.Entity.baby baby_bll;
        /// <summary>
        /// The activity being edited; in add mode it stays null until the first successful save
        /// stores the new object here.
        /// </summary>
        private Model.Entity.activity _obj;
        /// <summary>
        /// The parent cast to UserControlActivity, or null for any other parent; when set it is
        /// refreshed after each save.
        /// </summary>
        private UserControlActivity userControlActivity;
        /// <summary>
        /// Starts true and turns false once an activity is loaded or saved, which makes submit call
        /// Update instead of Add.
        /// </summary>
        private bool isAdd = true;

        private MyTextBox myTextBoxTheme;
        private MyTextBox myTextBoxType;
        private DateTimePicker dateTimePickerDate;
        private DateTimePicker dateTimePickerBegin;
        private DateTimePicker dateTimePickerEnd;
        private CheckBox checkBoxQuality;
        private NumericUpDown numericUpDownCharge;
        private CheckBox checkBoxConfine;
        private NumericUpDown numericUpDownHour;
        private CheckedListBox checkedListBoxBaby;
        private LinkLabel linkLabelAppointment;
        private LinkLabel linkLabelReady;

        #endregion

        #region 构造方法

        public ActivityAddEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region 接口方法

        /// <summary>
        /// 显示活动窗口（activity为null时添加，日期取nowDate）
        /// </summary>
        public void ShowObjectAddEditDialog(IWin32Window parent, Model.Entity.activity activity, DateTime nowDate)
        {
            activity_bll = new BLL.Entity.activity();
            baby_bll = new BLL.Entity.baby();
            userControlActivity = parent as UserControlActivity;
            _obj = activity;
            // Each baby from the BLL list becomes a checklist entry holding its id and name.
            foreach (Model.Entity.baby baby in baby_bll.GetModelList(""))
            {
                checkedListBoxBaby.Items.Add(new ListItem(baby.id, baby.name));
            }
            // Defaults to nowDate; in edit mode SetObjectData then overwrites it with the
            // activity's own date.
            dateTimePickerDate.Value = nowDate.Date;
            if (_obj != null)
            {
                isAdd = false;
                SetObjectData();
            }
            // Both links need a saved activity, so they stay disabled while adding.
            linkLabelAppointment.Enabled = !isAdd;
            linkLabelReady.Enabled = !isAdd;
            this.ShowDialog(parent);
        }

        #endregion

        #region 控件事件

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            Model.Entity.activity obj = CheckData();
            // CheckData has already shown its warning when it returns null, so nothing is saved.
            if (obj != null)
            {
                bool flag = isAdd ? activity_bll.Add(obj) : activity_bll.Update(obj);
                if (flag)
                {
                    List<string> babyIds = new List<string>();
                    foreach (ListItem item in checkedListBoxBaby.CheckedItems)
                    {
                        babyIds.Add(item.Value.ToString());
                    }
                    // The baby list is saved only after the activity row exists, passing its id
                    // with every checked baby id.
                    activity_bll.SaveAllBabyList(babyIds.ToArray(), obj.id);
                    _obj = obj;
                    // A second submit, if the form stays open, now updates the same activity
                    // instead of adding another.
                    isAdd = false;
                    linkLabelAppointment.Enabled = true;
                    linkLabelReady.Enabled = true;
                    if (userControlActivity != null)
                    {
                        userControlActivity.RefreshUserControl();
                    }
                    if (new MsgBox().Show(this, "活动信息保存成功！", "Ok", "success"))
                    {
                        this.Close();
                    }
                }
                else
                {
                    new MsgBox().Show(this, "活动信息保存失败！", "Ok", "warning");
                }
            }
        }

        /// <summary>
        /// 活动预约（短信通知参与宝宝）
        /// </summary>
        private void linkLabelAppointment_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // _obj cannot be null here, since the links are enabled only once isAdd is false.
            new ActivityAppointmentEdit().ShowObjectAddEditDialog(this, _obj);
        }

        /// <summary>
        /// 活动准备
        /// </summary>
        private void linkLabelReady_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new ActivityReadyEdit().ShowObjectAddEditDialog(this, _obj);
        }

        #endregion

        #region 私有方法

        private void SetObjectData()
        {
            myTextBoxTheme.Text = _obj.theme;
            myTextBoxType.Text = _obj.type;
            dateTimePickerDate.Value = _obj.date.Date;
            // Time is stored as "begin-end", e.g. "09:00-10:30"; each part is joined with the date
            // and parsed, and a value without exactly one '-' leaves both pickers unchanged.
            string[] times = (_obj.time ?? "").Split('-');
            if (times.Length == 2)
            {
                dateTimePickerBegin.Value = DateTime.Parse(_obj.date.ToShortDateString() + " " + times[0]);
                dateTimePickerEnd.Value = DateTime.Parse(_obj.date.ToShortDateString() + " " + times[1]);
            }
            // Quality "1" marks a paid activity; any other value reads as free.
            checkBoxQuality.Checked = "1".Equals(_obj.quality);
            numericUpDownCharge.Value = _obj.charge;
            checkBoxConfine.Checked = _obj.confine == 1;
            numericUpDownHour.Value = _obj.Hour_num;
            List<string> babyIds = new List<string>();
            foreach (Model.Entity.baby baby in baby_bll.GetModelListByActivity(_obj.id))
            {
                babyIds.Add(baby.id);
            }
            // An entry is ticked exactly when its id is among the babies linked to this activity,
            // so all others are unticked.
            for (int i = 0; i < checkedListBoxBaby.Items.Count; i++)
            {
                checkedListBoxBaby.SetItemChecked(i, babyIds.Contains((checkedListBoxBaby.Items[i] as ListItem).Value.ToString()));
            }
            // 已结束的活动不能再修改
            if (activity_bll.CheckNowTime(_obj.date, _obj.time))
            {
                buttonSubmit.Visible = false;
            }
        }

        /// <summary>
        /// 验证并返回活动对象（验证失败返回null）
        /// </summary>
        private Model.Entity.activity CheckData()
        {
            string theme = myTextBoxTheme.Text;
            string type = myTextBoxType.Text;
            string begin = dateTimePickerBegin.Value.ToString("HH:mm");
            string end = dateTimePickerEnd.Value.ToString("HH:mm");
            if (!Validator.checkRequired(theme))
            {
                new MsgBox().Show(this, "活动主题不能为空！", "Ok", "warning");
                myTextBoxTheme.Focus();
                return null;
            }
            // Limits are counted by StringPlus.GetStrLength: at most 200 for the theme and 10 for
            // the type, which may be empty.
            if (StringPlus.GetStrLength(theme) > 200)
            {
                new MsgBox().Show(this, "活动主题长度过长！", "Ok", "warning");
                myTextBoxTheme.Focus();
                return null;
            }
            if (StringPlus.GetStrLength(type) > 10)
            {
                new MsgBox().Show(this, "活动类型长度过长！", "Ok", "warning");
                myTextBoxType.Focus();
                return null;
            }
            // Zero-padded 24-hour "HH:mm" strings sort in time order, so an ordinal compare works:
            // "09:30" to "10:00" passes, while equal times or "10:00" to "09:30" are rejected.
            if (string.Compare(begin, end, StringComparison.Ordinal) >= 0)
            {
                new MsgBox().Show(this, "结束时间必须晚于开始时间！", "Ok", "warning");
                dateTimePickerEnd.Focus();
                return null;
            }
            // Edit mode changes the existing object in place, keeping its id, organization and
            // creation date; add mode creates one with a new id, the user's organization and
            // server time.
            Model.Entity.activity obj = _obj;
            if (isAdd)
            {
                obj = new Model.Entity.activity();
                obj.id = Guid.NewGuid().ToString("N");
                obj.Organ_id = LoginInfo.loginUser.organ_id;
                obj.createdate = SystemTimer.GetServerDateTimer();
            }
            obj.theme = theme;
            obj.type = type;
            obj.date = dateTimePickerDate.Value.Date;
            obj.time = begin + "-" + end;
            obj.quality = checkBoxQuality.Checked ? "1" : "0";
            // The charge is kept only for paid activities and forced to 0 otherwise, whatever the
            // box shows.
            obj.charge = checkBoxQuality.Checked ? numericUpDownCharge.Value : 0;
            obj.confine = checkBoxConfine.Checked ? 1 : 0;
            obj.Hour_num = (int)numericUpDownHour.Value;
            return obj;
        }

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.ForeColor = Color.FromArgb(50, 50, 50);
            // Labels sit 3 pixels lower than the inputs that share their y.
            label.Location = new Point(x, y + 3);
            label.Text = text;
            base.panelCnter.Controls.Add(label);
        }

        private MyTextBox AddTextBox(string name, int x, int y, int width)
        {
            MyTextBox textBox = new MyTextBox();
            textBox.ActiveColor = Color.FromArgb(170, 230, 248);
            textBox.InactiveColor = Color.FromArgb(175, 183, 184);
            textBox.BorderStyle = BorderStyle.FixedSingle;
            textBox.Location = new Point(x, y);
            textBox.Name = name;
            textBox.Size = new Size(width, 21);
            base.panelCnter.Controls.Add(textBox);
            return textBox;
        }

        private DateTimePicker AddPicker(string name, string format, int x, int y)
        {
            DateTimePicker picker = new DateTimePicker();
            picker.CustomFormat = format;
            picker.Format = DateTimePickerFormat.Custom;
            // The "HH:mm" format turns the picker into a 70-pixel spin box; any other format gets
            // a 120-pixel picker with a drop-down calendar.
            picker.ShowUpDown = format == "HH:mm";
            picker.Location = new Point(x, y);
            picker.Name = name;
            picker.Size = new Size(format == "HH:mm" ? 70 : 120, 21);
            base.panelCnter.Controls.Add(picker);
            return picker;
        }

        private NumericUpDown AddNumeric(string name, int decimals, int x, int y)
        {
            NumericUpDown numeric = new NumericUpDown();
            numeric.DecimalPlaces = decimals;
            // Minimum stays at the default 0, so charge and hours range from 0 to 1,000,000.
            numeric.Maximum = 1000000;
            numeric.Location = new Point(x, y);
            numeric.Name = name;
            numeric.Size = new Size(90, 21);
            base.panelCnter.Controls.Add(numeric);
            return numeric;
        }

        #endregion

        #region 窗体生成代码

        private void InitializeComponent()
        {
            base.panelBase.SuspendLayout();
            base.panelCnter.SuspendLayout();
            base.SuspendLayout();
            base.labelTitle.Text = "日程安排-编辑活动";
            base.labelTip.Text = "活动信息编辑，保存后可进行活动预约和活动准备";
            AddLabel("活动主题：", 14, 12);
            this.myTextBoxTheme = AddTextBox("myTextBoxTheme", 85, 12, 330);
            AddLabel("活动类型：", 14, 42);
            this.myTextBoxType = AddTextBox("myTextBoxType", 85, 42, 120);
            AddLabel("活动日期：", 220, 42);
            this.dateTimePickerDate = AddPicker("dateTimePickerDate", "yyyy-MM-dd", 295, 42);
            AddLabel("活动时间：", 14, 72);
            this.dateTimePickerBegin = AddPicker("dateTimePickerBegin", "HH:mm", 85, 72);
            AddLabel("至", 160, 72);
            this.dateTimePickerEnd = AddPicker("dateTimePickerEnd", "HH:mm", 180, 72);
            AddLabel("消耗课时：", 270, 72);
            this.numericUpDownHour = AddNumeric("numericUpDownHour", 0, 345, 72);
            this.checkBoxQuality = new CheckBox();
            this.checkBoxQuality.AutoSize = true;
            this.checkBoxQuality.Location = new Point(16, 104);
            this.checkBoxQuality.Name = "checkBoxQuality";
            this.checkBoxQuality.Text = "收费活动，费用：";
            base.panelCnter.Controls.Add(this.checkBoxQuality);
            this.numericUpDownCharge = AddNumeric("numericUpDownCharge", 2, 140, 102);
            this.checkBoxConfine = new CheckBox();
            this.checkBoxConfine.AutoSize = true;
            this.checkBoxConfine.Location = new Point(270, 104);
            this.checkBoxConfine.Name = "checkBoxConfine";
            this.checkBoxConfine.Text = "人数限定";
            base.panelCnter.Controls.Add(this.checkBoxConfine);
            AddLabel("参与宝宝：", 14, 132);
            this.checkedListBoxBaby = new CheckedListBox();
            this.checkedListBoxBaby.CheckOnClick = true;
            this.checkedListBoxBaby.Location = new Point(85, 132);
            this.checkedListBoxBaby.Name = "checkedListBoxBaby";
            this.checkedListBoxBaby.Size = new Size(330, 100);
            base.panelCnter.Controls.Add(this.checkedListBoxBaby);
            this.linkLabelAppointment = new LinkLabel();
            this.linkLabelAppointment.AutoSize = true;
            this.linkLabelAppointment.Location = new Point(85, 240);
            this.linkLabelAppointment.Name = "linkLabelAppointment";
            this.linkLabelAppointment.Text = "活动预约";
            this.linkLabelAppointment.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelAppointment_LinkClicked);
            base.panelCnter.Controls.Add(this.linkLabelAppointment);
            this.linkLabelReady = new LinkLabel();
            this.linkLabelReady.AutoSize = true;
            this.linkLabelReady.Location = new Point(160, 240);
            this.linkLabelReady.Name = "linkLabelReady";
            this.linkLabelReady.Text = "活动准备";
            this.linkLabelReady.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelReady_LinkClicked);
            base.panelCnter.Controls.Add(this.linkLabelReady);
            base.Name = "ActivityAddEdit";
            this.Opacity = 1D;
            this.Text = "日程安排-编辑活动";
            base.panelBase.ResumeLayout(false);
            base.panelCnter.ResumeLayout(false);
            base.panelCnter.PerformLayout();
            base.ResumeLayout(false);
        }

        #endregion
    }
}
