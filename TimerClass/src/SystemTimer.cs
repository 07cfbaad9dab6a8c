/*
 * Keeps a static clock value that a background thread moves forward one second per second, and can
 * copy that value into the machine's local clock through Kernel32. SetServerDateTimer starts the
 * ticking thread. The serverDateTimer property returns DateTime.Now instead when no usable value
 * is stored, and SynchroTime and GetServerDateTimer both read through it.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace TimerClass
{
    public struct SystemTimer
    {

        /// <summary>
        /// Sequential layout keeps the eight fields in the order the Kernel32 calls expect.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]

        private struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }
        /// <summary>
        /// default(DateTime) has year 1, so the getter returns DateTime.Now until a value is set.
        /// </summary>
        private static DateTime _serverDateTimer=default(DateTime);
        [DllImport("Kernel32.dll")]
        extern static void GetSystemTime(ref SYSTEMTIME lpSystemTime);

        [DllImport("Kernel32.dll")]
        extern static uint SetLocalTime(ref SYSTEMTIME lpSystemTime);

        public static void SynchroTime()
        {
            DateTime theDate = serverDateTimer;
            SYSTEMTIME stime=new SYSTEMTIME();
            stime.wYear = System.Convert.ToUInt16(theDate.Year);
            stime.wMonth = System.Convert.ToUInt16(theDate.Month);
            stime.wDay = System.Convert.ToUInt16(theDate.Day);
            stime.wHour = System.Convert.ToUInt16(theDate.Hour);         
            stime.wMilliseconds = System.Convert.ToUInt16(theDate.Millisecond);
            stime.wMinute = System.Convert.ToUInt16(theDate.Minute);
            stime.wSecond = System.Convert.ToUInt16(theDate.Second);
            // The fields are applied as local time.
            SetLocalTime(ref stime);
        }

        public static DateTime serverDateTimer
        {
            get
            {
                // Only the minutes component of the gap is tested: a gap of 25 minutes returns
                // DateTime.Now, while 1 hour 5 minutes keeps the stored value.
                if (_serverDateTimer.Year < 1900||(DateTime.Now-_serverDateTimer).Minutes>20)
                    return DateTime.Now;
                return _serverDateTimer;
            }
            set { _serverDateTimer = value; }
        }
        public static void SetServerDateTimer()
        {
            ThreadStart start;
            start =() =>
                {
                    while (true)
                    {
                        // Reading through the getter means an unset or stale value restarts from
                        // DateTime.Now plus one second.
                        serverDateTimer=serverDateTimer.AddSeconds(1);
                        Thread.Sleep(1000);
                    }
                };
            Thread thread = new Thread(start);
            // A background thread does not keep the process alive when the app exits.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        public static DateTime GetServerDateTimer()
        {
            return serverDateTimer;
        }
    }
}
