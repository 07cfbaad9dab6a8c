/*
 * Round-rectangle window regions built in managed code: CreateRoundRectRgn builds a GDI+ Region
 * and files it in a static table under a new integer handle, and SetWindowRgn takes that handle,
 * removes the region from the table and assigns it to the control. Handles must come from
 * CreateRoundRectRgn and are applied once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EarlyEducationMaster
{
    /// <summary>
    /// 窗体圆角区域。user32/gdi32 的同名函数在托管代码里完成：区域保存在字典中，以句柄号取用
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// Every access locks on this dictionary, so allocating and consuming handles stays
        /// consistent across threads.
        /// </summary>
        private static readonly Dictionary<int, Region> regions = new Dictionary<int, Region>();
        /// <summary>
        /// Incremented before use, so the first handle is 1 and 0 never names a region.
        /// </summary>
        private static int lastHandle;

        /// <summary>
        /// 创建圆角矩形区域，返回区域句柄
        /// </summary>
        public static int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int width, int height)
        {
            GraphicsPath path = new GraphicsPath();
            // Size and corners are clamped to at least 1 and corners to the box size; e.g.
            // (0,0,200,100) with 20×20 corners puts the arcs at (0,0), (180,0), (180,80) and
            // (0,80).
            int w = Math.Max(x2 - x1, 1), h = Math.Max(y2 - y1, 1);
            int dx = Math.Max(Math.Min(width, w), 1), dy = Math.Max(Math.Min(height, h), 1);
            path.AddArc(x1, y1, dx, dy, 180, 90);
            path.AddArc(x1 + w - dx, y1, dx, dy, 270, 90);
            path.AddArc(x1 + w - dx, y1 + h - dy, dx, dy, 0, 90);
            path.AddArc(x1, y1 + h - dy, dx, dy, 90, 90);
            path.CloseFigure();
            lock (regions)
            {
                lastHandle++;
                regions[lastHandle] = new Region(path);
                return lastHandle;
            }
        }

        /// <summary>
        /// 把区域设给窗口，区域随之交给窗口
        /// </summary>
        public static int SetWindowRgn(IntPtr hWnd, int hRgn, bool bRedraw)
        {
            Region region;
            lock (regions)
            {
                // The handle is removed as soon as it is found, so it serves one window only; an
                // unknown handle returns 0.
                if (!regions.TryGetValue(hRgn, out region))
                {
                    return 0;
                }
                regions.Remove(hRgn);
            }
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return 0;
            }
            control.Region = region;
            if (bRedraw)
            {
                control.Invalidate();
            }
            return 1;
        }
    }
}
