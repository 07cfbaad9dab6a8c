/*
 * Carries one row of a per-baby absence tally as plain mutable properties with no logic, pairing a
 * count with a baby name, a state, a time, a user id and a message id.
 */
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 宝宝缺课统计
    /// </summary>
   public  class AbsenteeismBean
    {
       /// <summary>
       /// Num is an int and starts at 0; every other field here is a string that starts null,
       /// including Date_time, which holds the time as text rather than as a DateTime.
       /// </summary>
       private int num;

       public int Num
       {
           get { return num; }
           set { num = value; }
       }

       private string babyName;

       public string BabyName
       {
           get { return babyName; }
           set { babyName = value; }
       }

       private string state;

       public string State
       {
           get { return state; }
           set { state = value; }
       }

       private string date_time;

       public string Date_time
       {
           get { return date_time; }
           set { date_time = value; }
       }

       private string userid;

       public string Userid
       {
           get { return userid; }
           set { userid = value; }
       }

       private string messageID;

       public string MessageID
       {
           get { return messageID; }
           set { messageID = value; }
       }
    }
}
