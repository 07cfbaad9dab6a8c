/*
 * Serializable trial-lesson booking for one baby and one course, with a booking flag, the booked
 * time and a creation time.
 */
using System;
using TimerClass;

namespace Model.Entity
{
    /// <summary>
    /// 预约试听
    /// </summary>
    [Serializable]
    public class bespeak_audition
    {
        private string _id;
        /// <summary>
        /// ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        /// <summary>
        /// Course id the trial is for; null until set.
        /// </summary>
        private string _curricula_id;

        public string curricula_id
        {
            get { return _curricula_id; }
            set { _curricula_id = value; }
        }

        /// <summary>
        /// An int flag rather than a bool, so values other than 0 and 1 are accepted; a new booking
        /// reads 0.
        /// </summary>
        private int _is_audition;
        /// <summary>
        /// 是否预约
        /// </summary>
        public int is_audition
        {
            get { return _is_audition; }
            set { _is_audition = value; }
        }

        /// <summary>
        /// bespeakdate and createdate are both DateTime.MinValue until set, because the constructor
        /// is empty.
        /// </summary>
        private DateTime _bespeakdate;
        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime bespeakdate
        {
            get { return _bespeakdate; }
            set { _bespeakdate = value; }
        }


        private DateTime _createdate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
        public bespeak_audition() { }
    }
}
