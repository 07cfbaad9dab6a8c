/*
 * Logs one send attempt as an integer id and type, text fields for kind, state, sender and result,
 * and a send date. Unlike the other entities, Id is an int, so a new object starts with Id 0
 * rather than null.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 短信发送记录实体类
    /// </summary>
    [Serializable]
    public class messagesendrecord
    {
        private int _Id;
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Types is an int while States is a string, and neither has a fixed set of values defined
        /// here.
        /// </summary>
        private int _Types;
        /// <summary>
        /// 类型
        /// </summary>
        public int Types
        {
            get { return _Types; }
            set { _Types = value; }
        }

        private string _SpeciesName;
        /// <summary>
        /// 种类名称
        /// </summary>
        public string SpeciesName
        {
            get { return _SpeciesName; }
            set { _SpeciesName = value; }
        }

        private string _States;
        /// <summary>
        /// 状态
        /// </summary>
        public string States
        {
            get { return _States; }
            set { _States = value; }
        }

        private string _Userid;
        /// <summary>
        /// 发送人ID
        /// </summary>
        public string Userid
        {
            get { return _Userid; }
            set { _Userid = value; }
        }

        /// <summary>
        /// Results is free text stored verbatim, and the property applies no length or format
        /// limit.
        /// </summary>
        private string _Results;
        /// <summary>
        /// 发送结果
        /// </summary>
        public string Results
        {
            get { return _Results; }
            set { _Results = value; }
        }

        private DateTime _SendDate;
        /// <summary>
        /// 发送日期
        /// </summary>
        public DateTime SendDate
        {
            get { return _SendDate; }
            set { _SendDate = value; }
        }

        public messagesendrecord() { }
    }
}
