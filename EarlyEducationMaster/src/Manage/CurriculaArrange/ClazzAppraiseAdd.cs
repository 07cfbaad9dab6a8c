/*
 * Adds or views one class appraisal for a schedule row. ShowObjectAddEditDialog sets the shared
 * state: the business object, the parent if it is a CurriculaTableEdit, and the schedule id. It
 * then shows the form modally. In view mode it shows the saved appraiser and content, makes the
 * text read-only and hides submit. Submit validates the content and saves a new appraisal stamped
 * with the login user's name and the server time. It then appends the appraisal to the parent's
 * list and list view, so the parent shows it without reloading.
 */
namespace EarlyEducationMaster.Com.Manage.CurriculaArrange
{
    using Common;
    using EarlyEducationMaster.Com.Manage.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;
    using Model.Bean;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using TimerClass;

    /// <summary>
    /// 评课信息（添加 查看）
    /// </summary>
    public class ClazzAppraiseAdd : EditParentForm
    {
        #region 变量

        private BLL.Entity.clazz_appraise appraise_bll;
        /// <summary>
        /// Null when the parent is not a CurriculaTableEdit. Saving then skips updating the parent.
        /// </summary>
        private CurriculaTableEdit curriculaTableEdit;
        private string tableId;
        private Label labelUser;
        private MyTextBox myTextBoxContent;

        #endregion

        #region 构造方法

        public ClazzAppraiseAdd()
        {
            InitializeComponent();
        }

        #endregion

        #region 接口方法

        /// <summary>
        /// 显示评课窗口（isAdd为false时只查看）
        /// </summary>
        /// <param name="parent">课程表编辑窗口</param>
        /// <param name="isAdd">是否添加</param>
        /// <param name="_tableId">课程表ID</param>
        /// <param name="appraise">评课信息</param>
        public void ShowObjectAddEditDialog(IWin32Window parent, bool isAdd, string _tableId, Model.Entity.clazz_appraise appraise)
        {
            // The business object is created here rather than in the constructor. Submit therefore
            // relies on this method having been called first, which holds because the dialog is
            // only shown from here.
            appraise_bll = new BLL.Entity.clazz_appraise();
            curriculaTableEdit = parent as CurriculaTableEdit;
            tableId = _tableId;
            labelUser.Text = LoginInfo.loginUser.name;
            // View mode needs both isAdd false and a non-null appraise. With isAdd false and a
            // null appraise, the form stays editable under the current user.
            if (!isAdd && appraise != null)
            {
                labelUser.Text = appraise.appraiseuser;
                myTextBoxContent.Text = appraise.content;
                myTextBoxContent.ReadOnly = true;
                buttonSubmit.Visible = false;
            }
            this.ShowDialog(parent);
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 保存评课信息，并加入课程表编辑窗口的评课列表
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            string content = myTextBoxContent.Text;
            if (!Validator.checkRequired(content))
            {
                new MsgBox().Show(this, "评课内容不能为空！", "Ok", "warning");
                myTextBoxContent.Focus();
                return;
            }
            if (StringPlus.GetStrLength(content) > 500)
            {
                new MsgBox().Show(this, "评课内容长度过长！", "Ok", "warning");
                myTextBoxContent.Focus();
                return;
            }
            Model.Entity.clazz_appraise appraise = new Model.Entity.clazz_appraise();
            appraise.id = Guid.NewGuid().ToString("N");
            // arrange_id receives the schedule row id that was passed in.
            appraise.arrange_id = tableId;
            appraise.content = content;
            appraise.appraiseuser = LoginInfo.loginUser.name;
            appraise.createdate = SystemTimer.GetServerDateTimer();
            appraise_bll.Add(appraise);
            // The parent's in-memory list and list view are updated so its display matches what
            // was just saved.
            if (curriculaTableEdit != null)
            {
                curriculaTableEdit.clazzAppraises.Add(appraise);
                curriculaTableEdit.listViewAppraises.Items.Add(curriculaTableEdit.GetListViewItemByAppraise(appraise));
            }
            // The form closes only when MsgBox.Show returns true.
            if (new MsgBox().Show(this, "评课信息保存成功！", "Ok", "success"))
            {
                this.Close();
            }
        }

        #endregion

        #region 窗体生成代码

        private void InitializeComponent()
        {
            Label label1 = new Label();
            Label label2 = new Label();
            this.labelUser = new Label();
            this.myTextBoxContent = new MyTextBox();
            base.panelBase.SuspendLayout();
            base.panelCnter.SuspendLayout();
            base.SuspendLayout();
            base.labelTitle.Text = "课程表-评课信息";
            base.labelTip.Text = "填写本节课的评课内容";
            label1.AutoSize = true;
            label1.ForeColor = Color.FromArgb(50, 50, 50);
            label1.Location = new Point(14, 19);
            label1.Text = "评课人：";
            this.labelUser.AutoSize = true;
            this.labelUser.ForeColor = Color.FromArgb(50, 50, 50);
            this.labelUser.Location = new Point(85, 19);
            this.labelUser.Name = "labelUser";
            label2.AutoSize = true;
            label2.ForeColor = Color.FromArgb(50, 50, 50);
            label2.Location = new Point(14, 47);
            label2.Text = "评课内容：";
            this.myTextBoxContent.ActiveColor = Color.FromArgb(170, 230, 248);
            this.myTextBoxContent.InactiveColor = Color.FromArgb(175, 183, 184);
            this.myTextBoxContent.BorderStyle = BorderStyle.FixedSingle;
            this.myTextBoxContent.Location = new Point(85, 47);
            this.myTextBoxContent.Multiline = true;
            this.myTextBoxContent.Name = "myTextBoxContent";
            this.myTextBoxContent.ScrollBars = ScrollBars.Vertical;
            this.myTextBoxContent.Size = new Size(330, 150);
            base.panelCnter.Controls.Add(label1);
            base.panelCnter.Controls.Add(this.labelUser);
            base.panelCnter.Controls.Add(label2);
            base.panelCnter.Controls.Add(this.myTextBoxContent);
            base.Name = "ClazzAppraiseAdd";
            this.Opacity = 1D;
            this.Text = "课程表-评课信息";
            base.panelBase.ResumeLayout(false);
            base.panelCnter.ResumeLayout(false);
            base.panelCnter.PerformLayout();
            base.ResumeLayout(false);
        }

        #endregion
    }
}
