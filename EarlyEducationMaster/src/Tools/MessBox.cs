/*
 * Builds in code a fixed-size modal notice that the database server cannot be reached, with a
 * single OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.Tools
{
    /// <summary>
    /// 数据库无法连接的提示框，确定后由调用方退出程序
    /// </summary>
    public class MessBox : Form
    {
        public MessBox()
        {
            Label labelText = new Label();
            labelText.Text = "无法连接数据库服务器，请检查网络或联系管理员。\r\n点击“确定”退出程序。";
            labelText.Font = new Font("微软雅黑", 9F);
            labelText.Location = new Point(20, 20);
            labelText.Size = new Size(330, 50);
            Button buttonOk = new Button();
            buttonOk.Text = "确定";
            // With DialogResult set, a click closes a form shown by ShowDialog and returns OK,
            // without needing a Click handler.
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(275, 80);
            buttonOk.Size = new Size(75, 25);
            this.Controls.Add(labelText);
            this.Controls.Add(buttonOk);
            // Enter also triggers the OK button. Closing through the title bar returns Cancel
            // instead, so callers see Cancel rather than OK.
            this.AcceptButton = buttonOk;
            this.BackColor = Color.White;
            this.ClientSize = new Size(370, 118);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.Name = "MessBox";
        }
    }
}
