/*
 * Integration tests drive the program's reminder, template, SMS, group and age-mail forms through
 * Ui on an STA thread, and check both database rows and what an external stub process appends to
 * its log files. StubServerFixture starts that stub once for the class under mono with a fresh
 * records folder, and waits until its SMS port accepts connections. Each RemindTests instance logs
 * in as admin in its constructor and prefixes every row it inserts with a random tag. Its Dispose
 * deletes those rows by prefix and restores the saved LoginInfo and server time. A test takes a
 * byte mark of a log file before acting and reads only what was appended after it, so output from
 * earlier tests never matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.ComboBoxItem;
using EarlyEducationMaster.Com.Manage.Groups;
using EarlyEducationMaster.Com.Manage.Remind;
using Model.Bean;
using TimerClass;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>
    /// Runs stubs/StubServer (SMS gateway on http://127.0.0.1:8765/sms, SMTP sink on 127.0.0.1:2525, the addresses in
    /// App.config) for the class, recording into a folder of its own.
    /// </summary>
    public class StubServerFixture : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format (32 hex digits) gives each fixture instance its own folder, which
        /// the stub learns through the STUB_RECORDS environment variable.
        /// </summary>
        public readonly string Records = Path.Combine(Path.GetTempPath(), "eem-stubs-" + Guid.NewGuid().ToString("N"));
        private readonly Process stub;

        public StubServerFixture()
        {
            // Climbing five levels assumes the test binaries sit five directories below the
            // repository root, the same depth as the stub's own bin/Debug/net48 output.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            // Both the executable path and the stubs/files argument are quoted so paths containing
            // spaces reach mono as single arguments.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(root, "stubs/StubServer/bin/Debug/net48/StubServer.exe") + "\" \"" + Path.Combine(root, "stubs/files") + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["STUB_RECORDS"] = Records;
            stub = Process.Start(info);
            // Output is redirected and read asynchronously with no OutputDataReceived handler, so
            // lines are drained and dropped rather than filling the pipe and blocking the stub.
            stub.BeginOutputReadLine();
            // Polls up to 40 times at 250 ms, about 10 seconds, and checks only the SMS port; if
            // it never listens, the constructor still returns and the failure shows up in the
            // tests.
            for (int i = 0; i < 40 && !Listening(8765); i++) System.Threading.Thread.Sleep(250);
        }

        private static bool Listening(int port)
        {
            // The TcpClient constructor connects at once; a refused connection throws
            // SocketException, and a successful one is closed immediately by the using block.
            try { using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) return true; }
            catch (System.Net.Sockets.SocketException) { return false; }
        }

        public void Dispose()
        {
            // Kill only while the process is still running, then WaitForExit so Dispose returns
            // only after the stub has ended.
            if (!stub.HasExited) stub.Kill();
            stub.WaitForExit();
        }
    }

    /// <summary>
    /// Reminders, templates, SMS, groups, age mails and AutoSendClass. What the SMS gateway and SMTP stand-ins
    /// record is read from their sms.log and mail.log.
    /// Every row a test adds carries its own tag and is removed afterwards; the login state is put back.
    /// </summary>
    public class RemindTests : IDisposable, IClassFixture<StubServerFixture>
    {
        /// <summary>
        /// "t7" plus the first 8 hex digits of a GUID; each id, theme, title, group name or email a
        /// test inserts starts with it, which is what Dispose's LIKE tag% deletes depend on.
        /// </summary>
        private readonly string tag = "t7" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the login state
        /// from before the admin login below, and Dispose puts it back.
        /// </summary>
        private readonly Model.Entity.user savedUser = LoginInfo.loginUser;
        private readonly Model.Entity.organ savedOrgan = LoginInfo.organInfo;
        private readonly Model.Entity.deploy savedDeploy = LoginInfo.deployInfo;
        /// <summary>
        /// Used for phone numbers and age bounds; xUnit builds a new instance per test, so each
        /// test gets its own generator.
        /// </summary>
        private readonly Random random = new Random();

        private readonly StubServerFixture stubs;

        public RemindTests(StubServerFixture stubs)
        {
            this.stubs = stubs;
            // The stored password value is passed unchanged to the login check, so the test never
            // needs the plain password.
            string encoded = (string)Db.Scalar("select login_password from user where login_name='admin'");
            LoginAs(new BLL.Entity.user().CheckUserLoginReturnModel("admin", encoded, "demo"));
        }

        public void Dispose()
        {
            string t = tag + "%";
            // The subqueries find queue and recipient rows through the reminder's theme, so these
            // deletes must run before the remind rows themselves are removed.
            Db.Exec("delete from remind_queue where remind_id in (select id from remind where theme like @p0)", t);
            Db.Exec("delete from remind_user where remind_id in (select id from remind where theme like @p0)", t);
            Db.Exec("delete from remind where theme like @p0", t);
            Db.Exec("delete from remind_content where title like @p0", t);
            Db.Exec("delete from message_log where senduser like @p0", t);
            // Link rows go first: baby_groups before groups, and family and messagesendrecord
            // before baby.
            Db.Exec("delete from baby_groups where baby_id like @p0", t);
            Db.Exec("delete from groups where name like @p0", t);
            Db.Exec("delete from family where baby_id like @p0", t);
            Db.Exec("delete from messagesendrecord where userid like @p0", t);
            Db.Exec("delete from baby where id like @p0", t);
            Db.Exec("delete from automatic_age_remind where message_title like @p0", t);
            Db.Exec("delete from message where id like @p0", t);
            Db.Exec("delete from effective where id like @p0", t);
            Db.Exec("delete from user where id like @p0", t);
            LoginInfo.loginUser = savedUser;
            LoginInfo.organInfo = savedOrgan;
            LoginInfo.deployInfo = savedDeploy;
            // Clears the server time that AutoSendMail_MailsTheFamiliesInTheAgeBand overrides, so
            // it does not leak into later tests.
            SystemTimer.serverDateTimer = default(DateTime);
        }

        [Fact]
        public void ReminderSaved_BuildsItsQueue_AndAnEmptyThemeIsRefused()
        {
            // Midnight tomorrow; with the 08:00 time code chosen below, the queue row is expected
            // at tomorrow.AddHours(8).
            DateTime tomorrow = DateTime.Today.AddDays(1);
            List<string> refused = null, saved = null, declined = null, late = null;
            Ui.Sta(() =>
            {
                RemindAddEdit form = new RemindAddEdit();
                form.Show();
                Ui.Get<DateTimePicker>(form, "dateTimePickerBeginDate").Value = tomorrow;
                ComboBox time = Ui.Get<ComboBox>(form, "comboBoxTime");
                // Single throws if the time list lacks 08:00 or holds it twice, which fails the
                // step rather than picking a wrong time.
                time.SelectedItem = time.Items.Cast<ListItem>().Single(i => i.Text == "08:00");
                Ui.Get<MyTextBox>(form, "richTextBoxRemark").Text = "明早八点上课";
                // The theme is still empty here, so exactly one message box is expected and
                // nothing is saved.
                refused = Ui.Step(() => Ui.Click(form, "buttonDefine_Click"));
                Ui.Get<MyTextBox>(form, "textBoxTheme").Text = tag + "上课";
                // Success is checked on the last box because the save may show other boxes before
                // it.
                saved = Ui.Step(() => Ui.Click(form, "buttonDefine_Click"));
                // the same theme again: declining to overwrite its template saves nothing
                form = new RemindAddEdit();
                form.Show();
                Ui.Get<DateTimePicker>(form, "dateTimePickerBeginDate").Value = tomorrow;
                time = Ui.Get<ComboBox>(form, "comboBoxTime");
                time.SelectedItem = time.Items.Cast<ListItem>().Single(i => i.Text == "08:00");
                Ui.Get<MyTextBox>(form, "richTextBoxRemark").Text = "明早八点上课";
                Ui.Get<MyTextBox>(form, "textBoxTheme").Text = tag + "上课";
                // ok: false answers the overwrite prompt with Cancel; the count check below
                // confirms the template row for this theme stays at one.
                declined = Ui.Step(() => Ui.Click(form, "buttonDefine_Click"), ok: false);
                // 24:00 is no time of day
                Ui.Get<MaskedTextBox>(form, "maskedTextBoxOtherTime").Text = "24:00";
                late = Ui.Step(() => Ui.Click(form, "buttonSaveOtherTime_Click"));
                // Runs unconditionally, so no 24:00 time code is left in the dictionary whether or
                // not the save went through.
                Db.Exec("delete from dict_code_item where code_id = 'code-RemindTime' and name = '24:00'");
                form.Close();
            });
            Assert.Contains("提醒主题不能为空！", refused.Single());
            Assert.Contains("提醒信息保存成功！", saved.Last());
            Assert.Contains("是否覆盖", declined.Single());
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from remind_content where title = @p0", tag + "上课")));
            Assert.Contains("不能大于24小时！", late.Single());
            System.Data.DataTable queue = Db.Table("select q.* from remind_queue q join remind r on r.id = q.remind_id where r.theme = @p0", tag + "上课");
            Assert.Equal(1, queue.Rows.Count);
            // LoginInfo is still the admin set in the constructor here, so the single queue row
            // must belong to that user.
            Assert.Equal(LoginInfo.loginUser.id, queue.Rows[0]["reminduser"]);
            Assert.Equal(tomorrow.AddHours(8), queue.Rows[0]["remindtime"]);
            Assert.Equal("明早八点上课", queue.Rows[0]["content"]);
            // the reminder list still loads when a reminder has no time code
            Db.Exec("update remind set time = null where theme = @p0", tag + "上课");
            Assert.Contains(new BLL.Entity.remind().GetRemindBeanList(""), r => r.theme == tag + "上课");
        }

        [Fact]
        public void ReminderEditedTwice_KeepsOneSetOfRecipients()
        {
            string edited = tag + "r", other = tag + "o";
            // id and theme are both tag-prefixed, so Dispose's theme LIKE delete removes these
            // reminders too.
            foreach (string id in new[] { edited, other }) Db.Exec("insert into remind (id, theme) values (@p0, @p0)", id);
            BLL.Entity.remind_user recipients = new BLL.Entity.remind_user();
            // This recipient belongs to another reminder and must survive DeleteByRemind on the
            // edited one.
            recipients.Add(new Model.Entity.remind_user { remind_id = other, user_id = "u1", user_type = "1" });
            // RemindAddEdit's edit save: the reminder's recipients deleted, then one row added per chosen user
            for (int edit = 0; edit < 2; edit++)
            {
                // Each round deletes, then adds two rows; without the delete, two rounds would
                // leave 4 rows instead of 2.
                recipients.DeleteByRemind(edited);
                foreach (string user in new[] { "u1", "u2" }) recipients.Add(new Model.Entity.remind_user { remind_id = edited, user_id = user, user_type = "1" });
            }
            Assert.Equal(2L, Convert.ToInt64(Db.Scalar("select count(*) from remind_user where remind_id = @p0", edited)));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from remind_user where remind_id = @p0", other)));
        }

        [Fact]
        public void TemplateAddedInRemindContent_FillsTheReminderContentWhenPicked()
        {
            string content = null;
            Ui.Sta(() =>
            {
                RemindAddEdit form = new RemindAddEdit();
                form.Show();
                // The link handler shows RemindContent without a modal loop, so it is already in
                // OpenForms when the next line looks for it.
                Ui.Call(form, "linkLabel1_LinkClicked", form, null);
                RemindContent templates = Application.OpenForms.OfType<RemindContent>().Single();
                Ui.Get<MyTextBox>(templates, "textBoxTitle").Text = tag + "带水杯";
                Ui.Get<MyTextBox>(templates, "textBoxContent").Text = "请给宝宝带好水杯";
                Ui.Step(() => Ui.Click(templates, "buttonSubmit_Click"));
                templates.Close();
                ComboBox combo = Ui.Get<ComboBox>(form, "comboBoxContent");
                // The combo must already list the new template after the child form closes; Single
                // fails if it is missing.
                combo.SelectedItem = combo.Items.Cast<ListItem>().Single(i => i.Text == tag + "带水杯");
                content = Ui.Get<MyTextBox>(form, "richTextBoxRemark").Text;
                form.Close();
            });
            Assert.Equal("请给宝宝带好水杯", content);
            Assert.Equal("2", Db.Scalar("select type from remind_content where title = @p0", tag + "带水杯"));
        }

        [Fact]
        public void SmsSentFromSmsPlatform_ReachesTheGateway_IsLoggedAndLowersTheBalance()
        {
            // A balance of 10 and two recipients should leave 8, which the record form shows
            // below.
            Staff(10);
            string named = Phone(), bare = Phone();
            long mark = Mark("sms.log");
            List<string> shown = null;
            string balance = null;
            BindingList<MessageLogBean> logs = null;
            Ui.Sta(() =>
            {
                SmsPlatform sms = new SmsPlatform();
                sms.Show();
                // Waits for the template loader so the send does not race its background load.
                TemplatesLoaded(sms);
                // One recipient in name<phone>; form and one bare number; both must reach the
                // gateway.
                Ui.Get<MyTextBox>(sms, "txtPhone").Text = "张三<" + named + ">;" + bare + ";";
                Ui.Get<MyTextBox>(sms, "htmlEditorSmsContent").Text = tag + "明天上课";
                shown = Ui.Step(() => Ui.Click(sms, "buttonSendMail_Click"));
                SmsRecord record = new SmsRecord();
                record.Show();
                Ui.Loaded(record);
                balance = Ui.Get<Label>(record, "label2").Text;
                logs = Ui.Get<BindingList<MessageLogBean>>(record, "ListMessageLog");
                record.Close();
            });
            Assert.Contains("短信发送成功！", shown.Single());
            string sent = Since("sms.log", mark);
            // The gateway logs one line per message as phone, a tab, then the content.
            Assert.Contains(named + "\t" + tag + "明天上课", sent);
            Assert.Contains(bare + "\t" + tag + "明天上课", sent);
            Assert.Equal("8条", balance);
            // The log entry stores the bare phone, without the display name.
            Assert.Contains(logs, l => l.phones == named && l.content == tag + "明天上课");
        }

        [Fact]
        public void StaffWithNoSmsAllotment_IsRefusedAndNothingIsSent()
        {
            // With a zero balance the send must be refused before anything reaches the gateway or
            // message_log.
            Staff(0);
            string phone = Phone();
            long mark = Mark("sms.log");
            List<string> shown = null;
            Ui.Sta(() =>
            {
                SmsPlatform sms = new SmsPlatform();
                sms.Show();
                TemplatesLoaded(sms);
                Ui.Get<MyTextBox>(sms, "txtPhone").Text = phone;
                Ui.Get<MyTextBox>(sms, "htmlEditorSmsContent").Text = tag + "通知";
                shown = Ui.Step(() => Ui.Click(sms, "buttonSendMail_Click"));
            });
            Assert.Contains("短信余额不足", shown.Single());
            Assert.DoesNotContain(phone, Since("sms.log", mark));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from message_log where phones = @p0", phone)));
        }

        [Fact]
        public void GroupCreated_MemberAddedThroughBabyCallList_SmsAndMailToTheGroupReachTheStandIns()
        {
            Staff(10);
            string phone = Phone(), email = tag + "@family.example";
            // A two-year-old baby whose family has both a phone and an email, so one group member
            // can receive both channels.
            string babyId = Baby("g", "小明" + tag, DateTime.Today.AddYears(-2), phone, email);
            long smsMark = Mark("sms.log"), mailMark = Mark("mail.log");
            List<string> smsShown = null, mailShown = null;
            string recipients = null;
            Ui.Sta(() =>
            {
                GroupsView view = new GroupsView();
                view.Show();
                ComboBox manager = Ui.Get<ComboBox>(view, "comboBoxManageName");
                // The manager list is filled by a loader; choosing before it fills would find
                // nothing.
                Ui.WaitFor(() => manager.Items.Count > 0);
                Ui.Get<MyTextBox>(view, "textBoxGroupName").Text = tag + "周六班";
                manager.SelectedItem = manager.Items.Cast<ListItem>().First(i => LoginInfo.loginUser.id.Equals(i.Value));
                Ui.Step(() => Ui.Call(view, "linkLabelAddGroup_LinkClicked", view, null));
                // The selection is set again before each link because those handlers act on the
                // selected row, and the list may be rebuilt between actions.
                Action selectGroup = () => Ui.Get<ListView>(view, "listViewGroups").Items.Cast<ListViewItem>()
                    .Single(i => ((Model.Entity.groups)i.Tag).name == tag + "周六班").Selected = true;
                // an edit keeps who created the group and when
                Db.Exec("update groups set createdate = '2020-01-02', createuser = 'user-teacher' where name = @p0", tag + "周六班");
                // Searching reloads the list, so the row's Tag carries the backdated values into
                // the update.
                Ui.Click(view, "buttonSearch_Click");
                selectGroup();
                Ui.Step(() => Ui.Call(view, "linkLabelUpdateGroup_LinkClicked", view, null));
                selectGroup();
                // The add-member dialog opens modally; the callback ticks the first cell of the
                // baby's row and submits.
                Ui.Step(() => Ui.Call(view, "linkLabelAddBaby_LinkClicked", view, null), onDialog: f =>
                {
                    Ui.Get<DataGridView>(f, "dataGridViewList").Rows.Cast<DataGridViewRow>()
                        .Single(r => ((Model.Entity.baby)r.Tag).id == babyId).Cells[0].Value = true;
                    Ui.Click(f, "buttonSubmit_Click");
                });
                selectGroup();
                Ui.Call(view, "linkLabelMessageRemind_LinkClicked", view, null);
                SmsPlatform sms = TemplatesLoaded(Ui.Opened<SmsPlatform>());
                // The group's SMS link prefills recipients as name<phone>; for each member,
                // checked below.
                recipients = Ui.Get<MyTextBox>(sms, "txtPhone").Text;
                Ui.Get<MyTextBox>(sms, "htmlEditorSmsContent").Text = tag + "周六上课";
                smsShown = Ui.Step(() => Ui.Click(sms, "buttonSendMail_Click"));
                Ui.Call(view, "linkLabelMailRemind_LinkClicked", view, null);
                MailPlatform mail = Application.OpenForms.OfType<MailPlatform>().Single();
                Ui.Get<MyTextBox>(mail, "txtTitle").Text = tag + "活动通知";
                Ui.Get<MyTextBox>(mail, "txtContent").Text = "周六上午亲子活动";
                mailShown = Ui.Step(() => Ui.Click(mail, "buttonSubmit_Click"));
                view.Close();
            });
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from baby_groups g join groups p on p.id = g.groups_id where p.name = @p0 and g.baby_id = @p1", tag + "周六班", babyId)));
            Assert.Equal(new DateTime(2020, 1, 2), Db.Scalar("select createdate from groups where name = @p0", tag + "周六班"));
            Assert.Equal("user-teacher", Db.Scalar("select createuser from groups where name = @p0", tag + "周六班"));
            Assert.Equal("小明" + tag + "<" + phone + ">;", recipients);
            Assert.Contains("短信发送成功！", smsShown.Single());
            Assert.Contains(phone + "\t" + tag + "周六上课", Since("sms.log", smsMark));
            Assert.Contains("邮件发送成功！", mailShown.Single());
            // The mail sink records To, Subject and body on separate lines, closed by a "----"
            // separator.
            Assert.Contains("To: " + email + "\nSubject: " + tag + "活动通知\n周六上午亲子活动\n----", Since("mail.log", mailMark));
        }

        [Fact]
        public void AgeRuleAdded_AndALowerBoundAboveTheUpperIsRefused()
        {
            // A lower bound from 100 to 199, so from - 6 stays positive; e.g. 150 first tries
            // 150..144, refused, then 150..156, saved.
            int from = random.Next(100, 200);
            List<string> refused = null, saved = null, shownTitles = null;
            Ui.Sta(() =>
            {
                EmailAutomaticReminders list = new EmailAutomaticReminders();
                list.Show();
                Ui.Loaded(list);
                Ui.Step(() => Ui.Call(list, "linkLabelAdd_LinkClicked", list, null), onDialog: f =>
                {
                    Ui.Get<NumericUpDown>(f, "numericAgeUp").Value = from;
                    Ui.Get<NumericUpDown>(f, "numericAgeDown").Value = from - 6;
                    Ui.Get<MyTextBox>(f, "textBoxTitle").Text = tag + "月龄提醒";
                    Ui.Get<MyTextBox>(f, "textBoxContent").Text = "这个月龄的成长要点";
                    refused = Ui.Step(() => Ui.Click(f, "buttonSubmit_Click"));
                    Ui.Get<NumericUpDown>(f, "numericAgeDown").Value = from + 6;
                    saved = Ui.Step(() => Ui.Click(f, "buttonSubmit_Click"));
                    // Closes the dialog only if the successful save left it open.
                    if (f.Visible) f.Close();
                });
                // Waits for the list to reload after the dialog, so the new title is among the
                // rows read next.
                Ui.Loaded(list);
                shownTitles = Ui.Get<DataGridView>(list, "dataGridViewMessage").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column1"].Value as string).ToList();
                list.Close();
            });
            Assert.Contains("起始月龄不能大于截止月龄！", refused.Single());
            Assert.Contains("数据保存成功！", saved.Single());
            Assert.Contains(tag + "月龄提醒", shownTitles);
            System.Data.DataTable rule = Db.Table("select ageUp, ageDown from automatic_age_remind where message_title = @p0", tag + "月龄提醒");
            Assert.Equal(1, rule.Rows.Count);
            Assert.Equal(from, Convert.ToInt32(rule.Rows[0]["ageUp"]));
            Assert.Equal(from + 6, Convert.ToInt32(rule.Rows[0]["ageDown"]));
        }

        [Fact]
        public void AutoSendBirthday_TextsTheFamilyNDaysAhead_OncePerDay()
        {
            Staff(10);
            // The date comes from the program's server time, which SendBabyBirthday also uses.
            DateTime today = SystemTimer.GetServerDateTimer().Date;
            LoginInfo.deployInfo.Open_birthday = true;
            // Three days ahead: b1, born on today+3, is due, while b2, born on today+4, must not
            // be texted yet.
            LoginInfo.deployInfo.InAdvanceDay = 3;
            // The send hour is set to the current server hour so the run is not skipped for being
            // at the wrong hour.
            LoginInfo.deployInfo.SendHours = SystemTimer.GetServerDateTimer().Hour;
            LoginInfo.deployInfo.Birthday = "[宝宝名称],生日快乐！";
            string due = Phone(), later = Phone();
            Baby("b1", "寿星" + tag, today.AddDays(3).AddYears(-3), due, "");
            Baby("b2", "明天" + tag, today.AddDays(4).AddYears(-3), later, "");
            long mark = Mark("sms.log");
            AutoSendClass auto = new AutoSendClass();
            auto.SendBabyBirthday();
            // The second run on the same day must not text again; the count of 1 below checks
            // this.
            auto.SendBabyBirthday();
            string[] sent = Since("sms.log", mark).Split('\n');
            Assert.Equal(1, sent.Count(l => l.Contains(due)));
            // The gateway records the phone followed by "|", and the bracketed placeholder in the
            // template is replaced by the baby's name.
            Assert.Contains(sent, l => l.EndsWith(due + "|\t寿星" + tag + ",生日快乐！"));
            Assert.DoesNotContain(sent, l => l.Contains(later));
        }

        [Fact]
        public void AutoSendMail_MailsTheFamiliesInTheAgeBand()
        {
            // A zero SMS balance is enough, since this path only sends mail.
            Staff(0);
            // The monthly run starts at 9 o'clock of the mail day: the program's server time is set as Splash sets it.
            DateTime now = DateTime.Now;
            // Before 9 the server time becomes 9 o'clock today with the current minute, e.g. 07:42
            // becomes 09:42; from 9 on the real time is used.
            SystemTimer.serverDateTimer = now.Hour < 9 ? now.Date.AddHours(9).AddMinutes(now.Minute) : now;
            LoginInfo.deployInfo.Open_MailReminder = true;
            LoginInfo.deployInfo.EmailSendDay = SystemTimer.GetServerDateTimer().Day;
            string email = tag + "@family.example";
            // Born 231 months ago, which falls inside the 229 to 233 month rule inserted next.
            string babyId = Baby("m", "成长" + tag, SystemTimer.GetServerDateTimer().AddMonths(-231), "", email);
            Db.Exec("insert into automatic_age_remind (ageUp, ageDown, messageContent, message_title) values (229, 233, '十九岁的成长要点', @p0)", tag + "十九岁");
            long mark = Mark("mail.log");
            new AutoSendClass().SendBabyEmail();
            Assert.Contains("To: " + email + "\nSubject: " + tag + "十九岁\n十九岁的成长要点\n----", Since("mail.log", mark));
            // The send leaves a messagesendrecord row keyed by the baby's id with its state text.
            Assert.Equal("成功", Db.Scalar("select states from messagesendrecord where userid = @p0", babyId));
        }

        #region helpers
        /// <summary>SmsPlatform once its loader has read the SMS templates.</summary>
        private static SmsPlatform TemplatesLoaded(SmsPlatform sms)
        {
            // Get<object> reads the form's private remindContents field by reflection until the
            // loader has set it.
            Ui.WaitFor(() => Ui.Get<object>(sms, "remindContents") != null);
            return sms;
        }

        private static void LoginAs(Model.Entity.user user)
        {
            LoginInfo.loginUser = user;
            // Organ and deploy settings are reloaded for the new user's organ, which replaces any
            // deploy switches set before.
            LoginInfo.organInfo = new BLL.Entity.organ().GetModel(user.organ_id);
            LoginInfo.deployInfo = new BLL.Entity.deploy().GetModel(user.organ_id);
        }

        /// <summary>
        /// Logs in a staff account of organ "demo" with its own licence row and an SMS balance of exactly
        /// <paramref name="balance"/> (one message row making up the difference), SMS switched on.
        /// </summary>
        private void Staff(int balance)
        {
            // This account's password is stored as plain 'pw' and the login below passes 'pw' as
            // well.
            Db.Exec("insert into user (id, name, phone, email, login_name, login_password, is_lock, createdate, is_system, organ_id) values (@p0, @p1, '', '', @p0, 'pw', 0, now(), 0, 'organ-demo')", tag + "-user", "员工" + tag);
            // The licence runs from yesterday to 30 days ahead, so it covers today.
            Db.Exec("insert into effective (id, organ_id, begindate, enddate, is_effective, createdate) values (@p0, 'organ-demo', @p1, @p2, '1', now())", tag + "-licence", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30));
            int now = new BLL.Entity.message_log().GetOverplusMessageNum("organ-demo");
            // The row holds balance minus what remains now; e.g. with 37 remaining and balance 10
            // it holds "-27".
            Db.Exec("insert into message (id, organ_id, msg_number, createdate) values (@p0, 'organ-demo', @p1, now())", tag + "-sms", (balance - now).ToString());
            Model.Entity.user staff = new BLL.Entity.user().CheckUserLoginReturnModel(tag + "-user", "pw", "demo");
            // Stops the test early if CheckUserEffective returns "3" for the new account.
            Assert.NotEqual("3", new BLL.Entity.user().CheckUserEffective(staff));
            LoginAs(staff);
            // Switched on after LoginAs, because LoginAs replaces deployInfo with the stored
            // settings.
            LoginInfo.deployInfo.open_message = true;
        }

        private string Baby(string suffix, string name, DateTime birthday, string phone, string email)
        {
            // Suffixes differ within a test, so each baby id stays unique and still begins with
            // the tag.
            string id = tag + suffix;
            Db.Exec("insert into baby (id, name, nickname, sex, birthday, createdate, organ_id) values (@p0, @p1, '', '0', @p2, now(), 'organ-demo')", id, name, birthday);
            // Notification flags are on for both channels; a test passes "" for a channel it does
            // not need.
            Db.Exec("insert into family (id, baby_id, name, phone, email, relation, is_email, is_message) values (@p0, @p1, '家长', @p2, @p3, '', 1, 1)", id + "-f", id, phone, email);
            return id;
        }

        private string Phone()
        {
            // Next's upper bound is exclusive, so this yields 139 plus 8 digits, an 11-digit
            // number that is unlikely to repeat across tests.
            return "139" + random.Next(10000000, 99999999);
        }

        private string Record(string name)
        {
            return Path.Combine(stubs.Records, name);
        }

        private long Mark(string name)
        {
            // The mark is the file's byte length, or 0 when the stub has not created the file yet.
            return File.Exists(Record(name)) ? new FileInfo(Record(name)).Length : 0;
        }

        /// <summary>What the stand-in recorded in the file since the mark.</summary>
        private string Since(string name, long mark)
        {
            if (!File.Exists(Record(name))) return "";
            byte[] all = File.ReadAllBytes(Record(name));
            // Decodes from the byte mark to the end; the offset must be in bytes because UTF-8
            // Chinese characters take several bytes each.
            return Encoding.UTF8.GetString(all, (int)mark, all.Length - (int)mark);
        }
        #endregion
    }
}
