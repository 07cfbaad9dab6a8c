/*
 * Borderless base window for list and search screens with a left category panel; the designer
 * builds the header, search bar, toolbar, list and bottom panels, and this code adds their
 * behavior. The form starts fully transparent and shows only when Shown fires. Dragging the header
 * with the left button moves the window through Win32 messages, and the header buttons swap images
 * on hover. The search and reset buttons share hover handlers that brighten their image on enter
 * and restore it from the img field on leave.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace EarlyEducationMaster.Com.PublicFrom
{
    /// <summary>
    /// 查询列表类父窗口2带左侧分类列表
    /// </summary>
    public partial class ListParentForm2 : Form
    {
        #region 重写类方法

        /// <summary>
        /// 释放鼠标捕捉
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// 发送windows消息
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        //windows系统消息，表示窗体发生移动
        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// This is added to SC_MOVE to build the wParam for WM_SYSCOMMAND in panelTop_MouseMove.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;


        #endregion

        #region 公共字段

        /// <summary>
        /// 图片变亮用
        /// </summary>
        private Image img;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public ListParentForm2()
        {
            // The designer creates every panel used below, so it must run before the reflection
            // calls touch panelHead and panelCenterBg.
            InitializeComponent();

            this.DoubleBuffered = true; //设置本窗体

            // Zero opacity keeps the window invisible while the constructor and derived forms
            // finish setup; ListParentForm_Shown raises it again.
            this.Opacity = 0;//设置为透明

            // Panel.DoubleBuffered is protected, so it is set through reflection with NonPublic
            // and Instance binding flags; the same lookup is repeated for the form and for each
            // panel.
            this.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, true, null);
            this.panelHead.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.panelHead, true, null);
            this.panelCenterBg.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.panelCenterBg, true, null); ;

            // The window text is copied once here, so a later change to labelTitle does not update
            // Text.
            this.Text = this.labelTitle.Text;//设置标题值

        }

        #endregion

        #region 公共方法

        #region  头部区域

        /// <summary>
        /// 鼠标移动操作，移动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelTop_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the window; hovering or other buttons fall through.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The mouse capture held by the header panel is released first, so the system move
            // loop can take the mouse.
            ReleaseCapture();
            // SC_MOVE plus HTCAPTION gives 0xF012, which makes the window move as if its caption
            // were dragged, until the button is released.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void ListParentForm_Shown(object sender, EventArgs e)
        {
            // Form.Opacity ranges from 0.0 to 1.0, so 100 ends up as full opacity.
            this.Opacity = 100;
        }

        private void buttonMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void buttonMin_MouseEnter(object sender, EventArgs e)
        {
            buttonMin.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.最小化1;
        }

        private void buttonMin_MouseLeave(object sender, EventArgs e)
        {
            buttonMin.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.最小化;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            this.buttonClose.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.CloseRed;
        }


        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            this.buttonClose.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 鼠标悬浮时的效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublicMouseEnter(object sender, EventArgs e)
        {
            // This matches the exact runtime type name, so a subclass of Button or PictureBox hits
            // no case and gets no effect.
            switch (sender.GetType().Name)
            {
                case "Button":
                    Button btn = sender as Button;
                    if (btn != null)  //变亮
                    {
                        // The unbrightened image is kept in the single img field, which is shared
                        // by every control wired to these handlers.
                        img = btn.BackgroundImage;
                        btn.BackgroundImage = BitmapRegion.AdjustBrightness(img, 10);
                    }
                    break;
                case "PictureBox":
                    PictureBox picBox = sender as PictureBox;
                    if (picBox != null)  //变亮
                    {
                        img = picBox.BackgroundImage;
                        picBox.BackgroundImage = BitmapRegion.AdjustBrightness(img, 10);
                    }
                    break;
            }
        }

        /// <summary>
        /// 鼠标移开的效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublicMouseLeave(object sender, EventArgs e)
        {
            switch (sender.GetType().Name)
            {
                case "Button":
                    Button btn = sender as Button;
                    if (btn != null)  //恢复原来状态
                    {
                        // Puts back the image that PublicMouseEnter stored before brightening.
                        btn.BackgroundImage = img;
                    }
                    break;
                case "PictureBox":
                    PictureBox picBox = sender as PictureBox;
                    if (picBox != null)  //恢复原来状态
                    {
                        picBox.BackgroundImage = img;
                    }
                    break;
            }
        }
        #endregion 公共方法

        #endregion

    }
}
