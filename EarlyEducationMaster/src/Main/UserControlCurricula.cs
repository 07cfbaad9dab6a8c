/*
 * Shows curricula rows in a DayScheduleControl, backed by a per-month cache. userControlItems
 * holds one UserControlBean per year and month, with that month's curricula_table rows in its
 * list; InitData fills the month of the given date, GetCurriculaTable loads further months on
 * demand, and RefreshUserControl reloads every cached month in place. BuildCurriculaData is the
 * common path for each display: it filters cached rows to a date range, turns them into colored
 * appointments timed from the CurriculaTime dictionary items, and hands them to the schedule
 * control.
 */
namespace EarlyEducationMaster.Com.Main
{
    using BLL.Entity;
    using Common;
    using EarlyEducationMaster.Com.Manage.CurriculaArrange;
    using EarlyEducationMaster.Config;
    using Model.Bean;
    using Model.Entity;
    using Syd.ScheduleControls;
    using Syd.ScheduleControls.Data;
    using Syd.ScheduleControls.Events;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class UserControlCurricula : UserControl
    {
        private IContainer components = null;
        private DayScheduleControl dayScheduleControlCurriculaes;
        private BLL.Entity.curricula_table curriculaTable_bll;
        private BLL.Entity.dict_code_item dict_code_item_bll;
        /// <summary>
        /// CurriculaTime dictionary items; an item's value is matched against a row's arrangetime,
        /// and its name holds the slot as start-end text that GetTime splits.
        /// </summary>
        private List<Model.Entity.dict_code_item> itemTime;
        private BLL.Entity.custom_audition custom_audition_bll;
        /// <summary>
        /// Set by InitCurricula; while it is null RefreshUserControl does nothing, and otherwise
        /// its begin and end dates are reused for the redraw.
        /// </summary>
        private ShortcutBean curriculaBean;
        /// <summary>
        /// Month cache keyed by year and month as strings, compared with the unpadded ToString
        /// forms, so month 3 is stored as "3", not "03".
        /// </summary>
        private List<UserControlBean> userControlItems;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dayScheduleControlCurriculaes = new DayScheduleControl();
            ((ISupportInitialize)this.dayScheduleControlCurriculaes).BeginInit();
            base.SuspendLayout();
            this.dayScheduleControlCurriculaes.BackColor = Color.MintCream;
            this.dayScheduleControlCurriculaes.Date = new DateTime(0L);
            this.dayScheduleControlCurriculaes.Dock = DockStyle.Fill;
            this.dayScheduleControlCurriculaes.Font = new Font("微软雅黑", 11f, FontStyle.Bold);
            this.dayScheduleControlCurriculaes.Location = new Point(0, 0);
            this.dayScheduleControlCurriculaes.Name = "dayScheduleControlCurriculaes";
            this.dayScheduleControlCurriculaes.RenderWorkingHoursOnly = true;
            this.dayScheduleControlCurriculaes.SingleDay = false;
            this.dayScheduleControlCurriculaes.Size = new Size(0x160, 320);
            this.dayScheduleControlCurriculaes.TabIndex = 0;
            this.dayScheduleControlCurriculaes.Text = "dayScheduleControl1";
            this.dayScheduleControlCurriculaes.WorkEndHour = 20;
            this.dayScheduleControlCurriculaes.WorkStartHour = 10;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.dayScheduleControlCurriculaes);
            base.Name = "UserControlCurricula";
            base.Size = new Size(0x160, 320);
            ((ISupportInitialize)this.dayScheduleControlCurriculaes).EndInit();
            base.ResumeLayout(false);
        }

        public UserControlCurricula()
        {
            this.InitializeComponent();
            // Uses the server time from TimerClass rather than the local clock to choose the month
            // to preload.
            this.InitData(TimerClass.SystemTimer.GetServerDateTimer());
        }

        public UserControlCurricula(DateTime date)
        {
            this.InitializeComponent();
            this.InitData(date);
        }

        private void calendar_AppointmentEdit(object sender, AppointmentEditEventArgs e)
        {
            // The edit dialog opens only when isOpenForm returns true for that form name; the
            // appointment's Tag carries the curricula_table row set in CreateAppointments.
            if (Common.ValidatorForm.ValidatorFormOpen.isOpenForm("CurriculaTableEdit"))
            {
                new CurriculaTableEdit().ShowObjectEditDialog2(this, e.Appointment.Tag as Model.Entity.curricula_table, "day");
            }
        }

        private void InitData(DateTime day)
        {
            this.dict_code_item_bll = new BLL.Entity.dict_code_item();
            this.curriculaTable_bll = new BLL.Entity.curricula_table();
            this.custom_audition_bll = new BLL.Entity.custom_audition();
            this.itemTime = new List<Model.Entity.dict_code_item>();
            this.userControlItems = new List<UserControlBean>();
            // Replaces the empty list created above with the loaded items.
            this.itemTime = this.dict_code_item_bll.GetCodeItemByCodeName("CurriculaTime");
            UserControlBean item = new UserControlBean
            {
                year = day.Year.ToString(),
                month = day.Month.ToString(),
                list = new List<object>()
            };
            // Preloads the month containing day, so the cache is not empty when GetCurriculaTable
            // first runs.
            foreach (Model.Entity.curricula_table table in this.curriculaTable_bll.GetCurriculaTableByMonth(DateUtilities.GetStartOfMonth(day.Month, day.Year), DateUtilities.GetEndOfMonth(day.Month, day.Year)))
            {
                item.list.Add(table);
            }
            this.userControlItems.Add(item);
            // The first view is the current week from DateUtilities, not the week of day; if that
            // week crosses into another month, GetCurriculaTable loads that month too.
            this.BuildCurriculaData(DateUtilities.GetStartOfCurrentWeek(), DateUtilities.GetEndOfCurrentWeek());
            // Each constructor calls InitData once, so this handler is attached once.
            this.dayScheduleControlCurriculaes.AppointmentEdit += new EventHandler<AppointmentEditEventArgs>(this.calendar_AppointmentEdit);
        }

        public void InitCurricula(object shortcutBean)
        {
            // An argument that is not a ShortcutBean leaves curriculaBean null, and the next line
            // then throws a NullReferenceException.
            this.curriculaBean = shortcutBean as ShortcutBean;
            this.BuildCurriculaData(this.curriculaBean.begin_date, this.curriculaBean.end_date);
        }

        private void BuildCurriculaData(DateTime beginDate, DateTime endDate)
        {
            AppointmentList appointments = this.CreateAppointments(this.GetCurriculaTable(beginDate, endDate));
            this.dayScheduleControlCurriculaes.Date = beginDate;
            this.dayScheduleControlCurriculaes.Appointments = appointments;
            this.dayScheduleControlCurriculaes.Refresh();
        }

        private AppointmentList CreateAppointments(List<Model.Entity.curricula_table> curriculaTables)
        {
            AppointmentList list = new AppointmentList();
            foreach (Model.Entity.curricula_table table in curriculaTables)
            {
                ExtendedAppointment appointment = new ExtendedAppointment
                {
                    Tag = table
                };
                // CheckNowTime picks red versus lime green from the row's date and time slot.
                if (this.curriculaTable_bll.CheckNowTime(table.arrangedate, table.arrangetime))
                {
                    appointment.ColorBlockBrush = Brushes.Red;
                }
                else
                {
                    appointment.ColorBlockBrush = Brushes.LimeGreen;
                }
                // A booked audition (count above zero) overrides either color with yellow; this
                // costs one more lookup per row.
                if (this.custom_audition_bll.GetAuditionNumber(table.id) > 0)
                {
                    appointment.ColorBlockBrush = Brushes.Yellow;
                }
                // Example: arrangename "Art" with ages 2 and 4 gives the subject "Art(2-4)".
                appointment.Subject = table.arrangename + "(" + table.age_lower + "-" + table.age_upper + ")";
                // A slot named "10:00-11:30" gives start "10:00" and end "11:30", each appended to
                // the row's short date and parsed together.
                appointment.DateStart = DateTime.Parse(table.arrangedate.ToShortDateString() + " " + this.GetTime(table.arrangetime, 0));
                appointment.DateEnd = DateTime.Parse(table.arrangedate.ToShortDateString() + " " + this.GetTime(table.arrangetime, 1));
                list.Add(appointment);
            }
            list.SortAppointments();
            return list;
        }

        private string GetTime(string time, int index)
        {
            string str = "";
            string[] strArray = new string[0];
            foreach (Model.Entity.dict_code_item item in this.itemTime)
            {
                // Items with an empty name are skipped; the loop has no break, so when several
                // items share the value, the last usable one wins.
                if (item.value.Equals(time) && Validator.checkRequired(item.name))
                {
                    strArray = item.name.ToString().Split(new char[] { '-' });
                    // Guards a name without '-': then index 1 is out of range and str keeps its
                    // earlier value, "" if nothing matched before.
                    if (strArray.Length >= (index + 1))
                    {
                        str = strArray[index];
                    }
                }
            }
            return str;
        }

        private List<Model.Entity.curricula_table> GetCurriculaTable(DateTime beginDate, DateTime endDate)
        {
            List<Model.Entity.curricula_table> list = new List<Model.Entity.curricula_table>();
            // With an empty cache no rows are returned and no month is queried.
            if (this.userControlItems.Count <= 0)
            {
                return list;
            }
            // Steps month by month from the first of beginDate's month while that first day is not
            // after endDate; a range from the 29th of one month to the 4th of the next visits both
            // months.
            for (DateTime monthDate = new DateTime(beginDate.Year, beginDate.Month, 1); monthDate <= endDate; monthDate = monthDate.AddMonths(1))
            {
                UserControlBean item = null;
                // No break: if a month were cached twice, the later entry is used.
                foreach (UserControlBean bean2 in this.userControlItems)
                {
                    if (bean2.year.Equals(monthDate.Year.ToString()) && bean2.month.Equals(monthDate.Month.ToString()))
                    {
                        item = bean2;
                    }
                }
                if (item == null)
                {
                    item = new UserControlBean
                    {
                        year = monthDate.Year.ToString(),
                        month = monthDate.Month.ToString(),
                        list = new List<object>()
                    };
                    // On a cache miss the whole month is loaded and kept. Later calls for that month
                    // reuse the list until RefreshUserControl reloads it.
                    foreach (Model.Entity.curricula_table table in this.curriculaTable_bll.GetCurriculaTableByMonth(DateUtilities.GetStartOfMonth(monthDate.Month, monthDate.Year), DateUtilities.GetEndOfMonth(monthDate.Month, monthDate.Year)))
                    {
                        item.list.Add(table);
                    }
                    this.userControlItems.Add(item);
                }
                if (item.list.Count > 0)
                {
                    // The list holds objects and foreach casts each to curricula_table, so
                    // anything else stored there would throw.
                    foreach (Model.Entity.curricula_table table2 in item.list)
                    {
                        // Bounds are the start of beginDate's day and the last second of endDate's
                        // day, so rows on either end day are included whatever time their
                        // arrangedate carries.
                        if ((DateTime.Parse(beginDate.ToString("yyyy-MM-dd 00:00:00")) <= table2.arrangedate) && (table2.arrangedate <= DateTime.Parse(endDate.ToString("yyyy-MM-dd 23:59:59"))))
                        {
                            list.Add(table2);
                        }
                    }
                }
            }
            return list;
        }

        public void RefreshUserControl()
        {
            // Without a range from InitCurricula there is nothing to redraw, so the cache is not
            // reloaded either.
            if (this.curriculaBean != null)
            {
                foreach (UserControlBean bean in this.userControlItems)
                {
                    int year = int.Parse(bean.year);
                    int month = int.Parse(bean.month);
                    // Cleared and refilled in place, so the same bean objects stay in the cache
                    // and no month is added or dropped.
                    bean.list.Clear();
                    foreach (Model.Entity.curricula_table table in this.curriculaTable_bll.GetCurriculaTableByMonth(DateUtilities.GetStartOfMonth(month, year), DateUtilities.GetEndOfMonth(month, year)))
                    {
                        bean.list.Add(table);
                    }
                }
                // Rebuilds from the refreshed cache using the last range given to InitCurricula.
                this.BuildCurriculaData(this.curriculaBean.begin_date, this.curriculaBean.end_date);
            }
        }
    }
}
