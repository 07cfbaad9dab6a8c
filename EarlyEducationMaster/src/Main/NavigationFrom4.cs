/*
 * A transparent user control showing a help background image with one hand-cursor panel; clicking
 * the panel opens ClassRoomAddEdit as a modal, topmost dialog, and moving the pointer onto or off
 * the panel swaps its background between two resource images.
 */
namespace EarlyEducationMaster.Com.Main
{
    using Common;
    using EarlyEducationMaster.Com.Manage.ClassRoom;
    using Model.Bean;
    using Model.Entity;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class NavigationFrom4 : UserControl
    {
        private IContainer components = null;
        private Form fm;
        private Panel panel11;

        public NavigationFrom4(Form f)
        {
            this.fm = f;
            this.InitializeComponent();
        }

        private void panel11_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks here until the ClassRoomAddEdit window is closed, so nothing else
            // on this control reacts meanwhile.
            new ClassRoomAddEdit { TopLevel = true, TopMost = true }.ShowDialog();
        }

        private void panel11_MouseEnter(object sender, EventArgs e)
        {
            this.panel11.BackgroundImage = EarlyEducationMaster.Properties.Resources.进入功能2;
        }

        private void panel11_MouseLeave(object sender, EventArgs e)
        {
            // Restores the image InitializeComponent sets, so the panel looks as it did before the
            // pointer entered.
            this.panel11.BackgroundImage = EarlyEducationMaster.Properties.Resources.进入功能1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel11 = new Panel();
            base.SuspendLayout();
            this.panel11.BackColor = Color.Transparent;
            this.panel11.BackgroundImage = EarlyEducationMaster.Properties.Resources.进入功能1;
            this.panel11.BackgroundImageLayout = ImageLayout.Center;
            this.panel11.Cursor = Cursors.Hand;
            this.panel11.Location = new Point(650, 0x19d);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(0x70, 0x2f);
            this.panel11.TabIndex = 0x15;
            this.panel11.Click += new EventHandler(this.panel11_Click);
            this.panel11.MouseEnter += new EventHandler(this.panel11_MouseEnter);
            this.panel11.MouseLeave += new EventHandler(this.panel11_MouseLeave);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = EarlyEducationMaster.Properties.Resources.help1;
            base.Controls.Add(this.panel11);
            base.Name = "NavigationFrom2";
            base.Size = new Size(0x3da, 0x24a);
            base.ResumeLayout(false);
        }
    }
}
