/*
 * Shows activities as appointments in the month schedule control and keeps a cache of fetched
 * activities in userControlItems, one bucket per year and month. The constructor seeds the cache
 * for the month of activityBean.begin_date, draws that range and hooks the control's create and
 * edit events to the add/edit dialog. InitActivity draws a new range from the cache, fetching only
 * months not yet stored, while RefreshUserControl discards the cached bucket and fetches again.
 * GetActivitys picks the range's activities, and CreateAppointments turns those with a time into
 * coloured, sorted appointments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Model.Entity;
using Model.Bean;
using Syd.ScheduleControls.Data;
using Syd.ScheduleControls.Events;
using Common;
using Common.ValidatorForm;
using TimerClass;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Manage.Activity;


namespace EarlyEducationMaster.Com.Main
{
    /// <summary>
    /// 日程安排
    /// </summary>
    public partial class UserControlActivity : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Data source for monthly activity lists and for the overdue check that colours each
        /// appointment.
        /// </summary>
        private BLL.Entity.activity activity_bll;

        /// <summary>
        /// Supplies begin_date and end_date for every load and refresh; the begin date's year and
        /// month also select the cache bucket.
        /// </summary>
        public ShortcutBean activityBean;

        /// <summary>
        /// Each bucket matches on year and month strings built with ToString() on the int values,
        /// so a month is stored as "3", not "03", on both the write and lookup sides.
        /// </summary>
        private List<UserControlBean> userControlItems;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="bean"></param>
        public UserControlActivity(ShortcutBean bean)
        {
            // Must run before InitData, which uses monthScheduleControl.
            InitializeComponent();
            activityBean = bean;
            InitData();
        }

        #region 日程添加

        void calendar_AppointmentView(object sender, AppointmentCreateEventArgs e)
        {
            //双击添加日程安排
            if (ValidatorFormOpen.isOpenForm("ActivityAddEdit"))
            {
                ActivityAddEdit activityAdd = new ActivityAddEdit();
                // Passing null as the activity opens the dialog for a new entry, pre-set to the
                // clicked date; e.Date is nullable and .Value throws if the control sends no date.
                activityAdd.ShowObjectAddEditDialog((System.Windows.Forms.IWin32Window)this, null, e.Date.Value);
            }
        }

        #endregion

        #region 日程修改

        void calendar_AppointmentEdit(object sender, AppointmentEditEventArgs e)
        {
            //双击修改日程安排
            if (ValidatorFormOpen.isOpenForm("ActivityAddEdit"))
            {
                ActivityAddEdit activityAdd = new ActivityAddEdit();
                // The activity comes back from the appointment's Tag, set in CreateAppointments;
                // the date argument is the server's current time, not the appointment's date.
                activityAdd.ShowObjectAddEditDialog((System.Windows.Forms.IWin32Window)this, e.Appointment.Tag as activity, SystemTimer.GetServerDateTimer());
            }
        }

        #endregion

        #region 加载数据

        /// <summary>
        /// 加载信息
        /// </summary>
        private void InitData()
        {
            activity_bll = new BLL.Entity.activity();
            userControlItems = new List<UserControlBean>();

            UserControlBean userControlBean = new UserControlBean();
            userControlBean.year = activityBean.begin_date.Year.ToString();
            userControlBean.month = activityBean.begin_date.Month.ToString();
            userControlBean.list = new List<object>();
            foreach (activity t in activity_bll.GetActivityTableByMonth(this.activityBean.begin_date, this.activityBean.end_date))
            {
                userControlBean.list.Add(t);
            }
            // Seeding this bucket before BuildActivityData matters: GetActivitys returns nothing
            // when the cache is empty, and with the bucket present the next call reuses it instead
            // of fetching the same month a second time.
            userControlItems.Add(userControlBean);

            BuildActivityData(false, activityBean.begin_date, activityBean.end_date);


            //日程事件
            this.monthScheduleControl.AppointmentCreate+=new EventHandler<AppointmentCreateEventArgs>(calendar_AppointmentView);
            // Handlers are attached once here; InitActivity and RefreshUserControl only replace
            // the appointments.
            this.monthScheduleControl.AppointmentEdit += new EventHandler<AppointmentEditEventArgs>(calendar_AppointmentEdit);
         }
        /// <summary>
        /// 按指定时间段加载日程
        /// </summary>
        /// <param name="shortcutBean"></param>
        public void InitActivity(object shortcutBean)
        {
            // A non-ShortcutBean argument makes the cast yield null, and the next line then throws
            // NullReferenceException.
            this.activityBean = shortcutBean as ShortcutBean;
            this.BuildActivityData(false, this.activityBean.begin_date,this.activityBean.end_date);
        }

        #endregion

        #region 生成数据,构建日程

        private void BuildActivityData(bool isCover, DateTime beginDate, DateTime endDate)
        {
            AppointmentList appointments = CreateAppointments(this.GetActivitys(isCover, beginDate, endDate));
            // Date sets which month the control shows, so a range spanning two months displays
            // only the first.
            this.monthScheduleControl.Date = beginDate;
            this.monthScheduleControl.Appointments = appointments;
            this.monthScheduleControl.Refresh();

        }

        AppointmentList CreateAppointments(List<activity> activityes)
        {
            //代表了从服务器上获取的日程的集合
            string[] stringTime = null;
            AppointmentList appointments = new AppointmentList();
            //遍历活动
            foreach (activity activity in activityes)
            {
                // Activities with no time are skipped and never appear on the calendar.
                if (Validator.checkRequired(activity.time))
                {
                    // A time such as "09:00-10:30" splits into "09:00" and "10:30", which become
                    // the start and end on activity.date; text with no '-' gives one element, and
                    // stringTime[1] then throws IndexOutOfRangeException.
                    stringTime = activity.time.Split('-');
                    if (stringTime != null)
                    {
                        //时间不为空构建数据
                        ExtendedAppointment appointment = new ExtendedAppointment();
                        //保存数据
                        appointment.Tag = activity;

                        //判断活动日期是否小于当前日期
                        if (activity_bll.CheckNowTime(activity.date, activity.time))
                        {
                            // Red marks activities that CheckNowTime reports for this date and
                            // time; every other one is green.
                            appointment.ColorBlockBrush = Brushes.Red;
                        }
                        else
                        {
                            appointment.ColorBlockBrush = Brushes.LimeGreen;
                        }

                        appointment.Subject = activity.theme;
                        appointment.DateStart = DateTime.Parse(activity.date.ToShortDateString() + " " + stringTime[0]);
                        appointment.DateEnd = DateTime.Parse(activity.date.ToShortDateString() + " " + stringTime[1]);
                        //添加到list中
                        appointments.Add(appointment);
                    }
                }
            }
            //排序活动
            appointments.SortAppointments();
            //返回构建日程集合
            return appointments;
        }

        /// <summary>
        /// 取出对应数据
        /// </summary>
        private List<activity> GetActivitys(bool isCover, DateTime beginDate, DateTime endDate)
        {
            List<activity> appointments = new List<activity>();

            if (userControlItems.Count > 0)
            {
                UserControlBean userControlBean = null;

                //找出本月的信息
                foreach (UserControlBean userControl in userControlItems)
                {
                    //判断时间是否相同
                    if (userControl.year.Equals(beginDate.Year.ToString()))
                    {
                        // If several buckets match, the last one wins.
                        if (userControl.month.Equals(beginDate.Month.ToString()))
                        {
                            userControlBean = userControl;
                        }
                    }
                }

                //若是覆盖则先移除当月数据
                if (isCover && userControlBean != null)
                {
                    // With isCover the old bucket is dropped, so the block below fetches the month
                    // again from activity_bll.
                    userControlItems.Remove(userControlBean);
                    userControlBean = null;
                }

                //创建数据源
                if (userControlBean == null)
                {
                    userControlBean = new UserControlBean();
                    userControlBean.year = beginDate.Year.ToString();
                    userControlBean.month = beginDate.Month.ToString();
                    userControlBean.list = new List<object>();
                    // The fetch covers the whole requested range but is stored under the begin
                    // date's month only.
                    foreach (activity t in activity_bll.GetActivityTableByMonth(beginDate, endDate))
                    {
                        userControlBean.list.Add(t);
                    }
                    userControlItems.Add(userControlBean);
                }

                //对存储的数据进行筛选
                if (userControlBean.list.Count > 0)
                {
                    foreach (activity activity in userControlBean.list)
                    {
                        // Both ends are widened to whole days: the range runs from midnight of
                        // beginDate to 23:59:59 of endDate, so an activity dated 18:00 on endDate
                        // is still kept.
                        if (DateTime.Parse(beginDate.ToString("yyyy-MM-dd 00:00:00")) <= activity.date
                          && activity.date <= DateTime.Parse(endDate.ToString("yyyy-MM-dd 23:59:59")))
                        {
                            appointments.Add(activity);
                        }
                    }
                }
            }
            return appointments;
        }

        #endregion

        #region 刷新列表数据，main调用的方法

        public void RefreshUserControl()
        {
            if (this.activityBean != null)
            {
                // isCover set to true forces a fresh fetch of the current month, so dialog changes
                // show up.
                this.BuildActivityData(true, this.activityBean.begin_date, this.activityBean.end_date);
            }
        }




        #endregion
    }
}
