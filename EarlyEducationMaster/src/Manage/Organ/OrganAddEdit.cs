/*
 * A WinForms dialog that adds a new organ record or edits an existing one. ShowOrganAddEditDialog
 * prepares it: it creates the business object, stores the record and, for an edit, fills the
 * inputs from that record, then shows the form. The submit button calls SaveData, which checks the
 * inputs in validate. It then copies them into a record with packOrgan and calls Update or Add.
 * Last, it runs the caller's grid refresh handler and shows a success message before closing.
 * Whether _organ is null decides between add and edit in every later step, and isAdd is set from
 * the same test.
 */
using Common.ValidatorData;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;
using Model.Entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TimerClass;

namespace EarlyEducationMaster.Com.Manage.Organ
{
    /// <summary>
    /// Dialog that adds an organ when ShowOrganAddEditDialog gets null and edits the given organ
    /// otherwise. Call ShowOrganAddEditDialog rather than Show, because organ_bll is only created
    /// there.
    /// </summary>
    public class OrganAddEdit : PublicFrom.EditParentForm
    {
        private System.ComponentModel.IContainer components;
        private Label label9;
        private Label label1;
        private TextBox textBoxOrganName;
        private Label label2;
        private TextBox textBoxBrand;
        private TextBox textBoxRegisterName;
        private Label label3;
        private Label label4;
        private TextBox textBoxJuridicalPerson;
        private Label label5;
        private DateTimePicker dateTimePickerOpendate;
        private Label label6;
        private NumericUpDown numericUpDownPersonnel;
        private Label label7;
        private TextBox textBoxWeb;
        private Label label8;
        private TextBox textBoxAddress;
        private TextBox textBoxOrganCode;

        /// <summary>
        /// Stays true until a non-null record is passed in. The duplicate-code check in validate
        /// runs only while this is true.
        /// </summary>
        private bool isAdd = true;//新增或修改标识
        /// <summary>
        /// Null while adding. While editing it is the caller's own record: packOrgan writes into it
        /// and Update saves it. packOrgan and SaveData both branch on whether it is null.
        /// </summary>
        organ _organ;
        /// <summary>
        /// Null until ShowOrganAddEditDialog runs. The duplicate-code check in validate and the Add
        /// or Update call in SaveData both go through it, so submitting before that call would hit
        /// a null reference.
        /// </summary>
        BLL.Entity.organ organ_bll;

        /// <summary>
        /// This stays null when the parameterless constructor is used. The refresh call in SaveData
        /// then throws, and that exception is swallowed there.
        /// </summary>
        OrganManage.LoadDataGridViewOrganHandler _loadDataGridOrganHandler;


        /// <summary>
        /// Disposes the designer container only on explicit disposal (disposing true), then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxOrganName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBrand = new System.Windows.Forms.TextBox();
            this.textBoxRegisterName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxJuridicalPerson = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePickerOpendate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownPersonnel = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxWeb = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxOrganCode = new System.Windows.Forms.TextBox();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPersonnel)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "机构管理-编辑机构";
            // 
            // labelTip
            // 
            this.labelTip.Size = new System.Drawing.Size(57, 12);
            this.labelTip.Text = "机构信息";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(583, 458);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(583, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 417);
            this.panelBottom.Size = new System.Drawing.Size(583, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(583, 54);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.textBoxOrganCode);
            this.panelCnter.Controls.Add(this.textBoxWeb);
            this.panelCnter.Controls.Add(this.label9);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Controls.Add(this.textBoxAddress);
            this.panelCnter.Controls.Add(this.textBoxOrganName);
            this.panelCnter.Controls.Add(this.label8);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.textBoxBrand);
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.textBoxRegisterName);
            this.panelCnter.Controls.Add(this.numericUpDownPersonnel);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.label6);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.dateTimePickerOpendate);
            this.panelCnter.Controls.Add(this.textBoxJuridicalPerson);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.panelCnter.Size = new System.Drawing.Size(583, 328);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(518, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(419, 4);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.FlatAppearance.BorderColor = global::System.Drawing.Color.White;
            this.buttonSubmit.FlatAppearance.BorderSize = 0;
            this.buttonSubmit.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = global::System.Drawing.Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatAppearance.BorderColor = global::System.Drawing.Color.White;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label1.Location = new System.Drawing.Point(305, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "机构名称:";
            // 
            // textBoxOrganName
            // 
            this.textBoxOrganName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxOrganName.Location = new System.Drawing.Point(374, 17);
            this.textBoxOrganName.Name = "textBoxOrganName";
            this.textBoxOrganName.Size = new System.Drawing.Size(180, 21);
            this.textBoxOrganName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(29, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "机构品牌:";
            // 
            // textBoxBrand
            // 
            this.textBoxBrand.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxBrand.Location = new System.Drawing.Point(97, 59);
            this.textBoxBrand.Name = "textBoxBrand";
            this.textBoxBrand.Size = new System.Drawing.Size(180, 21);
            this.textBoxBrand.TabIndex = 2;
            // 
            // textBoxRegisterName
            // 
            this.textBoxRegisterName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxRegisterName.Location = new System.Drawing.Point(97, 101);
            this.textBoxRegisterName.Name = "textBoxRegisterName";
            this.textBoxRegisterName.Size = new System.Drawing.Size(180, 21);
            this.textBoxRegisterName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(17, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "公司注册名:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(305, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "法人代表:";
            // 
            // textBoxJuridicalPerson
            // 
            this.textBoxJuridicalPerson.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxJuridicalPerson.Location = new System.Drawing.Point(374, 101);
            this.textBoxJuridicalPerson.Name = "textBoxJuridicalPerson";
            this.textBoxJuridicalPerson.Size = new System.Drawing.Size(180, 21);
            this.textBoxJuridicalPerson.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(305, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 22;
            this.label5.Text = "开办日期:";
            // 
            // dateTimePickerOpendate
            // 
            this.dateTimePickerOpendate.Location = new System.Drawing.Point(374, 143);
            this.dateTimePickerOpendate.Name = "dateTimePickerOpendate";
            this.dateTimePickerOpendate.Size = new System.Drawing.Size(180, 21);
            this.dateTimePickerOpendate.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label6.Location = new System.Drawing.Point(29, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "员工人数:";
            // 
            // numericUpDownPersonnel
            // 
            this.numericUpDownPersonnel.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.numericUpDownPersonnel.Location = new System.Drawing.Point(97, 144);
            this.numericUpDownPersonnel.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownPersonnel.Name = "numericUpDownPersonnel";
            this.numericUpDownPersonnel.Size = new System.Drawing.Size(180, 21);
            this.numericUpDownPersonnel.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label7.Location = new System.Drawing.Point(29, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "网站地址:";
            // 
            // textBoxWeb
            // 
            this.textBoxWeb.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxWeb.Location = new System.Drawing.Point(97, 188);
            this.textBoxWeb.Name = "textBoxWeb";
            this.textBoxWeb.Size = new System.Drawing.Size(457, 21);
            this.textBoxWeb.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label8.Location = new System.Drawing.Point(29, 233);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "详细地址:";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAddress.Location = new System.Drawing.Point(96, 230);
            this.textBoxAddress.Multiline = true;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAddress.Size = new System.Drawing.Size(458, 79);
            this.textBoxAddress.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label9.Location = new System.Drawing.Point(29, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 29;
            this.label9.Text = "机构编码:";
            // 
            // textBoxOrganCode
            // 
            this.textBoxOrganCode.Enabled = false;
            this.textBoxOrganCode.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxOrganCode.Location = new System.Drawing.Point(97, 17);
            this.textBoxOrganCode.Name = "textBoxOrganCode";
            this.textBoxOrganCode.Size = new System.Drawing.Size(180, 21);
            this.textBoxOrganCode.TabIndex = 0;
            // 
            // OrganAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 458);
            this.Name = "OrganAddEdit";
            this.Opacity = 1D;
            this.Text = "机构管理-编辑机构";
            this.panelBase.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelMiddleTop.ResumeLayout(false);
            this.panelMiddleTop.PerformLayout();
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.panelButton1.ResumeLayout(false);
            this.panelButton2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPersonnel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public OrganAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the callback that SaveData invokes after each Add or Update, so the caller's grid
        /// can reload the saved record.
        /// </summary>
        public OrganAddEdit(OrganManage.LoadDataGridViewOrganHandler loadDataGridOrganHandler)
        {
            InitializeComponent();
            _loadDataGridOrganHandler = loadDataGridOrganHandler;
        }

        /// <summary>
        /// Overrides the base form's submit handler. All saving goes through SaveData, which writes
        /// nothing unless validate passes.
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        #region 界面拖动

        private Point mouseOffset;//鼠标的偏移量   
        private bool isMouseDown = false;
        private void OrganAddEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the negated cursor position inside the control. Adding it to the
                // screen cursor position gives the new top-left. Example: a click at (40,10) with
                // the cursor later at screen (540,310) moves the form to (500,300).
                int xOffset = -e.X;
                int yOffset = -e.Y;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        private void OrganAddEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;//鼠标位置
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void OrganAddEdit_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        
        #endregion

        /// <summary>
        /// 机构管理出口
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="obj"></param>
        public void ShowOrganAddEditDialog(IWin32Window parent, organ obj)
        {
            // A new business object is created on each call. validate and SaveData both rely on
            // it.
            organ_bll = new BLL.Entity.organ();

            // Kept for the whole life of the dialog. SaveData and packOrgan test it again at
            // submit time to choose between update and insert.
            _organ = obj;

            if (_organ != null)
            {
                // Clearing isAdd turns off the duplicate-code check, because the code being edited
                // would otherwise match its own stored record.
                isAdd = false;
                // Fills every input from the record before the form is shown, so the user starts
                // from the stored values.
                unpackOrgan(_organ);
            }
            else
            {
               // The code box is disabled in the designer and enabled only when adding. An edited
               // record keeps its code, so it is not rechecked for duplicates.
               textBoxOrganCode.Enabled = true;
            }

            ValidatorControlData.SetControl7(this);
            // Show with an owner is modeless, so this method returns at once. Saving happens
            // later, when the submit button is clicked.
            this.Show(parent);
        }

        #region 数据校验、拆包和打包

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <returns></returns>
        private bool validate()
        {
            // Every failing branch returns false on its own, so reaching the end means all checks
            // passed and flag is still true.
            bool flag = true;

            // Checks stop at the first failure and focus that field. Limits measured by
            // GetStrLength are code 100, name 200, brand 100, register name 200, legal person 100
            // and address 500. Website, staff count and date are not checked.
            if (!Validator.checkRequired(textBoxOrganCode.Text))
            {
                new MsgBox().Show(this, "机构编码不能为空！", "Ok", "warning");
                textBoxOrganCode.Focus();
                return false;
            }
            else if (Common.StringPlus.GetStrLength(textBoxOrganCode.Text) > 100)
            {
                new MsgBox().Show(this, "机构编码长度过长！", "Ok", "warning");
                textBoxOrganCode.Focus();
                return false;
            }
            else if (isAdd && organ_bll.ExistsCode(textBoxOrganCode.Text))
            {
                new MsgBox().Show(this, "机构编码已存在，请重新输入！", "Ok", "warning");
                textBoxOrganCode.Focus();
                return false;
            }
            else if (!Validator.checkRequired(textBoxOrganName.Text))
            {
                new MsgBox().Show(this, "机构名称不能为空！", "Ok", "warning");
                textBoxOrganName.Focus();
                return false;
            }
            else if (Common.StringPlus.GetStrLength(textBoxOrganName.Text) > 200)
            {
                new MsgBox().Show(this, "机构名称长度过长！", "Ok", "warning");
                textBoxOrganName.Focus();
                return false;
            }
            else if (!Validator.checkRequired(textBoxBrand.Text))
            {
                new MsgBox().Show(this, "机构品牌不能为空！", "Ok", "warning");
                textBoxBrand.Focus();
                return false;
            }
            else if (Common.StringPlus.GetStrLength(textBoxBrand.Text) > 100)
            {
                new MsgBox().Show(this, "机构品牌长度过长！", "Ok", "warning");
                textBoxBrand.Focus();
                return false;
            }
            else if (!Validator.checkRequired(textBoxRegisterName.Text))
            {
                new MsgBox().Show(this, "公司注册名不能为空！", "Ok", "warning");
                textBoxRegisterName.Focus();
                return false;
            }
            else if (Common.StringPlus.GetStrLength(textBoxRegisterName.Text) > 200)
            {
                new MsgBox().Show(this, "公司注册名长度过长！", "Ok", "warning");
                textBoxRegisterName.Focus();
                return false;
            }
            else if (!Validator.checkRequired(textBoxJuridicalPerson.Text))
            {
                new MsgBox().Show(this, "法人代表不能为空！", "Ok", "warning");
                textBoxJuridicalPerson.Focus();
                return false;
            }
            else if (Common.StringPlus.GetStrLength(textBoxJuridicalPerson.Text) > 100)
            {
                new MsgBox().Show(this, "法人代表长度过长！", "Ok", "warning");
                textBoxJuridicalPerson.Focus();
                return false;
            }
            else if (!Validator.checkRequired(textBoxAddress.Text))
            {
                new MsgBox().Show(this, "详细地址不能为空！", "Ok", "warning");
                textBoxAddress.Focus();
                return false;
            }
            else if (Common.StringPlus.GetStrLength(textBoxAddress.Text) > 500)
            {
                new MsgBox().Show(this, "详细地址长度过长！", "Ok", "warning");
                textBoxAddress.Focus();
                return false;
            }

            return flag;
        }

        /// <summary>
        /// 拆包
        /// </summary>
        /// <param name="ch"></param>
        private void unpackOrgan(organ organ)
        {
            // Copies each stored field into its input. It mirrors packOrgan field for field,
            // except createdate and id, which have no input on this form.
            textBoxOrganCode.Text = organ.code;
            textBoxOrganName.Text = organ.name;
            textBoxBrand.Text = organ.brand;
            textBoxRegisterName.Text = organ.registerName;
            textBoxJuridicalPerson.Text = organ.juridicalPerson;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside 0 to 100000.
            // DateTimePicker does the same outside its MinDate and MaxDate.
            numericUpDownPersonnel.Value = organ.personnel;
            // Both assignments here can throw, and nothing in this method catches the exception.
            // ShowOrganAddEditDialog would then stop before the form is shown.
            dateTimePickerOpendate.Value = organ.opendate;
            textBoxWeb.Text = organ.web;
            textBoxAddress.Text = organ.address;
        }

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="ch"></param>
        private void packOrgan(organ organ)
        {
            // Overwrites every editable field of the target from the inputs. It never touches id,
            // so the add path in SaveData must set id before calling it.
            organ.code = textBoxOrganCode.Text;
            organ.name = textBoxOrganName.Text;
            organ.brand = textBoxBrand.Text;
            organ.registerName = textBoxRegisterName.Text;
            organ.juridicalPerson = textBoxJuridicalPerson.Text;
            // The control caps the value at 100000, so it fits an int.
            organ.personnel = int.Parse(numericUpDownPersonnel.Value.ToString());
            // Whatever time portion the picker value carries is stored too.
            organ.opendate = dateTimePickerOpendate.Value;
            organ.web = textBoxWeb.Text;
            organ.address = textBoxAddress.Text;
            // Server time is written as createdate only when adding, so edits keep the stored value.
            if (_organ == null)
            {
                organ.createdate = SystemTimer.GetServerDateTimer();
            }
        }

        /// <summary>
        /// 添加时清空表单
        /// </summary>
        private void ResetData()
        {
            // Clears only in add mode and leaves the code box as it is.
            if (_organ == null)
            {
                textBoxOrganName.Text = "";
                textBoxBrand.Text = "";
                textBoxRegisterName.Text = "";
                textBoxJuridicalPerson.Text = "";
                numericUpDownPersonnel.Value = 0;
                dateTimePickerOpendate.Value = SystemTimer.GetServerDateTimer();
                textBoxWeb.Text = "";
                textBoxAddress.Text = "";
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            if (validate())//对数据进行校验，符合要求即可执行，并执行界面关闭处理
            {
                // The edit path changes the passed-in object before Update runs, so the caller's
                // object holds the new values even if Update then throws.
                if (_organ != null)
                {
                    // The caller's own organ object is changed in place before Update.
                    packOrgan(_organ);
                    organ_bll.Update(_organ);
                }
                else
                {
                    // The add path builds a fresh record, so the form's inputs never touch a
                    // record the caller owns.
                    organ newOrgan = new organ();
                    // The "N" format gives 32 hex digits with no hyphens.
                    newOrgan.id = Guid.NewGuid().ToString("N");
                    packOrgan(newOrgan);
                    // packOrgan has also set createdate here, because _organ is null on this path.
                    organ_bll.Add(newOrgan);
                }

                // Refresh errors are ignored so that the success message still appears after the
                // record is saved.
                try
                {
                    // With the parameterless constructor this throws a NullReferenceException,
                    // which the catch below absorbs.
                    this._loadDataGridOrganHandler();
                }
                catch (Exception) { }

                // The dialog closes only when the message box returns true. Otherwise it stays
                // open with the saved values.
                if (new MsgBox().Show(this, "机构信息保存成功！", "Ok", "success"))
                {
                    // If the dialog stays open after an add, _organ is still null, so a second
                    // submit takes the add path again. validate then calls ExistsCode on the same
                    // code again before any second insert.
                    this.Close();
                }
            }
        }

        #endregion
    }
}
