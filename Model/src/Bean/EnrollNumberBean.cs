/*
 * Holds one teacher's enrolment tally: the teacher's id and name, an enrolment count and a
 * performance amount, with no logic of its own.
 */
namespace Model.Bean
{
    /// <summary>
    /// 报名统计
    /// </summary>
    public class EnrollNumberBean
    {
        private string _teacher_id;
        private string _teacher_name;
        private int _enroll_number;
        /// <summary>
        /// performance is decimal, so sums keep exact base-10 fractions instead of binary rounding;
        /// enroll_number starts at 0.
        /// </summary>
        private decimal _performance;

        public string teacher_id
        {
            get { return _teacher_id; }
            set { _teacher_id = value; }
        }

        public string teacher_name
        {
            get { return _teacher_name; }
            set { _teacher_name = value; }
        }

        public int enroll_number
        {
            get { return _enroll_number; }
            set { _enroll_number = value; }
        }

        public decimal performance
        {
            get { return _performance; }
            set { _performance = value; }
        }
    }
}
