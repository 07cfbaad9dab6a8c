/*
 * Shows a small progress window that, once displayed, runs SoftUpdate's Update on a background
 * thread and closes with DialogResult.OK when the finish event fires. Progress and finish events
 * come from that worker thread and are re-posted to the UI thread before they touch controls.
 * GetVersons reads one key=value entry from the version file downloaded from the UpdateUrl
 * setting.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace updateSoft
{
    /// <summary>
    /// 更新进度委托
    /// </summary>
    /// <param name="msg">进度信息</param>
    /// <param name="prog">进度(0-100,-1为出错)</param>
    public delegate void UpdateFromState(object msg, int prog);

    /// <summary>
    /// 更新完成委托
    /// </summary>
    public delegate void UpdateState();

    /// <summary>
    /// 软件更新进度窗体
    /// </summary>
    public partial class UpdateWin : Form
    {
        public UpdateWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体显示后开始下载更新
        /// </summary>
        private void UpdateWin_Shown(object sender, EventArgs e)
        {
            SoftUpdate app = new SoftUpdate(Application.ExecutablePath, Application.ProductName, this);
            // Handlers are attached before the thread starts, so no progress or finish event can
            // be raised before a listener is attached.
            app.UpdateFromState += new UpdateFromState(ShowState);
            app.UpdateFinish += new UpdateState(UpdateFinish);
            Thread thread = new Thread(app.Update);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 显示更新进度
        /// </summary>
        private void ShowState(object msg, int prog)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateFromState(ShowState), msg, prog);
                return;
            }
            labelState.Text = msg.ToString();
            // A negative progress such as -1 updates only the text. Values above 100 are clamped,
            // since a ProgressBar's default Maximum is 100 and Value throws beyond it.
            if (prog >= 0)
            {
                progressBarState.Value = Math.Min(prog, 100);
            }
        }

        /// <summary>
        /// 更新完成,关闭窗体
        /// </summary>
        private void UpdateFinish()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateState(UpdateFinish));
                return;
            }
            // DialogResult is set before Close so that a ShowDialog caller sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 读取更新服务器版本文件中的值(每行 key=value,如 Version=1.0.1、Download=更新包地址)
        /// </summary>
        /// <param name="key">键</param>
        public string GetVersons(string key)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                foreach (string line in client.DownloadString(GetConfig("UpdateUrl")).Split('\n'))
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && line.Substring(0, i).Trim() == key)
                    {
                        return line.Substring(i + 1).Trim();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 读取本地配置(appSettings)
        /// </summary>
        /// <param name="key">键</param>
        public static string GetConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
