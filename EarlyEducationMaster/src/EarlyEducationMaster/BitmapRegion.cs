/*
 * Two static helpers: one shows or hides a WinForms control by its window handle instead of
 * animating it, and one returns a brightened or darkened copy of an image through a GDI+ color
 * matrix. Neither keeps state between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EarlyEducationMaster
{
    /// <summary>
    /// 图片与窗口效果
    /// </summary>
    public static class BitmapRegion
    {
        /// <summary>
        /// Flag bits for dwFlags; AnimateWindow tests AW_HIDE with a bitwise AND, so flags may be
        /// combined with |.
        /// </summary>
        public const int AW_HOR_POSITIVE = 0x0001;
        public const int AW_HOR_NEGATIVE = 0x0002;
        public const int AW_VER_POSITIVE = 0x0004;
        public const int AW_VER_NEGATIVE = 0x0008;
        public const int AW_CENTER = 0x0010;
        public const int AW_HIDE = 0x10000;
        public const int AW_ACTIVE = 0x20000;
        public const int AW_SLIDE = 0x40000;
        public const int AW_BLEND = 0x80000;

        /// <summary>
        /// 动画显示窗口：这里不做动画，直接显示（AW_HIDE 时隐藏）。
        /// 在 Load 中调用时窗口正在显示，所以显示放到消息队列里，窗口已显示则不再处理
        /// </summary>
        public static bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags)
        {
            // Only a handle that belongs to a control in this process resolves here; any other
            // handle returns false with nothing changed.
            Control control = Control.FromHandle(hwnd);
            if (control == null)
            {
                return false;
            }
            if ((dwFlags & AW_HIDE) != 0)
            {
                control.Visible = false;
            }
            else
            {
                // BeginInvoke posts the show so it runs after the current message, such as a Load
                // handler, has finished; the Visible check skips it if the window was shown
                // meanwhile.
                control.BeginInvoke(new MethodInvoker(delegate
                {
                    if (!control.Visible)
                    {
                        control.Visible = true;
                    }
                }));
            }
            return true;
        }

        /// <summary>
        /// 调整亮度，返回调整后的副本
        /// </summary>
        /// <param name="image">原图</param>
        /// <param name="value">亮度增量（-255 ~ 255）</param>
        public static Image AdjustBrightness(Image image, int value)
        {
            if (image == null)
            {
                return null;
            }
            // The increment is scaled to the 0–1 color range and added to red, green and blue by
            // the matrix's last row, leaving alpha alone; e.g. value 51 gives v = 0.2, so a
            // channel at 200 becomes 251.
            float v = value / 255f;
            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(new ColorMatrix(new float[][]
            {
                new float[] { 1, 0, 0, 0, 0 },
                new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { v, v, v, 0, 1 }
            }));
            // Drawing into a new bitmap leaves the source image untouched; the caller owns the
            // returned copy.
            Bitmap bitmap = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return bitmap;
        }
    }
}
