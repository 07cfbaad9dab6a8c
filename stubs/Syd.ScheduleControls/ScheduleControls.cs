// Stand-in for the controls of Syd.ScheduleControls, a third-party calendar control that is not
// served by NuGet. MonthScheduleControl draws a month grid and DayScheduleControl a day (or a
// week) by hours, each with its appointments. A double-click on an appointment raises
// AppointmentEdit; a double-click on an empty day or hour raises AppointmentCreate with its date.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syd.ScheduleControls.Data;
using Syd.ScheduleControls.Events;

namespace Syd.ScheduleControls
{
    /// <summary>
    /// 日程控件公共部分
    /// </summary>
    public abstract class ScheduleControlBase : UserControl, ISupportInitialize
    {
        /// <summary>
        /// 上次绘制的日程位置，供双击判断
        /// </summary>
        protected readonly List<KeyValuePair<Rectangle, ExtendedAppointment>> appointmentAreas = new List<KeyValuePair<Rectangle, ExtendedAppointment>>();

        /// <summary>
        /// 上次绘制的日期（时段）位置
        /// </summary>
        protected readonly List<KeyValuePair<Rectangle, DateTime>> dateAreas = new List<KeyValuePair<Rectangle, DateTime>>();

        private AppointmentList _appointments = new AppointmentList();

        protected ScheduleControlBase()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event EventHandler<AppointmentCreateEventArgs> AppointmentCreate;

        public event EventHandler<AppointmentEditEventArgs> AppointmentEdit;

        public DateTime Date { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppointmentList Appointments
        {
            get { return _appointments; }
            set { _appointments = value ?? new AppointmentList(); Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            foreach (KeyValuePair<Rectangle, ExtendedAppointment> area in appointmentAreas)
            {
                if (area.Key.Contains(e.Location))
                {
                    if (AppointmentEdit != null)
                    {
                        AppointmentEdit(this, new AppointmentEditEventArgs(area.Value));
                    }
                    return;
                }
            }
            foreach (KeyValuePair<Rectangle, DateTime> area in dateAreas)
            {
                if (area.Key.Contains(e.Location))
                {
                    if (AppointmentCreate != null)
                    {
                        AppointmentCreate(this, new AppointmentCreateEventArgs(area.Value));
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 画一个日程块
        /// </summary>
        protected void DrawAppointment(Graphics g, Rectangle r, ExtendedAppointment item, Font font)
        {
            g.FillRectangle(Brushes.White, r);
            g.FillRectangle(item.ColorBlockBrush ?? Brushes.LimeGreen, r.X, r.Y, 5, r.Height);
            g.DrawRectangle(Pens.Gray, r);
            g.DrawString(item.Subject, font, Brushes.Black, new RectangleF(r.X + 6, r.Y + 1, r.Width - 7, r.Height - 1));
            appointmentAreas.Add(new KeyValuePair<Rectangle, ExtendedAppointment>(r, item));
        }
    }

    /// <summary>
    /// 月视图
    /// </summary>
    public class MonthScheduleControl : ScheduleControlBase
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            appointmentAreas.Clear();
            dateAreas.Clear();
            Graphics g = e.Graphics;
            Font small = new Font(Font.FontFamily, 8f);
            DateTime first = new DateTime(Date.Year, Date.Month, 1);
            // 以周一为一周的第一天
            DateTime day = first.AddDays(-(((int)first.DayOfWeek + 6) % 7));
            string[] weekNames = { "一", "二", "三", "四", "五", "六", "日" };
            int headHeight = Font.Height + 4;
            float cellW = (ClientSize.Width - 1) / 7f;
            float cellH = (ClientSize.Height - headHeight - 1) / 6f;
            g.DrawString(Date.ToString("yyyy-MM"), small, Brushes.Gray, 2, 2);
            for (int i = 0; i < 7; i++)
            {
                g.DrawString(weekNames[i], Font, Brushes.SteelBlue, i * cellW + cellW / 2 - 8, 2);
            }
            for (int row = 0; row < 6; row++)
            {
                for (int col = 0; col < 7; col++, day = day.AddDays(1))
                {
                    Rectangle cell = new Rectangle((int)(col * cellW), (int)(headHeight + row * cellH), (int)cellW, (int)cellH);
                    g.DrawRectangle(Pens.LightGray, cell);
                    g.DrawString(day.Day.ToString(), small, day.Month == Date.Month ? Brushes.Black : Brushes.Silver, cell.X + 2, cell.Y + 1);
                    dateAreas.Add(new KeyValuePair<Rectangle, DateTime>(cell, day));
                    int y = cell.Y + small.Height + 2;
                    foreach (ExtendedAppointment item in Appointments)
                    {
                        if (item.DateStart.Date <= day && day <= item.DateEnd.Date && y + small.Height <= cell.Bottom)
                        {
                            DrawAppointment(g, new Rectangle(cell.X + 2, y, cell.Width - 4, small.Height), item, small);
                            y += small.Height + 1;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 日（周）视图，按小时排列
    /// </summary>
    public class DayScheduleControl : ScheduleControlBase
    {
        public DayScheduleControl()
        {
            WorkStartHour = 8;
            WorkEndHour = 18;
        }

        public bool RenderWorkingHoursOnly { get; set; }

        /// <summary>
        /// true 只显示 Date 当天；false 显示 Date 起的一周
        /// </summary>
        public bool SingleDay { get; set; }

        public int WorkStartHour { get; set; }

        public int WorkEndHour { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            appointmentAreas.Clear();
            dateAreas.Clear();
            Graphics g = e.Graphics;
            Font small = new Font(Font.FontFamily, 8f);
            int days = SingleDay ? 1 : 7;
            int startHour = RenderWorkingHoursOnly ? WorkStartHour : 0;
            int endHour = RenderWorkingHoursOnly ? WorkEndHour : 24;
            if (endHour <= startHour)
            {
                endHour = startHour + 1;
            }
            int hourColumn = 30;
            int headHeight = small.Height + 4;
            float colW = (ClientSize.Width - hourColumn - 1) / (float)days;
            float hourH = (ClientSize.Height - headHeight - 1) / (float)(endHour - startHour);
            for (int d = 0; d < days; d++)
            {
                DateTime day = Date.Date.AddDays(d);
                int x = hourColumn + (int)(d * colW);
                g.DrawString(day.ToString("MM-dd ddd"), small, Brushes.SteelBlue, x + 2, 2);
                for (int h = startHour; h < endHour; h++)
                {
                    Rectangle slot = new Rectangle(x, (int)(headHeight + (h - startHour) * hourH), (int)colW, (int)hourH);
                    g.DrawRectangle(Pens.LightGray, slot);
                    dateAreas.Add(new KeyValuePair<Rectangle, DateTime>(slot, day.AddHours(h)));
                }
                foreach (ExtendedAppointment item in Appointments)
                {
                    if (item.DateStart.Date != day)
                    {
                        continue;
                    }
                    double top = Math.Max(item.DateStart.TimeOfDay.TotalHours, startHour) - startHour;
                    double bottom = Math.Min(item.DateEnd.TimeOfDay.TotalHours, endHour) - startHour;
                    int y = (int)(headHeight + top * hourH);
                    int height = Math.Max((int)((bottom - top) * hourH), small.Height);
                    DrawAppointment(g, new Rectangle(x + 2, y, (int)colW - 4, height), item, small);
                }
            }
            for (int h = startHour; h < endHour; h++)
            {
                g.DrawString(h.ToString("00") + ":00", small, Brushes.Gray, 0, headHeight + (h - startHour) * hourH);
            }
        }
    }
}
