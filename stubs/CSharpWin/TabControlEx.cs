// Stand-in for CSharpWin.TabControlEx, the skinned tab control of the third-party CSharpWin
// library (not served by NuGet). It keeps the colour properties that the designers set and
// otherwise behaves as the plain TabControl it derives from.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CSharpWin
{
    /// <summary>
    /// 带颜色设置的选项卡控件（替身）
    /// </summary>
    public class TabControlEx : TabControl
    {
        private Color _arrowColor = Color.FromArgb(0, 79, 125);
        private Color _baseColor = Color.FromArgb(166, 222, 255);
        private Color _borderColor = Color.FromArgb(23, 169, 254);

        /// <summary>
        /// 箭头颜色
        /// </summary>
        [DefaultValue(typeof(Color), "0, 79, 125")]
        public Color ArrowColor
        {
            get { return _arrowColor; }
            set { _arrowColor = value; Invalidate(); }
        }

        /// <summary>
        /// 基础颜色
        /// </summary>
        [DefaultValue(typeof(Color), "166, 222, 255")]
        public Color BaseColor
        {
            get { return _baseColor; }
            set { _baseColor = value; Invalidate(); }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "23, 169, 254")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }
    }
}
