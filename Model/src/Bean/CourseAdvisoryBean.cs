/*
 * Holds one row of per-user results: an ID, a name, two counts and an amount. It stands alone
 * rather than extending an entity and is not marked Serializable.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 课程顾问业绩统计
    /// </summary>
    public class CourseAdvisoryBean
    {
        private string _Userid;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string Userid
        {
            get { return _Userid; }
            set { _Userid = value; }
        }

        private string _UserName;
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// Both counts are strings, so they must be parsed before summing or numeric sorting; as
        /// text, "10" sorts before "9".
        /// </summary>
        private string _LinkUserNum;
        /// <summary>
        /// 联系客户数
        /// </summary>
        public string LinkUserNum
        {
            get { return _LinkUserNum; }
            set { _LinkUserNum = value; }
        }

        private string _SuccessNum;
        /// <summary>
        /// 成功转换数
        /// </summary>
        public string SuccessNum
        {
            get { return _SuccessNum; }
            set { _SuccessNum = value; }
        }

        /// <summary>
        /// A double, so sums of amounts can carry binary rounding error: 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        private double _SuccessMoney;
        /// <summary>
        /// 成功金额
        /// </summary>
        public double SuccessMoney
        {
            get { return _SuccessMoney; }
            set { _SuccessMoney = value; }
        }

        public CourseAdvisoryBean() { }
    }
}
