/*
 * Drives the member, card, customer and reminder screens end to end against the CI database. Each
 * test seeds its own rows with Db, opens a screen as the menu would, and lets Run execute a script
 * whenever a form of a given type opens, including dialogs opened from inside another form's
 * script. Run collects the message boxes raised along the way, and Shown compares them in order.
 * The test then checks the stored rows directly and deletes what it created. Names, phones and
 * card numbers carry random digits, so searches and queries find only the test's own rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.Baby;
using EarlyEducationMaster.Com.Manage.BindingCard;
using EarlyEducationMaster.Com.Manage.Custom;
using EarlyEducationMaster.Com.Manage.WorkRecords;
using EarlyEducationMaster.Com.Tools;
using Model.Bean;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>Members, cards and customers, through the screens as the menu opens them.</summary>
    public class MembersTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Session.Admin() runs before each one. The
        /// helpers and tests then read LoginInfo.loginUser for the organ and user ids they store
        /// and compare.
        /// </summary>
        public MembersTests()
        {
            Session.Admin();
        }

        #region helpers
        /// <summary>
        /// One generator shared by all helpers and tests of the class; it supplies the random
        /// digits and the random birth year.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// Each position is an independent digit from 0 to 9, so leading zeros are kept: Digits(5)
        /// can give "04719", and "139" + Digits(8) is always 11 characters long.
        /// </summary>
        private static string Digits(int n)
        {
            return string.Concat(Enumerable.Range(0, n).Select(i => random.Next(10)));
        }

        /// <summary>Shows the first form modally (as SystemMenu does) and runs, on the UI loop, the script of each
        /// modal form that opens, by its type name; message boxes are answered OK. Returns their texts.</summary>
        private static List<string> Run(Form first, Dictionary<string, Action<Form>> scripts)
        {
            // Only the first failure is kept. Closing the forms after it can raise further
            // exceptions in other scripts, and those are dropped.
            Exception error = null;
            // The callback sees each form as it opens. A matching script is queued with
            // BeginInvoke, so it runs later on the form's thread through its message loop rather
            // than inside the callback. A script that clicks a button opening another modal form
            // stays blocked in that click while the nested form's script runs.
            List<string> shown = Ui.Step(() => first.ShowDialog(), true, f =>
            {
                Action<Form> script;
                // The lookup uses the simple type name only, and forms with no entry are left to
                // whatever the screen does on its own.
                if (scripts.TryGetValue(f.GetType().Name, out script))
                    f.BeginInvoke(new Action(() =>
                    {
                        // A failing script would otherwise leave its modal form open and the outer
                        // ShowDialog would never return.
                        try { script(f); }
                        catch (Exception ex)
                        {
                            error = error ?? ex;
                            // Closing every form owned by this thread unwinds all nested modal
                            // loops, so ShowDialog returns and the test fails instead of hanging.
                            // ToList copies the collection first, because closing forms changes
                            // Application.OpenForms.
                            foreach (Form open in Application.OpenForms.Cast<Form>().Where(o => !o.InvokeRequired).ToList()) open.Close();
                        }
                    }));
            });
            // The exception is rethrown only after ShowDialog has returned, wrapped so the
            // script's own exception stays available as the inner exception.
            if (error != null) throw new Exception("script failed", error);
            return shown;
        }

        /// <summary>Each message shown contains the expected text, in order.</summary>
        private static void Shown(List<string> shown, params string[] expected)
        {
            // Both the count and the order must match, and each check is a substring test. For
            // example, expected {"A","B"} passes for shown {"xAx","B!"} but fails for {"B","A"} or
            // for three messages. Shown(list) with no expected texts asserts that no message
            // appeared. On failure the report lists every text that was shown, separated by " | ".
            Assert.True(shown.Count == expected.Length && expected.Zip(shown, (e, s) => s.Contains(e)).All(b => b), string.Join(" | ", shown));
        }

        private static string NewId()
        {
            // 32 lowercase hex digits with no hyphens, used as the primary key of every row the
            // tests insert.
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Inserts the member with sex '0' and empty optional text columns, tagged with the login
        /// user's organ_id; returns the new id.
        /// </summary>
        private static string AddBaby(string name, DateTime birthday)
        {
            string id = NewId();
            Db.Exec("insert into baby(id,name,nickname,englishname,sex,birthday,address,createdate,organ_id) values(@p0,@p1,'','','0',@p2,'',now(),@p3)",
                id, name, birthday, LoginInfo.loginUser.organ_id);
            return id;
        }

        private static void DeleteBaby(string id)
        {
            // Rows that reference the member go first and the baby row last. custom_performance is
            // matched on custom_id, which holds the member's id, as the performance test shows.
            Db.Exec("delete from integra where baby_id = @p0; delete from family where baby_id = @p0; delete from bindingcard where baby_id = @p0; delete from account where baby_id = @p0; " +
                "delete from baby_compose where baby_id = @p0; delete from custom_performance where custom_id = @p0; delete from baby where id = @p0", id);
        }

        /// <summary>A course arrangement of 10 lessons for the member, with a lesson today and one yesterday; returns its baby_arrange id.</summary>
        private static string Arrange(string babyId, string name)
        {
            // Two ids: one for the shared arrangement and one for this member's enrolment in it.
            string arrange = NewId(), ba = NewId();
            // The arrangement runs from a week ago to 30 days ahead, so both lessons below fall
            // inside it.
            Db.Exec("insert into curricula_arrange(id,arrangename,begindate,enddate,organ_id) values(@p0,@p1,@p2,@p3,@p4)",
                arrange, name, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(30), LoginInfo.loginUser.organ_id);
            // A single insert writes two lessons, one today and one yesterday, reusing @p1 and @p2
            // for both rows. The sign-in screens offer today's lesson, and the make-up test counts
            // only yesterday's as past.
            Db.Exec("insert into curricula_table(id,arrange_id,arrangename,hour_number,arrangedate,arrangetime) values(@p0,@p1,@p2,1,@p3,'01'),(@p4,@p1,@p2,1,@p5,'01')",
                NewId(), arrange, name, DateTime.Today, NewId(), DateTime.Today.AddDays(-1));
            // The member's enrolment allows 10 lessons; the sign-in test sees these reported as 10
            // remaining before any hour_log exists.
            Db.Exec("insert into baby_arrange(id,arrange_id,baby_id,curricula_number,begin_date,end_date,create_date) values(@p0,@p1,@p2,10,@p3,@p4,now())",
                ba, arrange, babyId, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(30));
            return ba;
        }

        private static void DeleteArrange(string babyArrangeId)
        {
            // The arrangement id is read before the baby_arrange row is deleted, because the later
            // deletes need it and the link would be gone.
            string arrange = Db.Scalar("select arrange_id from baby_arrange where id = @p0", babyArrangeId).ToString();
            Db.Exec("delete from hour_log where baby_arrange_id = @p0; delete from baby_arrange where id = @p0; delete from curricula_table where arrange_id = @p1; " +
                "delete from curricula_arrange where id = @p1", babyArrangeId, arrange);
        }

        private static List<Model.Entity.baby> Listed(Form babyManage)
        {
            // The as cast yields null while the grid has no list bound, and the waits below rely
            // on that null.
            return Ui.Get<BindingSource>(babyManage, "bindingSourceDatas").DataSource as List<Model.Entity.baby>;
        }

        /// <summary>BabyManage: searches the name, then ticks the member's row (as a click on it does).</summary>
        private static void SearchAndTick(Form f, string name)
        {
            // Waits for the screen's initial load before the source is cleared; otherwise that
            // load could arrive after the clear and pass for the search result.
            Ui.WaitFor(() => Listed(f) != null);
            // Clearing the source makes the next wait see only the result of this search.
            Ui.Get<BindingSource>(f, "bindingSourceDatas").DataSource = null;
            Ui.Get<TextBox>(f, "myTextBoxSearchValue").Text = name;
            Ui.Click(f, "buttonSeach_Click");
            Ui.WaitFor(() => Listed(f) != null);
            // Cell 1 is the tick column. Row 0 is taken to be the member, since the random name
            // makes the search return only that row.
            Ui.Get<DataGridView>(f, "dataGridViewDatas").Rows[0].Cells[1].Value = true;
        }

        /// <summary>SlotCard: types the card number and looks it up.</summary>
        private static void LookUpCard(Form f, string sn)
        {
            Ui.Get<TextBox>(f, "textBoxSn").Text = sn;
            Ui.Click(f, "buttonSubmit_Click");
            // The lookup has finished once signBaby is set and the loading picture is hidden
            // again; the buttons clicked next act on that member.
            Ui.WaitFor(() => Ui.Get<Model.Entity.baby>(f, "signBaby") != null && !Ui.Get<PictureBox>(f, "pbLoading").Visible);
        }

        /// <summary>An .xls laid out as the downloaded template (stubs/files/DataMould.rar) with the given data rows.</summary>
        private static string Sheet(params string[][] rows)
        {
            // Walks up from the test binaries until a folder containing "stubs" is found, so the
            // template must sit under some ancestor of the base directory.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            HSSFWorkbook book;
            // The template file is read as an HSSF (.xls) workbook despite its extension, keeping
            // its header rows and layout.
            using (FileStream template = File.OpenRead(Path.Combine(dir, "stubs", "files", "DataMould.rar"))) book = new HSSFWorkbook(template);
            ISheet sheet = book.GetSheetAt(0);
            for (int r = 0; r < rows.Length; r++)
            {
                // Data rows go after the template's last row, one per array, and every cell is
                // written as a string, dates included.
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            // A fresh temp file name on each call, so repeated imports never overwrite one
            // another.
            string path = Path.Combine(Path.GetTempPath(), NewId() + ".xls");
            using (FileStream file = File.Create(path)) book.Write(file);
            return path;
        }
        #endregion

        [Fact]
        public void AddMemberWithFamilyContact()
        {
            // A random suffix keeps the name unique, and the phone is a well-formed 11-digit
            // number starting with 139.
            string name = "加" + Digits(5), phone = "139" + Digits(8);
            List<string> shown = null;
            // BabyManage opens BabyAddEdit from its add button. That click returns only after the
            // nested form closes, and only then is the manager closed.
            Ui.Sta(() => shown = Run(new BabyManage(), new Dictionary<string, Action<Form>>
            {
                { "BabyManage", f => { Ui.WaitFor(() => Listed(f) != null); Ui.Click(f, "button_Add_Click"); Ui.Loaded(f); f.Close(); } },
                { "BabyAddEdit", f =>
                    {
                        // The first submit happens on an empty form and must raise the empty-name
                        // message; the second submit must save.
                        Ui.Click(f, "buttonSubmit_Click");
                        Ui.Get<TextBox>(f, "textBoxName").Text = name;
                        ComboBox relation = Ui.Get<ComboBox>(f, "comboBoxRelation");
                        // Selecting a relation by its display text; if the text is missing,
                        // FindStringExact returns -1 and the selection is cleared.
                        relation.SelectedIndex = relation.FindStringExact("妈妈");
                        Ui.Get<TextBox>(f, "textBoxFamilyName").Text = "王妈妈";
                        Ui.Get<TextBox>(f, "textBoxPhone").Text = phone;
                        Ui.Get<DateTimePicker>(f, "dateTimePickerBirthday").Value = DateTime.Today.AddYears(-2);
                        Ui.Click(f, "buttonSubmit_Click");
                    } },
            }));
            Shown(shown, "会员姓名不能为空！", "会员信息保存成功！");
            // Joining family on the random phone proves the contact was stored against this new
            // member.
            var row = Db.Table("select b.id, f.name, f.relation from baby b join family f on f.baby_id = b.id where b.name = @p0 and f.phone = @p1", name, phone);
            Assert.Equal(1, row.Rows.Count);
            // The relation 妈妈 is stored as code "2"; the import test expects the same code.
            Assert.Equal("2", row.Rows[0]["relation"].ToString());
            DeleteBaby(row.Rows[0]["id"].ToString());
        }

        [Fact]
        public void SearchMembersByNameAndBirthday()
        {
            string name = "搜" + Digits(5);
            // For example, a birthday of 1987-03-07 for this member and 1987-03-08 for the other.
            // The search by birthday must return this member alone, so the year is drawn from 1960
            // to 1999.
            DateTime birthday = new DateTime(1960 + random.Next(40), 3, 7);
            string id = AddBaby(name, birthday), other = AddBaby("另" + Digits(5), birthday.AddDays(1));
            List<Model.Entity.baby> byName = null, byBirthday = null;
            Ui.Sta(() => Run(new BabyManage(), new Dictionary<string, Action<Form>>
            {
                { "BabyManage", f =>
                    {
                        SearchAndTick(f, name);
                        byName = Listed(f);
                        // button1_Click is clicked between the name search and the birthday
                        // search.
                        Ui.Click(f, "button1_Click");
                        DateTimePicker picker = Ui.Get<DateTimePicker>(f, "dateTimePickerSearchBrithday");
                        picker.Checked = true;
                        // The picker is set to 15:30 on the birthday. The search must still find
                        // the member stored at midnight and must leave out the member born the
                        // next day.
                        picker.Value = birthday.AddHours(15.5);
                        // Cleared again so the wait below cannot be satisfied by the name search's
                        // list.
                        Ui.Get<BindingSource>(f, "bindingSourceDatas").DataSource = null;
                        Ui.Click(f, "buttonSeach_Click");
                        Ui.WaitFor(() => Listed(f) != null);
                        byBirthday = Listed(f);
                        f.Close();
                    } },
            }));
            Assert.Equal(new[] { id }, byName.Select(b => b.id).ToArray());
            Assert.Equal(new[] { id }, byBirthday.Select(b => b.id).ToArray());
            DeleteBaby(id);
            DeleteBaby(other);
        }

        [Fact]
        public void DeleteMember()
        {
            string name = "删" + Digits(5), id = AddBaby(name, new DateTime(2020, 1, 1));
            // A contact row is added so that the test also checks that deleting the member removes
            // its family rows.
            Db.Exec("insert into family(id,baby_id,name,phone) values(@p0,@p1,'李','13800000000')", NewId(), id);
            List<string> shown = null;
            Ui.Sta(() => shown = Run(new BabyManage(), new Dictionary<string, Action<Form>>
            {
                { "BabyManage", f => { SearchAndTick(f, name); Ui.Click(f, "buttonBatchDelete_Click"); Ui.Loaded(f); f.Close(); } },
            }));
            // The only message is the delete question; Run answers it with OK, so the delete goes
            // ahead.
            Shown(shown, "删除该会员");
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from baby where id = @p0", id)));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from family where baby_id = @p0", id)));
        }

        [Fact]
        public void ExportMembersToXls()
        {
            string name = "导" + Digits(5), id = AddBaby(name, new DateTime(2019, 5, 6));
            string path = Path.Combine(Path.GetTempPath(), NewId() + ".xls");
            Ui.Sta(() => Run(new BabyManage(), new Dictionary<string, Action<Form>>
            {
                { "BabyManage", f => { SearchAndTick(f, name); Ui.Click(f, "toolStripButtonDerive_Click"); f.Close(); } },
                { "DialogForm", f =>
                    {
                        // The variable is declared null first so the lambda can call itself and
                        // reach controls nested at any depth.
                        Func<Control, IEnumerable<Control>> all = null;
                        all = c => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(all));
                        // The save dialog's file-name box is found by its default name and given
                        // the temp path.
                        all(f).OfType<ComboBox>().First(c => c.Text == "会员信息表.xls").Text = path;
                        all(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    } },
            }));
            ISheet sheet;
            using (FileStream file = File.OpenRead(path)) sheet = new HSSFWorkbook(file).GetSheetAt(0);
            Assert.Equal("会员姓名", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal(name, sheet.GetRow(1).GetCell(0).StringCellValue);
            // LastRowNum is zero-based, so 1 means the header row plus exactly one member row.
            Assert.Equal(1, sheet.LastRowNum);
            DeleteBaby(id);
        }

        [Fact]
        public void ImportMembersFromTemplateSheet()
        {
            string a = "导甲" + Digits(4), b = "导乙" + Digits(4), phoneA = "137" + Digits(8);
            // Ten columns per row. The first row fills contact name, relation and address; the
            // second gives only name, sex, birthday and phone.
            string path = Sheet(new[] { a, "小甲", "Amy", "男", "2020-02-03", "甲妈", "妈妈", phoneA, "路1号", "" },
                                new[] { b, "", "", "女", "2020-04-05", "", "", "137" + Digits(8), "", "" });
            List<string> errors = null;
            // Both import runs use the same two scripts, each run with its own dictionary.
            Func<Dictionary<string, Action<Form>>> scripts = () => new Dictionary<string, Action<Form>>
            {
                { "DataExcelForm", f =>
                    {
                        Ui.Get<TextBox>(f, "myTextBoxPath").Text = path;
                        Ui.Click(f, "btnSave_Click");
                        // The import is taken as finished once buttonCancel is enabled again.
                        Ui.WaitFor(() => Ui.Get<Button>(f, "buttonCancel").Enabled);
                        f.Close();
                    } },
                { "ExcelDataErrorInfo", f => { errors = Ui.Get<ListBox>(f, "listBoxErrors").Items.Cast<string>().ToList(); f.Close(); } },
            };
            List<string> first = null, again = null;
            Ui.Sta(() => first = Run(new DataExcelForm("1"), scripts()));
            // Importing the same file a second time must raise no message box at all.
            Ui.Sta(() => again = Run(new DataExcelForm("1"), scripts()));
            Shown(first, "数据导入成功！");
            Shown(again);
            // Sorting by the boolean b.name = @p0 in descending order puts the first member's row
            // first. The inner join also requires the second member to have received a family row
            // from its phone alone.
            var rows = Db.Table("select b.id, b.sex, f.relation, f.phone from baby b join family f on f.baby_id = b.id where b.name in (@p0, @p1) order by b.name = @p0 desc", a, b);
            Assert.Equal(2, rows.Rows.Count);
            // Sex 男 is stored as "0" and 女 as "1", matching the "0" that AddBaby writes.
            Assert.Equal("0", rows.Rows[0]["sex"].ToString());
            Assert.Equal("2", rows.Rows[0]["relation"].ToString());
            Assert.Equal("1", rows.Rows[1]["sex"].ToString());
            // One error for each row of the repeated file, and the first names the first member as
            // already existing.
            Assert.Equal(2, errors.Count);
            Assert.Contains(a, errors[0]);
            Assert.Contains("已经存在", errors[0]);
            foreach (System.Data.DataRow r in rows.Rows) DeleteBaby(r["id"].ToString());
        }

        [Fact]
        public void ImportRefusesBadRow()
        {
            string a = "坏甲" + Digits(4);
            // The second row's phone "12345" has only five digits; the first row is valid.
            string path = Sheet(new[] { a, "", "", "男", "2020-02-03", "", "", "137" + Digits(8), "", "" },
                                new[] { "坏乙" + Digits(4), "", "", "女", "2020-04-05", "", "", "12345", "", "" });
            List<string> shown = null;
            // No wait follows the save click, so the messages it raises are all the test observes.
            Ui.Sta(() => shown = Run(new DataExcelForm("1"), new Dictionary<string, Action<Form>>
            {
                { "DataExcelForm", f => { Ui.Get<TextBox>(f, "myTextBoxPath").Text = path; Ui.Click(f, "btnSave_Click"); f.Close(); } },
            }));
            // Row 6 is the row holding "12345". The second message reports that no member data was
            // retrieved.
            Shown(shown, "Execl表中第 6 行“联系手机”列数据有误，手机格式不正确", "未能检索到会员数据！");
            // Nothing was imported, not even the valid first row.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from baby where name = @p0", a)));
        }

        [Fact]
        public void CardSignInWritesHourLogAndPoints()
        {
            // A card serial with a random suffix, bound to the member below so the card lookup
            // finds exactly this member.
            string id = AddBaby("签" + Digits(5), new DateTime(2020, 1, 1)), sn = "SN" + Digits(8);
            Db.Exec("insert into bindingcard(id,baby_id,card_sn,createdate,organ_id) values(@p0,@p1,@p2,now(),@p3)", NewId(), id, sn, LoginInfo.loginUser.organ_id);
            string ba = Arrange(id, "签到课");
            string before = null, after = null;
            List<string> shown = null;
            Ui.Sta(() => shown = Run(new SlotCard(), new Dictionary<string, Action<Form>>
            {
                { "SlotCard", f => { LookUpCard(f, sn); Ui.Click(f, "buttonSign_Click"); f.Close(); } },
                { "BabySign", f =>
                    {
                        CheckedListBox list = Ui.Get<CheckedListBox>(f, "checkedListBoxSignCurriculas");
                        Ui.Loaded(f);
                        // The remaining-lessons text is kept in a hashtable keyed by the course
                        // item's value plus "text", and it is read before ticking.
                        before = (string)Ui.Get<System.Collections.Hashtable>(f, "curriculaNumberHashtable")[((Common.ComboBoxItem.ListItem)list.Items[0]).Value + "text"];
                        // Item 0 is the course from Arrange, the member's only enrolment.
                        list.SetItemChecked(0, true);
                        Ui.Click(f, "buttonSubmit_Click");
                        // Submitting hides the form; waiting for that keeps the SlotCard script
                        // from closing its own form too early.
                        Ui.WaitFor(() => !f.Visible);
                    } },
            }));
            Shown(shown, "会员签到成功！");
            // Ten allowed lessons with no hour_log yet.
            Assert.Contains("剩余签到课时:10", before);
            // A regular sign-in writes its log with makeup left null.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from hour_log where baby_arrange_id = @p0 and makeup is null", ba)));
            // Index 1 of the returned counts is the number remaining: 10 allowed minus this one
            // sign-in gives 9.
            Assert.Equal(9, new BLL.Entity.baby_arrange().GetCurriculaNumber(ba, Db.Scalar("select arrange_id from baby_arrange where id = @p0", ba).ToString(), "")[1]);
            // the regular sign-in rule (正常签到, seeded as 1 point); integra.Add stores it approved, in the balance
            Assert.Equal("正常签到", Db.Table("select source from integra where baby_id = @p0", id).Rows.Cast<System.Data.DataRow>().Single()["source"]);
            Assert.Equal(1m, new BLL.Entity.integra().GetBabyBalance(id));
            // stored under the login centre, so a staff login's balance and 积分管理 count it
            Assert.Equal(LoginInfo.loginUser.organ_id, Db.Scalar("select organ_id from integra where baby_id = @p0", id));
            DeleteArrange(ba);
            DeleteBaby(id);
        }

        [Fact]
        public void MakeUpLessonFromCard()
        {
            string id = AddBaby("补" + Digits(5), new DateTime(2020, 1, 1)), sn = "SN" + Digits(8);
            Db.Exec("insert into bindingcard(id,baby_id,card_sn,createdate,organ_id) values(@p0,@p1,@p2,now(),@p3)", NewId(), id, sn, LoginInfo.loginUser.organ_id);
            string ba = Arrange(id, "补课课");
            List<string> shown = null;
            Ui.Sta(() => shown = Run(new SlotCard(), new Dictionary<string, Action<Form>>
            {
                { "SlotCard", f => { LookUpCard(f, sn); Ui.Click(f, "button1_Click"); f.Close(); } },
                { "BabySign", f =>
                    {
                        CheckedListBox list = Ui.Get<CheckedListBox>(f, "checkedListBoxSignCurriculas");
                        Ui.Loaded(f);
                        list.SetItemChecked(0, true);
                        Ui.Click(f, "buttonSubmit_Click");
                        Ui.WaitFor(() => !f.Visible);
                    } },
            }));
            Shown(shown, "会员补课成功！");
            // A make-up is marked 补课 in hour_log and earns no points.
            Assert.Equal("补课", Db.Scalar("select makeup from hour_log where baby_arrange_id = @p0", ba));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from integra where baby_id = @p0", id)));
            // two lessons taken before today against one past lesson leaves -1: a tick on the course is refused as at none left
            foreach (string log in new[] { NewId(), NewId() })
                Db.Exec("insert into hour_log(id,baby_arrange_id,curricula_table_id,signtime) select @p0,b.id,t.id,now() - interval 1 day from curricula_table t join baby_arrange b on b.arrange_id = t.arrange_id where b.id = @p1 and t.arrangedate < curdate()", log, ba);
            // Each of the two inserts above adds one row, because only yesterday's lesson is dated
            // before today. The second visit then ticks the course again against those logs.
            Ui.Sta(() => shown = Run(new SlotCard(), new Dictionary<string, Action<Form>>
            {
                { "SlotCard", f => { LookUpCard(f, sn); Ui.Click(f, "button1_Click"); f.Close(); } },
                { "BabySign", f =>
                    {
                        CheckedListBox list = Ui.Get<CheckedListBox>(f, "checkedListBoxSignCurriculas");
                        Ui.Loaded(f);
                        list.SetItemChecked(0, true);
                        list.SelectedIndex = 0;
                        // The tick must be undone and the notice about 0 lessons left shown.
                        Assert.False(list.GetItemChecked(0));
                        f.Close();
                    } },
            }));
            Shown(shown, "该课程剩余课时为0");
            DeleteArrange(ba);
            DeleteBaby(id);
        }

        [Fact]
        public void PaymentFromCard()
        {
            string id = AddBaby("付" + Digits(5), new DateTime(2020, 1, 1)), sn = "SN" + Digits(8);
            Db.Exec("insert into bindingcard(id,baby_id,card_sn,createdate,organ_id) values(@p0,@p1,@p2,now(),@p3)", NewId(), id, sn, LoginInfo.loginUser.organ_id);
            List<string> shown = null;
            Ui.Sta(() => shown = Run(new SlotCard(), new Dictionary<string, Action<Form>>
            {
                { "SlotCard", f => { LookUpCard(f, sn); Ui.Click(f, "buttonDefray_Click"); f.Close(); } },
                { "AccountComposeAdd", f =>
                    {
                        // Submitting with the default amount of zero must be refused before the
                        // real entry.
                        Ui.Click(f, "buttonSubmit_Click");
                        ComboBox way = Ui.Get<ComboBox>(f, "comboBoxWay");
                        // 刷卡 is stored as way "2".
                        way.SelectedIndex = way.FindStringExact("刷卡");
                        // A fractional amount checks that cashNumber keeps its decimals when
                        // compared as decimal.
                        Ui.Get<NumericUpDown>(f, "numericUpDownCash").Value = 1280.5m;
                        Ui.Get<TextBox>(f, "textBoxRemark").Text = "春季课";
                        Ui.Click(f, "buttonSubmit_Click");
                    } },
            }));
            Shown(shown, "缴费金额不能为零！", "会员缴费成功！");
            var row = Db.Table("select way, cashNumber, remark from account where baby_id = @p0", id);
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal("2", row.Rows[0]["way"].ToString());
            Assert.Equal(1280.5m, Convert.ToDecimal(row.Rows[0]["cashNumber"]));
            DeleteBaby(id);
        }

        [Fact]
        public void ChooseCourseForMember()
        {
            string name = "课" + Digits(5), id = AddBaby(name, new DateTime(2020, 1, 1));
            // A course with one package of 24 lessons priced 2400; the digits make the course name
            // unique in the list.
            string curricula = NewId(), compose = NewId(), course = "亲子音乐" + Digits(3);
            Db.Exec("insert into curricula(id,name,createdate,organ_id) values(@p0,@p1,now(),@p2)", curricula, course, LoginInfo.loginUser.organ_id);
            Db.Exec("insert into curricula_compose(id,curricula_id,curricula_number,createdate,name,price,organ_id) values(@p0,@p1,24,now(),'24课时',2400,@p2)",
                compose, curricula, LoginInfo.loginUser.organ_id);
            string viewed = null;
            Ui.Sta(() => Run(new BabyManage(), new Dictionary<string, Action<Form>>
            {
                { "BabyManage", f => { SearchAndTick(f, name); Ui.Click(f, "buttonSelectCurricula_Click"); Ui.Click(f, "ToolStripMenuItemChooseCurricula_Click"); f.Close(); } },
                { "CurriculaEdit", f =>
                    {
                        CheckedListBox list = Ui.Get<CheckedListBox>(f, "checkedListBoxComposes");
                        // FindString matches by prefix, and the unique course name makes that
                        // prefix select exactly this package.
                        list.SetItemChecked(list.FindString(course), true);
                        Ui.Click(f, "buttonSubmit_Click");
                    } },
                { "CurriculaView", f => { viewed = Ui.Get<TextBox>(f, "textBoxCurriculas").Text; f.Close(); } },
            }));
            // baby_compose ties the member, the chosen package and its course together.
            Assert.Equal(curricula, Db.Scalar("select curricula_id from baby_compose where baby_id = @p0 and compose_id = @p1", id, compose));
            // CurriculaView lists a course as its name followed by its lesson count in brackets,
            // here [24].
            Assert.Contains(course + "[24]", viewed);
            DeleteBaby(id);
            // Runs after DeleteBaby has removed the baby_compose row that refers to this package.
            Db.Exec("delete from curricula_compose where id = @p0; delete from curricula where id = @p1", compose, curricula);
        }

        [Fact]
        public void PerformanceSplitRefusesMoreThanPaid()
        {
            string name = "绩" + Digits(5), id = AddBaby(name, new DateTime(2020, 1, 1));
            // The member has paid 500 in total, the ceiling for every split below.
            Db.Exec("insert into account(id,baby_id,cashNumber,way,createdate,organ_id) values(@p0,@p1,500,'1',now(),@p2)", NewId(), id, LoginInfo.loginUser.organ_id);
            string teacher = NewId(), teacherName = "师" + Digits(5);
            // The user's id doubles as its login name, and the user_post row gives it the
            // post-teacher post.
            Db.Exec("insert into user(id,name,login_name,is_lock,is_system,organ_id,createdate) values(@p0,@p1,@p0,0,0,@p2,now()); " +
                "insert into user_post(user_id,post_id) values(@p0,'post-teacher')", teacher, teacherName, LoginInfo.loginUser.organ_id);
            List<string> shown = null;
            Ui.Sta(() => shown = Run(new BabyManage(), new Dictionary<string, Action<Form>>
            {
                { "BabyManage", f => { SearchAndTick(f, name); Ui.Click(f, "toolStripButtonPerformance_Click"); f.Close(); } },
                { "PerformanceEdit", f =>
                    {
                        ComboBox posts = Ui.Get<ComboBox>(f, "comboBoxPosts"), teachers = Ui.Get<ComboBox>(f, "comboBoxTeacher");
                        NumericUpDown money = Ui.Get<NumericUpDown>(f, "numericUpDownAllotMoney");
                        ListView rows = Ui.Get<ListView>(f, "listViewPerformances");
                        // Trace against the 500 paid. First, index 0 with 100 is refused as having
                        // no teacher. Next, the teacher with 600 is refused as more than the
                        // remaining amount. Then 300 is added. Updating that row to 600 is refused
                        // as more than was paid, and submitting saves the single 300 row.
                        posts.SelectedIndex = posts.FindStringExact("教师");
                        teachers.SelectedIndex = 0;
                        money.Value = 100;
                        // The link handlers are called directly with the form as sender and no
                        // event args.
                        Ui.Call(f, "linkLabelAdd_LinkClicked", f, null);
                        teachers.SelectedIndex = teachers.FindStringExact(teacherName);
                        money.Value = 600;
                        Ui.Call(f, "linkLabelAdd_LinkClicked", f, null);
                        money.Value = 300;
                        Ui.Call(f, "linkLabelAdd_LinkClicked", f, null);
                        rows.Items[0].Selected = true;
                        teachers.SelectedIndex = teachers.FindStringExact(teacherName);
                        money.Value = 600;
                        Ui.Call(f, "linkLabelUpdate_LinkClicked", f, null);
                        Ui.Click(f, "buttonSubmit_Click");
                    } },
            }));
            Shown(shown, "分配教师不能为空！", "分配金额必须小于或等于剩余金额！", "分配金额超出缴纳金额，请仔细检查！", "业绩分配保存成功！");
            // Only the 300 row was stored; both 600 attempts left nothing behind.
            Assert.Equal(300.0, Convert.ToDouble(Db.Scalar("select sum(allot_money) from custom_performance where custom_id = @p0", id)));
            DeleteBaby(id);
            Db.Exec("delete from user_post where user_id = @p0; delete from user where id = @p0", teacher);
        }

        [Fact]
        public void AddCustomerAndLogVisit()
        {
            string name = "客" + Digits(5), phone = "136" + Digits(8);
            List<string> shown = null;
            Ui.Sta(() => shown = Run(new CustomManage(), new Dictionary<string, Action<Form>>
            {
                { "CustomManage", f =>
                    {
                        // Adding opens CustomAddEdit, whose script runs before this click returns;
                        // the grid row is looked up only after the customer is saved.
                        Ui.Click(f, "toolStripButtonAdd_Click");
                        DataGridView grid = Ui.Get<DataGridView>(f, "dataGridViewDatas");
                        // The row is found through its bound CustomBeam by the random name, and
                        // selecting it aims the visit button at this customer.
                        grid.Rows.Cast<DataGridViewRow>().First(r => ((CustomBeam)r.DataBoundItem).name == name).Selected = true;
                        Ui.Click(f, "toolStripButtonVisit_Click");
                        f.Close();
                    } },
                { "CustomAddEdit", f =>
                    {
                        Ui.Get<TextBox>(f, "textBoxName").Text = name;
                        Ui.Get<DateTimePicker>(f, "dateTimePickerBirthday").Value = new DateTime(2021, 6, 1);
                        // "123" must be rejected as a phone number before the valid one is
                        // entered.
                        Ui.Get<TextBox>(f, "textBoxPhone").Text = "123";
                        Ui.Click(f, "buttonSubmit_Click");
                        Ui.Get<TextBox>(f, "textBoxPhone").Text = phone;
                        Ui.Click(f, "buttonSubmit_Click");
                    } },
                { "VisitEdit", f =>
                    {
                        // The visit time is set an hour in the past.
                        Ui.Get<DateTimePicker>(f, "dateVisittime").Value = DateTime.Now.AddHours(-1);
                        Ui.Get<TextBox>(f, "myTextBoxContent").Text = "想试听音乐课";
                        Ui.Click(f, "buttonAddVisit_Click");
                        Ui.Click(f, "buttonSubmit_Click");
                    } },
            }));
            Shown(shown, "请输入正确的手机号码！", "客户保存成功！", "回访记录保存成功！");
            // A customer added on this screen is stored with baby_id '-1', not linked to any
            // member.
            string customId = (string)Db.Scalar("select id from custom where name = @p0 and linkphone = @p1 and baby_id = '-1'", name, phone);
            // The visit content is stored in the intent column.
            Assert.Equal("想试听音乐课", Db.Scalar("select intent from custom_visit_log where custom_id = @p0", customId));
            Db.Exec("delete from custom_visit_log where custom_id = @p0; delete from custom where id = @p0", customId);
        }

        [Fact]
        public void QuickReminderQueuesRowsWithAndWithoutACycle()
        {
            // The title is used for the daily reminder, the title plus 单次 for the one-off
            // reminder, and the customer is seeded for the search.
            string title = "回访提醒" + Digits(4), once = title + "单次", customer = "跟" + Digits(5), customId = NewId();
            Db.Exec("insert into custom(id,baby_id,name,linkphone,createdate,organ_id) values(@p0,'-1',@p1,'13600000000',now(),@p2)", customId, customer, LoginInfo.loginUser.organ_id);
            string listed = null, created = null;
            List<string> shown = null;
            Ui.Sta(() => shown = Run(new WorkRecordsManager(), new Dictionary<string, Action<Form>>
            {
                { "WorkRecordsManager", f =>
                    {
                        ComboBox time = Ui.Get<ComboBox>(f, "comboBoxTime"), cycle = Ui.Get<ComboBox>(f, "comboBoxCycle");
                        // Waits until the time, content and contact lists have been filled before
                        // the search runs.
                        Ui.WaitFor(() => time.Items.Count > 0 && Ui.Get<ComboBox>(f, "comboBoxContent").Items.Count > 0 && Ui.Get<ComboBox>(f, "comboLinkuser").Items.Count > 0);
                        Ui.Loaded(f);
                        DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
                        // Cleared so the wait on the grid below counts only rows from this search.
                        Ui.Get<BindingSource>(f, "bindingSourceCustom").DataSource = null;
                        Ui.Get<TextBox>(f, "txtName").Text = customer;
                        Ui.Click(f, "buttonSearch_Click");
                        // The random customer name must give exactly one row.
                        Ui.WaitFor(() => grid.Rows.Count == 1);
                        // Formatted values are read so they can be compared with what the grid
                        // shows.
                        listed = (string)grid.Rows[0].Cells["name"].FormattedValue;
                        created = (string)grid.Rows[0].Cells["enroll_date_view"].FormattedValue;
                        Ui.Get<TextBox>(f, "txtTile").Text = title;
                        Ui.Get<TextBox>(f, "txtContent").Text = "请记得回访";
                        // The reminder is daily at 18:00, from tomorrow up to four days ahead.
                        time.SelectedIndex = time.FindStringExact("18:00");
                        cycle.SelectedIndex = cycle.FindStringExact("一天");
                        Ui.Get<DateTimePicker>(f, "dateTimePickerBegin").Value = DateTime.Today.AddDays(1);
                        Ui.Get<DateTimePicker>(f, "dateTimePickerEnd").Value = DateTime.Today.AddDays(4);
                        Ui.Call(f, "buttonAddRemind_LinkClicked", f, null);
                        // no cycle picked: one reminder on the begin day
                        Ui.Get<TextBox>(f, "txtTile").Text = once;
                        Ui.Get<TextBox>(f, "txtContent").Text = "请记得回访";
                        time.SelectedIndex = time.FindStringExact("18:00");
                        Ui.Get<DateTimePicker>(f, "dateTimePickerBegin").Value = DateTime.Today.AddDays(1);
                        Ui.Call(f, "buttonAddRemind_LinkClicked", f, null);
                        f.Close();
                    } },
            }));
            // the title again: declining to overwrite its template saves nothing; 24:00 is no time of day
            List<string> declined = null, late = null;
            // The second session shows the form without a modal loop and drives each step through
            // Ui.Step directly.
            Ui.Sta(() =>
            {
                WorkRecordsManager f = new WorkRecordsManager();
                f.Show();
                ComboBox time = Ui.Get<ComboBox>(f, "comboBoxTime");
                Ui.WaitFor(() => time.Items.Count > 0 && Ui.Get<ComboBox>(f, "comboBoxContent").Items.Count > 0);
                Ui.Loaded(f);
                Ui.Get<TextBox>(f, "txtTile").Text = title;
                Ui.Get<TextBox>(f, "txtContent").Text = "请记得回访";
                time.SelectedIndex = time.FindStringExact("18:00");
                Ui.Get<DateTimePicker>(f, "dateTimePickerBegin").Value = DateTime.Today.AddDays(1);
                // Reusing the first title must ask whether to overwrite its template; false is
                // passed to Ui.Step for this step.
                declined = Ui.Step(() => Ui.Call(f, "buttonAddRemind_LinkClicked", f, null), false);
                Ui.Get<MaskedTextBox>(f, "maskedTextBoxOtherTime").Text = "24:00";
                // 24:00 is typed as a custom time and must be refused.
                late = Ui.Step(() => Ui.Click(f, "buttonSaveOtherTime_Click"));
                // Any 24:00 time entry is deleted whether or not it was saved.
                Db.Exec("delete from dict_code_item where code_id = 'code-RemindTime' and name = '24:00'");
                f.Close();
            });
            Shown(declined, "是否覆盖");
            // Still exactly one content row for the title, so the declined overwrite stored
            // nothing.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from remind_content where title = @p0", title)));
            Shown(late, "不能大于24小时！");
            Shown(shown, "提醒保存成功！", "提醒保存成功！");
            Assert.Equal(customer, listed);
            // The grid shows the creation time in the format yyyy-MM-dd HH:mm:ss.
            Assert.Equal(((DateTime)Db.Scalar("select createdate from custom where id = @p0", customId)).ToString("yyyy-MM-dd HH:mm:ss"), created);
            Db.Exec("delete from custom where id = @p0", customId);
            string remindId = (string)Db.Scalar("select id from remind where theme = @p0", title);
            // The daily cycle is stored as cycleday 1.
            Assert.Equal("1", Db.Scalar("select cycleday from remind where id = @p0", remindId).ToString());
            var queue = Db.Table("select reminduser, remindtime from remind_queue where remind_id = @p0 order by remindtime", remindId);
            // The reminder begins tomorrow, repeats daily and ends in four days, so the queue
            // holds days +2, +3 and +4 at 18:00. The begin day itself is not queued.
            Assert.Equal(new[] { DateTime.Today.AddDays(2).AddHours(18), DateTime.Today.AddDays(3).AddHours(18), DateTime.Today.AddDays(4).AddHours(18) },
                queue.Rows.Cast<System.Data.DataRow>().Select(r => (DateTime)r["remindtime"]).ToArray());
            Assert.Equal(LoginInfo.loginUser.id, queue.Rows[0]["reminduser"]);
            string onceId = (string)Db.Scalar("select id from remind where theme = @p0", once);
            queue = Db.Table("select reminduser, remindtime from remind_queue where remind_id = @p0", onceId);
            // The one-off reminder gets a single entry on its begin day at 18:00.
            Assert.Equal(DateTime.Today.AddDays(1).AddHours(18), (DateTime)queue.Rows.Cast<System.Data.DataRow>().Single()["remindtime"]);
            Assert.Equal(LoginInfo.loginUser.id, queue.Rows[0]["reminduser"]);
            // The remind row is deleted last, because the content delete finds its row through
            // remind.content_id.
            foreach (string id in new[] { remindId, onceId })
                Db.Exec("delete from remind_queue where remind_id = @p0; delete from remind_user where remind_id = @p0; delete from remind_content where id = (select content_id from remind where id = @p0); delete from remind where id = @p0", id);
        }
    }
}
