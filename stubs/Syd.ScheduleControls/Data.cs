// Stand-in for the data classes of Syd.ScheduleControls, a third-party calendar control that is
// not served by NuGet. Only the members the program uses are here.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Syd.ScheduleControls.Data
{
    /// <summary>
    /// 日程项：主题、起止时间、色块，Tag 保存调用方的数据
    /// </summary>
    public class ExtendedAppointment
    {
        public ExtendedAppointment()
        {
            ColorBlockBrush = Brushes.LimeGreen;
            Subject = "";
        }

        public string Subject { get; set; }

        public DateTime DateStart { get; set; }

        public DateTime DateEnd { get; set; }

        public Brush ColorBlockBrush { get; set; }

        public object Tag { get; set; }
    }

    /// <summary>
    /// 日程集合
    /// </summary>
    public class AppointmentList : List<ExtendedAppointment>
    {
        /// <summary>
        /// 按开始时间排序
        /// </summary>
        public void SortAppointments()
        {
            Sort((a, b) => a.DateStart.CompareTo(b.DateStart));
        }
    }
}

namespace Syd.ScheduleControls.Events
{
    using Syd.ScheduleControls.Data;

    /// <summary>
    /// 双击空白日期/时段时的参数
    /// </summary>
    public class AppointmentCreateEventArgs : EventArgs
    {
        public AppointmentCreateEventArgs(DateTime? date)
        {
            Date = date;
        }

        public DateTime? Date { get; private set; }
    }

    /// <summary>
    /// 双击日程时的参数
    /// </summary>
    public class AppointmentEditEventArgs : EventArgs
    {
        public AppointmentEditEventArgs(ExtendedAppointment appointment)
        {
            Appointment = appointment;
        }

        public ExtendedAppointment Appointment { get; private set; }
    }
}
