/*
 * Extends refund with the baby and course names and a text form of the approval status, for
 * display.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 退费扩展类
    /// </summary>
    [Serializable]
    public class RefundBean : refund
    {
        private string _baby_name;
        /// <summary>
        /// 宝宝姓名
        /// </summary>
        public string baby_name
        {
            get { return _baby_name; }
            set { _baby_name = value; }
        }

        private string _curricula_name;
        /// <summary>
        /// 课程名称
        /// </summary>
        public string curricula_name
        {
            get { return _curricula_name; }
            set { _curricula_name = value; }
        }

        /// <summary>
        /// Plain text set by the filling code and not derived from any base value, so it can
        /// disagree with the stored status if only one of them is updated.
        /// </summary>
        private string _approve_str;
        /// <summary>
        /// 审批状态说明
        /// </summary>
        public string approve_str
        {
            get { return _approve_str; }
            set { _approve_str = value; }
        }

        public RefundBean() { }
    }
}
