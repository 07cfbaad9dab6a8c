/*
 * Login form that collects user name, password and organization code and passes them to the static
 * Splash for the server login. On success it fills LoginInfo with the organization, its settings
 * and the user's shortcut menus, then closes with DialogResult.OK. checkUpdate is separate: it
 * compares the server's version with the running program and runs the update window when the
 * server's is newer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Main;
using EarlyEducationMaster.Com.Tools;
using Model.Bean;

namespace EarlyEducationMaster.Com.Login
{
    /// <summary>
    /// 登录窗口：登录成功时 DialogResult 为 OK
    /// </summary>
    public class Login : Form
    {
        private TextBox textBoxUserName;
        private TextBox textBoxPassWord;
        private TextBox textBoxOrganCode;
        private Button buttonLogin;
        private Button buttonCancel;

        public Login()
        {
            InitializeComponent();
        }

        #region 检查更新

        /// <summary>
        /// 检查更新（由 Program 在工作线程调用）
        /// </summary>
        public void checkUpdate()
        {
            try
            {
                // 服务器版本比当前程序新时显示更新窗体：下载、删除 DeleteList 中的文件并解压到程序目录
                updateSoft.UpdateWin update = new updateSoft.UpdateWin();
                string version = update.GetVersons("Version");
                // Version compares each component as a number, so 1.2.10 counts as newer than
                // 1.2.9; an empty reply skips the update, and a malformed string throws into the
                // catch below.
                if (!string.IsNullOrEmpty(version) && new Version(version) > new Version(Application.ProductVersion))
                {
                    Application.Run(update);
                }
            }
            catch (Exception ex)
            {
                // 更新服务器不可用时只记日志，登录照常进行
                ExceptionClass.ExceptionHandle(ex);
            }
        }

        #endregion

        #region 登录

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // All three fields need non-blank text; the user name and organization code are
            // trimmed, but the password is passed exactly as typed.
            if (string.IsNullOrWhiteSpace(textBoxUserName.Text) || string.IsNullOrWhiteSpace(textBoxPassWord.Text) || string.IsNullOrWhiteSpace(textBoxOrganCode.Text))
            {
                new MsgBox().Show(this, "请输入用户名、密码和机构编码！", "Ok", "warning");
                return;
            }
            Splash.UserName = textBoxUserName.Text.Trim();
            Splash.PassWord = textBoxPassWord.Text;
            Splash.OrganCodeID = textBoxOrganCode.Text.Trim();
            Splash.Show();
            bool ok = Splash.Login();
            Splash.Close();
            if (ok)
            {
                // LoginInfo is filled before DialogResult is set, because setting it closes the
                // modal dialog and later code such as the desk window reads these values.
                LoadLoginInfo();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 登录成功后读取机构、机构配置和用户的快捷菜单
        /// </summary>
        private void LoadLoginInfo()
        {
            LoginInfo.organInfo = new BLL.Entity.organ().GetModel(LoginInfo.loginUser.organ_id);
            LoginInfo.deployInfo = new BLL.Entity.deploy().GetModel(LoginInfo.loginUser.organ_id);
            // 系统菜单缓存文件，放在主程序运行目录
            LoginInfo.cacheFilePath = Path.Combine(Application.StartupPath, "menu.dat");
            // If login runs again in the same process, old shortcuts are dropped first; entries
            // are keyed by menu id, so a duplicate id keeps the last one.
            LoginInfo.controlNameList.Clear();
            // 快捷菜单保存在 user_menu 表
            foreach (Model.Entity.menu item in new BLL.Entity.menu().GetManuListByUID(LoginInfo.loginUser.id))
            {
                LoginInfo.controlNameList[item.id] = item;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 窗体设计

        private void InitializeComponent()
        {
            Label labelTitle = new Label();
            Label labelUserName = new Label();
            Label labelPassWord = new Label();
            Label labelOrganCode = new Label();
            this.textBoxUserName = new TextBox();
            this.textBoxPassWord = new TextBox();
            this.textBoxOrganCode = new TextBox();
            this.buttonLogin = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            labelTitle.Font = new Font("微软雅黑", 14F, FontStyle.Bold);
            labelTitle.ForeColor = Color.FromArgb(29, 112, 145);
            labelTitle.Location = new Point(0, 15);
            labelTitle.Size = new Size(360, 30);
            labelTitle.Text = "启明早教管理大师";
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelUserName.Location = new Point(40, 68);
            labelUserName.Size = new Size(70, 20);
            labelUserName.Text = "用户名：";
            labelPassWord.Location = new Point(40, 103);
            labelPassWord.Size = new Size(70, 20);
            labelPassWord.Text = "密　码：";
            labelOrganCode.Location = new Point(40, 138);
            labelOrganCode.Size = new Size(70, 20);
            labelOrganCode.Text = "机构编码：";
            this.textBoxUserName.Location = new Point(115, 65);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new Size(200, 21);
            this.textBoxPassWord.Location = new Point(115, 100);
            this.textBoxPassWord.Name = "textBoxPassWord";
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxPassWord.Size = new Size(200, 21);
            this.textBoxOrganCode.Location = new Point(115, 135);
            this.textBoxOrganCode.Name = "textBoxOrganCode";
            this.textBoxOrganCode.Size = new Size(200, 21);
            this.buttonLogin.Location = new Point(115, 175);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new Size(90, 28);
            this.buttonLogin.Text = "登录";
            this.buttonLogin.Click += new EventHandler(this.buttonLogin_Click);
            this.buttonCancel.Location = new Point(225, 175);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(90, 28);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonLogin;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 225);
            this.Controls.Add(labelTitle);
            this.Controls.Add(labelUserName);
            this.Controls.Add(labelPassWord);
            this.Controls.Add(labelOrganCode);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.textBoxPassWord);
            this.Controls.Add(this.textBoxOrganCode);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
