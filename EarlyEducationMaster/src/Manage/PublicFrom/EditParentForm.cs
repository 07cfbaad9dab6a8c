/*
 * Provides a borderless base dialog with a draggable title bar, a tip line, a fill content panel
 * and OK/Cancel buttons. Subclasses set labelTitle and labelTip, add their controls to panelCnter
 * and override buttonSubmit_Click. Cancel and the close button share one handler that closes the
 * form. mouseDownPoint links the title bar's MouseDown and MouseMove handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.Manage.PublicFrom
{
    /// <summary>
    /// 编辑类父窗口：标题栏、提示栏、内容区、底部确定/取消按钮
    /// </summary>
    public class EditParentForm : Form
    {
        //windows系统消息，表示窗体发生移动
        public const int WM_SYSCOMMAND = 0x0112;

        protected Panel panelBase;
        protected Panel panelTop;
        protected Label labelTitle;
        protected Panel panelButton1;
        protected Button buttonClose;
        protected Panel panelMiddleTop;
        protected Label labelTip;
        protected Panel panelCnter;
        protected Panel panelBottom;
        protected Panel panelButton2;
        protected Button buttonSubmit;
        protected Button buttonCancel;

        /// <summary>
        /// 拖动标题栏时鼠标按下的位置
        /// </summary>
        private Point mouseDownPoint;

        public EditParentForm()
        {
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// 确定按钮，由子窗口重写
        /// </summary>
        protected virtual void buttonSubmit_Click(object sender, EventArgs e)
        {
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

        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Stored in panelTop coordinates; MouseMove measures the drag against it.
            mouseDownPoint = e.Location;
        }

        /// <summary>
        /// 无边框窗体，按住标题栏移动窗口
        /// </summary>
        private void panelTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Because panelTop moves with the form, the grab offset stays fixed. Pressing at
                // (100,10) and moving to (130,15) shifts the form by (30,5).
                this.Location = new Point(this.Left + e.X - mouseDownPoint.X, this.Top + e.Y - mouseDownPoint.Y);
            }
        }

        #endregion

        #region 窗体设计

        /// <summary>
        /// The docked panels are added with panelCnter first, because WinForms docks the last-added
        /// control first. Top and Bottom claim their space, and panelCnter fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBase = new Panel();
            this.panelTop = new Panel();
            this.labelTitle = new Label();
            this.panelButton1 = new Panel();
            this.buttonClose = new Button();
            this.panelMiddleTop = new Panel();
            this.labelTip = new Label();
            this.panelCnter = new Panel();
            this.panelBottom = new Panel();
            this.panelButton2 = new Panel();
            this.buttonSubmit = new Button();
            this.buttonCancel = new Button();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelButton2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.BackColor = Color.White;
            this.panelBase.Controls.Add(this.panelCnter);
            this.panelBase.Controls.Add(this.panelBottom);
            this.panelBase.Controls.Add(this.panelMiddleTop);
            this.panelBase.Controls.Add(this.panelTop);
            this.panelBase.Dock = DockStyle.Fill;
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new Size(500, 400);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.FromArgb(163, 228, 247);
            this.panelTop.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top1;
            this.panelTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelTop.Controls.Add(this.panelButton1);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(500, 35);
            this.panelTop.MouseDown += new MouseEventHandler(this.panelTop_MouseDown);
            this.panelTop.MouseMove += new MouseEventHandler(this.panelTop_MouseMove);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.Font = new Font("宋体", 10F, FontStyle.Bold);
            this.labelTitle.ForeColor = Color.FromArgb(29, 112, 145);
            this.labelTitle.Location = new Point(10, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "标题";
            // 
            // panelButton1
            // 
            this.panelButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelButton1.BackColor = Color.Transparent;
            this.panelButton1.Controls.Add(this.buttonClose);
            this.panelButton1.Location = new Point(435, 0);
            this.panelButton1.Name = "panelButton1";
            this.panelButton1.Size = new Size(65, 30);
            // 
            // buttonClose
            // 
            this.buttonClose.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
            this.buttonClose.BackgroundImageLayout = ImageLayout.Center;
            this.buttonClose.Cursor = Cursors.Hand;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Location = new Point(30, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(33, 25);
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "×";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseEnter += new EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new EventHandler(this.buttonClose_MouseLeave);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Controls.Add(this.labelTip);
            this.panelMiddleTop.Dock = DockStyle.Top;
            this.panelMiddleTop.Name = "panelMiddleTop";
            this.panelMiddleTop.Size = new Size(500, 54);
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.ForeColor = Color.FromArgb(50, 50, 50);
            this.labelTip.Location = new Point(20, 20);
            this.labelTip.Name = "labelTip";
            this.labelTip.Text = "提示";
            // 
            // panelCnter
            // 
            this.panelCnter.Dock = DockStyle.Fill;
            this.panelCnter.Name = "panelCnter";
            // 
            // panelBottom
            // 
            this.panelBottom.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_bottom1;
            this.panelBottom.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelBottom.Controls.Add(this.panelButton2);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(500, 41);
            // 
            // panelButton2
            // 
            this.panelButton2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelButton2.BackColor = Color.Transparent;
            this.panelButton2.Controls.Add(this.buttonCancel);
            this.panelButton2.Controls.Add(this.buttonSubmit);
            this.panelButton2.Location = new Point(336, 4);
            this.panelButton2.Name = "panelButton2";
            this.panelButton2.Size = new Size(160, 33);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonSubmit.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonSubmit.Cursor = Cursors.Hand;
            this.buttonSubmit.FlatStyle = FlatStyle.Flat;
            this.buttonSubmit.Location = new Point(2, 3);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new Size(75, 27);
            this.buttonSubmit.Text = "确定";
            this.buttonSubmit.Click += new EventHandler(this.buttonSubmit_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonCancel.Cursor = Cursors.Hand;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Location = new Point(82, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 27);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new EventHandler(this.buttonClose_Click);
            // 
            // EditParentForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 400);
            this.Controls.Add(this.panelBase);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "EditParentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EditParentForm";
            this.panelBase.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelButton1.ResumeLayout(false);
            this.panelMiddleTop.ResumeLayout(false);
            this.panelMiddleTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelButton2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
