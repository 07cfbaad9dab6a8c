/*
 * Borderless, topmost progress window with one centered status line; other threads update it
 * through StatusInfo, and it is closed through KillMe.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.Main
{
    /// <summary>
    /// 登录进度窗体（Splash 在自己的线程上显示）
    /// </summary>
    public class MainProgressForm : Form
    {
        private Label labelStatus;

        public MainProgressForm()
        {
            this.labelStatus = new Label();
            this.labelStatus.Dock = DockStyle.Fill;
            this.labelStatus.Font = new Font("微软雅黑", 10F);
            this.labelStatus.ForeColor = Color.FromArgb(29, 112, 145);
            this.labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.labelStatus.Text = "正在连接服务器，请稍候……";
            this.Controls.Add(this.labelStatus);
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 80);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "MainProgressForm";
        }

        /// <summary>
        /// 状态文字，可从其他线程设置
        /// </summary>
        public string StatusInfo
        {
            get { return this.labelStatus.Text; }
            set
            {
                // Off the UI thread the assignment goes through a synchronous Invoke, so the label
                // shows the new text when the setter returns; on the UI thread it is set directly.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate { this.labelStatus.Text = value; }));
                }
                else
                {
                    this.labelStatus.Text = value;
                }
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        public void KillMe(object o, EventArgs e)
        {
            // The sender and event-args parameters match EventHandler, so KillMe can be subscribed
            // to an event or passed where a handler is expected.
            this.Close();
        }
    }
}
