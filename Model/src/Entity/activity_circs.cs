/*
 * Serializable outcome record for one activity: expected, actual and valid head counts, a cause,
 * the result, shortcomings and a summary, tied to the activity through activity_id.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 活动流通
    /// </summary>
    [Serializable]
    public class activity_circs
    {
        /// <summary>
        /// String and string name the same type, so this id behaves like every other string id in
        /// the model.
        /// </summary>
        private String _id;
        /// <summary>
        /// ID
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _activity_id;
        /// <summary>
        /// 活动ID
        /// </summary>
        public string activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }

        /// <summary>
        /// The three counts are separate ints; nothing here requires valid to stay within actual or
        /// relates either to the expected figure, and all start at 0.
        /// </summary>
        private int _precast_number;
        /// <summary>
        /// 预计人数
        /// </summary>
        public int precast_number
        {
            get { return _precast_number; }
            set { _precast_number = value; }
        }

        private int _fact_number;
        /// <summary>
        /// 实际人数
        /// </summary>
        public int fact_number
        {
            get { return _fact_number; }
            set { _fact_number = value; }
        }

        private int _availability_number;
        /// <summary>
        /// 有效人数
        /// </summary>
        public int availability_number
        {
            get { return _availability_number; }
            set { _availability_number = value; }
        }

        /// <summary>
        /// cause has no fixed set of values; it is free text like result, deficiency and summarize.
        /// </summary>
        private string _cause;

        /// <summary>
        /// 原因
        /// </summary>
        public string cause
        {
            get { return _cause; }
            set { _cause = value; }
        }


        private string _result;
        /// <summary>
        /// 活动结果
        /// </summary>
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _deficiency;
        /// <summary>
        /// 不足之处
        /// </summary>
        public string deficiency
        {
            get { return _deficiency; }
            set { _deficiency = value; }
        }

        /// <summary>
        /// Starts null until set; the empty constructor fills nothing.
        /// </summary>
        private string _summarize;
        /// <summary>
        /// 总结
        /// </summary>
        public string summarize
        {
            get { return _summarize; }
            set { _summarize = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public activity_circs() { }
    }
}
