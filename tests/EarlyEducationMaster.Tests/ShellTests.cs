/*
 * Drives the login dialog and the system menu through their private controls and handlers, each
 * test body running on its own STA thread via Ui.Sta. A successful login fills the static
 * LoginInfo, which later code and the second test read, so each test resets the lists and
 * user_menu rows it depends on. Message boxes shown during a step are answered OK and their texts
 * returned for assertions. Other modal forms go to a callback that records and closes them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EarlyEducationMaster.Com.PublicFrom;
using Model.Bean;
using Model.Entity;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>The program's start: the login dialog, the system menu and the main window's shortcut tiles.</summary>
    public class ShellTests
    {
        /// <summary>
        /// Fills the three text boxes by field name and invokes the login handler inside Ui.Step,
        /// so any message box it raises is answered and its text lands in shown. The caller reads
        /// the form's DialogResult, which stays None when the login is refused.
        /// </summary>
        private static Com.Login.Login Login(string user, string password, string organ, out System.Collections.Generic.List<string> shown)
        {
            var form = new Com.Login.Login();
            Ui.Get<TextBox>(form, "textBoxUserName").Text = user;
            Ui.Get<TextBox>(form, "textBoxPassWord").Text = password;
            Ui.Get<TextBox>(form, "textBoxOrganCode").Text = organ;
            shown = Ui.Step(() => Ui.Click(form, "buttonLogin_Click"));
            return form;
        }

        [Fact]
        public void LoginDialogAcceptsTheSeededAccountAndRefusesEmptyOrWrongInput()
        {
            Ui.Sta(() =>
            {
                System.Collections.Generic.List<string> shown;
                // Single() requires exactly one message box per refused attempt, so a refusal that
                // shows none, or shows two, fails here.
                Assert.Equal(DialogResult.None, Login("admin", "", "demo", out shown).DialogResult);
                Assert.Contains("请输入", shown.Single());
                Assert.Equal(DialogResult.None, Login("admin", "bad", "demo", out shown).DialogResult);
                Assert.Contains("账号或密码错误", shown.Single());

                Assert.Equal(DialogResult.OK, Login(Session.UserName, Session.Password, Session.OrganCode, out shown).DialogResult);
                Assert.Empty(shown);
                Assert.Equal("demo", LoginInfo.organInfo.code);
                Assert.NotNull(LoginInfo.deployInfo);
                Assert.Equal("admin", LoginInfo.loginUser.login_name);
            });
        }

        [Fact]
        public void SystemMenuOpensScreensAndAddsShortcutsUpToSeven()
        {
            Ui.Sta(() =>
            {
                // LoginInfo's lists are static and outlive a test, so they and the admin's
                // user_menu rows are cleared to make the shortcut count start from zero.
                Session.Admin();
                LoginInfo.controlNameList.Clear();
                LoginInfo.list_menu_all.Clear();
                Db.Exec("delete from user_menu where user_id='user-admin'");
                var main = new Com.Main.Main();
                main.Show();
                var menuForm = new SystemMenu(main);
                menuForm.Show();
                // The menu loads in the background. Only once PanelLoading is hidden is
                // list_menu_all filled, including at least one top-level entry with f_id "0".
                Ui.WaitFor(() => !Ui.Get<Control>(menuForm, "PanelLoading").Visible);
                Assert.Contains(LoginInfo.list_menu_all, m => m.f_id == "0");

                menu screen = LoginInfo.list_menu_all.First(m => m.link == "EarlyEducationMaster.Com.Manage.User.PersonalInformationEdit");
                Form opened = null;
                Ui.Step(() => Ui.Call(menuForm, "pb_menu_two_Click", new PictureBox { Tag = screen }, EventArgs.Empty),
                    onDialog: f => { opened = f; f.Close(); });
                Assert.Equal("PersonalInformationEdit", opened.GetType().Name);
                // The test expects this link, with its part after the semicolon, to still open
                // DataExcelForm.
                menu withArg = LoginInfo.list_menu_all.First(m => m.link == "EarlyEducationMaster.Com.Tools.DataExcelForm;1");
                Ui.Step(() => Ui.Call(menuForm, "pb_menu_two_Click", new PictureBox { Tag = withArg }, EventArgs.Empty),
                    onDialog: f => { opened = f; f.Close(); });
                Assert.Equal("DataExcelForm", opened.GetType().Name);

                Ui.Call(menuForm, "plAdd_Click", new Panel { Tag = screen }, EventArgs.Empty);
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(1) from user_menu where user_id='user-admin'")));
                Assert.True(LoginInfo.controlNameList.ContainsKey(screen.id));
                Assert.Single(Ui.Get<FlowLayoutPanel>(main, "flowLayoutPanelUserMenu").Controls.Cast<Control>(), c => c.Tag == screen);

                // Six filler keys plus the real shortcut make seven entries, so the next add is
                // one over the limit and must be refused without writing a new row.
                for (int i = 0; i < 6; i++) LoginInfo.controlNameList["x" + i] = screen;
                // A non-top-level entry other than screen is picked, so the refusal can only come
                // from the limit and not from a duplicate.
                var shown = Ui.Step(() => Ui.Call(menuForm, "plAdd_Click", new Panel { Tag = LoginInfo.list_menu_all.First(m => m.f_id != "0" && m.id != screen.id) }, EventArgs.Empty));
                Assert.Contains("最多添加7个", shown.Single());
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(1) from user_menu where user_id='user-admin'")));
                Db.Exec("delete from user_menu where user_id='user-admin'");
                LoginInfo.controlNameList.Clear();
                menuForm.Close();
                main.Close();
            });
        }
    }
}
