/*
 * Adds a search bar, a search/reset button bar and a toolbar strip to the ListParentForm3 layout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.PublicFrom
{
    /// <summary>
    /// 查询列表类父窗口：在 ListParentForm3 上加查询栏（名称、查询和重置按钮）和工具栏
    /// </summary>
    public class ListParentForm : ListParentForm3
    {
        protected Panel panelTop2;
        protected Label labelSearchName;
        protected Common.MyTextBox myTextBoxSearchValue;
        protected Panel panelTop3;
        protected Button buttonSeach;
        protected Button button1;
        protected Panel panelCenterToolStrip;

        public ListParentForm()
        {
            InitializeComponent();
        }

        #region 窗体设计

        /// <summary>
        /// panelTop grows to 137 = 35 + 60 + 42. SendToBack makes the title bar dock first, and
        /// BringToFront makes the list dock last so it fills the space below the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop2 = new Panel();
            this.labelSearchName = new Label();
            this.myTextBoxSearchValue = new Common.MyTextBox();
            this.panelTop3 = new Panel();
            this.buttonSeach = new Button();
            this.button1 = new Button();
            this.panelCenterToolStrip = new Panel();
            this.panelTop.SuspendLayout();
            this.panelTop2.SuspendLayout();
            this.panelTop3.SuspendLayout();
            this.panelCenterListBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop：标题栏在上，其下依次为查询栏、按钮栏
            // 
            this.panelTop.Controls.Add(this.panelTop3);
            this.panelTop.Controls.Add(this.panelTop2);
            this.panelTop1.SendToBack();
            this.panelTop.Size = new Size(998, 137);
            // 
            // panelTop2
            // 
            this.panelTop2.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top3;
            this.panelTop2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelTop2.Controls.Add(this.myTextBoxSearchValue);
            this.panelTop2.Controls.Add(this.labelSearchName);
            this.panelTop2.Dock = DockStyle.Top;
            this.panelTop2.Name = "panelTop2";
            this.panelTop2.Size = new Size(998, 60);
            // 
            // labelSearchName
            // 
            this.labelSearchName.AutoSize = true;
            this.labelSearchName.BackColor = Color.Transparent;
            this.labelSearchName.Font = new Font("宋体", 10F, FontStyle.Bold);
            this.labelSearchName.ForeColor = Color.FromArgb(29, 112, 145);
            this.labelSearchName.Location = new Point(43, 24);
            this.labelSearchName.Name = "labelSearchName";
            this.labelSearchName.Text = "查询名称：";
            // 
            // myTextBoxSearchValue
            // 
            this.myTextBoxSearchValue.BorderStyle = BorderStyle.FixedSingle;
            this.myTextBoxSearchValue.Location = new Point(131, 20);
            this.myTextBoxSearchValue.Name = "myTextBoxSearchValue";
            this.myTextBoxSearchValue.Size = new Size(128, 21);
            // 
            // panelTop3
            // 
            this.panelTop3.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.list_top2;
            this.panelTop3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelTop3.Controls.Add(this.button1);
            this.panelTop3.Controls.Add(this.buttonSeach);
            this.panelTop3.Dock = DockStyle.Top;
            this.panelTop3.Name = "panelTop3";
            this.panelTop3.Size = new Size(998, 42);
            // 
            // buttonSeach
            // 
            this.buttonSeach.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.search1;
            this.buttonSeach.BackgroundImageLayout = ImageLayout.Center;
            this.buttonSeach.Cursor = Cursors.Hand;
            this.buttonSeach.FlatStyle = FlatStyle.Flat;
            this.buttonSeach.Location = new Point(270, 5);
            this.buttonSeach.Name = "buttonSeach";
            this.buttonSeach.Size = new Size(132, 33);
            this.buttonSeach.TabStop = false;
            this.buttonSeach.Text = "查询";
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.reset;
            this.button1.BackgroundImageLayout = ImageLayout.Center;
            this.button1.Cursor = Cursors.Hand;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(437, 5);
            this.button1.Name = "button1";
            this.button1.Size = new Size(132, 33);
            this.button1.TabStop = false;
            this.button1.Text = "重置";
            // 
            // panelCenterToolStrip：列表上方的工具栏
            // 
            this.panelCenterListBg.Controls.Add(this.panelCenterToolStrip);
            this.panelCenterList.BringToFront();
            this.panelCenterToolStrip.Dock = DockStyle.Top;
            this.panelCenterToolStrip.Name = "panelCenterToolStrip";
            this.panelCenterToolStrip.Size = new Size(998, 25);
            // 
            // ListParentForm
            // 
            this.Name = "ListParentForm";
            this.Text = "ListParentForm";
            this.panelTop.ResumeLayout(false);
            this.panelTop2.ResumeLayout(false);
            this.panelTop2.PerformLayout();
            this.panelTop3.ResumeLayout(false);
            this.panelCenterListBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
