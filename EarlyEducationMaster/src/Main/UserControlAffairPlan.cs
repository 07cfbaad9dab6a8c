/*
 * Shows affair plans as coloured appointments on a month calendar and opens the add/edit dialog
 * from it. The constructor stores the shortcut bean, caches that bean's month of plans in
 * userControlItems, builds the calendar and wires its create and edit events. InitAffairPlan
 * switches to another bean's range and reuses a cached month when one matches. RefreshUserControl
 * rebuilds with isCover true, which drops the cached month so it is queried again. GetAffairPlans
 * picks plans from the cache, CreateAppointments turns them into sorted appointments, and
 * BuildAffairPlanData hands those to the calendar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syd.ScheduleControls;
using Syd.ScheduleControls.Data;
using Syd.ScheduleControls.Events;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model.Bean;
using Model.Entity;
using Common.ValidatorForm;
using EarlyEducationMaster.Com.Manage.AffairPlan;
using Common;

namespace EarlyEducationMaster.Com.Main
{
    public partial class UserControlAffairPlan : UserControl
    {
        private BLL.Entity.affair_plan affair_plan_bll;
        private ShortcutBean affairPlanBean;
        /// <summary>
        /// Month cache with one entry per year and month of a range's begin date, keyed by unpadded
        /// strings such as "3" for March; each list holds affair_plan objects typed as object.
        /// </summary>
        private List<UserControlBean> userControlItems;

        /// <summary>
        /// InitData reads bean.begin_date, so a null bean fails here.
        /// </summary>
        public UserControlAffairPlan(ShortcutBean bean)
        {
            InitializeComponent();
            affairPlanBean = bean;
            InitData();
        }

        /// <summary>
        /// Opens the dialog with no plan and the clicked date, and only when
        /// ValidatorFormOpen.isOpenForm returns true for "AffairPlanAddEdit".
        /// </summary>
        private void calendar_AppointmentView(object sender, AppointmentCreateEventArgs e)
        {
            if (ValidatorFormOpen.isOpenForm("AffairPlanAddEdit"))
            {
                AffairPlanAddEdit plan = new AffairPlanAddEdit();
                plan.ShowAffairPlanAddEditDialog(this, null, e.Date.Value);
            }
        }
        private void calendar_AppointmentEdit(object sender, AppointmentEditEventArgs e)
        {
            if (ValidatorFormOpen.isOpenForm("AffairPlanAddEdit"))
            {
                AffairPlanAddEdit plan = new AffairPlanAddEdit();
                // The plan comes from the Tag set in CreateAppointments; the date passed is the
                // server time, not a clicked day.
                plan.ShowAffairPlanAddEditDialog(this, e.Appointment.Tag as affair_plan, TimerClass.SystemTimer.GetServerDateTimer());
            }
        }

        private void InitData()
        {
            affair_plan_bll = new BLL.Entity.affair_plan();
            userControlItems = new List<UserControlBean>();
            // Seeding the cache here matters because GetAffairPlans does nothing and returns an
            // empty list while userControlItems is empty; the build below then reuses this entry
            // instead of querying again.
            UserControlBean userControlItem = new UserControlBean();
            userControlItem.year = affairPlanBean.begin_date.Year.ToString();
            userControlItem.month = affairPlanBean.begin_date.Month.ToString();
            userControlItem.list = new List<object>();
            foreach (affair_plan item in affair_plan_bll.GetAffairPlanByMonth(affairPlanBean.begin_date, affairPlanBean.end_date))
            {
                userControlItem.list.Add(item);
            }
            userControlItems.Add(userControlItem);
            BuildAffairPlanData(false, affairPlanBean.begin_date, affairPlanBean.end_date);
            this.monthScheduleControl.AppointmentCreate += new EventHandler<AppointmentCreateEventArgs>(calendar_AppointmentView);
            this.monthScheduleControl.AppointmentEdit += new EventHandler<AppointmentEditEventArgs>(calendar_AppointmentEdit);
        }

        public void InitAffairPlan(object shortcutBean)
        {
            // Uses the cached month when one matches begin_date, so changes made since are not
            // seen until RefreshUserControl.
            affairPlanBean = shortcutBean as ShortcutBean;
            BuildAffairPlanData(false, affairPlanBean.begin_date, affairPlanBean.end_date);
        }

        private void BuildAffairPlanData(bool isCover, DateTime beginDate, DateTime endDate)
        {
            var affairPlans = GetAffairPlans(isCover, beginDate, endDate);
            AppointmentList list = CreateAppointments(affairPlans);
            monthScheduleControl.Date = beginDate;//单独列出，上面的改串，会将monthScheduleControl.Date更改
            monthScheduleControl.Appointments = list;
            monthScheduleControl.Refresh();
        }

        private AppointmentList CreateAppointments(List<affair_plan> affairPlans)
        {
            AppointmentList list = new AppointmentList();
            ExtendedAppointment item;
            foreach (affair_plan affairPlan in affairPlans)
            {
                item = new ExtendedAppointment();
                item.Tag = affairPlan;
                // CheckNowTime on the end time decides red or lime green for the colour block.
                if (affair_plan_bll.CheckNowTime(affairPlan.end_time))
                {
                    item.ColorBlockBrush = Brushes.Red;
                }
                else
                {
                    item.ColorBlockBrush = Brushes.LimeGreen;
                }
                item.Subject = affairPlan.title;
                item.DateStart = affairPlan.begin_time;
                item.DateEnd = affairPlan.end_time;

                list.Add(item);
            }
            // Appointments are sorted here before the calendar receives the list.
            list.SortAppointments();
            return list;
        }
        /// <param name="isCover">是否覆盖该月数据</param>
        private List<affair_plan> GetAffairPlans(bool isCover, DateTime beginDate, DateTime endDate)
        {
            List<affair_plan> returnList = new List<affair_plan>();
            if (userControlItems.Count > 0)
            {
                UserControlBean userControlItem = null;
                // Matches only by the year and month of beginDate; if several entries match, the
                // last one wins.
                foreach (UserControlBean item in userControlItems)
                {
                    if (item.year.Equals(beginDate.Year.ToString()))
                    {
                        if (item.month.Equals(beginDate.Month.ToString()))
                        {
                            userControlItem = item;
                        }
                    }
                }
                // isCover forces a reload from affair_plan_bll for this month.
                if (isCover && userControlItem != null)
                {
                    userControlItems.Remove(userControlItem);
                    userControlItem = null;
                }
                if (userControlItem == null)
                {
                    userControlItem = new UserControlBean();
                    userControlItem.year = beginDate.Year.ToString();
                    userControlItem.month = beginDate.Month.ToString();
                    userControlItem.list = new List<object>();
                    // The query covers beginDate to endDate, but the entry is keyed by beginDate's
                    // month alone, so a later range starting in the same month reuses whatever was
                    // loaded first.
                    foreach (affair_plan item in affair_plan_bll.GetAffairPlanByMonth(beginDate, endDate))
                    {
                        userControlItem.list.Add(item);
                    }
                    userControlItems.Add(userControlItem);
                }
                if (userControlItem.list.Count > 0)
                {
                    foreach (affair_plan item in userControlItem.list)
                    {
                        // Compares whole days: an item is kept when its begin day lies between
                        // beginDate's day and endDate's day, both inclusive. For example,
                        // beginDate on the 1st at 14:00 and an item beginning on the 1st at 09:00
                        // both become the 1st at midnight, so the item is kept.
                        if (DateTime.Parse(beginDate.ToString("yyyy-MM-dd 00:00:00")) <= DateTime.Parse(item.begin_time.ToShortDateString() + " 00:00:00"))
                        {
                            if (DateTime.Parse(item.begin_time.ToShortDateString() + " 00:00:00") <= DateTime.Parse(endDate.ToString("yyyy-MM-dd 23:59:59")))
                            {
                                returnList.Add(item);
                            }
                        }
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshUserControl()
        {
            // Without a bean there is no range to rebuild; with one, isCover true reloads the
            // month.
            if (affairPlanBean != null)
            {
                BuildAffairPlanData(true, affairPlanBean.begin_date, affairPlanBean.end_date);
            }
        }
    }
}
