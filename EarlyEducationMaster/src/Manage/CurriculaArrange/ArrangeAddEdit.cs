/*
 * Creates or edits a course arrangement and the dated schedule rows generated from it. The
 * per-weekday time and room slots live in arrangeDateHashtable2. It is filled either by parsing
 * the loaded arrangement's arrangetime or through ArrangeWeekEdit, opened from the weekday links,
 * and InitArrangeInfoList renders it into the list view. On save, CheckData validates the fields
 * and copies them into an arrangement. A new arrangement is added and gets one schedule row per
 * matching slot on every date in its range. An edited arrangement only pushes its changed fields
 * into its schedule rows dated after today.
 */
namespace EarlyEducationMaster.Com.Manage.CurriculaArrange
{
    using Common;
    using Common.ComboBoxItem;
    using EarlyEducationMaster.Com.Manage.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;
    using Model.Bean;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using TimerClass;

    /// <summary>
    /// 班级管理-开课（添加 编辑），按星期设置开课时间与教室（ArrangeWeekEdit），保存时生成课程表
    /// </summary>
    public class ArrangeAddEdit : EditParentForm
    {
        #region 变量

        private BLL.Entity.curricula_arrange arrange_bll;
        private BLL.Entity.curricula_table curriculaTable_bll;
        private BLL.Entity.dict_code_item code_item_bll;
        private BLL.Entity.classroom classroom_bll;
        /// <summary>
        /// Holds the arrangement loaded by the current selection, or null in add mode. Besides
        /// choosing between Add and Update, it decides whether the dates and weekday links are
        /// editable.
        /// </summary>
        private Model.Entity.curricula_arrange _obj;

        /// <summary>
        /// 开课星期(1星期日..7星期六) -> "星期,开课时间,教室;..."（ArrangeWeekEdit维护）
        /// </summary>
        public Hashtable arrangeDateHashtable2 = new Hashtable();

        /// <summary>
        /// Index 0 is "全部" and indexes 1 to 7 run from Sunday to Saturday. These match the
        /// hashtable keys and DayOfWeek + 1.
        /// </summary>
        private string[] weeks = new string[] { "全部", "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
        private ComboBox comboBoxArrange;
        private MyTextBox myTextBoxName;
        private ComboBox comboBoxCurricula;
        private ComboBox comboBoxTeacher;
        private ComboBox comboBoxCooperateTeacher;
        private DateTimePicker dateTimePickerBegin;
        private DateTimePicker dateTimePickerEnd;
        private NumericUpDown numericUpDownHour;
        private NumericUpDown numericUpDownAgeLower;
        private NumericUpDown numericUpDownAgeUpper;
        private NumericUpDown numericUpDownPeople;
        private CheckBox checkBoxVerify;
        private ListView listViewArrangeInfo;
        /// <summary>
        /// Holds eight links, one per weeks entry. Each link's Tag holds its index, 0 to 7.
        /// </summary>
        private LinkLabel[] linkLabelWeeks = new LinkLabel[8];

        #endregion

        #region 构造方法

        public ArrangeAddEdit()
        {
            InitializeComponent();
            arrange_bll = new BLL.Entity.curricula_arrange();
            curriculaTable_bll = new BLL.Entity.curricula_table();
            code_item_bll = new BLL.Entity.dict_code_item();
            classroom_bll = new BLL.Entity.classroom();
            BindCombo(comboBoxCurricula, false);
            BindCombo(comboBoxTeacher, true);
            BindCombo(comboBoxCooperateTeacher, true);
            // This must run last. Setting SelectedIndex fires the selection handler, which uses
            // all four business objects and the already filled course and teacher combos.
            BindArranges();
        }

        #endregion

        #region 接口方法

        /// <summary>
        /// 按arrangeDateHashtable2显示开课时间与教室
        /// </summary>
        public void InitArrangeInfoList()
        {
            listViewArrangeInfo.Items.Clear();
            // Keys are visited from 1 to 7, so rows are grouped Sunday first. A missing key
            // becomes "", whose split gives one empty piece. That piece, like the empty tail after
            // a trailing ';', fails the three-part check and is skipped.
            for (int i = 1; i < 8; i++)
            {
                foreach (string str in ((string)arrangeDateHashtable2[i] ?? "").Split(';'))
                {
                    string[] itemStr = str.Split(',');
                    if (itemStr.Length == 3)
                    {
                        // Each slot does two lookups: the time code in the "CurriculaTime"
                        // dictionary and the room by id. A lookup that finds nothing leaves an
                        // empty cell but still keeps the row. For example, a slot "2,t,r" is shown
                        // under weeks[2], 星期一.
                        Model.Entity.dict_code_item time = code_item_bll.GetModelByCodeValue("CurriculaTime", itemStr[1]);
                        Model.Entity.classroom room = classroom_bll.GetModel(itemStr[2]);
                        ListViewItem item = new ListViewItem(weeks[i]);
                        item.SubItems.Add(time == null ? "" : time.name);
                        item.SubItems.Add(room == null ? "" : room.name);
                        listViewArrangeInfo.Items.Add(item);
                    }
                }
            }
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 选择已有开课即编辑，选择首项即添加
        /// </summary>
        private void comboBoxArrange_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem item = comboBoxArrange.SelectedItem as ListItem;
            _obj = (item == null || !Validator.checkRequired(item.Value.ToString())) ? null : arrange_bll.GetModel(item.Value.ToString());
            // Clearing first stops slots from the previously selected arrangement from carrying
            // over. In add mode, both dates default to the server's current date.
            arrangeDateHashtable2.Clear();
            DateTime now = SystemTimer.GetServerDateTimer().Date;
            myTextBoxName.Text = _obj == null ? "" : _obj.arrangename;
            SelectValue(comboBoxCurricula, _obj == null ? "" : _obj.clazz_id);
            SelectValue(comboBoxTeacher, _obj == null ? "" : _obj.import_teacher);
            SelectValue(comboBoxCooperateTeacher, _obj == null ? "" : _obj.cooperate_teacher);
            dateTimePickerBegin.Value = _obj == null ? now : _obj.begindate;
            dateTimePickerEnd.Value = _obj == null ? now : _obj.enddate;
            numericUpDownHour.Value = _obj == null ? 1 : _obj.hour_number;
            numericUpDownAgeLower.Value = _obj == null ? 0 : _obj.age_lower;
            numericUpDownAgeUpper.Value = _obj == null ? 0 : _obj.age_upper;
            numericUpDownPeople.Value = _obj == null ? 0 : _obj.people_upper;
            checkBoxVerify.Checked = _obj != null && _obj.is_director_verify;
            // 已生成的课程表会被开课设置当作教室冲突，所以编辑时不改开课日期和星期设置
            dateTimePickerBegin.Enabled = dateTimePickerEnd.Enabled = _obj == null;
            // In edit mode the weekday links are disabled too. The slots can then only come from
            // parsing the saved arrangetime below.
            foreach (LinkLabel link in linkLabelWeeks)
            {
                link.Enabled = _obj == null;
            }
            if (_obj != null)
            {
                // arrangetime is the concatenation CheckData built. Each "week,time,room" piece is
                // regrouped under its week number as a boxed int key, which matches the int
                // lookups used elsewhere. For example, "2,a,x;2,b,y;" becomes key 2 →
                // "2,a,x;2,b,y;". A missing key reads as null, and object + string concatenation
                // treats that null as empty.
                foreach (string str in (_obj.arrangetime ?? "").Split(';'))
                {
                    string[] itemStr = str.Split(',');
                    if (itemStr.Length == 3)
                    {
                        int week = int.Parse(itemStr[0]);
                        arrangeDateHashtable2[week] = arrangeDateHashtable2[week] + str + ";";
                    }
                }
            }
            InitArrangeInfoList();
        }

        /// <summary>
        /// 开课星期设置
        /// </summary>
        private void linkLabelWeek_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The weekday editor receives the date range, so the range is checked before it opens.
            if (dateTimePickerBegin.Value.Date > dateTimePickerEnd.Value.Date)
            {
                new MsgBox().Show(this, "结束日期不能早于开始日期！", "Ok", "warning");
                return;
            }
            // The link's Tag supplies the weekday index, 0 to 7, and both dates are passed with
            // their time part removed.
            new ArrangeWeekEdit().ShowObjectAddEditDialog(this, (int)((Control)sender).Tag, dateTimePickerBegin.Value.Date, dateTimePickerEnd.Value.Date);
        }

        /// <summary>
        /// 保存开课及其课程表
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // CheckData has already shown its own warning when it returns null.
            Model.Entity.curricula_arrange obj = CheckData();
            if (obj == null)
            {
                return;
            }
            if (_obj != null)
            {
                // 编辑时开课日期和星期设置不变，只把修改带到还没上的课程表
                arrange_bll.Update(obj);
                // Only rows dated strictly after today are updated, so today's and past classes
                // keep their old values. SetTableData does not touch the room or the time, so
                // those also stay as generated.
                DateTime today = SystemTimer.GetServerDateTimer().Date;
                foreach (Model.Entity.curricula_table table in curriculaTable_bll.GetCurriculaTableByArrange(obj.id))
                {
                    if (table.arrangedate > today)
                    {
                        SetTableData(table, obj);
                        curriculaTable_bll.Update(table);
                    }
                }
            }
            else
            {
                arrange_bll.Add(obj);
                // The loop walks every date from begindate to enddate inclusive. DayOfWeek counts
                // Sunday as 0, so adding 1 gives keys 1 to 7. For example, a Monday-to-Sunday
                // range where key 2 holds two slots yields two rows on that Monday.
                for (DateTime day = obj.begindate; day <= obj.enddate; day = day.AddDays(1))
                {
                    foreach (string str in ((string)arrangeDateHashtable2[(int)day.DayOfWeek + 1] ?? "").Split(';'))
                    {
                        string[] itemStr = str.Split(',');
                        if (itemStr.Length == 3)
                        {
                            // Each slot becomes one row with a fresh id. The row takes its room
                            // from the third part and its time code from the second part.
                            Model.Entity.curricula_table table = new Model.Entity.curricula_table();
                            table.id = Guid.NewGuid().ToString("N");
                            table.arrange_id = obj.id;
                            table.room_id = itemStr[2];
                            table.arrangedate = day;
                            table.arrangetime = itemStr[1];
                            SetTableData(table, obj);
                            curriculaTable_bll.Add(table);
                        }
                    }
                }
            }
            // The list is rebuilt only when MsgBox.Show returns true. Rebuilding reselects the
            // first entry and returns the form to add mode.
            if (new MsgBox().Show(this, "开课信息保存成功！", "Ok", "success"))
            {
                BindArranges();
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 验证并返回开课对象（验证失败返回null）
        /// </summary>
        private Model.Entity.curricula_arrange CheckData()
        {
            string name = myTextBoxName.Text;
            ListItem curricula = comboBoxCurricula.SelectedItem as ListItem;
            ListItem teacher = comboBoxTeacher.SelectedItem as ListItem;
            ListItem cooperate = comboBoxCooperateTeacher.SelectedItem as ListItem;
            // Slots are concatenated in key order from 1 to 7, and missing keys add nothing. For
            // example, key 1 "1,a,x;" and key 3 "3,b,y;" give "1,a,x;3,b,y;". The selection
            // handler parses this back.
            string arrangeTime = "";
            for (int i = 1; i < 8; i++)
            {
                arrangeTime += arrangeDateHashtable2[i];
            }
            // The checks run in order and only the first failure is reported. The object is
            // changed only after every check passes.
            string warning = null;
            if (!Validator.checkRequired(name))
            {
                warning = "开课名称不能为空！";
            }
            else if (StringPlus.GetStrLength(name) > 100)
            {
                warning = "开课名称长度过长！";
            }
            else if (curricula == null || !Validator.checkRequired(curricula.Value.ToString()))
            {
                warning = "请选择课程！";
            }
            else if (dateTimePickerBegin.Value.Date > dateTimePickerEnd.Value.Date)
            {
                warning = "结束日期不能早于开始日期！";
            }
            else if (numericUpDownAgeLower.Value > numericUpDownAgeUpper.Value)
            {
                warning = "年龄下限不能大于年龄上限！";
            }
            else if (!Validator.checkRequired(arrangeTime))
            {
                warning = "请设置开课星期的时间与教室！";
            }
            if (warning != null)
            {
                new MsgBox().Show(this, warning, "Ok", "warning");
                return null;
            }
            // When editing, _obj is changed in place. A new arrangement gets its id, organ and
            // creation time set once here.
            Model.Entity.curricula_arrange obj = _obj;
            if (obj == null)
            {
                obj = new Model.Entity.curricula_arrange();
                obj.id = Guid.NewGuid().ToString("N");
                obj.Organ_id = LoginInfo.loginUser.organ_id;
                obj.createdate = SystemTimer.GetServerDateTimer();
            }
            obj.arrangename = name;
            obj.clazz_id = curricula.Value.ToString();
            // Both the blank first entry and a null selection store an empty teacher.
            obj.import_teacher = teacher == null ? "" : teacher.Value.ToString();
            obj.cooperate_teacher = cooperate == null ? "" : cooperate.Value.ToString();
            obj.begindate = dateTimePickerBegin.Value.Date;
            obj.enddate = dateTimePickerEnd.Value.Date;
            obj.hour_number = (int)numericUpDownHour.Value;
            obj.age_lower = (int)numericUpDownAgeLower.Value;
            obj.age_upper = (int)numericUpDownAgeUpper.Value;
            obj.people_upper = (int)numericUpDownPeople.Value;
            obj.is_director_verify = checkBoxVerify.Checked;
            obj.arrangetime = arrangeTime;
            return obj;
        }

        /// <summary>
        /// 课程表取开课的名称、课程、老师、课时和年龄
        /// </summary>
        private void SetTableData(Model.Entity.curricula_table table, Model.Entity.curricula_arrange obj)
        {
            // Both clazz_id and curricula_id take the arrangement's clazz_id. The copied name,
            // teachers, hours and ages are what later edits refresh on future rows.
            table.clazz_id = obj.clazz_id;
            table.curricula_id = obj.clazz_id;
            table.import_teacher = obj.import_teacher;
            table.cooperate_teacher = obj.cooperate_teacher;
            table.arrangename = obj.arrangename;
            table.hour_number = obj.hour_number;
            table.age_lower = obj.age_lower;
            table.age_upper = obj.age_upper;
        }

        private void BindArranges()
        {
            comboBoxArrange.Items.Clear();
            comboBoxArrange.Items.Add(new ListItem("", "新增开课"));
            foreach (Model.Entity.curricula_arrange arrange in arrange_bll.GetModelList(""))
            {
                comboBoxArrange.Items.Add(new ListItem(arrange.id, arrange.arrangename));
            }
            comboBoxArrange.SelectedIndex = 0;
        }

        /// <summary>
        /// 课程或老师下拉框（首项为空）
        /// </summary>
        private void BindCombo(ComboBox combo, bool isUser)
        {
            // The blank first entry lets a teacher be left empty. For the course combo, CheckData
            // rejects the blank entry.
            combo.Items.Add(new ListItem("", ""));
            if (isUser)
            {
                foreach (Model.Entity.user user in new BLL.Entity.user().GetModelList(""))
                {
                    combo.Items.Add(new ListItem(user.id, user.name));
                }
            }
            else
            {
                foreach (Model.Entity.curricula curricula in new BLL.Entity.curricula().GetModelList(""))
                {
                    combo.Items.Add(new ListItem(curricula.id, curricula.name));
                }
            }
        }

        private void SelectValue(ComboBox combo, string value)
        {
            // Selection starts on the blank entry, so a value with no match shows blank. The loop
            // does not stop at a match, so the last matching item wins, and a null value matches
            // the blank entry.
            combo.SelectedIndex = 0;
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if ((combo.Items[i] as ListItem).Value.ToString().Equals(value ?? ""))
                {
                    combo.SelectedIndex = i;
                }
            }
        }

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.ForeColor = Color.FromArgb(50, 50, 50);
            label.Location = new Point(x, y + 3);
            label.Text = text;
            base.panelCnter.Controls.Add(label);
        }

        /// <summary>
        /// Sets the location, name and a height of 21, adds the control to panelCnter, and returns
        /// the same typed control so callers can keep configuring it. For example, the list view's
        /// height is changed to 100 afterwards.
        /// </summary>
        private T AddControl<T>(T control, string name, int x, int y, int width) where T : Control
        {
            control.Location = new Point(x, y);
            control.Name = name;
            control.Size = new Size(width, 21);
            base.panelCnter.Controls.Add(control);
            return control;
        }

        private ComboBox AddCombo(string name, int x, int y, int width)
        {
            ComboBox combo = AddControl(new ComboBox(), name, x, y, width);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            return combo;
        }

        #endregion

        #region 窗体生成代码

        private void InitializeComponent()
        {
            base.panelBase.SuspendLayout();
            base.panelCnter.SuspendLayout();
            base.SuspendLayout();
            base.labelTitle.Text = "班级管理-开课";
            base.labelTip.Text = "选择已有开课修改，或新增开课；按星期设置开课时间与教室";
            AddLabel("开课班级：", 14, 10);
            this.comboBoxArrange = AddCombo("comboBoxArrange", 85, 10, 330);
            this.comboBoxArrange.SelectedIndexChanged += new EventHandler(this.comboBoxArrange_SelectedIndexChanged);
            AddLabel("开课名称：", 14, 38);
            this.myTextBoxName = AddControl(new MyTextBox(), "myTextBoxName", 85, 38, 120);
            this.myTextBoxName.BorderStyle = BorderStyle.FixedSingle;
            AddLabel("课程：", 220, 38);
            this.comboBoxCurricula = AddCombo("comboBoxCurricula", 295, 38, 120);
            AddLabel("主课老师：", 14, 66);
            this.comboBoxTeacher = AddCombo("comboBoxTeacher", 85, 66, 120);
            AddLabel("配课老师：", 220, 66);
            this.comboBoxCooperateTeacher = AddCombo("comboBoxCooperateTeacher", 295, 66, 120);
            AddLabel("开始日期：", 14, 94);
            this.dateTimePickerBegin = AddControl(new DateTimePicker(), "dateTimePickerBegin", 85, 94, 120);
            this.dateTimePickerBegin.Format = DateTimePickerFormat.Short;
            AddLabel("结束日期：", 220, 94);
            this.dateTimePickerEnd = AddControl(new DateTimePicker(), "dateTimePickerEnd", 295, 94, 120);
            this.dateTimePickerEnd.Format = DateTimePickerFormat.Short;
            AddLabel("课时数：", 14, 122);
            this.numericUpDownHour = AddControl(new NumericUpDown(), "numericUpDownHour", 85, 122, 50);
            AddLabel("人数上限：", 150, 122);
            this.numericUpDownPeople = AddControl(new NumericUpDown(), "numericUpDownPeople", 215, 122, 50);
            this.numericUpDownPeople.Maximum = 1000;
            AddLabel("年龄(月)：", 280, 122);
            this.numericUpDownAgeLower = AddControl(new NumericUpDown(), "numericUpDownAgeLower", 340, 122, 40);
            this.numericUpDownAgeUpper = AddControl(new NumericUpDown(), "numericUpDownAgeUpper", 385, 122, 40);
            this.checkBoxVerify = AddControl(new CheckBox(), "checkBoxVerify", 16, 150, 120);
            this.checkBoxVerify.Text = "主任已审核";
            AddLabel("开课星期：", 14, 176);
            for (int i = 0; i < 8; i++)
            {
                LinkLabel link = linkLabelWeeks[i] = AddControl(new LinkLabel(), "linkLabelWeek" + i, 85 + i * 42, 176, 40);
                link.Text = weeks[i];
                link.Tag = i;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelWeek_LinkClicked);
            }
            this.listViewArrangeInfo = AddControl(new ListView(), "listViewArrangeInfo", 16, 200, 400);
            this.listViewArrangeInfo.Height = 100;
            this.listViewArrangeInfo.View = View.Details;
            this.listViewArrangeInfo.FullRowSelect = true;
            this.listViewArrangeInfo.GridLines = true;
            this.listViewArrangeInfo.Columns.Add("开课星期", 120);
            this.listViewArrangeInfo.Columns.Add("开课时间", 140);
            this.listViewArrangeInfo.Columns.Add("开课教室", 130);
            base.Name = "ArrangeAddEdit";
            this.Opacity = 1D;
            this.Text = "班级管理-开课";
            base.panelBase.ResumeLayout(false);
            base.panelCnter.ResumeLayout(false);
            base.panelCnter.PerformLayout();
            base.ResumeLayout(false);
        }

        #endregion
    }
}
