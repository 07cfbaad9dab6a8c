/*
 * Drives the admin screens through their handlers, which are called by name, and checks the
 * outcome in the database through Db. Each test seeds its own rows under fresh ids from NewId.
 * Inside Ui.Sta it sets the acting account with Session.Admin or LogInAs, then opens forms and
 * matches the strings that Ui.Step returns against the screens' messages. A finally block then
 * deletes the rows by id, organ or name, whether the test passed or not. Dialogs are reached
 * either through Ui.Opened or, for modal ones, from their own message loop through WhenReady.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.ComboBoxItem;
using EarlyEducationMaster.Com.Main;
using EarlyEducationMaster.Com.Manage.Article;
using EarlyEducationMaster.Com.Manage.Integra;
using EarlyEducationMaster.Com.Manage.Organ;
using EarlyEducationMaster.Com.Manage.Question;
using EarlyEducationMaster.Com.Manage.User;
using Model.Bean;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>Organisations, users, articles, points and questions, through their screens.</summary>
    public class AdminTests
    {
        /// <summary>A fresh id starting with a letter, so that "1" + NewId() is an id such as 1t…, which a numeric compare with 1 would take for 1.</summary>
        private static string NewId() { return "t" + Guid.NewGuid().ToString("N"); }

        /// <summary>
        /// Sets the Text of the TextBox that Ui.Get returns for the given name; the screens read
        /// these boxes when their handlers run.
        /// </summary>
        private static void Type(object form, string box, string text) { Ui.Get<TextBox>(form, box).Text = text; }

        /// <summary>Picks the list item with this value and double-clicks it, as the pickers are used.</summary>
        private static void Pick(object form, string listBox, string handler, string value)
        {
            // Items are matched by Value.ToString(), so ids and codes are compared as text; First
            // throws when no item has the value, which fails the test there.
            ListBox list = Ui.Get<ListBox>(form, listBox);
            // Selecting the item is not enough on its own, so the double-click handler is called
            // next with the list as sender and null event args.
            list.SelectedItem = list.Items.Cast<ListItem>().First(i => i.Value.ToString() == value);
            // Handlers that take MouseEventArgs get null here, so only handlers that ignore their
            // arguments can be driven this way.
            Ui.Call(form, handler, list, null);
        }

        private static System.Collections.Generic.List<string> Submit(Form form)
        {
            // Wraps the submit handler in Ui.Step and returns its list of strings, which callers
            // usually expect to hold exactly one message, hence the many Single() calls.
            return Ui.Step(() => Ui.Click(form, "buttonSubmit_Click"));
        }

        /// <summary>Acts in a modal dialog from its own message loop once its data has loaded.</summary>
        private static void WhenReady(Form dialog, Func<bool> ready, Action act)
        {
            // BeginInvoke queues the check on the dialog's own thread. When it is not ready, the
            // check sleeps 20 ms and queues itself again, so the dialog still handles its queued
            // messages, such as its data load, between tries.
            dialog.BeginInvoke(new Action(() =>
            {
                // The act runs at most once, on the first pass where ready() is true; if ready()
                // never becomes true, the dialog keeps re-queueing the check.
                if (ready()) act();
                else { System.Threading.Thread.Sleep(20); WhenReady(dialog, ready, act); }
            }));
        }

        private static bool Login(string name, string password, string organCode, out string shown)
        {
            // The login reads the account, password and organ code from these static Splash
            // fields, so they must be set before Splash.Login is called.
            Splash.UserName = name; Splash.PassWord = password; Splash.OrganCodeID = organCode;
            bool ok = false;
            // ok is assigned inside the lambda and read after Ui.Step returns; every message shown
            // during the login is joined with '|' into one string for assertions.
            shown = string.Join("|", Ui.Step(() => ok = Splash.Login()));
            return ok;
        }

        /// <summary>Logs in the given account as the login dialog leaves it (Session.Admin for any account).</summary>
        private static void LogInAs(Model.Entity.user user)
        {
            // Sets the same three LoginInfo fields, with the organ and deploy rows looked up by
            // the user's organ_id, so screens opened afterwards act as this account.
            LoginInfo.loginUser = user;
            LoginInfo.organInfo = new BLL.Entity.organ().GetModel(user.organ_id);
            LoginInfo.deployInfo = new BLL.Entity.deploy().GetModel(user.organ_id);
        }

        private static void AddUser(string id, string organId, string login, string password)
        {
            // The password is stored as Common.Encrypt.Encode(password), the same form the
            // password test compares against. The parameters are id, e-mail, encoded password,
            // organ and login, in that order, and @p4 is the login name, so an account is found by
            // login_name, not by e-mail.
            Db.Exec("insert into user (id, name, phone, email, login_name, login_password, is_lock, createdate, is_system, organ_id, headName, guide) " +
                "values (@p0, '测试员工', '13800000000', @p1, @p4, @p2, 0, now(), 0, @p3, '', 0)", id, login + "@test.cn", Common.Encrypt.Encode(password), organId, login);
        }

        private static void AddOrgan(string id, string code, int userLimit)
        {
            // @p1 fills both name and code, and the creation date is a fixed literal, which the
            // organ test expects an edit to keep. userLimit is an int concatenated into the SQL
            // and becomes the organ's userlimit.
            Db.Exec("insert into organ (id, name, brand, registerName, juridicalPerson, opendate, personnel, address, web, createdate, code, userlimit) " +
                "values (@p0, @p1, '', '', '', now(), 0, '', '', '2020-01-02', @p1, " + userLimit + ")", id, code);
        }

        private static void DeleteOrgan(string organId)
        {
            // Child rows go first: the subqueries find the organ's users through the user table,
            // so they must run before the users are deleted.
            Db.Exec("delete from user_post where user_id in (select id from user where organ_id=@p0)", organId);
            // Rights rows are removed the same way as posts, by the ids of the organ's users.
            Db.Exec("delete from user_assignment where user_id in (select id from user where organ_id=@p0)", organId);
            // One call runs four statements: users, licence rows in effective, SMS rows in
            // message, and lastly the organ.
            Db.Exec("delete from user where organ_id=@p0; delete from effective where organ_id=@p0; delete from message where organ_id=@p0; delete from organ where id=@p0", organId);
        }

        [Fact]
        public void OrganAddedRefusedWithUsedCodeGivenSmsAndDeleted()
        {
            // code is "T" plus the first 8 characters of a fresh id, e.g. "Tt1a2b3c4", so 9
            // characters. The seeded organ gets that code plus "1", so it never collides with the
            // code the screen adds, and its id starts with "1t".
            string code = "T" + NewId().Substring(0, 8), oneId = "1" + NewId();
            AddOrgan(oneId, code + "1", 1);
            try
            {
                Ui.Sta(() =>
                {
                    Session.Admin();
                    OrganManage list = new OrganManage();
                    list.Show();
                    // Pass 0 saves a new organ with the code; pass 1 submits the same code again
                    // and must be refused.
                    for (int i = 0; i < 2; i++)
                    {
                        Ui.Click(list, "button_Add_Click");
                        OrganAddEdit add = Ui.Opened<OrganAddEdit>();
                        Type(add, "textBoxOrganCode", code);
                        foreach (string box in new[] { "textBoxOrganName", "textBoxBrand", "textBoxRegisterName", "textBoxJuridicalPerson", "textBoxAddress" })
                            Type(add, box, "测试机构" + i);
                        // Single() requires each submit to show exactly one message.
                        string shown = Submit(add).Single();
                        Assert.Contains(i == 0 ? "机构信息保存成功！" : "机构编码已存在，请重新输入！", shown);
                        // Only the refused second dialog is closed here.
                        if (i == 1) add.Close();
                    }
                    // One organ with the code shows the refused submit inserted nothing.
                    Assert.Equal("1", Db.Scalar("select count(*) from organ where code=@p0", code).ToString());
                    DataGridView grid = Ui.Get<DataGridView>(list, "dataGridViewOrgan");
                    // The lambda searches the grid again on each call, so it sees the rows after
                    // any rebind and gives null once the organ is gone.
                    Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => ((Model.Entity.organ)r.DataBoundItem).code == code);
                    // Cell 1 shows the name typed on pass 0, "测试机构0", not the pass-1 name that was
                    // refused.
                    Assert.Equal("测试机构0", row().Cells[1].FormattedValue);
                    // an id such as "1t…" is a string, not the number 1
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => ((Model.Entity.organ)r.DataBoundItem).id == oneId);
                    // an edit keeps the stored creation date
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Model.Entity.organ)r.DataBoundItem).id == oneId).Cells[0];
                    // Edits the seeded organ, selected just above, so its stored creation date can
                    // be compared after the save.
                    Ui.Click(list, "btnEdit_Click");
                    OrganAddEdit edit = Ui.Opened<OrganAddEdit>();
                    foreach (string box in new[] { "textBoxOrganName", "textBoxBrand", "textBoxRegisterName", "textBoxJuridicalPerson", "textBoxAddress" })
                        Type(edit, box, "改过的机构");
                    Assert.Contains("机构信息保存成功！", Submit(edit).Single());
                    // After the edit, the stored creation date must still be the literal AddOrgan
                    // wrote.
                    Assert.Equal(new DateTime(2020, 1, 2), (DateTime)Db.Scalar("select createdate from organ where id=@p0", oneId));

                    // SMS allotment of the new organ
                    grid.CurrentCell = row().Cells[0];
                    // The SMS dialog works on the organ selected in the grid, the one added by
                    // code.
                    Ui.Click(list, "btnMessage_Click");
                    MessageEdit sms = Ui.Opened<MessageEdit>();
                    Ui.Loaded(sms);
                    // A count of 0 is refused with a message; the next add with 200 shows none,
                    // and then the submit saves the allotment.
                    Ui.Get<NumericUpDown>(sms, "numericUpDownMessageNumber").Value = 0;
                    Assert.Contains("短信数量不能为零！", Ui.Step(() => Ui.Call(sms, "linkLabelAdd_LinkClicked", sms, null)).Single());
                    Ui.Get<NumericUpDown>(sms, "numericUpDownMessageNumber").Value = 200;
                    Ui.Call(sms, "linkLabelAdd_LinkClicked", sms, null);
                    Assert.Contains("短信配置保存成功！", Submit(sms).Single());
                    // The sum over the organ's message rows must equal the 200 added.
                    Assert.Equal("200", Db.Scalar("select sum(msg_number) from message where organ_id=(select id from organ where code=@p0)", code).ToString());

                    // Reopens the dialog to check that the saved 200 is loaded back as both the
                    // total and the remaining count.
                    Ui.Click(list, "btnMessage_Click");
                    sms = Ui.Opened<MessageEdit>();
                    Ui.Loaded(sms);
                    Assert.Equal("所有短信:200条", Ui.Get<Label>(sms, "labelTotalMessage").Text);
                    Assert.Equal("剩余短信:200条", Ui.Get<Label>(sms, "labelSurplusMessage").Text);
                    sms.Close();

                    // The id is read before deleting, so the checks after the delete can look it
                    // up by id.
                    string organId = (string)Db.Scalar("select id from organ where code=@p0", code);
                    // Waits until the grid lists the organ again before selecting its row for
                    // deletion.
                    Ui.WaitFor(() => row() != null);
                    grid.CurrentCell = row().Cells[0];
                    // The delete shows one message, the warning that it cannot be undone. The
                    // organ and its message rows must then be gone from both the database and the
                    // grid.
                    Assert.Contains("删除后将不可恢复", Ui.Step(() => Ui.Click(list, "btnDel_Click")).Single());
                    Assert.Null(Db.Scalar("select id from organ where id=@p0", organId));
                    Assert.Null(Db.Scalar("select id from message where organ_id=@p0", organId));
                    Assert.Null(row());
                    list.Close();
                });
            }
            finally
            {
                // Cleanup runs even when an assertion failed. It removes the seeded organ and,
                // when one is still there, the organ the screen added under the code.
                DeleteOrgan(oneId);
                object id = Db.Scalar("select id from organ where code=@p0", code);
                // id is null when the delete already succeeded.
                if (id != null) DeleteOrgan(id.ToString());
            }
        }

        [Fact]
        public void UserAddedWithPostAndRightsRefusedPastLimitOrUsedNameLicenceRefusedAndDeleted()
        {
            // The organ has a user limit of 1 and no licence row, which leads to the two refusals
            // checked later.
            string organId = NewId(), code = "U" + organId.Substring(0, 8), login = "u" + organId.Substring(0, 8);
            AddOrgan(organId, code, 1);
            try
            {
                Ui.Sta(() =>
                {
                    Session.Admin();
                    UserManage list = new UserManage();
                    list.Show();
                    Ui.Click(list, "button_Add_Click");
                    UserAddEdit add = Ui.Opened<UserAddEdit>();
                    // Picks the seeded organ for the new user; Pick fails if the organ is not
                    // listed.
                    Pick(add, "listBoxOrgans", "listBoxOrgans_MouseDoubleClick", organId);
                    Type(add, "txtName", "测试员工");
                    Type(add, "txtLoginName", login);
                    Type(add, "textBoxPassword", "pw123");
                    Type(add, "textBoxPhone", "13800138000");
                    Type(add, "txtEmail", login + "@test.cn");
                    CheckedListBox posts = Ui.Get<CheckedListBox>(add, "checkedListBoxUser");
                    // FindIndex gives -1 when the post is missing, and SetItemChecked then throws.
                    int teacher = posts.Items.Cast<ListItem>().ToList().FindIndex(p => p.Value.ToString() == "post-teacher");
                    posts.SetItemChecked(teacher, true);
                    // The right is found by control name inside panelPopedom.
                    CheckBox right = Ui.Get<Panel>(add, "panelPopedom").Controls.OfType<CheckBox>().Single(c => c.Name == "popedom-integra");
                    right.Checked = true;
                    // Setting Checked raises CheckedChanged, not Click, so the click handler is
                    // called by hand.
                    Ui.Call(add, "ckPopedom_Click", right, EventArgs.Empty);
                    Assert.Contains("用户信息保存成功！", Submit(add).Single());

                    // The saved user is looked up by login and organ, then its post and right rows
                    // are checked.
                    string userId = (string)Db.Scalar("select id from user where login_name=@p0 and organ_id=@p1", login, organId);
                    Assert.Equal("post-teacher", Db.Scalar("select post_id from user_post where user_id=@p0", userId));
                    Assert.Equal("popedom-integra", Db.Scalar("select popedom_id from user_assignment where user_id=@p0", userId));
                    Assert.Contains(Ui.Get<DataGridView>(list, "dataGridViewUser").Rows.Cast<DataGridViewRow>(),
                        r => ((Model.Entity.user)r.DataBoundItem).login_name == login);

                    // the organ has no licence (effective row): the new staff account is refused
                    string shown;
                    // Without an effective row for the organ, the login is refused with the expiry
                    // message.
                    Assert.False(Login(login, "pw123", code, out shown));
                    Assert.Contains("该账号已到期，请联系客户主管！", shown);

                    // that staff account, with its organ at its limit of 1 user, adds another one
                    LogInAs(new BLL.Entity.user().GetModel(userId));
                    // Acting as the new staff account: the first name reuses its login and is
                    // refused as taken; the second is new and is refused because the organ already
                    // has its one allowed user.
                    foreach (string name in new[] { login, login + "b" })
                    {
                        Ui.Click(list, "button_Add_Click");
                        add = Ui.Opened<UserAddEdit>();
                        Type(add, "txtName", "第二员工");
                        Type(add, "txtLoginName", name);
                        Type(add, "textBoxPassword", "pw123");
                        Type(add, "textBoxPhone", "13800138001");
                        Type(add, "txtEmail", name + "@other.cn");
                        // Ticks the first post in the list.
                        Ui.Get<CheckedListBox>(add, "checkedListBoxUser").SetItemChecked(0, true);
                        Assert.Contains(name == login ? "登陆账号已经存在，请重新输入！" : "当前用户数量已超出提供名额", Submit(add).Single());
                        add.Close();
                    }
                    // Neither refused add inserted a user.
                    Assert.Equal("1", Db.Scalar("select count(*) from user where organ_id=@p0", organId).ToString());

                    // the system account deletes the user with its post and rights
                    Session.Admin();
                    // Runs the list's search handler before the user's row is selected.
                    Ui.Click(list, "button_sele_Click");
                    DataGridView grid = Ui.Get<DataGridView>(list, "dataGridViewUser");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Model.Entity.user)r.DataBoundItem).id == userId).Cells[0];
                    // Ui.Step is used for the delete, but its messages are not checked. The user
                    // and its post and right rows must all be gone afterwards.
                    Ui.Step(() => Ui.Click(list, "btnDel_Click"));
                    Assert.Null(Db.Scalar("select id from user where id=@p0", userId));
                    Assert.Null(Db.Scalar("select post_id from user_post where user_id=@p0", userId));
                    Assert.Null(Db.Scalar("select popedom_id from user_assignment where user_id=@p0", userId));
                    list.Close();
                });
            }
            finally
            {
                // DeleteOrgan also removes any user, post or right rows the test left.
                DeleteOrgan(organId);
            }
        }

        [Fact]
        public void OwnPasswordChangedRefusedWithWrongOldAndNewOneLogsIn()
        {
            // The organ allows 5 users; the account starts with password "old123".
            string organId = NewId(), code = "P" + organId.Substring(0, 8), userId = NewId(), login = "p" + organId.Substring(0, 8);
            AddOrgan(organId, code, 5);
            AddUser(userId, organId, login, "old123");
            // a staff account logs in only with its organ's licence
            Db.Exec("insert into effective (id, organ_id, begindate, enddate, is_effective, createuser, createdate) values (@p0, @p0, now() - interval 1 day, now() + interval 1 year, '1', 'user-admin', now())", organId);
            try
            {
                Ui.Sta(() =>
                {
                    LogInAs(new BLL.Entity.user().GetModel(userId));
                    // First a wrong old password, which is refused; then the right one, which
                    // saves "new456".
                    foreach (string old in new[] { "wrong", "old123" })
                    {
                        // A new form is opened for each attempt.
                        PersonalInformationEdit form = new PersonalInformationEdit();
                        form.Show();
                        Type(form, "txtOldPwd", old);
                        Type(form, "txtNewPwd", "new456");
                        Type(form, "txtReNewPwd", "new456");
                        Assert.Contains(old == "wrong" ? "旧密码输入错误，请确认！" : "用户信息保存成功！", Submit(form).Single());
                        form.Close();
                    }
                    // The stored password must equal the encoded new one.
                    Assert.Equal(Common.Encrypt.Encode("new456"), Db.Scalar("select login_password from user where id=@p0", userId));
                    string shown;
                    // The old password no longer logs in and the new one does; the effective row
                    // inserted above lets this staff account log in at all.
                    Assert.False(Login(login, "old123", code, out shown));
                    Assert.True(Login(login, "new456", code, out shown), shown);
                });
            }
            finally
            {
                DeleteOrgan(organId);
            }
        }

        [Fact]
        public void ArticleAddedAndEdited()
        {
            // A fresh channel is created so the new article can be found by channel and title.
            string channelId = NewId(), title = "文章" + channelId.Substring(0, 8);
            Db.Exec("insert into channel (id, f_id, name, remark, is_system, createdate) values (@p0, '0', '测试栏目', '', 0, now())", channelId);
            try
            {
                Ui.Sta(() =>
                {
                    Session.Admin();
                    ArticleManage list = new ArticleManage();
                    list.Show();
                    // The add dialog is modal, so it is filled from its own message loop once its
                    // channel combo holds more than one item. The one message Ui.Step returns must
                    // be the save message.
                    Assert.Contains("文章信息保存成功！", Ui.Step(() => Ui.Click(list, "button_Add_Click"), onDialog: f =>
                    {
                        ComboBox channels = Ui.Get<ComboBox>(f, "comboBoxChannel");
                        WhenReady(f, () => channels.Items.Count > 1, () =>
                        {
                            // Single throws if the test channel is not among the loaded items.
                            channels.SelectedItem = channels.Items.Cast<ListItem>().Single(i => i.Value.ToString() == channelId);
                            Type(f, "myTextBoxTitle", title);
                            Type(f, "myTextBoxContent", "正文");
                            Ui.Click(f, "buttonSubmit_Click");
                        });
                    }).Single());
                    Assert.Equal(channelId, Db.Scalar("select channel_id from article where title=@p0", title));

                    DataGridView grid = Ui.Get<DataGridView>(list, "dataGridViewArticle");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Model.Entity.article)r.DataBoundItem).title == title).Cells[0];
                    string loaded = null;
                    // On edit, readiness is the combo having a selection past index 0.
                    Assert.Contains("文章信息保存成功！", Ui.Step(() => Ui.Click(list, "btnEdit_Click"), onDialog: f =>
                    {
                        ComboBox channels = Ui.Get<ComboBox>(f, "comboBoxChannel");
                        WhenReady(f, () => channels.SelectedIndex > 0, () =>
                        {
                            // Records the title and channel the editor loaded before the title is
                            // changed.
                            loaded = Ui.Get<TextBox>(f, "myTextBoxTitle").Text + "/" + channels.Text.Trim();
                            Type(f, "myTextBoxTitle", title + "改");
                            Ui.Click(f, "buttonSubmit_Click");
                        });
                    }).Single());
                    // The editor loaded the saved title and the test channel.
                    Assert.Equal(title + "/测试栏目", loaded);
                    // The edit renamed the article without touching its content or adding a second
                    // article.
                    Assert.Equal("正文", Db.Scalar("select content from article where title=@p0", title + "改"));
                    Assert.Equal("1", Db.Scalar("select count(*) from article where channel_id=@p0", channelId).ToString());
                    list.Close();
                });
            }
            finally
            {
                // Deletes the channel's articles before the channel.
                Db.Exec("delete from article where channel_id=@p0; delete from channel where id=@p0", channelId);
            }
        }

        [Fact]
        public void PointsApprovedAndCancelledApprovalNeedsTheRight()
        {
            // Three pending entries of 10 points each in organ-demo: one to approve, one to cancel
            // and one made to look approved in the list.
            string userId = NewId(), login = "i" + userId.Substring(0, 8), approve = NewId(), cancel = NewId(), approved = NewId();
            AddUser(userId, "organ-demo", login, "pw123");
            foreach (string id in new[] { approve, cancel, approved })
                Db.Exec("insert into integra (id, baby_id, source, number, use_tag, remark, createdate, is_auditing, organ_id) values (@p0, 'no-baby', '测试积分', 10, '0', '', now(), 0, 'organ-demo')", id);
            try
            {
                Ui.Sta(() =>
                {
                    LogInAs(new BLL.Entity.user().GetModel(userId));
                    IntegraList form = new IntegraList();
                    form.Show();
                    Ui.Loaded(form);
                    // Without the popedom-integra right, the approve link is hidden; the right is
                    // then granted and the form reopened.
                    Assert.False(Ui.Get<LinkLabel>(form, "linkLabelAuditing").Visible);
                    form.Close();

                    // The assignment row reuses the user id as its own id.
                    Db.Exec("insert into user_assignment (id, user_id, popedom_id) values (@p0, @p0, 'popedom-integra')", userId);
                    form = new IntegraList();
                    form.Show();
                    Ui.Loaded(form);
                    Assert.True(Ui.Get<LinkLabel>(form, "linkLabelAuditing").Visible);
                    ListView points = Ui.Get<ListView>(form, "listViewBindingCards");
                    // The finder returns null when no listed item's Tag has the id.
                    Func<string, ListViewItem> item = id => points.Items.Cast<ListViewItem>().SingleOrDefault(i => ((Model.Entity.integra)i.Tag).id == id);
                    item(approve).Checked = true;
                    // Approving the ticked entry sets is_auditing in the database and drops it
                    // from the list.
                    Assert.Contains("积分审核成功！", Ui.Step(() => Ui.Call(form, "linkLabelAuditing_LinkClicked_1", form, null)).Single());
                    Assert.True(Convert.ToBoolean(Db.Scalar("select is_auditing from integra where id=@p0", approve)));
                    Assert.Null(item(approve));

                    // an approved point cannot be cancelled; the pending one is
                    ((Model.Entity.integra)item(approved).Tag).is_auditing = true;
                    item(approved).Checked = true;
                    item(cancel).Checked = true;
                    // Cancelling two ticked entries shows two messages: success for the pending
                    // one first, then failure for the one marked approved.
                    var shown = Ui.Step(() => Ui.Call(form, "linkLabel1_LinkClicked", form, null));
                    Assert.Equal(2, shown.Count);
                    Assert.Contains("注销积分成功", shown[0]);
                    Assert.Contains("注销积分失败", shown[1]);
                    // The cancelled row is deleted, while the refused one stays.
                    Assert.Null(Db.Scalar("select id from integra where id=@p0", cancel));
                    Assert.NotNull(Db.Scalar("select id from integra where id=@p0", approved));
                    form.Close();
                });
            }
            finally
            {
                // Deletes the three points and the granted right by id, then the user.
                Db.Exec("delete from integra where id in (@p0, @p1, @p2); delete from user_assignment where user_id=@p3; delete from user where id=@p3", approve, cancel, approved, userId);
            }
        }

        [Fact]
        public void QuestionWithAnswersAddedSearchedAndDeleted()
        {
            // The same fresh id is used for a user and a baby, so one value can be picked in both
            // listBoxbaby and listBoxVisitor.
            string babyId = NewId(), name = "问卷" + babyId.Substring(0, 8);
            AddUser(babyId, "organ-demo", "q" + babyId.Substring(0, 8), "pw123");
            Db.Exec("insert into baby (id, name, sex, birthday, createdate, organ_id) values (@p0, '测试宝宝', '0', now(), now(), 'organ-demo')", babyId);
            try
            {
                Ui.Sta(() =>
                {
                    Session.Admin();
                    QuestionManage list = new QuestionManage();
                    list.Show();
                    Ui.Loaded(list);
                    Ui.Click(list, "button_Add_Click");
                    QuestionAddEdit add = Ui.Opened<QuestionAddEdit>();
                    // Picks the type class whose item value is "2".
                    Pick(add, "listBoxTypeClass", "listBoxTypeClass_MouseDoubleClick", "2");
                    Type(add, "txtName", name);
                    Type(add, "txtRemark", "测试描述");
                    Assert.Contains("问卷信息保存成功！", Submit(add).Single());
                    Ui.Loaded(list);

                    // the search shows the new question alone
                    DataGridView grid = Ui.Get<DataGridView>(list, "dataGridViewQuestion");
                    // Searching by the unique name must leave exactly one row, which Single
                    // checks.
                    Type(list, "myTextBoxSearchValue", name);
                    Ui.Click(list, "button_sele_Click");
                    Assert.Equal(name, ((QuestionBean)grid.Rows.Cast<DataGridViewRow>().Single().DataBoundItem).name);

                    // answers (a comma in one is kept): an answer added then removed leaves no member picked, so the next add asks for one
                    Ui.Call(list, "dataGridViewQuestion_CellClick", grid, new DataGridViewCellEventArgs(2, 0));
                    Ui.Click(list, "btnEdit_Click");
                    QuestionAddEdit edit = Ui.Opened<QuestionAddEdit>();
                    // Switches the editor to its answer tab, whose index comes from UserEditTab.
                    Ui.Get<TabControl>(edit, "tabControlEx1").SelectedIndex = (int)UserEditTab.UserAnswerTable;
                    // Pass 0 adds "满意,0" and removes it. An add with no member picked is then
                    // refused. Pass 1 picks again and adds "满意,1", the only answer saved.
                    for (int i = 0; i < 2; i++)
                    {
                        Pick(edit, "listBoxbaby", "listBoxbaby_MouseDoubleClick", babyId);
                        Pick(edit, "listBoxVisitor", "listBoxVisitor_MouseDoubleClick", babyId);
                        Type(edit, "txtAnswer", "满意," + i);
                        Ui.Call(edit, "linkLabelAnswerAdd_LinkClicked", edit, null);
                        if (i == 0)
                        {
                            Ui.Call(edit, "linkLabelAnwerDelete_LinkClicked", edit, null);
                            Type(edit, "txtAnswer", "满意");
                            Assert.Contains("请选择回答会员！", Ui.Step(() => Ui.Call(edit, "linkLabelAnswerAdd_LinkClicked", edit, null)).Single());
                        }
                    }
                    Assert.Contains("问卷信息保存成功！", Submit(edit).Single());
                    string questionId = (string)Db.Scalar("select id from question where name=@p0", name);
                    // The stored title keeps its comma.
                    Assert.Equal("满意,1", Db.Scalar("select title from answer where question_id=@p0 and baby_id=@p1", questionId, babyId));
                    Ui.Loaded(list);

                    // a click on another column's header rebinds the page without its ticks, and nothing stays ticked
                    ToolStripButton batchDelete = Ui.Get<ToolStripButton>(list, "buttonBatchDelete");
                    // Refreshes, ticks row 0, then clicks header 2; after the rebind the batch
                    // delete stays disabled.
                    Ui.Click(list, "button_sele_Click");
                    Ui.Call(list, "dataGridViewQuestion_CellClick", grid, new DataGridViewCellEventArgs(2, 0));
                    Ui.Call(list, "dataGridViewQuestion_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(2, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    Assert.False(batchDelete.Enabled);
                    Ui.Call(list, "dataGridViewQuestion_CellClick", grid, new DataGridViewCellEventArgs(2, 0));
                    // ok: true is passed to Ui.Step for the batch delete. The question and its
                    // answers must be gone afterwards.
                    Ui.Step(() => Ui.Click(list, "buttonBatchDelete_Click"), ok: true);
                    Assert.Null(Db.Scalar("select id from question where id=@p0", questionId));
                    Assert.Null(Db.Scalar("select id from answer where question_id=@p0", questionId));

                    // a tick on the first page is dropped with the page when the list moves to the next one
                    for (int i = 0; i < 16; i++)
                        Db.Exec("insert into question (id, type, name, remark, organ_id) values (@p0, '2', @p1, '', 'organ-demo')", NewId(), name + i);
                    // The search box still holds the name, so this search lists the new questions.
                    Ui.Click(list, "button_sele_Click");
                    Ui.Call(list, "dataGridViewQuestion_CellClick", grid, new DataGridViewCellEventArgs(2, 0));
                    Ui.Click(list, "bindingNavigatorMoveNextItem_Click");
                    // The tick on page one does not carry over, so batch delete stays disabled.
                    Assert.False(batchDelete.Enabled);
                    list.Close();
                });
            }
            finally
            {
                // The LIKE prefix also removes the sixteen extra questions. Answers go first
                // because they are found through their questions, and the shared id removes both
                // the baby and the user.
                Db.Exec("delete from answer where question_id in (select id from question where name=@p0); delete from question where name like concat(@p0, '%'); delete from baby where id=@p1; delete from user where id=@p1", name, babyId);
            }
        }
    }
}
