/*
 * Holds one teacher's name and four session counts, for lectures, assisting, reviews and
 * activities. It has no ID field, and each count is an int that starts at 0.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 老师课时统计
    /// </summary>
    [Serializable]
    public class TeacherStatistics
    {
        private string _TeacherName;
        /// <summary>
        /// 老师姓名
        /// </summary>
        public string TeacherName
        {
            get { return _TeacherName; }
            set { _TeacherName = value; }
        }

        /// <summary>
        /// The four counts are separate ints and there is no total member, so a combined figure
        /// such as 3 + 2 + 1 + 0 = 6 must be summed by the caller.
        /// </summary>
        private int _MainClassNum;
        /// <summary>
        /// 主讲课时数
        /// </summary>
        public int MainClassNum
        {
            get { return _MainClassNum; }
            set { _MainClassNum = value; }
        }

        private int _SecondaryClassNum;
        /// <summary>
        /// 配合课时数
        /// </summary>
        public int SecondaryClassNum
        {
            get { return _SecondaryClassNum; }
            set { _SecondaryClassNum = value; }
        }

        private int _PingkeClassNum;
        /// <summary>
        /// 评课数
        /// </summary>
        public int PingkeClassNum
        {
            get { return _PingkeClassNum; }
            set { _PingkeClassNum = value; }
        }

        private int _ActiveClassNum;
        /// <summary>
        /// 活动数
        /// </summary>
        public int ActiveClassNum
        {
            get { return _ActiveClassNum; }
            set { _ActiveClassNum = value; }
        }

        public TeacherStatistics() { }
    }
}
