/*
 * Drives the calendar, to-do, timetable, arrangement, time-slot and classroom screens by calling
 * their private event handlers through Ui, then checks the database through Db and the
 * appointments the schedule controls show. Most tests go through Run, which runs the body via
 * Ui.Sta after calling Session.Admin and disposes every open form afterwards. A handler that opens
 * a dialog is called inside Ui.Step, and the dialog is worked in the onDialog callback. Inside
 * that callback, Act wraps further clicks so their message boxes and nested dialogs are answered
 * and their texts returned. Rows are seeded with Fresh-suffixed names or ids, and each test
 * deletes them again in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using EarlyEducationMaster.Com.Main;
using EarlyEducationMaster.Com.Manage.Activity;
using EarlyEducationMaster.Com.Manage.AffairPlan;
using EarlyEducationMaster.Com.Manage.ClassRoom;
using EarlyEducationMaster.Com.Manage.CurriculaArrange;
using Model.Bean;
using Syd.ScheduleControls;
using Syd.ScheduleControls.Data;
using Syd.ScheduleControls.Events;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>
    /// Activities, to-dos, timetables, arrangements and classrooms, driven through the screens as the
    /// main window's calendars, NavigationFrom4 and the menu open them.
    /// </summary>
    public class CalendarTests
    {
        private static string Fresh(string prefix)
        {
            // The "N" format gives 32 hex digits with no dashes, and the first 8 are kept. For
            // example, "act" becomes something like "act3f2a9c01". This keeps names unique across
            // runs, so the asserts and the cleanup deletes by name or id only match this test's
            // rows.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static void Run(Action body)
        {
            // Every form shown during the body is still listed in Application.OpenForms, so the
            // finally below disposes all of them, even when an assertion throws.
            Ui.Sta(() =>
            {
                Session.Admin();
                // The open forms are copied with ToList before disposing, because a disposed form
                // leaves Application.OpenForms and would change the collection while it is being
                // enumerated.
                try { body(); }
                finally { foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose(); }
            });
        }

        /// <summary>Shows a main-window calendar in a window, as Main's tab does.</summary>
        private static Form Host(Control control)
        {
            // Show puts the form into Application.OpenForms, so Run disposes it and the caller
            // does not need to keep or close it.
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        private static ShortcutBean Month(DateTime day)
        {
            // The range comes from the month and year of day, not of today. A day two days ahead
            // that falls on the 1st of next month loads next month's calendar.
            return new ShortcutBean { begin_date = DateUtilities.GetStartOfMonth(day.Month, day.Year), end_date = DateUtilities.GetEndOfMonth(day.Month, day.Year) };
        }

        private static ExtendedAppointment Find(ScheduleControlBase control, Func<object, bool> tag)
        {
            // First throws InvalidOperationException when no appointment matches, so a missing
            // entry fails the test there. Callers cast the Tag to the entity type they expect.
            return control.Appointments.First(a => tag(a.Tag));
        }

        /// <summary>
        /// Runs an action inside a dialog's step that may show message boxes or another dialog: a nested step
        /// answers them (the outer step's timer is busy in its callback). Returns the texts shown.
        /// </summary>
        private static string Act(Action action, Action<Form> onDialog = null)
        {
            // The forms open before the step are recorded, so onDialog is only passed forms that
            // appear during it. The dialog the caller is already working in is never handed back
            // to it.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // The shown texts are joined with "|". For example, two boxes "A" and "B" give "A|B",
            // and no box gives "", which is what tests compare against when nothing is refused.
            return string.Join("|", Ui.Step(action, onDialog: f => { if (onDialog != null && !before.Contains(f)) onDialog(f); }));
        }

        private static LinkLabelLinkClickedEventArgs Link()
        {
            // Handlers are called directly rather than by clicking, so this supplies an event
            // argument with a null link.
            return new LinkLabelLinkClickedEventArgs(null);
        }

        [Fact]
        public void ActivityAddedFromMonthCalendarShowsOnIt()
        {
            Run(() =>
            {
                // The day starts at midnight, so AddHours below gives exact clock times on it.
                DateTime day = DateTime.Today.AddDays(2);
                string theme = Fresh("亲子活动");
                UserControlActivity calendar = new UserControlActivity(Month(day));
                Host(calendar);
                try
                {
                    // Calling the create handler with the day opens the activity dialog that the
                    // month calendar shows for a new entry.
                    Ui.Step(() => Ui.Call(calendar, "calendar_AppointmentView", calendar, new AppointmentCreateEventArgs(day)), onDialog: f =>
                    {
                        Ui.Get<MyTextBox>(f, "myTextBoxTheme").Text = theme;
                        Ui.Get<DateTimePicker>(f, "dateTimePickerBegin").Value = day.AddHours(9);
                        // With end 08:00 before begin 09:00, the first submit must be refused with
                        // the end-after-begin message.
                        Ui.Get<DateTimePicker>(f, "dateTimePickerEnd").Value = day.AddHours(8);
                        Assert.Contains("结束时间必须晚于开始时间！", Act(() => Ui.Click(f, "buttonSubmit_Click")));
                        Ui.Get<DateTimePicker>(f, "dateTimePickerEnd").Value = day.AddHours(10).AddMinutes(30);
                        // With end at 10:30, the submit is accepted and the dialog's work is done.
                        Act(() => Ui.Click(f, "buttonSubmit_Click"));
                    });
                    // The begin and end times are stored together in the time column as
                    // "HH:mm-HH:mm", here "09:00-10:30".
                    Assert.Equal("09:00-10:30", Db.Scalar("select time from activity where theme = @p0 and date = @p1", theme, day.Date));
                    // The appointment is looked up on the same calendar instance, so finding it
                    // proves the calendar reloaded after the save.
                    ExtendedAppointment shown = Find(Ui.Get<MonthScheduleControl>(calendar, "monthScheduleControl"), t => ((Model.Entity.activity)t).theme == theme);
                    Assert.Equal(day.Date.AddHours(9), shown.DateStart);
                }
                finally
                {
                    // Deleting by the unique theme removes the row even when the test fails before
                    // reading its id.
                    Db.Exec("delete from activity where theme = @p0", theme);
                }
            });
        }

        /// <summary>An activity with one participant whose parent has a phone, shown on the activity calendar.</summary>
        private static string AddActivity(DateTime day, string nickname, string phone)
        {
            string id = Fresh("act"), baby = Fresh("baby");
            // The activity's theme is set to its own id, at 09:00-10:00 on the given date.
            Db.Exec("insert into activity(id,theme,type,date,time,quality,confine,charge,createdate,hour_num,organ_id) values(@p0,@p1,'',@p2,'09:00-10:00','0',0,0,now(),1,'organ-demo')", id, id, day.Date);
            Db.Exec("insert into baby(id,name,nickname,sex,birthday,createdate,organ_id) values(@p0,@p1,@p2,'0','2024-01-01',now(),'organ-demo')", baby, baby, nickname);
            // The family row reuses the baby id as its own id and sets is_message to 1, giving the
            // single participant one parent with a phone.
            Db.Exec("insert into family(id,baby_id,name,phone,relation,is_email,is_message) values(@p0,@p0,'家长',@p1,'妈妈',0,1)", baby, phone);
            Db.Exec("insert into activity_participant_baby(baby_id,activity_id) values(@p0,@p1)", baby, id);
            return id;
        }

        private static void DeleteActivity(string id)
        {
            // The deletes run children first. The family and baby rows are found through
            // activity_participant_baby, so those two deletes must run before the participant rows
            // are removed.
            Db.Exec("delete from message_queue where obj_id = @p0", id);
            Db.Exec("delete from activity_participant_teacher where arranged_id in (select id from activity_arranged where activity_id = @p0)", id);
            Db.Exec("delete from activity_arranged where activity_id = @p0", id);
            Db.Exec("delete from family where baby_id in (select baby_id from activity_participant_baby where activity_id = @p0)", id);
            Db.Exec("delete from baby where id in (select baby_id from activity_participant_baby where activity_id = @p0)", id);
            Db.Exec("delete from activity_participant_baby where activity_id = @p0", id);
            Db.Exec("delete from activity where id = @p0", id);
        }

        /// <summary>Opens the activity from the calendar and runs the step on the dialog it opens from there.</summary>
        private static void OpenFromActivity(string id, DateTime day, string link, Action<Form> step)
        {
            // A new calendar is built for the activity's month, so an activity inserted straight
            // into the database is loaded into it.
            UserControlActivity calendar = new UserControlActivity(Month(day));
            Host(calendar);
            ExtendedAppointment appointment = Find(Ui.Get<MonthScheduleControl>(calendar, "monthScheduleControl"), t => ((Model.Entity.activity)t).id == id);
            Ui.Step(() => Ui.Call(calendar, "calendar_AppointmentEdit", calendar, new AppointmentEditEventArgs(appointment)), onDialog: f =>
            {
                // Because of Act's snapshot, step receives only the dialog opened by the link, not
                // the edit dialog. The edit dialog is closed even when step throws.
                try { Act(() => Ui.Call(f, link, f, Link()), step); }
                finally { f.Close(); }
            });
        }

        [Fact]
        public void AppointmentQueuesOneMessagePerBabyWithItsNickname()
        {
            Run(() =>
            {
                DateTime day = DateTime.Today.AddDays(5);
                // Random.Next excludes its upper bound, so the phone is "139" plus 8 digits from
                // 10000000 to 99999998, 11 digits in all.
                string nickname = Fresh("乐乐"), phone = "139" + new Random().Next(10000000, 99999999);
                string id = AddActivity(day, nickname, phone);
                try
                {
                    OpenFromActivity(id, day, "linkLabelAppointment_LinkClicked", f =>
                    {
                        CheckedListBox babies = Ui.Get<CheckedListBox>(f, "checkedListBoxUnSendBaby");
                        // AddActivity gives the activity exactly one baby, so index 0 is that baby
                        // in the unsent list.
                        babies.SetItemChecked(0, true);
                        // an empty template queues nothing, so the dialog reports that and stays open
                        MyTextBox template = Ui.Get<MyTextBox>(f, "myTextBoxMessage");
                        // The template text is kept so it can be put back for the real send after
                        // the refused empty one.
                        string text = template.Text;
                        template.Text = "";
                        string refused = Act(() => Ui.Click(f, "buttonSendMessage_Click"));
                        Assert.Contains("短信队列保存失败", refused);
                        Assert.DoesNotContain("活动预约发送成功", refused);
                        template.Text = text;
                        Act(() => Ui.Click(f, "buttonSendMessage_Click"));
                    });
                    // Single requires exactly one queued message for the activity: the refused
                    // send added none, and the one baby got one.
                    var row = Db.Table("select send_phone, send_content, send_time from message_queue where obj_id = @p0", id).Rows.Cast<System.Data.DataRow>().Single();
                    // send_phone holds the phone followed by "|".
                    Assert.Equal(phone + "|", row["send_phone"]);
                    Assert.StartsWith(nickname + "预约有", (string)row["send_content"]);
                    // The queued send time asserted is noon on the activity's day.
                    Assert.Equal(day.Date.AddHours(12), row["send_time"]);
                }
                finally
                {
                    DeleteActivity(id);
                }
            });
        }

        [Fact]
        public void PreparationSavesArrangementAndTeachersRefusingMissingDepartment()
        {
            Run(() =>
            {
                DateTime day = DateTime.Today.AddDays(6);
                string id = AddActivity(day, "豆豆", "13900000000"), teacher = Fresh("tch");
                // The teacher is a fresh non-system user of the same organ, so it appears in the
                // principal and teacher lists of the preparation dialog.
                Db.Exec("insert into user(id,name,login_name,is_lock,createdate,is_system,organ_id) values(@p0,@p0,@p0,0,now(),0,'organ-demo')", teacher);
                string refusal = null;
                try
                {
                    OpenFromActivity(id, day, "linkLabelReady_LinkClicked", f =>
                    {
                        Ui.Get<MyTextBox>(f, "myTextBoxLinkman").Text = "王老师";
                        Ui.Get<MyTextBox>(f, "myTextBoxLinkphone").Text = "13812345678";
                        ComboBox principal = Ui.Get<ComboBox>(f, "comboBoxPrincipal");
                        // FindIndex returns -1 if the user is not listed, and index -1 clears the
                        // selection, which would then make the later database asserts fail.
                        principal.SelectedIndex = principal.Items.Cast<Model.Entity.user>().ToList().FindIndex(u => u.id == teacher);
                        ComboBox teachers = Ui.Get<ComboBox>(f, "comboBoxTeachers");
                        teachers.SelectedIndex = teachers.Items.Cast<Model.Entity.user>().ToList().FindIndex(u => u.id == teacher);
                        Ui.Get<MyTextBox>(f, "myTextBoxTache").Text = "主持";
                        // The teacher and role "主持" are added to the dialog's teacher list before
                        // submitting. The department is still empty here.
                        Ui.Call(f, "linkLabelSaveTeacher_LinkClicked", f, Link());
                        // The refusal is captured inside the dialog and asserted only after the
                        // dialog is done, outside the callback.
                        refusal = Act(() => Ui.Click(f, "buttonSubmit_Click"));
                        Ui.Get<MyTextBox>(f, "myTextBoxDepartment").Text = "市场部";
                        // With a department set, the same submit saves the arrangement and its
                        // teachers.
                        Act(() => Ui.Click(f, "buttonSubmit_Click"));
                    });
                    Assert.Contains("策划部门不能为空！", refusal);
                    Assert.Equal("市场部", Db.Scalar("select department from activity_arranged where activity_id = @p0", id));
                    // The join goes through activity_arranged, so this checks that the teacher row
                    // points at the arrangement saved for this activity.
                    Assert.Equal(teacher, Db.Scalar("select t.teacher_id from activity_participant_teacher t join activity_arranged a on a.id = t.arranged_id where a.activity_id = @p0 and t.tache = '主持'", id));
                }
                finally
                {
                    DeleteActivity(id);
                    // The user is deleted after DeleteActivity, which has already removed the
                    // activity_participant_teacher rows that name it.
                    Db.Exec("delete from user where id = @p0", teacher);
                }
            });
        }

        [Fact]
        public void ToDoAddedAndEditedRefusingBeginAfterEnd()
        {
            Run(() =>
            {
                DateTime day = DateTime.Today.AddDays(1);
                // The edited title is the original with "改" appended, so the cleanup can delete
                // either one by title.
                string title = Fresh("家访"), edited = title + "改";
                UserControlAffairPlan calendar = new UserControlAffairPlan(Month(day));
                Host(calendar);
                MonthScheduleControl month = Ui.Get<MonthScheduleControl>(calendar, "monthScheduleControl");
                try
                {
                    string refusal = null;
                    Ui.Step(() => Ui.Call(calendar, "calendar_AppointmentView", calendar, new AppointmentCreateEventArgs(day)), onDialog: f =>
                    {
                        Ui.Get<MyTextBox>(f, "myTextBoxTitle").Text = title;
                        Ui.Get<DateTimePicker>(f, "dateTimePickerBeginTime").Value = day.AddHours(15);
                        // An end of 14:00 before the begin of 15:00 must be refused with the
                        // message asserted after the dialog.
                        Ui.Get<DateTimePicker>(f, "dateTimePickerEndTime").Value = day.AddHours(14);
                        refusal = Act(() => Ui.Click(f, "buttonSubmit_Click"));
                        Ui.Get<DateTimePicker>(f, "dateTimePickerEndTime").Value = day.AddHours(16);
                        Act(() => Ui.Click(f, "buttonSubmit_Click"));
                    });
                    Assert.Contains("结束时间不能早于开始时间！", refusal);
                    // The new to-do is found on the month control by its title. This is the
                    // appointment that is then opened for editing.
                    ExtendedAppointment added = Find(month, t => ((Model.Entity.affair_plan)t).title == title);
                    Ui.Step(() => Ui.Call(calendar, "calendar_AppointmentEdit", calendar, new AppointmentEditEventArgs(added)), onDialog: f =>
                    {
                        Ui.Get<MyTextBox>(f, "myTextBoxTitle").Text = edited;
                        Act(() => Ui.Click(f, "buttonSubmit_Click"));
                    });
                    // Exactly one row must carry the new title, with the begin time still at
                    // 15:00.
                    Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from affair_plan where title = @p0 and begin_time = @p1", edited, day.AddHours(15))));
                    // The month control is checked by subject after the edit dialog closes, so the
                    // calendar has reloaded.
                    Assert.Contains(month.Appointments, a => a.Subject == edited);
                }
                finally
                {
                    // Both titles are deleted, covering a failure either before or after the edit.
                    Db.Exec("delete from affair_plan where title in (@p0, @p1)", title, edited);
                }
            });
        }

        [Fact]
        public void StaffSeesTheirOwnToDosOnly()
        {
            // This test calls the BLL directly on the current thread, without Run, and sets the
            // login user itself.
            DateTime day = DateTime.Today.AddDays(1);
            string mine = Fresh("我的"), theirs = Fresh("别人的");
            BLL.Entity.affair_plan plans = new BLL.Entity.affair_plan();
            // as AffairPlanAddEdit stores a staff user's to-do
            LoginInfo.loginUser = new Model.Entity.user { id = Fresh("staff"), organ_id = "organ-demo", Is_system = false };
            try
            {
                foreach (string title in new[] { mine, theirs })
                    plans.Add(new Model.Entity.affair_plan { id = Fresh("plan"), title = title, organ_id = "organ-demo", createuser = title == mine ? LoginInfo.loginUser.id : "someone-else", begin_time = day.AddHours(9), end_time = day.AddHours(10), createdate = DateTime.Now });
                // Both range arguments are the same day. The test expects the list to be filtered
                // by creator for a non-system user.
                var listed = plans.GetAffairPlanByMonth(day, day).Select(p => p.title).ToList();
                Assert.Contains(mine, listed);
                Assert.DoesNotContain(theirs, listed);
            }
            finally
            {
                // The login is reset through Session.Admin, as Run does, before cleaning up.
                Session.Admin();
                Db.Exec("delete from affair_plan where title in (@p0, @p1)", mine, theirs);
            }
        }

        /// <summary>The arrangement screen's link to the week setting of day's weekday.</summary>
        private static LinkLabel WeekLink(ArrangeAddEdit arrange, DateTime day)
        {
            // Week links are sibling LinkLabels of comboBoxArrange, each tagged with an int
            // weekday number. DayOfWeek counts Sunday as 0, so Sunday matches tag 1, Monday tag 2
            // and Saturday tag 7.
            return Ui.Get<ComboBox>(arrange, "comboBoxArrange").Parent.Controls.OfType<LinkLabel>().First(l => (int)l.Tag == (int)day.DayOfWeek + 1);
        }

        /// <summary>Opens the week setting of the arrangement screen for the weekday of day and adds one slot.</summary>
        private static string AddSlot(ArrangeAddEdit arrange, DateTime day, string time, string room)
        {
            string shown = "";
            // The handler is given the weekday link as its sender, so it opens the week setting
            // for that day.
            Ui.Step(() => Ui.Call(arrange, "linkLabelWeek_LinkClicked", WeekLink(arrange, day), Link()), onDialog: f =>
            {
                ComboBox times = Ui.Get<ComboBox>(f, "comboBoxArrangeTime"), rooms = Ui.Get<ComboBox>(f, "comboBoxArrangeRoom");
                // The test waits until the room list holds at least two items before selecting the
                // room.
                Ui.WaitFor(() => rooms.Items.Count >= 2);
                // Time slots and rooms are matched by their item Value. FindIndex gives -1 when
                // the code or room is not offered.
                times.SelectedIndex = times.Items.Cast<Common.ComboBoxItem.ListItem>().ToList().FindIndex(x => x.Value.ToString() == time);
                rooms.SelectedIndex = rooms.Items.Cast<Common.ComboBoxItem.ListItem>().ToList().FindIndex(x => x.Value.ToString() == room);
                // This returns the texts shown while adding the slot: "" when it is accepted, or
                // the clash message when it is refused.
                shown = Act(() => Ui.Call(f, "linkLabelAddType_LinkClicked_1", f, Link()));
                // The week dialog is submitted whether or not the slot was accepted, so the dialog
                // closes either way.
                Act(() => Ui.Click(f, "buttonSubmit_Click"));
            });
            return shown;
        }

        [Fact]
        public void ArrangementWithWeeklySlotsCreatesTimetableRefusingRoomClash()
        {
            Run(() =>
            {
                // The span from begin to begin+13 is 14 days, so begin's weekday falls exactly
                // twice: on begin and on begin+7.
                DateTime begin = DateTime.Today.AddDays(7), end = begin.AddDays(13);
                string course = Fresh("cur"), room = Fresh("room"), name = Fresh("托班");
                Db.Exec("insert into curricula(id,type,name,createdate,organ_id) values(@p0,'1',@p0,now(),'organ-demo')", course);
                Db.Exec("insert into classroom(id,name,area,organ_id) values(@p0,@p0,20,'organ-demo')", room);
                try
                {
                    ArrangeAddEdit arrange = new ArrangeAddEdit();
                    Ui.Get<DateTimePicker>(arrange, "dateTimePickerBegin").Value = begin;
                    Ui.Get<DateTimePicker>(arrange, "dateTimePickerEnd").Value = end;
                    // No arrangement uses the fresh room yet, so the slot is accepted with no
                    // message.
                    Assert.Equal("", AddSlot(arrange, begin, "01", room));
                    Ui.Get<MyTextBox>(arrange, "myTextBoxName").Text = name;
                    ComboBox courses = Ui.Get<ComboBox>(arrange, "comboBoxCurricula");
                    courses.SelectedIndex = courses.Items.Cast<Common.ComboBoxItem.ListItem>().ToList().FindIndex(x => x.Value.ToString() == course);
                    // Submitting the arrangement writes one curricula_table row per matching date.
                    Ui.Step(() => Ui.Click(arrange, "buttonSubmit_Click"));
                    var rows = Db.Table("select t.arrangedate, t.arrangetime, t.room_id from curricula_table t join curricula_arrange a on a.id = t.arrange_id where a.arrangename = @p0 order by t.arrangedate", name).Rows.Cast<System.Data.DataRow>().ToList();
                    // The rows are ordered by date. The two dates show the weekly slot repeated
                    // across the span and nowhere else.
                    Assert.Equal(new[] { begin.Date, begin.Date.AddDays(7) }, rows.Select(r => (DateTime)r["arrangedate"]));
                    Assert.All(rows, r => Assert.Equal("01", r["arrangetime"]));

                    ArrangeAddEdit other = new ArrangeAddEdit();
                    // The second arrangement starts a week earlier and ends on the same day, so it
                    // overlaps both sessions already stored.
                    Ui.Get<DateTimePicker>(other, "dateTimePickerBegin").Value = begin.AddDays(-7);
                    Ui.Get<DateTimePicker>(other, "dateTimePickerEnd").Value = end;
                    Assert.Contains("已经被其他班级占用", AddSlot(other, begin, "01", room));
                    // After the refused slot, nothing is recorded for that weekday in the second
                    // screen's weekday table.
                    Assert.Equal("", other.arrangeDateHashtable2[(int)begin.DayOfWeek + 1]);

                    // a slot taken in a free week is refused when the dates then reach a taken one, and its week opens without it
                    ArrangeAddEdit third = new ArrangeAddEdit();
                    // This range, begin-14 to begin-8, ends before the first arrangement starts,
                    // so adding the slot does not clash.
                    Ui.Get<DateTimePicker>(third, "dateTimePickerBegin").Value = begin.AddDays(-14);
                    Ui.Get<DateTimePicker>(third, "dateTimePickerEnd").Value = begin.AddDays(-8);
                    Assert.Equal("", AddSlot(third, begin, "01", room));
                    // Moving the end out to the same end day now overlaps the stored sessions.
                    Ui.Get<DateTimePicker>(third, "dateTimePickerEnd").Value = end;
                    int listed = -1;
                    // Reopening the week shows the clash, and the dialog is closed from inside the
                    // callback so the step can finish.
                    string refused = string.Join("|", Ui.Step(() => Ui.Call(third, "linkLabelWeek_LinkClicked", WeekLink(third, begin), Link()), onDialog: f =>
                    {
                        // The count is taken inside the callback, because the list belongs to the
                        // dialog that is closed next.
                        listed = Ui.Get<ListView>(f, "listViewIntegraArranges").Items.Count;
                        f.Close();
                    }));
                    Assert.Contains("已经被其他班级占用", refused);
                    Assert.Equal(0, listed);
                }
                finally
                {
                    // Timetable rows are removed first, because their delete finds its arrangement
                    // ids through curricula_arrange by name.
                    Db.Exec("delete from curricula_table where arrange_id in (select id from curricula_arrange where arrangename = @p0)", name);
                    Db.Exec("delete from curricula_arrange where arrangename = @p0", name);
                    Db.Exec("delete from classroom where id = @p0", room);
                    Db.Exec("delete from curricula where id = @p0", course);
                }
            });
        }
    
        /// <summary>A verified arrangement with one session on the given day (slot "01", 08:30-09:15).</summary>
        private static string AddSession(string name, DateTime day)
        {
            string arrange = Fresh("arr"), table = Fresh("tab");
            // The arrangement is marked director-verified and begins and ends on the same date,
            // for ages 12 to 24 months and up to 10 people.
            Db.Exec("insert into curricula_arrange(id,arrangename,begindate,enddate,arrangetime,is_director_verify,createdate,hour_number,age_lower,age_upper,people_upper,organ_id) values(@p0,@p1,@p2,@p2,'',1,now(),1,12,24,10,'organ-demo')", arrange, name, day.Date);
            // The session row repeats the arrangement name and age range, which the day view shows
            // as its subject.
            Db.Exec("insert into curricula_table(id,arrange_id,arrangename,hour_number,arrangedate,arrangetime,age_lower,age_upper) values(@p0,@p1,@p2,1,@p3,'01',12,24)", table, arrange, name, day.Date);
            return table;
        }

        /// <summary>Opens the session from the week timetable (menu screen) showing day.</summary>
        private static void OpenSession(CurriculaTableView view, DateTime day, string table, Action<Form> step)
        {
            // Setting the day picker moves the view to that day, so sessions on it are loaded.
            Ui.Get<DateTimePicker>(view, "dateTimePickerDay").Value = day;
            // The appointment is matched by the timetable row id returned from AddSession.
            ExtendedAppointment appointment = Find(Ui.Get<DayScheduleControl>(view, "dayScheduleControl"), t => ((Model.Entity.curricula_table)t).id == table);
            Ui.Step(() => Ui.Call(view, "dayScheduleControl_AppointmentEdit", view, new AppointmentEditEventArgs(appointment)), onDialog: step);
        }

        [Fact]
        public void SessionEditedAppraisalAddedAndDeleted()
        {
            Run(() =>
            {
                string name = Fresh("早教课");
                DateTime future = DateTime.Today.AddDays(3), past = DateTime.Today.AddDays(-3);
                // Both sessions share one name, so the finally block removes them and any renamed
                // copy by name prefix.
                string coming = AddSession(name, future), held = AddSession(name, past), assistant = Fresh("tch");
                Db.Exec("insert into user(id,name,login_name,is_lock,createdate,is_system,organ_id) values(@p0,@p0,@p0,0,now(),0,'organ-demo')", assistant);
                // Only the upcoming session gets teachers: 'user-teacher' as lead and the fresh
                // user as assistant.
                Db.Exec("update curricula_table set import_teacher = 'user-teacher', cooperate_teacher = @p0 where id = @p1", assistant, coming);
                try
                {
                    CurriculaTableView view = new CurriculaTableView();
                    view.Show();
                    string[] assistants = null;
                    object picked = null;
                    OpenSession(view, future, coming, f =>
                    {
                        // the assistants listed are every user but the lead teacher, once each; the assistant made lead is no longer the assistant
                        ComboBox cooperate = Ui.Get<ComboBox>(f, "comboBoxCooperateTeacher"), lead = Ui.Get<ComboBox>(f, "comboBoxMostlyTeacher");
                        assistants = cooperate.Items.Cast<Common.ComboBoxItem.ListItem>().Select(i => i.Value.ToString()).ToArray();
                        // The selected assistant is read before the lead is changed, to check
                        // which assistant the dialog preselected.
                        picked = ((Common.ComboBoxItem.ListItem)cooperate.SelectedItem).Value;
                        // Picking the assistant as lead is the case where the dialog has to drop
                        // that user as assistant.
                        lead.SelectedIndex = lead.Items.Cast<Common.ComboBoxItem.ListItem>().ToList().FindIndex(i => i.Value.ToString() == assistant);
                        Ui.Get<MyTextBox>(f, "textBoxName").Text = name + "A";
                        Act(() => Ui.Click(f, "buttonSubmit_Click"));
                    });
                    // Comparing the list with its Distinct form fails if any assistant is listed
                    // twice.
                    Assert.Equal(assistants.Distinct(), assistants);
                    Assert.DoesNotContain("user-teacher", assistants);
                    Assert.Equal(assistant, picked);
                    // After saving, the assistant is stored as lead and the assistant column is
                    // empty.
                    Assert.Equal("", Db.Scalar("select cooperate_teacher from curricula_table where id = @p0 and import_teacher = @p1", coming, assistant));
                    Assert.Equal(name + "A", Db.Scalar("select arrangename from curricula_table where id = @p0", coming));
                    // The day view shows the new name followed by the age range, giving
                    // "…A(12-24)".
                    Assert.Contains(Ui.Get<DayScheduleControl>(view, "dayScheduleControl").Appointments, a => a.Subject == name + "A(12-24)");

                    ListView appraisals = null;
                    OpenSession(view, past, held, f =>
                    {
                        // The dialog's list is kept so its first row can be read after the dialog
                        // closes.
                        appraisals = ((CurriculaTableEdit)f).listViewAppraises;
                        // The add link opens a nested dialog. Act passes only that new form to the
                        // handler, where the content is entered and submitted.
                        Act(() => Ui.Call(f, "linkLabelAppraiseAdd_LinkClicked_1", f, Link()), add =>
                        {
                            Ui.Get<MyTextBox>(add, "myTextBoxContent").Text = "宝宝们很投入";
                            Act(() => Ui.Click(add, "buttonSubmit_Click"));
                        });
                        f.Close();
                    });
                    Assert.Equal("宝宝们很投入", Db.Scalar("select content from clazz_appraise where arrange_id = @p0", held));
                    // The appraisal's content is in the second column of the list's first row.
                    Assert.Equal("宝宝们很投入", appraisals.Items[0].SubItems[1].Text);
                    // a held session has no save button: the delete takes effect at once
                    OpenSession(view, past, held, f =>
                    {
                        ((CurriculaTableEdit)f).listViewAppraises.Items[0].Checked = true;
                        // The checked row is deleted from the dialog, and the database check after
                        // it shows the delete took effect with no save.
                        Act(() => Ui.Call(f, "linkLabelAppraiseDelete_LinkClicked_1", f, Link()));
                        f.Close();
                    });
                    // Db.Scalar returns null here because no appraisal row is left for the
                    // session.
                    Assert.Null(Db.Scalar("select id from clazz_appraise where arrange_id = @p0", held));
                }
                finally
                {
                    Db.Exec("delete from clazz_appraise where arrange_id = @p0", held);
                    // Arrangements are deleted first, because their ids are found through the
                    // timetable rows that the next line deletes. The prefix match also catches the
                    // renamed session.
                    Db.Exec("delete from curricula_arrange where id in (select arrange_id from curricula_table where arrangename like @p0)", name + "%");
                    Db.Exec("delete from curricula_table where arrangename like @p0", name + "%");
                    Db.Exec("delete from user where id = @p0", assistant);
                }
            });
        }

        [Fact]
        public void MainWeekTimetableShowsAWeekAcrossTwoMonthsAndRefreshes()
        {
            Run(() =>
            {
                string name = Fresh("跨月课");
                // Monday 29 July to Sunday 4 August 2030
                string july = AddSession(name, new DateTime(2030, 7, 30)), august = AddSession(name, new DateTime(2030, 8, 2));
                try
                {
                    UserControlCurricula week = new UserControlCurricula();
                    Host(week);
                    // The range passed spans both months, and both sessions must be loaded from
                    // it.
                    week.InitCurricula(new ShortcutBean { begin_date = new DateTime(2030, 7, 29), end_date = new DateTime(2030, 8, 4) });
                    DayScheduleControl control = Ui.Get<DayScheduleControl>(week, "dayScheduleControlCurriculaes");
                    Assert.Contains(control.Appointments, a => ((Model.Entity.curricula_table)a.Tag).id == july);
                    Assert.Contains(control.Appointments, a => ((Model.Entity.curricula_table)a.Tag).id == august);
                    // This session is inserted straight into the database after the control is
                    // loaded, so it can only appear if the control reads the database again.
                    string added = AddSession(name, new DateTime(2030, 8, 3));
                    // RefreshUserControl reloads the same week, and the new Saturday session then
                    // shows on the same control.
                    week.RefreshUserControl();
                    Assert.Contains(control.Appointments, a => ((Model.Entity.curricula_table)a.Tag).id == added);
                }
                finally
                {
                    Db.Exec("delete from curricula_arrange where id in (select arrange_id from curricula_table where arrangename like @p0)", name + "%");
                    Db.Exec("delete from curricula_table where arrangename like @p0", name + "%");
                }
            });
        }

        [Fact]
        public void TimeSlotAddedRefusingMalformedTime()
        {
            Run(() =>
            {
                // Next(100, 999) gives a three-digit code from 100 to 998, which is used as the
                // slot's value.
                string code = new Random().Next(100, 999).ToString();
                CurriculaTime form = new CurriculaTime();
                form.Show();
                // The test waits until the rule list has loaded at least one item before typing.
                Ui.WaitFor(() => Ui.Get<ListView>(form, "listViewIntegraRules").Items.Count > 0);
                try
                {
                    Ui.Get<TextBox>(form, "textBoxTypeCode").Text = code;
                    Ui.Get<MaskedTextBox>(form, "maskedTextBoxBeginTime").Text = "25:00";
                    Ui.Get<MaskedTextBox>(form, "maskedTextBoxEndTime").Text = "26:00";
                    // An hour of 25 is refused with the over-24-hours message.
                    Assert.Contains("不能大于24小时！", string.Join("|", Ui.Step(() => Ui.Call(form, "linkLabelAddType_LinkClicked_1", form, Link()))));
                    // The refused slot leaves no row for the code.
                    Assert.Null(Db.Scalar("select name from dict_code_item where code_id = 'code-CurriculaTime' and value = @p0", code));
                    Ui.Get<MaskedTextBox>(form, "maskedTextBoxBeginTime").Text = "18:00";
                    Ui.Get<MaskedTextBox>(form, "maskedTextBoxEndTime").Text = "18:45";
                    Ui.Step(() => Ui.Call(form, "linkLabelAddType_LinkClicked_1", form, Link()));
                    // The accepted slot is stored under the code, with its name as "begin-end",
                    // here "18:00-18:45".
                    Assert.Equal("18:00-18:45", Db.Scalar("select name from dict_code_item where code_id = 'code-CurriculaTime' and value = @p0", code));
                }
                finally
                {
                    // The form is closed here as well as disposed by Run, after the row is
                    // removed.
                    Db.Exec("delete from dict_code_item where code_id = 'code-CurriculaTime' and value = @p0", code);
                    form.Close();
                }
            });
        }

        [Fact]
        public void ClassroomAddedFromNavigation()
        {
            Run(() =>
            {
                string name = Fresh("音乐教室");
                // The navigation control is given a separately hosted form as its constructor
                // argument, and is then hosted in its own window.
                NavigationFrom4 navigation = new NavigationFrom4(Host(new Panel()).FindForm());
                Host(navigation);
                string[] listed = null;
                try
                {
                    // The panel's click handler opens the classroom dialog, which is worked and
                    // closed in this callback.
                    Ui.Step(() => Ui.Click(navigation, "panel11_Click"), onDialog: f =>
                    {
                        Ui.Get<MyTextBox>(f, "myTextBoxName").Text = name;
                        // The area is a decimal with one fraction digit, and it is read back as a
                        // double below.
                        Ui.Get<NumericUpDown>(f, "numericUpDownArea").Value = 35.5m;
                        Act(() => Ui.Click(f, "buttonSubmit_Click"));
                        // The room list is read after saving and before closing, to show that the
                        // dialog lists the new room at once.
                        listed = Ui.Get<ComboBox>(f, "comboBoxRoom").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                        f.Close();
                    });
                    // The lookup is limited to the test organ, so a same-named room elsewhere does
                    // not match.
                    Assert.Equal(35.5, Convert.ToDouble(Db.Scalar("select area from classroom where name = @p0 and organ_id = 'organ-demo'", name)));
                    Assert.Contains(name, listed);
                }
                finally
                {
                    Db.Exec("delete from classroom where name = @p0", name);
                }
            });
        }
    }
}
