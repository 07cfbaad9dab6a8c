/*
 * Extends question with a type name and an answer count for display; answerNum is an int that
 * starts at 0, and typeName starts null.
 */
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 试题类
    /// </summary>
    public class QuestionBean:question
    {
        private string _typeName;

        private int _answerNum;

        public string typeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        public int answerNum
        {
            get { return _answerNum; }
            set { _answerNum = value; }
        }
    }
}
