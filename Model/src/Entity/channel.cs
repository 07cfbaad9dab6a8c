/*
 * Serializable node in a channel tree: each channel points at its parent through f_id, carries a
 * name, remark and a 1/0 system flag, and gets its creation time when constructed. ChannelBean
 * extends it with display text for the flag and the parent's name.
 */
using System;
using TimerClass;

namespace Model.Entity
{
    /// <summary>
    /// 渠道
    /// </summary>
    [Serializable]
    public class channel
    {
        private String _id;
        /// <summary>
        /// ID
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _f_id;
        /// <summary>
        /// 父ID
        /// </summary>
        public string f_id
        {
            get { return _f_id; }
            set { _f_id = value; }
        }

        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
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

        /// <summary>
        /// Documented as 1 for a system channel and 0 otherwise; the setter accepts any int and a
        /// new channel reads 0.
        /// </summary>
        private int _is_system;
        /// <summary>
        /// 是否系统渠道（1：是，0否）
        /// </summary>
        public int is_system
        {
            get { return _is_system; }
            set { _is_system = value; }
        }

        private DateTime _createdate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public channel() {
            // createdate is filled from SystemTimer.GetServerDateTimer() at construction, so it
            // need not be set afterwards.
            this.createdate = SystemTimer.GetServerDateTimer();
        }
    }
}
