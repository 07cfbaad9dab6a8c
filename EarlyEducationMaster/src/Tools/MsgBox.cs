/*
 * Shows a modal message dialog whose icon, caption and button set are chosen by name strings. Show
 * goes through ShowThread, which moves the call to the owner's UI thread when needed. ShowDialog
 * then fills in the text, parses the two names into enums, rebuilds the buttons, and maps the
 * dialog result to a bool.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.Tools
{
    /// <summary>
    /// 消息提示框（模态）
    /// </summary>
    public class MsgBox : Form
    {
        private Label labelText;
        private PictureBox pictureBoxIcon;
        private FlowLayoutPanel panelButtons;

        public MsgBox()
        {
            this.labelText = new Label();
            this.pictureBoxIcon = new PictureBox();
            this.panelButtons = new FlowLayoutPanel();
            this.pictureBoxIcon.Location = new Point(20, 22);
            this.pictureBoxIcon.Size = new Size(32, 32);
            this.labelText.Location = new Point(64, 20);
            this.labelText.Size = new Size(290, 70);
            this.labelText.Font = new Font("微软雅黑", 9F);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Height = 36;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.panelButtons);
            this.BackColor = Color.White;
            this.ClientSize = new Size(370, 136);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "MsgBox";
        }

        #region 显示

        /// <summary>
        /// 模态显示提示框
        /// </summary>
        /// <param name="owner">父窗口，可为 null</param>
        /// <param name="text">提示内容</param>
        /// <param name="buttonType">Ok、OkCancel、YesNo</param>
        /// <param name="boxType">success、error、warning、question</param>
        /// <returns>点击“确定”或“是”时为 true</returns>
        public bool Show(IWin32Window owner, string text, string buttonType, string boxType)
        {
            // Same as ShowThread, so it can also be called from worker threads.
            return ShowThread(owner, text, buttonType, boxType);
        }

        /// <summary>
        /// 模态显示提示框
        /// </summary>
        public bool ShowDialog(IWin32Window owner, string text, string buttonType, string boxType)
        {
            this.labelText.Text = text;
            // Enum.Parse matches names case-sensitively and throws ArgumentException for an
            // unknown name, before the form is shown.
            this.SetIcon((MsgBoxType)Enum.Parse(typeof(MsgBoxType), boxType));
            this.SetButtons((MsgButtonType)Enum.Parse(typeof(MsgButtonType), buttonType));
            // Without an owner the box centres on the screen; with one it centres over the owner.
            this.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            DialogResult result = owner == null ? base.ShowDialog() : base.ShowDialog(owner);
            // Only OK and Yes count as true. No, Cancel, and closing by the title bar (which gives
            // Cancel) all return false.
            return result == DialogResult.OK || result == DialogResult.Yes;
        }

        /// <summary>
        /// 从工作线程显示：交给父窗口所在线程显示
        /// </summary>
        public bool ShowThread(IWin32Window owner, string text, string buttonType, string boxType)
        {
            // Only an owner that is a Control can be marshalled. Invoke blocks the worker until
            // the dialog closes on the owner's thread and returns its boxed bool. Any other owner
            // shows the box on the calling thread.
            Control control = owner as Control;
            if (control != null && control.InvokeRequired)
            {
                return (bool)control.Invoke(new Func<IWin32Window, string, string, string, bool>(this.ShowDialog), owner, text, buttonType, boxType);
            }
            return ShowDialog(owner, text, buttonType, boxType);
        }

        #endregion

        #region 图标与按钮

        private void SetIcon(MsgBoxType type)
        {
            // Success uses the information icon; question and any unmatched value fall to the
            // default.
            switch (type)
            {
                case MsgBoxType.success:
                    this.Text = "提示";
                    this.pictureBoxIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MsgBoxType.error:
                    this.Text = "错误";
                    this.pictureBoxIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MsgBoxType.warning:
                    this.Text = "警告";
                    this.pictureBoxIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                default:
                    this.Text = "询问";
                    this.pictureBoxIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
            }
        }

        private void SetButtons(MsgButtonType type)
        {
            // Clearing first keeps buttons from an earlier showing of this instance from piling
            // up.
            this.panelButtons.Controls.Clear();
            // The panel flows right to left, so the first button added sits rightmost. With
            // OkCancel, the Cancel button is at the right and OK is to its left. The affirmative
            // button becomes AcceptButton, so Enter picks it.
            switch (type)
            {
                case MsgButtonType.OkCancel:
                    this.AddButton("取消", DialogResult.Cancel);
                    this.AcceptButton = this.AddButton("确定", DialogResult.OK);
                    break;
                case MsgButtonType.YesNo:
                    this.AddButton("否", DialogResult.No);
                    this.AcceptButton = this.AddButton("是", DialogResult.Yes);
                    break;
                default:
                    this.AcceptButton = this.AddButton("确定", DialogResult.OK);
                    break;
            }
        }

        /// <summary>
        /// Adds a 75x25 button that closes the modal form with the given result. It returns the
        /// button so the caller can make it AcceptButton.
        /// </summary>
        private Button AddButton(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.Size = new Size(75, 25);
            this.panelButtons.Controls.Add(button);
            return button;
        }

        #endregion
    }
}
