/*
 * Holds one organisation's settings: mail account, sign-in and reminder message templates,
 * switches for messaging, discounts, mail reminders and birthdays, send hour and timing values,
 * and limits. The constructor gives every setting a default and takes the mail sender name from
 * LoginInfo.organInfo when a login has set it, so a fresh instance is usable before stored
 * settings are loaded onto it.
 */
using System;
using Model.Bean;

namespace Model.Entity
{
    /// <summary>
    /// 实体类deploy 的摘要说明。
    /// </summary>
    [Serializable]
    public partial class deploy
    {
        public deploy()
        {
            // defer_send_sign_time, upper_limit and lower_limit are int? and get 30, 0 and 0 here,
            // so they are null only if a caller assigns null.
            _defer_send_sign_time = 30;
            // email and mail_password start non-null, so string members called on them do not
            // throw on a fresh instance.
            _email = "";
            _mail_password = "";
            // Reads the static LoginInfo.organInfo once, at construction; an instance made before
            // login keeps the fixed fallback name, and later changes to organInfo do not update
            // it.
            _mail_user = LoginInfo.organInfo == null ? "软件管理部" : LoginInfo.organInfo.name;
            _upper_limit = 0;
            _lower_limit = 0;
            // The message templates carry bracketed placeholder tokens kept as literal text; this
            // class does no substitution.
            _sign_message = "[宝宝名称]，您已签到成功！";
            _open_message = false;
            _open_discount = false;
            _renewals_recharge = "[宝宝名称],您选择的[课程名称]共计：[课时数量]节课时，已经成功充值,消费[消费金额]，赠送:[赠送课时]节课时，获得积分:[赠送积分]分";
            _surplus_course_num = "[宝宝名称],您的[课程名称]共[课程数量]节课时，剩余[剩余课时]节课时";
            _remaining_validity = "[宝宝名称],您所在的班级[班级名]有效期至[有效期]到期";
            _birthday = "[宝宝名称],生日快乐！";
            // SendHours defaults to 10, EmailSendDay to 1 and InAdvanceDay to 0; none is
            // range-checked, so an hour outside 0..23 is stored as given.
            _sendHours = 10;
            _emailSendDay = 1;
            _inAdvanceDay = 0;
            _open_message = false;
            // Every bool switch in this class ends the constructor as false.
            _open_MailReminder = false;
            _open_birthday = false;
        }

        private bool _open_birthday;
        /// <summary>
        /// EmailSendDay is int? while InAdvanceDay and SendHours are plain int, so only
        /// EmailSendDay among them can hold null.
        /// </summary>
        private int? _emailSendDay;

        public bool Open_birthday
        {
            set { _open_birthday = value; }
            get { return _open_birthday; }
        }

        public int? EmailSendDay
        {
            get { return _emailSendDay; }
            set { _emailSendDay = value; }
        }


        private bool _open_MailReminder;
        /// <summary>
        /// 是否开启邮件明细
        /// </summary>
        public bool Open_MailReminder
        {
            get { return _open_MailReminder; }
            set { _open_MailReminder = value; }
        }


        private bool _open_discount;//是否开启学费折扣
        /// <summary>
        /// 是否开启折扣
        /// </summary>
        public bool Open_discount
        {
            get { return _open_discount; }
            set { _open_discount = value; }
        }

        private string _surplus_course_num;//剩余课程
        /// <summary>
        /// 剩余课时
        /// </summary>
        public string Surplus_course_num
        {
            get { return _surplus_course_num; }
            set { _surplus_course_num = value; }
        }

        private int _inAdvanceDay;
        /// <summary>
        /// 提前几天提醒
        /// </summary>
        public int InAdvanceDay
        {
            get { return _inAdvanceDay; }
            set { _inAdvanceDay = value; }
        }

        private int _sendHours;
        /// <summary>
        /// 几点推送
        /// </summary>
        public int SendHours
        {
            get { return _sendHours; }
            set { _sendHours = value; }
        }

        private string _remaining_validity;//有效期提醒
        /// <summary>
        /// 剩余有效期
        /// </summary>
        public string Remaining_validity
        {
            get { return _remaining_validity; }
            set { _remaining_validity = value; }
        }

        private string _birthday;
        /// <summary>
        /// 生日消息
        /// </summary>
        public string Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        private string _renewals_recharge;//续费充值
        public string Renewals_recharge
        {
            get { return _renewals_recharge; }
            set { _renewals_recharge = value; }
        }

        #region Model
        private string _id;
        private string _organ_id;
        private string _email;
        private string _mail_password;
        private string _mail_user;
        private string _sign_message;
        private int? _defer_send_sign_time;
        private int? _upper_limit;
        private int? _lower_limit;
        private bool _open_message;
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string organ_id
        {
            set { _organ_id = value; }
            get { return _organ_id; }
        }
        public string email
        {
            set { _email = value; }
            get { return _email; }
        }
        public string mail_password
        {
            set { _mail_password = value; }
            get { return _mail_password; }
        }
        public string mail_user
        {
            set { _mail_user = value; }
            get { return _mail_user; }
        }
        public string sign_message
        {
            set { _sign_message = value; }
            get { return _sign_message; }
        }
        public int? defer_send_sign_time
        {
            set { _defer_send_sign_time = value; }
            get { return _defer_send_sign_time; }
        }
        public int? upper_limit
        {
            set { _upper_limit = value; }
            get { return _upper_limit; }
        }
        public int? lower_limit
        {
            set { _lower_limit = value; }
            get { return _lower_limit; }
        }

        public bool open_message
        {
            set { _open_message = value; }
            get { return _open_message; }
        }
        #endregion Model
    }
}
