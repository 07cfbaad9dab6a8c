/*
 * Sends scheduled reminders to babies' families: a birthday text message, and a monthly email
 * chosen by the baby's age in months. Both methods read the logged-in user and the deployment
 * settings from LoginInfo. They throw if no user is logged in, and do nothing for a system user.
 * For each baby, recipients are gathered from its family rows and joined into one string, with "|"
 * after each entry. Repeat sends are avoided by checking the message log for texts or the
 * send-record table for emails before sending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using BLL;
using BLL.Entity;
using Model.Entity;
using Common;
using EarlyEducationMaster.Config;
using TimerClass;
using System.Threading;
using Model.Bean;

namespace EarlyEducationMaster
{
    public class AutoSendClass
    {
        BLL.Entity.message message_bll;
        BLL.Entity.message_log message_log_bll;
        BLL.Entity.automatic_age_remind automatic_age_remind_bll;
        BLL.Entity.messagesendrecord messagesendrecord_bll;
        BLL.Entity.baby baby_bll;
        BLL.Entity.family family_bll;
        public AutoSendClass()
        {
            message_bll = new BLL.Entity.message();
            message_log_bll = new BLL.Entity.message_log();
            automatic_age_remind_bll = new BLL.Entity.automatic_age_remind();
            messagesendrecord_bll = new BLL.Entity.messagesendrecord();
            baby_bll = new BLL.Entity.baby();
            family_bll = new BLL.Entity.family();
        }
        /// <summary>
        /// 发送生日短信
        /// </summary>
        public void SendBabyBirthday()
        {
            if (LoginInfo.loginUser == null) { throw new Exception(); }
            if (LoginInfo.loginUser.Is_system == true) return;
            if (!LoginInfo.deployInfo.open_message || !LoginInfo.deployInfo.Open_birthday) return;

            // Target birthday is today plus InAdvanceDay, e.g. 3 on the 10th selects babies whose
            // birthday (month and day, any year) is the 13th.
            DateTime SendDate = SystemTimer.GetServerDateTimer().Date.AddDays(LoginInfo.deployInfo.InAdvanceDay);
            // A SendHours value above 24 falls back to 10; any other value, such as 14, is used
            // unchanged.
            int hour = LoginInfo.deployInfo.SendHours > 24 ? 10 : LoginInfo.deployInfo.SendHours;//如果大于24小时则设置为10点发送

            // The filter is a raw SQL condition built from the target month and day, so babies
            // born in any year match.
            List<Model.Entity.baby> babyList = this.baby_bll.GetModelList(" month(birthday) = " + SendDate.Month + " and day(birthday) = " + SendDate.Day + " ");
            if (babyList == null || babyList.Count == 0) return;

            //如果到了指定的小时时间
            if (SystemTimer.GetServerDateTimer().Hour < hour || SystemTimer.GetServerDateTimer().Hour > (hour + 1)) return;

            // Sending happens only while the server hour is hour or hour+1. For example, with hour
            // 10 it runs from 10:00 to 11:59, so the method must be called within that window.
            List<Model.Entity.family> familys = new List<Model.Entity.family>();
            foreach (Model.Entity.baby modelbaby in babyList)
            {
                // Recipients are rebuilt for each baby; families with is_message false, or whose
                // phone fails Validator.checkRequired, are left out.
                string phones = string.Empty;
                familys = family_bll.GetModelList("baby_id='" + modelbaby.id + "'");
                foreach (Model.Entity.family modelfamily in familys)
                {
                    if (!modelfamily.is_message) { continue; }
                    if (Validator.checkRequired(modelfamily.phone))
                    {
                        phones += modelfamily.phone + "|";
                    }
                }

                //验证该宝宝今天是否已经发送过短信
                if (message_log_bll.Exists(phones, DateTime.Parse(SystemTimer.GetServerDateTimer().ToString("yy-MM-dd")), "生日") == true)
                {
                    // The log lookup uses the same joined phone string plus today's server date
                    // and the type "生日", so a baby is texted at most once per day per recipient
                    // set.
                    continue;
                }

                // Every "[宝宝名称]" placeholder in the configured template is replaced with the
                // baby's name.
                string Birthday = LoginInfo.deployInfo.Birthday;
                Birthday = Birthday.Replace("[宝宝名称]", modelbaby.name);
                message_bll.SendMessage(phones, Birthday);
            }
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        public void SendBabyEmail()
        {
            if (LoginInfo.loginUser == null) { throw new Exception(); }

            // Stays empty unless an email send throws, and that decides whether the outer loop
            // ends.
            string isError = string.Empty;//判断是否发送成功
            // Each pass rereads the settings, so a system user or disabled mail reminders also
            // ends the loop; a pass with any failure is retried after 36000 ms (36 seconds).
            while (true)
            {
                isError = string.Empty;
                if (LoginInfo.loginUser.Is_system == true)
                {
                    return;
                }
                if (!LoginInfo.deployInfo.Open_MailReminder)
                {
                    return;
                }
                //每月发送邮件信息
                if (SystemTimer.GetServerDateTimer().Day == LoginInfo.deployInfo.EmailSendDay && SystemTimer.GetServerDateTimer().Hour >= 9)
                {
                    // Runs only on the configured EmailSendDay of the month, at or after 9:00
                    // server time; on other days the pass ends with isError empty and the loop
                    // exits.
                    MailSender sender = new MailSender();
                    List<Model.Entity.baby> babys = baby_bll.GetModelList("");
                    if (babys != null && babys.Count > 0)
                    {
                        // One record object is reused for every baby and every matching reminder,
                        // and its fields are overwritten before each Add.
                        Model.Entity.messagesendrecord record = new Model.Entity.messagesendrecord();
                        List<Model.Entity.family> familys = new List<Model.Entity.family>();
                        foreach (var baby in babys)
                        {
                            //如果本月已经为该宝宝发送过成功的记录，则跳过

                            if (messagesendrecord_bll.Exists(SystemTimer.GetServerDateTimer().Month, baby.id, "成功"))
                            {
                                // The check passes only the month number, baby id and "成功", so on
                                // a retry pass babies that already have a success record are
                                // skipped.
                                continue;
                            }

                            // 获得月龄
                            int span = TimeParser.GetMonthSpan(baby.birthday, SystemTimer.GetServerDateTimer());

                            // Holds email addresses despite its name.
                            string phones = string.Empty;
                            familys = family_bll.GetModelList("baby_id='" + baby.id + "'");
                            foreach (Model.Entity.family modelfamily in familys)
                            {
                                if (Validator.checkRequired(modelfamily.email))
                                {
                                    phones += modelfamily.email + "|";
                                }
                            }
                            // Babies with no usable email address are skipped without any record.
                            if (string.IsNullOrEmpty(phones)) { continue; }

                            //用于记录信息
                            record.SendDate = SystemTimer.GetServerDateTimer();
                            // Types 0 and this SpeciesName label the record as a monthly age-band
                            // email; the Delete below matches against these fields.
                            record.Types = 0;
                            record.SpeciesName = "月龄段邮件信息发送";
                            record.Userid = baby.id;
                            record.States = "失败";
                            //如果存在该发送记录，则进行删除的操作
                            messagesendrecord_bll.Delete(record);

                            List<Model.Entity.automatic_age_remind> arms = automatic_age_remind_bll.GetList("");
                            foreach (Model.Entity.automatic_age_remind arm in arms)
                            {
                                // The range is inclusive at both ends; for example, a span of 7
                                // matches a row with Age_up 6 and Age_down 12. Each matching row
                                // sends its own email and adds its own record.
                                if (span >= arm.Age_up && span <= arm.Age_down)
                                {
                                    try
                                    {
                                        sender.SendToEamil(phones, arm.Message_title, arm.Message_content);
                                        record.States = "成功";
                                        record.Results = "发送给【" + baby.name + "】<" + phones + "> 成功！";
                                    }
                                    catch (Exception ex)
                                    {
                                        record.States = "失败";
                                        record.Results = "发送给【" + baby.name + "】<" + phones + "> 失败！原因：" + ex.Message;
                                        // Setting this makes the outer loop sleep and run the
                                        // whole pass again.
                                        isError = "有错误";
                                    }
                                    // A failure to save the record is ignored and does not trigger
                                    // a retry.
                                    try
                                    {
                                        messagesendrecord_bll.Add(record);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                    }
                }
                // The loop stops after the first pass with no send failure.
                if (string.IsNullOrEmpty(isError)) { break; }
                Thread.Sleep(36000);
            }
        }


    }
}
