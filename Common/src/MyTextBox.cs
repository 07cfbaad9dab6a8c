/*
 * Draws a one-pixel border over a TextBox after each paint, in ActiveColor while it has focus and
 * InactiveColor otherwise. The focus handlers invalidate the control so that the border is
 * repainted in the new color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 获得焦点和失去焦点时边框颜色不同的文本框
    /// </summary>
    public class MyTextBox : TextBox
    {
        /// <summary>
        /// Windows message number of the paint message.
        /// </summary>
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// 获得焦点时的边框颜色
        /// </summary>
        public Color ActiveColor { get; set; }

        /// <summary>
        /// 失去焦点时的边框颜色
        /// </summary>
        public Color InactiveColor { get; set; }

        public MyTextBox()
        {
            ActiveColor = Color.FromArgb(170, 230, 248);
            InactiveColor = Color.FromArgb(175, 183, 184);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The base paint runs first so the border is drawn on top of the text box's own
            // drawing.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(Focused ? ActiveColor : InactiveColor))
                {
                    // Subtracting 1 keeps the right and bottom edges inside the control; a 100 by
                    // 20 box gets a rectangle from (0,0) to (99,19).
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
