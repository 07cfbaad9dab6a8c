/*
 * Shows scheduled courses as appointments in a schedule control over a span of days: a
 * Monday-to-Sunday week by default, or a single day in the subclass. The constructor builds the
 * controls, loads the course time slots, sets the date picker to the server's date and fills the
 * control once. After that, every change of the picker's date rebuilds the appointments, whether
 * the date is picked directly or moved by the previous/next buttons. Each course's start and end
 * times come from matching its time code to a slot text such as 09:00-10:00. The control's
 * AppointmentEdit event opens the edit window with that course and the refresh type.
 */
namespace EarlyEducationMaster.Com.Manage.CurriculaArrange
{
    using EarlyEducationMaster.Com.PublicFrom;
    using EarlyEducationMaster.Config;
    using Model.Bean;
    using Syd.ScheduleControls;
    using Syd.ScheduleControls.Data;
    using Syd.ScheduleControls.Events;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using TimerClass;

    /// <summary>
    /// 课程表（周视图），双击课程打开课程表编辑
    /// </summary>
    public class CurriculaTableView : ListParentForm3
    {
        #region 变量

        private BLL.Entity.curricula_table curriculaTable_bll;
        private List<Model.Entity.dict_code_item> itemTime;
        /// <summary>
        /// 编辑窗口保存后的刷新类型（month：周视图，day：日视图）
        /// </summary>
        private string refurbishType;
        /// <summary>
        /// Span length in days (7 or 1). It sets how far back the range starts, how far the
        /// previous/next buttons move, their captions and whether the control shows a single day.
        /// </summary>
        private int days;
        private DayScheduleControl dayScheduleControl;
        private DateTimePicker dateTimePickerDay;

        #endregion

        #region 构造方法

        public CurriculaTableView() : this("month", 7, "CurriculaTableView", "课程管理-课程表(周)")
        {
        }

        protected CurriculaTableView(string _refurbishType, int _days, string name, string title)
        {
            refurbishType = _refurbishType;
            days = _days;
            InitializeComponent(name, title);
            curriculaTable_bll = new BLL.Entity.curricula_table();
            // The slots must be loaded before the first BuildCurriculaData call, because GetTime
            // reads them for every course.
            itemTime = new BLL.Entity.dict_code_item().GetCodeItemByCodeName("CurriculaTime");
            dateTimePickerDay.Value = SystemTimer.GetServerDateTimer().Date;
            BuildCurriculaData(dateTimePickerDay.Value);
            // The handler is attached only after the picker's initial value is set, so that
            // assignment does not build the data a second time on top of the explicit call above.
            dateTimePickerDay.ValueChanged += new EventHandler(this.dateTimePickerDay_ValueChanged);
        }

        #endregion

        #region 接口方法

        /// <summary>
        /// 显示指定日期所在周（日视图为当天）的课程表
        /// </summary>
        public void BuildCurriculaData(DateTime day)
        {
            // ((int)DayOfWeek + 6) % 7 counts days since Monday. For a Wednesday (3) it gives 2,
            // so the week starts two days earlier; for a Sunday (0) it gives 6.
            DateTime begin = days == 1 ? day.Date : day.Date.AddDays(-(((int)day.DayOfWeek + 6) % 7));
            // The end is inclusive: begin + 6 days for a week, and begin itself for a day.
            DateTime end = begin.AddDays(days - 1);
            AppointmentList appointments = new AppointmentList();
            foreach (Model.Entity.curricula_table table in curriculaTable_bll.GetListByDate(begin, end))
            {
                ExtendedAppointment appointment = new ExtendedAppointment();
                appointment.Tag = table;
                appointment.ColorBlockBrush = curriculaTable_bll.CheckNowTime(table.arrangedate, table.arrangetime) ? Brushes.Red : Brushes.LimeGreen;
                appointment.Subject = table.arrangename + "(" + table.age_lower + "-" + table.age_upper + ")";
                // When no time slot matches, GetTime returns "", and only the date text plus a
                // space is parsed.
                appointment.DateStart = DateTime.Parse(table.arrangedate.ToShortDateString() + " " + GetTime(table.arrangetime, 0));
                appointment.DateEnd = DateTime.Parse(table.arrangedate.ToShortDateString() + " " + GetTime(table.arrangetime, 1));
                appointments.Add(appointment);
            }
            appointments.SortAppointments();
            // The control's first column is set to the same start date as the query, so the
            // appointments line up with the range fetched above.
            dayScheduleControl.Date = begin;
            dayScheduleControl.Appointments = appointments;
            dayScheduleControl.Refresh();
        }

        #endregion

        #region 控件事件

        private void dayScheduleControl_AppointmentEdit(object sender, AppointmentEditEventArgs e)
        {
            // The edit window opens only when this check on the form name "CurriculaTableEdit"
            // passes.
            if (Common.ValidatorForm.ValidatorFormOpen.isOpenForm("CurriculaTableEdit"))
            {
                new CurriculaTableEdit().ShowObjectEditDialog(this, e.Appointment.Tag as Model.Entity.curricula_table, refurbishType);
            }
        }

        private void dateTimePickerDay_ValueChanged(object sender, EventArgs e)
        {
            BuildCurriculaData(dateTimePickerDay.Value);
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            // Changing Value raises ValueChanged, which rebuilds the view. In week mode the new
            // date is moved back to its Monday again.
            dateTimePickerDay.Value = dateTimePickerDay.Value.AddDays(-days);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            dateTimePickerDay.Value = dateTimePickerDay.Value.AddDays(days);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 课程时间（如 09:00-10:00）的开始(0)或结束(1)
        /// </summary>
        private string GetTime(string time, int index)
        {
            // Finds the slot whose value equals the course's time code and splits its name on '-'.
            // For "09:00-10:00", index 0 gives "09:00" and index 1 gives "10:00". It returns ""
            // when no slot matches or the name has too few parts.
            foreach (Model.Entity.dict_code_item item in itemTime)
            {
                // A null name becomes "", which splits into one part, so asking for the end (index
                // 1) falls through.
                string[] strArray = (item.name ?? "").Split('-');
                if (item.value.Equals(time) && strArray.Length > index)
                {
                    return strArray[index];
                }
            }
            return "";
        }

        /// <summary>
        /// Buttons sit at y 3 in the bottom panel, 60 wide. With x 10 and 190 they flank the date
        /// picker, which spans 75 to 185.
        /// </summary>
        private Button AddButton(string text, int x, EventHandler click)
        {
            Button button = new Button();
            button.Location = new Point(x, 3);
            button.Size = new Size(60, 23);
            button.Text = text;
            button.Click += click;
            base.panelBottom.Controls.Add(button);
            return button;
        }

        #endregion

        #region 窗体生成代码

        /// <summary>
        /// Reads days for the captions and SingleDay, so the constructor has to set days before
        /// calling this.
        /// </summary>
        private void InitializeComponent(string name, string title)
        {
            this.dayScheduleControl = new DayScheduleControl();
            this.dateTimePickerDay = new DateTimePicker();
            base.panelCenterList.SuspendLayout();
            base.SuspendLayout();
            base.labelTitle.Text = title;
            AddButton(days == 1 ? "前一天" : "上一周", 10, new EventHandler(this.buttonPrevious_Click));
            this.dateTimePickerDay.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDay.Location = new Point(75, 4);
            this.dateTimePickerDay.Name = "dateTimePickerDay";
            this.dateTimePickerDay.Size = new Size(110, 21);
            base.panelBottom.Controls.Add(this.dateTimePickerDay);
            AddButton(days == 1 ? "后一天" : "下一周", 190, new EventHandler(this.buttonNext_Click));
            this.dayScheduleControl.BackColor = Color.MintCream;
            this.dayScheduleControl.Dock = DockStyle.Fill;
            this.dayScheduleControl.Font = new Font("微软雅黑", 11f, FontStyle.Bold);
            this.dayScheduleControl.Name = "dayScheduleControl";
            this.dayScheduleControl.RenderWorkingHoursOnly = true;
            this.dayScheduleControl.SingleDay = days == 1;
            this.dayScheduleControl.WorkStartHour = 8;
            this.dayScheduleControl.WorkEndHour = 21;
            this.dayScheduleControl.AppointmentEdit += new EventHandler<AppointmentEditEventArgs>(this.dayScheduleControl_AppointmentEdit);
            base.panelCenterList.Controls.Add(this.dayScheduleControl);
            base.Name = name;
            this.Text = title;
            base.panelCenterList.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #endregion
    }
}
