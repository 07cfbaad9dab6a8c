/*
 * Holds one row of sign-in figures for an arrangement: its ID, the class ID and name, the
 * arrangement name, an expected count, an actual count and a rate. It does not extend
 * curricula_arrange, so it keeps its own copies of these values.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 排课签到统计
    /// </summary>
    public class CurriculaArrangeSingIn
    {
        private string _Id;
        /// <summary>
        /// 排课ID
        /// </summary>
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _Clazz_id;
        /// <summary>
        /// 班级ID
        /// </summary>
        public string Clazz_id
        {
            get { return _Clazz_id; }
            set { _Clazz_id = value; }
        }

        private string _Clazz_name;
        /// <summary>
        /// 班级名称
        /// </summary>
        public string Clazz_name
        {
            get { return _Clazz_name; }
            set { _Clazz_name = value; }
        }

        private string _Arrangename;
        /// <summary>
        /// 排课名称
        /// </summary>
        public string Arrangename
        {
            get { return _Arrangename; }
            set { _Arrangename = value; }
        }

        /// <summary>
        /// Both counts are ints starting at 0, and nothing checks that the actual count stays at or
        /// below the expected one.
        /// </summary>
        private int _ShouldSignIn;
        /// <summary>
        /// 应签到数
        /// </summary>
        public int ShouldSignIn
        {
            get { return _ShouldSignIn; }
            set { _ShouldSignIn = value; }
        }

        private int _SctualSignIn;
        /// <summary>
        /// 实际签到数
        /// </summary>
        public int SctualSignIn
        {
            get { return _SctualSignIn; }
            set { _SctualSignIn = value; }
        }

        /// <summary>
        /// Stored as preformatted text and not derived from ShouldSignIn and SctualSignIn, so for 8
        /// of 10 the filling code must compute 0.8 and format it, and it must handle an expected
        /// count of 0 before dividing.
        /// </summary>
        private string _AttendanceRate;
        /// <summary>
        /// 出勤率
        /// </summary>
        public string AttendanceRate
        {
            get { return _AttendanceRate; }
            set { _AttendanceRate = value; }
        }

        public CurriculaArrangeSingIn() { }
    }
}
