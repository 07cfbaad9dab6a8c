/*
 * Read-only dialog that shows a baby's name and the course text returned by
 * curricula_compose.GetComposeNameStr for that baby. The OK button only closes it.
 */
using System;
using System.Windows.Forms;
using Model.Entity;
using EarlyEducationMaster.Com.Manage.PublicFrom;

namespace EarlyEducationMaster.Com.Manage.Baby
{
    /// <summary>
    /// 查看会员已选课程
    /// </summary>
    public class CurriculaView : EditParentForm
    {
        #region 私有属性
        private Label labelBabyName;
        private TextBox textBoxCurriculas;
        #endregion

        #region 构造方法
        public CurriculaView()
        {
            InitializeComponent();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 弹出对话框显示会员已选课程
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="baby">会员</param>
        public void ShowObjectAddEditDialog(IWin32Window parent, baby baby)
        {
            labelBabyName.Text = baby.name;
            string composes = new BLL.Entity.curricula_compose().GetComposeNameStr(baby.id);
            // An empty result shows a placeholder message instead of a blank box.
            textBoxCurriculas.Text = composes.Length > 0 ? composes : "未选择课程。";
            this.ShowDialog(parent);
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 确定事件
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Nothing is saved here; confirming only closes the dialog.
            this.Close();
        }
        #endregion

        #region 界面布局
        private void InitializeComponent()
        {
            Label label1 = new Label();
            this.labelBabyName = new Label();
            this.textBoxCurriculas = new TextBox();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "已选课程";
            this.labelTip.Text = "会员已选的课程[课时]。";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 12);
            label1.Text = "会员姓名：";
            // 
            // labelBabyName
            // 
            this.labelBabyName.AutoSize = true;
            this.labelBabyName.Location = new System.Drawing.Point(90, 12);
            this.labelBabyName.Name = "labelBabyName";
            // 
            // textBoxCurriculas
            // 
            this.textBoxCurriculas.Location = new System.Drawing.Point(20, 36);
            this.textBoxCurriculas.Multiline = true;
            this.textBoxCurriculas.Name = "textBoxCurriculas";
            this.textBoxCurriculas.ReadOnly = true;
            this.textBoxCurriculas.ScrollBars = ScrollBars.Vertical;
            this.textBoxCurriculas.Size = new System.Drawing.Size(400, 260);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(label1);
            this.panelCnter.Controls.Add(this.labelBabyName);
            this.panelCnter.Controls.Add(this.textBoxCurriculas);
            // 
            // CurriculaView
            // 
            this.ClientSize = new System.Drawing.Size(460, 440);
            this.Name = "CurriculaView";
            this.Opacity = 1D;
            this.Text = "已选课程";
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
