/*
 * Provides a borderless list window with a top bar that drags the window and holds the minimize
 * and close buttons, a filled content area, and a bottom bar. Subclasses reach the panels through
 * the protected fields and add their own controls to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.PublicFrom
{
    /// <summary>
    /// 查询列表类父窗口3：标题栏、内容区、底部栏
    /// </summary>
    public class ListParentForm3 : Form
    {
        protected Panel panelBaseBg;
        protected Panel panelInsideBg;
        protected Panel panelTop;
        protected Panel panelTop1;
        protected Label labelTitle;
        protected Button buttonMin;
        protected Button buttonClose;
        protected Panel panelCenterListBg;
        protected Panel panelCenterList;
        protected Panel panelBottom;

        /// <summary>
        /// 拖动标题栏时鼠标按下的位置
        /// </summary>
        private Point mouseDownPoint;

        public ListParentForm3()
        {
            InitializeComponent();
        }

        #region 头部区域

        private void panelTop1_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point in panelTop1 coordinates. Presses on the title label or the
            // buttons go to those controls, not to this handler.
            mouseDownPoint = e.Location;
        }

        /// <summary>
        /// 无边框窗体，按住标题栏移动窗口
        /// </summary>
        private void panelTop1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Shifts the form by the cursor's offset from the press point. Pressed at (100,
                // 10) and moved to (130, 15), the form moves 30 right and 5 down.
                this.Location = new Point(this.Left + e.X - mouseDownPoint.X, this.Top + e.Y - mouseDownPoint.Y);
            }
        }

        private void buttonMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void buttonMin_MouseEnter(object sender, EventArgs e)
        {
            buttonMin.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.最小化1;
        }

        /// <summary>
        /// Restores the design-time image, undoing the hover swap.
        /// </summary>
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

        #region 窗体设计

        /// <summary>
        /// Docking runs from the last-added control backward, so panelTop and panelBottom claim
        /// their edges before panelCenterListBg fills the rest. The 1-pixel padding on panelBaseBg
        /// leaves a blue border around the white inner panel, which is why the inner widths are
        /// 998.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBaseBg = new Panel();
            this.panelInsideBg = new Panel();
            this.panelTop = new Panel();
            this.panelTop1 = new Panel();
            this.labelTitle = new Label();
            this.buttonMin = new Button();
            this.buttonClose = new Button();
            this.panelCenterListBg = new Panel();
            this.panelCenterList = new Panel();
            this.panelBottom = new Panel();
            this.panelBaseBg.SuspendLayout();
            this.panelInsideBg.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelTop1.SuspendLayout();
            this.panelCenterListBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseBg
            // 
            this.panelBaseBg.BackColor = Color.FromArgb(44, 171, 212);
            this.panelBaseBg.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_base_bg;
            this.panelBaseBg.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelBaseBg.Controls.Add(this.panelInsideBg);
            this.panelBaseBg.Dock = DockStyle.Fill;
            this.panelBaseBg.Name = "panelBaseBg";
            this.panelBaseBg.Padding = new Padding(1);
            this.panelBaseBg.Size = new Size(1000, 569);
            // 
            // panelInsideBg
            // 
            this.panelInsideBg.BackColor = Color.White;
            this.panelInsideBg.Controls.Add(this.panelCenterListBg);
            this.panelInsideBg.Controls.Add(this.panelBottom);
            this.panelInsideBg.Controls.Add(this.panelTop);
            this.panelInsideBg.Dock = DockStyle.Fill;
            this.panelInsideBg.Name = "panelInsideBg";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelTop1);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(998, 35);
            // 
            // panelTop1
            // 
            this.panelTop1.BackColor = Color.FromArgb(163, 228, 247);
            this.panelTop1.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top1;
            this.panelTop1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelTop1.Controls.Add(this.buttonMin);
            this.panelTop1.Controls.Add(this.buttonClose);
            this.panelTop1.Controls.Add(this.labelTitle);
            this.panelTop1.Dock = DockStyle.Top;
            this.panelTop1.Name = "panelTop1";
            this.panelTop1.Size = new Size(998, 34);
            this.panelTop1.MouseDown += new MouseEventHandler(this.panelTop1_MouseDown);
            this.panelTop1.MouseMove += new MouseEventHandler(this.panelTop1_MouseMove);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.Font = new Font("宋体", 10F, FontStyle.Bold);
            this.labelTitle.ForeColor = Color.FromArgb(29, 112, 145);
            this.labelTitle.Location = new Point(5, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "标题";
            // 
            // buttonMin
            // 
            this.buttonMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonMin.BackColor = Color.Transparent;
            this.buttonMin.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.最小化;
            this.buttonMin.BackgroundImageLayout = ImageLayout.Center;
            this.buttonMin.Cursor = Cursors.Hand;
            this.buttonMin.FlatStyle = FlatStyle.Flat;
            this.buttonMin.Location = new Point(934, 0);
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.Size = new Size(27, 25);
            this.buttonMin.TabStop = false;
            this.buttonMin.Text = "－";
            this.buttonMin.Click += new EventHandler(this.buttonMin_Click);
            this.buttonMin.MouseEnter += new EventHandler(this.buttonMin_MouseEnter);
            this.buttonMin.MouseLeave += new EventHandler(this.buttonMin_MouseLeave);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.BackColor = Color.Transparent;
            this.buttonClose.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
            this.buttonClose.BackgroundImageLayout = ImageLayout.Center;
            this.buttonClose.Cursor = Cursors.Hand;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Location = new Point(961, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(33, 25);
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "×";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseEnter += new EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new EventHandler(this.buttonClose_MouseLeave);
            // 
            // panelCenterListBg
            // 
            this.panelCenterListBg.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelCenterListBg.Controls.Add(this.panelCenterList);
            this.panelCenterListBg.Dock = DockStyle.Fill;
            this.panelCenterListBg.Name = "panelCenterListBg";
            // 
            // panelCenterList
            // 
            this.panelCenterList.BackColor = Color.Transparent;
            this.panelCenterList.Dock = DockStyle.Fill;
            this.panelCenterList.Name = "panelCenterList";
            // 
            // panelBottom
            // 
            this.panelBottom.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_bottom1;
            this.panelBottom.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(998, 30);
            // 
            // ListParentForm3
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(1000, 569);
            this.Controls.Add(this.panelBaseBg);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ListParentForm3";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ListParentForm3";
            this.panelBaseBg.ResumeLayout(false);
            this.panelInsideBg.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop1.ResumeLayout(false);
            this.panelTop1.PerformLayout();
            this.panelCenterListBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
