/*
 * Collects a title, content and a begin/end time pair for one affair_plan, checks them, and writes
 * the result through the BLL. ShowAffairPlanAddEditDialog stores the entity and the parent, then
 * either fills the controls from the entity or sets both pickers to the given date, and shows the
 * form modally. Clicking submit runs SaveData, which asks CheckData for a filled entity and then
 * writes it with Add or Update. After a successful write, the parent list reloads if there is one,
 * and the form closes after the success message.
 */
namespace EarlyEducationMaster.Com.Manage.AffairPlan
{
    using BLL.Entity;
    using Common;
    using EarlyEducationMaster.Com.Main;
    using EarlyEducationMaster.Com.Manage.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;
    using Model.Bean;
    using Model.Entity;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TimerClass;

    /// <summary>
    /// Add and edit dialog for one affair_plan. isAdd chooses between Add and Update. It must be
    /// opened through ShowAffairPlanAddEditDialog, which creates affair_plan_bll.
    /// </summary>
    public class AffairPlanAddEdit : EditParentForm
    {
        private BLL.Entity.affair_plan affair_plan_bll;
        private Model.Entity.affair_plan _obj;
        private UserControlAffairPlan userControlAffairPlan;
        /// <summary>
        /// Starts true, so a dialog opened with a null entity stays in add mode. Only
        /// ShowAffairPlanAddEditDialog sets it to false, and it does so after SetObjectData has
        /// copied the entity into the controls.
        /// </summary>
        private bool isAdd = true;
        private IContainer components = null;
        private DateTimePicker dateTimePickerEndTime;
        private Label labelCreateUser;
        private Label label4;
        private Label label2;
        private DateTimePicker dateTimePickerBeginTime;
        private MyTextBox myTextBoxContent;
        private Label label5;
        private Label label3;
        private MyTextBox myTextBoxTitle;
        private Label label1;
        private Label label7;

        public AffairPlanAddEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Submit goes straight to SaveData with no base call, so validation, saving and closing
        /// all happen in this class.
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        /// <summary>
        /// Returns null if a check fails. Only the first failing check shows a message and moves
        /// focus. The 150 and 500 limits are measured with StringPlus.GetStrLength.
        /// </summary>
        private Model.Entity.affair_plan CheckData()
        {
            bool valid = true;
            Model.Entity.affair_plan affair_plan = null;
            string title = this.myTextBoxTitle.Text;
            string content = this.myTextBoxContent.Text;
            DateTime beginTime = this.dateTimePickerBeginTime.Value;
            DateTime endTime = this.dateTimePickerEndTime.Value;
            if (!Validator.checkRequired(title))
            {
                new MsgBox().Show(this, "待办标题名称不能为空！", "Ok", "warning");
                this.myTextBoxTitle.Focus();
                valid = false;
            }
            else if (StringPlus.GetStrLength(title) > 150)
            {
                new MsgBox().Show(this, "待办标题长度过长！", "Ok", "warning");
                this.myTextBoxTitle.Focus();
                valid = false;
            }
            else if (DateTime.Compare(beginTime, endTime) > 0)
            {
                new MsgBox().Show(this, "结束时间不能早于开始时间！", "Ok", "warning");
                this.dateTimePickerBeginTime.Focus();
                valid = false;
            }
            else if (StringPlus.GetStrLength(content) > 500)
            {
                new MsgBox().Show(this, "待办内容长度过长！", "Ok", "warning");
                this.myTextBoxContent.Focus();
                valid = false;
            }
            if (valid)
            {
                // isAdd is read here again, so add mode always builds a fresh entity and never
                // reuses _obj.
                if (this.isAdd)
                {
                    // The "N" format gives 32 hex digits with no hyphens. The organ and creator
                    // come from the logged-in user, and createdate comes from server time, not the
                    // local clock.
                    affair_plan = new Model.Entity.affair_plan
                    {
                        id = Guid.NewGuid().ToString("N"),
                        organ_id = LoginInfo.loginUser.organ_id,
                        createuser = LoginInfo.loginUser.id,
                        createdate = SystemTimer.GetServerDateTimer()
                    };
                }
                else
                {
                    // Edits are written into the instance the caller passed in. Fields change only
                    // after every check has passed.
                    affair_plan = this._obj;
                }
                // Both modes reach these four assignments, so add and edit write the same
                // user-editable fields. Edit mode keeps the stored id, organ, creator and
                // createdate.
                affair_plan.title = title;
                affair_plan.content = content;
                affair_plan.begin_time = beginTime;
                affair_plan.end_time = endTime;
            }
            return affair_plan;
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
            this.dateTimePickerEndTime = new DateTimePicker();
            this.labelCreateUser = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.dateTimePickerBeginTime = new DateTimePicker();
            this.myTextBoxContent = new MyTextBox();
            this.label5 = new Label();
            this.label3 = new Label();
            this.myTextBoxTitle = new MyTextBox();
            this.label1 = new Label();
            this.label7 = new Label();
            base.panelBase.SuspendLayout();
            base.panelTop.SuspendLayout();
            base.panelBottom.SuspendLayout();
            base.panelMiddleTop.SuspendLayout();
            base.panelCnter.SuspendLayout();
            base.panelButton1.SuspendLayout();
            base.panelButton2.SuspendLayout();
            base.SuspendLayout();
            base.labelTitle.Size = new Size(0x87, 14);
            base.labelTitle.Text = "待办事项-编辑待办";
            base.labelTip.Size = new Size(0x6d, 12);
            base.labelTip.Text = "待办事项编辑管理";
            base.panelBase.Size = new Size(0x1c5, 0x1b2);
            base.panelTop.Size = new Size(0x1c5, 0x23);
            base.panelBottom.Size = new Size(0x1c5, 0x29);
            base.panelMiddleTop.Size = new Size(0x1c5, 0x36);
            base.panelCnter.Controls.Add(this.label7);
            base.panelCnter.Controls.Add(this.dateTimePickerEndTime);
            base.panelCnter.Controls.Add(this.labelCreateUser);
            base.panelCnter.Controls.Add(this.label4);
            base.panelCnter.Controls.Add(this.label2);
            base.panelCnter.Controls.Add(this.dateTimePickerBeginTime);
            base.panelCnter.Controls.Add(this.myTextBoxContent);
            base.panelCnter.Controls.Add(this.label5);
            base.panelCnter.Controls.Add(this.label3);
            base.panelCnter.Controls.Add(this.myTextBoxTitle);
            base.panelCnter.Controls.Add(this.label1);
            base.panelCnter.Size = new Size(0x1c5, 0x130);
            base.panelButton1.Location = new Point(0x184, 0);
            base.panelButton1.Paint += new PaintEventHandler(this.panelButton1_Paint);
            base.panelButton2.Location = new Point(0x121, 4);
            base.buttonSubmit.FlatAppearance.BorderColor = Color.White;
            base.buttonSubmit.FlatAppearance.BorderSize = 0;
            base.buttonSubmit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            base.buttonSubmit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            base.buttonClose.FlatAppearance.BorderColor = Color.White;
            base.buttonClose.FlatAppearance.BorderSize = 0;
            base.buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            base.buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            base.buttonCancel.FlatAppearance.BorderColor = Color.White;
            base.buttonCancel.FlatAppearance.BorderSize = 0;
            base.buttonCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            base.buttonCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.dateTimePickerEndTime.CalendarForeColor = Color.FromArgb(50, 50, 50);
            this.dateTimePickerEndTime.CalendarTitleForeColor = Color.FromArgb(50, 50, 50);
            this.dateTimePickerEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerEndTime.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.Location = new Point(0x55, 0x7f);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            this.dateTimePickerEndTime.Size = new Size(0xbc, 0x15);
            this.dateTimePickerEndTime.TabIndex = 2;
            this.labelCreateUser.AutoSize = true;
            this.labelCreateUser.ForeColor = Color.FromArgb(50, 50, 50);
            this.labelCreateUser.Location = new Point(0x55, 0x13);
            this.labelCreateUser.Name = "labelCreateUser";
            this.labelCreateUser.Size = new Size(0x41, 12);
            this.labelCreateUser.TabIndex = 0x2c;
            this.labelCreateUser.Text = "待办人姓名";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 9f);
            this.label4.ForeColor = Color.FromArgb(50, 50, 50);
            this.label4.Location = new Point(0x1a, 0x13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 0x2b;
            this.label4.Text = "待办人：";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 9f);
            this.label2.ForeColor = Color.FromArgb(50, 50, 50);
            this.label2.Location = new Point(14, 0x7f);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 12);
            this.label2.TabIndex = 0x2a;
            this.label2.Text = "结束时间：";
            this.dateTimePickerBeginTime.CalendarForeColor = Color.FromArgb(50, 50, 50);
            this.dateTimePickerBeginTime.CalendarTitleForeColor = Color.FromArgb(50, 50, 50);
            this.dateTimePickerBeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerBeginTime.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerBeginTime.Location = new Point(0x55, 0x57);
            this.dateTimePickerBeginTime.Name = "dateTimePickerBeginTime";
            this.dateTimePickerBeginTime.Size = new Size(0xbc, 0x15);
            this.dateTimePickerBeginTime.TabIndex = 1;
            this.myTextBoxContent.ActiveColor = Color.FromArgb(170, 230, 0xf8);
            this.myTextBoxContent.BorderStyle = BorderStyle.FixedSingle;
            this.myTextBoxContent.Font = new Font("宋体", 9f);
            this.myTextBoxContent.ForeColor = Color.FromArgb(50, 50, 50);
            this.myTextBoxContent.InactiveColor = Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.myTextBoxContent.Location = new Point(0x55, 0xa6);
            this.myTextBoxContent.Multiline = true;
            this.myTextBoxContent.Name = "myTextBoxContent";
            this.myTextBoxContent.ScrollBars = ScrollBars.Vertical;
            this.myTextBoxContent.Size = new Size(330, 0x77);
            this.myTextBoxContent.TabIndex = 3;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 9f);
            this.label5.ForeColor = Color.FromArgb(50, 50, 50);
            this.label5.Location = new Point(14, 0xa6);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x41, 12);
            this.label5.TabIndex = 0x26;
            this.label5.Text = "待办内容：";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9f);
            this.label3.ForeColor = Color.FromArgb(50, 50, 50);
            this.label3.Location = new Point(14, 0x57);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 12);
            this.label3.TabIndex = 0x25;
            this.label3.Text = "开始时间：";
            this.myTextBoxTitle.ActiveColor = Color.FromArgb(170, 230, 0xf8);
            this.myTextBoxTitle.BorderStyle = BorderStyle.FixedSingle;
            this.myTextBoxTitle.Font = new Font("宋体", 9f);
            this.myTextBoxTitle.ForeColor = Color.FromArgb(50, 50, 50);
            this.myTextBoxTitle.InactiveColor = Color.FromArgb(0xaf, 0xb7, 0xb8);
            this.myTextBoxTitle.Location = new Point(0x55, 0x2f);
            this.myTextBoxTitle.Name = "myTextBoxTitle";
            this.myTextBoxTitle.Size = new Size(330, 0x15);
            this.myTextBoxTitle.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9f);
            this.label1.ForeColor = Color.FromArgb(50, 50, 50);
            this.label1.Location = new Point(14, 0x34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 12);
            this.label1.TabIndex = 0x23;
            this.label1.Text = "待办标题：";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 11f);
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(0x1a7, 0x31);
            this.label7.Name = "label7";
            this.label7.Size = new Size(15, 15);
            this.label7.TabIndex = 0x2e;
            this.label7.Text = "*";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1c5, 0x1b2);
            base.Name = "AffairPlanAddEdit";
            this.Opacity = 1.0;
            this.Text = "待办事项-编辑待办";
            base.panelBase.ResumeLayout(false);
            base.panelTop.ResumeLayout(false);
            base.panelTop.PerformLayout();
            base.panelBottom.ResumeLayout(false);
            base.panelMiddleTop.ResumeLayout(false);
            base.panelMiddleTop.PerformLayout();
            base.panelCnter.ResumeLayout(false);
            base.panelCnter.PerformLayout();
            base.panelButton1.ResumeLayout(false);
            base.panelButton2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void panelButton1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Only add mode clears the fields and returns focus to the title. In edit mode the
        /// controls keep the loaded values.
        /// </summary>
        private void ResetData()
        {
            if (this.isAdd)
            {
                this.SetNullData();
                this.myTextBoxTitle.Focus();
            }
        }

        private void SaveData()
        {
            Model.Entity.affair_plan obj = this.CheckData();
            // A null result means a warning was already shown, so nothing is saved.
            if (obj != null)
            {
                if (this.isAdd)
                {
                    this.affair_plan_bll.Add(obj);
                }
                else
                {
                    this.affair_plan_bll.Update(obj);
                }
                // The owning list is refreshed only when the dialog was opened from a
                // UserControlAffairPlan.
                if (this.userControlAffairPlan != null)
                {
                    this.userControlAffairPlan.RefreshUserControl();
                }
                // The form closes only when MsgBox.Show returns true.
                if (new MsgBox().Show(this, "待办事项保存成功！", "Ok", "success"))
                {
                    base.Close();
                }
            }
        }

        /// <summary>
        /// Each picker makes its own call for server time, so both start at the current server
        /// moment rather than at a date the caller chose.
        /// </summary>
        private void SetNullData()
        {
            this.myTextBoxTitle.Text = "";
            this.myTextBoxContent.Text = "";
            this.dateTimePickerBeginTime.Value = TimerClass.SystemTimer.GetServerDateTimer();
            this.dateTimePickerEndTime.Value = TimerClass.SystemTimer.GetServerDateTimer();
        }

        /// <summary>
        /// Reads _obj directly, so _obj must be set before this runs; a null _obj would throw on
        /// the first line.
        /// </summary>
        private void SetObjectData()
        {
            this.myTextBoxTitle.Text = this._obj.title;
            this.myTextBoxContent.Text = this._obj.content;
            this.dateTimePickerBeginTime.Value = this._obj.begin_time;
            this.dateTimePickerEndTime.Value = this._obj.end_time;
            // An item whose end time is before server time cannot be resubmitted, because the
            // submit button is hidden.
            if (this._obj.end_time < TimerClass.SystemTimer.serverDateTimer)
            {
                base.buttonSubmit.Visible = false;
            }
        }

        /// <summary>
        /// Each call builds a new BLL object, so SaveData must not run before this method has been
        /// called.
        /// </summary>
        public void ShowAffairPlanAddEditDialog(IWin32Window parent, Model.Entity.affair_plan affair_plan, DateTime nowDate)
        {
            this.affair_plan_bll = new BLL.Entity.affair_plan();
            // Any other parent type leaves userControlAffairPlan null, and no list refresh happens
            // after saving.
            this.userControlAffairPlan = parent as UserControlAffairPlan;
            this._obj = affair_plan;
            this.labelCreateUser.Text = LoginInfo.loginUser.name;
            // A null affair_plan means add mode, with both pickers starting at nowDate.
            if (this._obj != null)
            {
                this.SetObjectData();
                this.isAdd = false;
            }
            else
            {
                this.dateTimePickerBeginTime.Value = nowDate;
                this.dateTimePickerEndTime.Value = nowDate;
            }
            // ShowDialog blocks until the form closes. The only close shown here is the one in
            // SaveData after a successful save.
            this.ShowDialog(parent);
        }
    }
}
