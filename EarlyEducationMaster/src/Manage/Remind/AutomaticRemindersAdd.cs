/*
 * Adds or edits one monthly email reminder for an age range in months. The constructor's isAdd
 * flag and model decide the mode and prefill the controls. On submit, the form checks the range
 * order, title and content. It then rejects a range that already exists, unless the range of an
 * edited record is unchanged. It saves through Add or Update, calls the list-refresh delegate,
 * confirms and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    /// <summary>
    /// 月龄段邮件提醒添加、编辑
    /// </summary>
    public class AutomaticRemindersAdd : EditParentForm
    {
        #region 虚拟字段
        private BLL.Entity.automatic_age_remind automatic_age_remind_bll;
        //是否添加
        private bool isAdd;
        //编辑的提醒
        private Model.Entity.automatic_age_remind _model;
        //保存后刷新列表
        private EmailAutomaticReminders.BindDataDelegate _bindData;

        private Label label1;
        private NumericUpDown numericAgeUp;
        private Label label2;
        private NumericUpDown numericAgeDown;
        private Label label3;
        private MyTextBox textBoxTitle;
        private Label label4;
        private MyTextBox textBoxContent;
        #endregion

        #region 构造器
        /// <summary>
        /// Controls are filled only when editing with a model. Both NumericUpDowns allow 0–240, so
        /// a stored age outside that range throws when assigned.
        /// </summary>
        public AutomaticRemindersAdd(bool isAdd, Model.Entity.automatic_age_remind model, EmailAutomaticReminders.BindDataDelegate bindData)
        {
            InitializeComponent();
            automatic_age_remind_bll = new BLL.Entity.automatic_age_remind();
            this.isAdd = isAdd;
            this._model = model;
            this._bindData = bindData;
            if (!isAdd && model != null)
            {
                this.labelTitle.Text = "月龄段邮件-编辑";
                this.numericAgeUp.Value = model.Age_up;
                this.numericAgeDown.Value = model.Age_down;
                this.textBoxTitle.Text = model.Message_title;
                this.textBoxContent.Text = model.Message_content;
            }
        }
        #endregion

        #region 事件
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            int ageUp = (int)this.numericAgeUp.Value;
            int ageDown = (int)this.numericAgeDown.Value;
            // Equal bounds are allowed: 12 and 12 pass, while 13 and 12 are rejected.
            if (ageUp > ageDown)
            {
                new MsgBox().Show(this, "起始月龄不能大于截止月龄！", "Ok", "warning");
                this.numericAgeUp.Focus();
                return;
            }
            if (!Validator.checkRequired(this.textBoxTitle.Text))
            {
                new MsgBox().Show(this, "邮件标题不能为空！", "Ok", "warning");
                this.textBoxTitle.Focus();
                return;
            }
            if (!Validator.checkRequired(this.textBoxContent.Text))
            {
                new MsgBox().Show(this, "邮件内容不能为空！", "Ok", "warning");
                this.textBoxContent.Focus();
                return;
            }
            // An edit that keeps its range skips the Exists check, so the record does not collide
            // with itself. Changing 6–12 to 6–18 is checked.
            bool sameAges = !isAdd && _model != null && _model.Age_up == ageUp && _model.Age_down == ageDown;
            if (!sameAges && automatic_age_remind_bll.Exists(ageUp.ToString(), ageDown.ToString()))
            {
                new MsgBox().Show(this, "该月龄段已存在！", "Ok", "warning");
                return;
            }
            // Edit mode writes into the caller's _model object directly, so that object holds the
            // new values even if Update returns false.
            Model.Entity.automatic_age_remind model = isAdd || _model == null ? new Model.Entity.automatic_age_remind() : _model;
            model.Age_up = ageUp;
            model.Age_down = ageDown;
            model.Message_title = this.textBoxTitle.Text;
            model.Message_content = this.textBoxContent.Text;
            // This uses the same condition as the model choice above, so a fresh object always
            // goes to Add and _model to Update.
            bool result = isAdd || _model == null ? automatic_age_remind_bll.Add(model) : automatic_age_remind_bll.Update(model);
            if (!result)
            {
                new MsgBox().Show(this, "数据保存失败！", "Ok", "error");
                return;
            }
            // The list is refreshed before the success box appears, and the form closes after it.
            if (_bindData != null)
            {
                _bindData();
            }
            new MsgBox().Show(this, "数据保存成功！", "Ok", "success");
            this.Close();
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// This sets the add-mode title; the constructor replaces it for edit mode after this
        /// method runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numericAgeUp = new NumericUpDown();
            this.label2 = new Label();
            this.numericAgeDown = new NumericUpDown();
            this.label3 = new Label();
            this.textBoxTitle = new MyTextBox();
            this.label4 = new Label();
            this.textBoxContent = new MyTextBox();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "月龄段邮件-添加";
            this.labelTip.Text = "会员月龄在起止月龄之间（含）时，每月发送该邮件";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 13);
            this.label1.Name = "label1";
            this.label1.Text = "起始月龄：";
            // 
            // numericAgeUp
            // 
            this.numericAgeUp.Location = new Point(90, 10);
            this.numericAgeUp.Maximum = 240;
            this.numericAgeUp.Name = "numericAgeUp";
            this.numericAgeUp.Size = new Size(80, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(200, 13);
            this.label2.Name = "label2";
            this.label2.Text = "截止月龄：";
            // 
            // numericAgeDown
            // 
            this.numericAgeDown.Location = new Point(270, 10);
            this.numericAgeDown.Maximum = 240;
            this.numericAgeDown.Name = "numericAgeDown";
            this.numericAgeDown.Size = new Size(80, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 43);
            this.label3.Name = "label3";
            this.label3.Text = "邮件标题：";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new Point(90, 40);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new Size(380, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 73);
            this.label4.Name = "label4";
            this.label4.Text = "邮件内容：";
            // 
            // textBoxContent
            // 
            this.textBoxContent.Location = new Point(90, 70);
            this.textBoxContent.Multiline = true;
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.Size = new Size(380, 170);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.textBoxContent);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.textBoxTitle);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.numericAgeDown);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.numericAgeUp);
            this.panelCnter.Controls.Add(this.label1);
            // 
            // AutomaticRemindersAdd
            // 
            this.ClientSize = new Size(500, 400);
            this.Name = "AutomaticRemindersAdd";
            this.Opacity = 1D;
            this.Text = "月龄段邮件";
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
