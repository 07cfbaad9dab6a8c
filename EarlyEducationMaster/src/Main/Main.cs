/*
 * Hidden form whose Load builds a separate desk window. The desk holds a top bar with system-menu
 * and exit buttons, a row of shortcut tiles from LoginInfo.controlNameList, and tabs with this
 * month's activities and affair plans, this week's curricula and a help page. Closing the desk or
 * pressing exit ends the application, and two automatic-send jobs run on background threads.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.ValidatorForm;
using EarlyEducationMaster.Com.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using Model.Bean;
using Model.Entity;

namespace EarlyEducationMaster.Com.Main
{
    /// <summary>
    /// 主窗体：本身隐藏（见 Program），加载时打开桌面窗口（快捷菜单、系统菜单、日程），并启动自动发送
    /// </summary>
    public class Main : Form
    {
        /// <summary>
        /// 刷新数据的回调
        /// </summary>
        public delegate void LoadDataGridViewHandler();

        /// <summary>
        /// The visible window, and the owner of every modal dialog opened from a tile or the system
        /// menu.
        /// </summary>
        private Form desk;
        private FlowLayoutPanel flowLayoutPanelUserMenu;

        public Main()
        {
            this.ShowInTaskbar = false;
            this.Text = "启明早教管理大师";
            this.Load += new EventHandler(this.Main_Load);
        }

        private void Main_Load(object sender, EventArgs e)
        {
            ShowDesk();
            AutoSendClass autoSend = new AutoSendClass();
            // Each send job gets its own thread, so the desk stays responsive and a failure is
            // only logged.
            StartBackground(autoSend.SendBabyBirthday);
            StartBackground(autoSend.SendBabyEmail);
        }

        #region 桌面窗口

        private void ShowDesk()
        {
            desk = new Form();
            // The organization part is skipped when organInfo is null; LoginInfo.loginUser must
            // already be set by a successful login.
            desk.Text = "启明早教管理大师 - " + (LoginInfo.organInfo == null ? "" : LoginInfo.organInfo.name + " - ") + LoginInfo.loginUser.name;
            desk.ClientSize = new Size(1000, 600);
            desk.StartPosition = FormStartPosition.CenterScreen;
            desk.BackColor = Color.White;
            // Main itself stays hidden, so closing the desk has to end the application explicitly.
            desk.FormClosed += delegate { Application.Exit(); };

            Button buttonSystemMenu = new Button();
            buttonSystemMenu.Text = "系统菜单";
            buttonSystemMenu.Size = new Size(100, 30);
            buttonSystemMenu.Location = new Point(10, 8);
            // Passing this form gives the system menu a reference to Main, which owns
            // SetflowLayoutPanelUserMenu.
            buttonSystemMenu.Click += delegate { new SystemMenu(this).ShowDialog(desk); };
            Button buttonExit = new Button();
            buttonExit.Text = "退出";
            buttonExit.Size = new Size(100, 30);
            buttonExit.Location = new Point(120, 8);
            buttonExit.Click += delegate { Application.Exit(); };
            Panel panelTop = new Panel();
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 46;
            panelTop.BackColor = Color.FromArgb(163, 228, 247);
            panelTop.Controls.Add(buttonSystemMenu);
            panelTop.Controls.Add(buttonExit);

            // 快捷菜单，最多7个
            flowLayoutPanelUserMenu = new FlowLayoutPanel();
            flowLayoutPanelUserMenu.Dock = DockStyle.Top;
            flowLayoutPanelUserMenu.Height = 110;
            foreach (menu item in LoginInfo.controlNameList.Values)
            {
                AddUserMenu(item);
            }

            // 日程：活动日程、事务计划（本月），课程表（本周），帮助页
            ShortcutBean month = new ShortcutBean();
            // The range comes from the server clock, not the local one; e.g. a server date of 15
            // March gives the start and end of March.
            DateTime now = TimerClass.SystemTimer.GetServerDateTimer();
            month.begin_date = DateUtilities.GetStartOfMonth(now.Month, now.Year);
            month.end_date = DateUtilities.GetEndOfMonth(now.Month, now.Year);
            TabControl tabControlCalendar = new TabControl();
            tabControlCalendar.Dock = DockStyle.Fill;
            AddCalendar(tabControlCalendar, "活动日程", new UserControlActivity(month));
            AddCalendar(tabControlCalendar, "事务计划", new UserControlAffairPlan(month));
            UserControlCurricula curricula = new UserControlCurricula();
            curricula.InitCurricula(new ShortcutBean { begin_date = DateUtilities.GetStartOfCurrentWeek(), end_date = DateUtilities.GetEndOfCurrentWeek() });
            AddCalendar(tabControlCalendar, "课程表", curricula);
            // 帮助页按设计尺寸放在可滚动的面板中，下方的教室设置按钮才能点到
            AddCalendar(tabControlCalendar, "帮助", new Panel { AutoScroll = true });
            // Index 3 is the help tab because it was the fourth added, and Controls[0] is the
            // scrolling panel AddCalendar put there; reordering the tabs would attach the
            // navigation control to the wrong page.
            tabControlCalendar.TabPages[3].Controls[0].Controls.Add(new NavigationFrom4(desk));

            // Docking runs in reverse add order: the top bar, added last, takes the top edge, the
            // tile row sits under it, and the tab control fills the rest.
            desk.Controls.Add(tabControlCalendar);
            desk.Controls.Add(flowLayoutPanelUserMenu);
            desk.Controls.Add(panelTop);
            desk.Show();
        }

        private static void AddCalendar(TabControl tabControl, string title, Control control)
        {
            TabPage page = new TabPage(title);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabControl.TabPages.Add(page);
        }

        #endregion

        #region 快捷菜单

        /// <summary>
        /// 系统菜单添加或删除快捷菜单后调用：在快捷菜单集合中则加上，否则去掉
        /// </summary>
        public void SetflowLayoutPanelUserMenu(menu item)
        {
            // Membership in controlNameList decides the action: present means add a tile, absent
            // means remove it.
            if (LoginInfo.controlNameList.ContainsKey(item.id))
            {
                AddUserMenu(item);
                return;
            }
            foreach (Control control in flowLayoutPanelUserMenu.Controls)
            {
                // Tiles are matched by the menu id in their Tag; returning right after Remove
                // stops enumerating the changed collection, and no match leaves the panel
                // unchanged.
                if (((menu)control.Tag).id == item.id)
                {
                    flowLayoutPanelUserMenu.Controls.Remove(control);
                    control.Dispose();
                    return;
                }
            }
        }

        private void AddUserMenu(menu item)
        {
            Button tile = new Button();
            tile.Size = new Size(100, 95);
            tile.Tag = item;
            tile.Text = PageValidate.GetSubString(item.title, 8);
            // A null icon name becomes an empty string because ResourceManager.GetObject rejects
            // null; a name with no image resource falls back to the default image.
            tile.Image = Properties.Resources.ResourceManager.GetObject(item.icoName ?? "") as Image ?? Properties.Resources._没找到;
            tile.TextImageRelation = TextImageRelation.ImageAboveText;
            tile.Click += new EventHandler(this.UserMenu_Click);
            flowLayoutPanelUserMenu.Controls.Add(tile);
        }

        /// <summary>
        /// 打开快捷菜单对应的界面，link 为 "类型名" 或 "类型名;参数"
        /// </summary>
        private void UserMenu_Click(object sender, EventArgs e)
        {
            menu item = (menu)((Control)sender).Tag;
            try
            {
                // A link like "Namespace.FormName;arg" builds the form through its one-string
                // constructor with "arg"; without ';' the parameterless constructor is used, and
                // any text after a second ';' is ignored.
                string[] links = item.link.Split(';');
                // Type.GetType finds names in the calling assembly or assembly-qualified names; an
                // unresolved name gives null, and the exception CreateInstance then throws is
                // shown by the catch.
                Type t = Type.GetType(links[0]);
                Form fm = (Form)(links.Length > 1 ? Activator.CreateInstance(t, links[1]) : Activator.CreateInstance(t));
                // The form is shown modally over the desk only when ValidatorFormOpen.isOpenForm
                // accepts its Name.
                if (ValidatorFormOpen.isOpenForm(fm.Name))
                {
                    fm.StartPosition = FormStartPosition.CenterScreen;
                    fm.ShowDialog(desk);
                }
            }
            catch (Exception ex)
            {
                new MsgBox().Show(desk, ex.Message, "Ok", "error");
            }
        }

        #endregion

        /// <summary>
        /// 在后台线程执行，异常写入日志
        /// </summary>
        private static void StartBackground(ThreadStart work)
        {
            Thread thread = new Thread(() =>
            {
                // The catch is needed because an unhandled exception on a worker thread ends the
                // whole process.
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    ExceptionClass.writeLog(ex);
                }
            });
            // Background threads do not keep the process alive once Application.Exit has run.
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
