/*
 * Serializable course bundle entry: a course id with a count, a name and price, the creating user
 * and time, a remark, the organization and an int Urplus. Each field keeps its type default until
 * it is set, because the constructor is empty.
 */
using System;
using TimerClass;

namespace Model.Entity
{
    /// <summary>
    /// 课程组合
    /// </summary>
    [Serializable]
    public class curricula_compose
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

        private string _curricula_id;

        /// <summary>
        /// 课程ID
        /// </summary>
        public string curricula_id
        {
            get { return _curricula_id; }
            set { _curricula_id = value; }
        }

        /// <summary>
        /// curricula_number is the count of the course in this entry; an int that starts at 0.
        /// </summary>
        private int _curricula_number;
        /// <summary>
        /// 数量
        /// </summary>
        public int curricula_number
        {
            get { return _curricula_number; }
            set { _curricula_number = value; }
        }

        /// <summary>
        /// create_user holds a creator id as a string; nothing links it to a user type here.
        /// </summary>
        private string _create_user;
        /// <summary>
        /// 创建人ID
        /// </summary>
        public string create_user
        {
            get { return _create_user; }
            set { _create_user = value; }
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

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private string _name;
        /// <summary>
        /// 课程名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// price is a double, so amounts are binary approximations; for example 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        private double _price;

        public double price
        {
            get { return _price; }
            set { _price = value; }
        }

        private string _organ_id;

        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        /// <summary>
        /// Urplus is an int with no documentation comment; it defaults to 0 and is read and written
        /// like the others.
        /// </summary>
        private int _urplus;

        public int Urplus
        {
            get { return _urplus; }
            set { _urplus = value; }
        }
        public curricula_compose() { }
    }
}
