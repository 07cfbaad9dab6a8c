/*
 * Dialog that adds or edits one customer. The caller passes an optional refresh callback to the
 * constructor and then calls ShowObjectAddEditDialog. That method fills the relation and teacher
 * drop-downs, looks up the customer by ID, and either copies its fields into the controls or
 * switches to add mode, then shows the dialog modally. On submit, CheckData validates the input
 * and builds the object: a new one with a fresh ID and defaults, or the loaded one changed in
 * place. The business layer adds or updates it, the callback refreshes the caller's list, and the
 * window closes once the success message is confirmed.
 */
using System;
using System.Windows.Forms;
using Model.Bean;
using Model.Entity;
using TimerClass;
using Common.ComboBoxItem;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Manage.WorkRecords;

namespace EarlyEducationMaster.Com.Manage.Custom
{
    /// <summary>
    /// 客户添加编辑界面
    /// </summary>
    public class CustomAddEdit : EditParentForm
    {
        #region 私有属性
        private TextBox textBoxName;
        private TextBox textBoxNickName;
        private TextBox textBoxEnglishName;
        private RadioButton radioButtonBoy;
        private RadioButton radioButtonGirl;
        private DateTimePicker dateTimePickerBirthday;
        private TextBox textBoxGenearchName;
        private ComboBox comboBoxRelation;
        private TextBox textBoxPhone;
        private TextBox textBoxEmail;
        private TextBox textBoxAddress;
        private ComboBox comboBoxLinkUser;
        /// <summary>
        /// Created in ShowObjectAddEditDialog, so submitting depends on that method having been
        /// called first.
        /// </summary>
        private BLL.Entity.custom custom_bll;
        //客户对象，为空时添加
        private custom _obj;
        //保存后刷新列表的委托
        private WorkRecordsManager.LoadDataGridViewHandler _loadDataGridViewHandler;
        #endregion

        #region 构造方法
        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="loadDataGridViewHandler">保存后刷新列表</param>
        public CustomAddEdit(WorkRecordsManager.LoadDataGridViewHandler loadDataGridViewHandler)
        {
            InitializeComponent();
            _loadDataGridViewHandler = loadDataGridViewHandler;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 弹出对话框：客户ID查不到客户（如"-1"）时添加，否则编辑该客户
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="customId">客户ID</param>
        public void ShowObjectAddEditDialog(IWin32Window parent, string customId)
        {
            custom_bll = new BLL.Entity.custom();
            foreach (dict_code_item item in new BLL.Entity.dict_code_item().GetCodeItemByCodeName("FamilyRelation"))
            {
                comboBoxRelation.Items.Add(new ListItem(item.value, item.name));
            }
            // The empty first entry lets a customer have no responsible teacher; choosing it saves
            // an empty string.
            comboBoxLinkUser.Items.Add(new ListItem("", ""));
            foreach (user u in new BLL.Entity.user().GetModelList(""))
            {
                comboBoxLinkUser.Items.Add(new ListItem(u.id, u.name));
            }
            // "-1" skips the lookup entirely, and any other ID is fetched from the business layer.
            _obj = "-1".Equals(customId) ? null : custom_bll.GetModel(customId);
            // A returned object whose id is null counts as not found and falls through to add
            // mode.
            if (_obj != null && _obj.id != null)
            {
                SetObjectData();
            }
            else
            {
                // Clears a partly loaded object so that the submit handler takes the add path.
                _obj = null;
                labelTitle.Text = "添加客户";
                // The default birthday is one year before the server date, which already passes
                // the check that a birthday lies before today.
                dateTimePickerBirthday.Value = SystemTimer.GetServerDateTimer().Date.AddYears(-1);
            }
            this.ShowDialog(parent);
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 保存事件
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            custom obj = CheckData();
            if (obj == null)
            {
                return;
            }
            // Add mode calls Add. Edit mode calls Update, and a failed update shows an error and
            // returns, so the list is not refreshed and the window stays open.
            if (_obj == null)
            {
                custom_bll.Add(obj);
            }
            else if (!custom_bll.Update(obj))
            {
                new MsgBox().Show(this, "客户保存失败！", "Ok", "error");
                return;
            }
            // The list is refreshed before the success message, so it is current even if the
            // message is not confirmed.
            if (_loadDataGridViewHandler != null)
            {
                _loadDataGridViewHandler();
            }
            // The window closes only when the message box returns true.
            if (new MsgBox().Show(this, "客户保存成功！", "Ok", "success"))
            {
                this.Close();
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 编辑时显示客户数据
        /// </summary>
        private void SetObjectData()
        {
            labelTitle.Text = "编辑客户";
            textBoxName.Text = _obj.name;
            textBoxNickName.Text = _obj.nickName;
            textBoxEnglishName.Text = _obj.englishName;
            // Only "1" selects girl. Any other value leaves the default boy button checked, as set
            // in InitializeComponent.
            radioButtonGirl.Checked = "1".Equals(_obj.sex);
            dateTimePickerBirthday.Value = _obj.birthday;
            textBoxGenearchName.Text = _obj.genearchName;
            textBoxPhone.Text = _obj.linkPhone;
            textBoxEmail.Text = _obj.email;
            textBoxAddress.Text = _obj.address;
            SelectItem(comboBoxRelation, _obj.relatives);
            SelectItem(comboBoxLinkUser, _obj.linkuser);
        }

        /// <summary>
        /// 按值选中下拉项
        /// </summary>
        private void SelectItem(ComboBox comboBox, string value)
        {
            // Compares each item's value as a string with the given value, and the last match
            // wins. If nothing matches, including when the value is null, the current selection is
            // left unchanged.
            foreach (ListItem item in comboBox.Items)
            {
                if (item.Value.ToString().Equals(value))
                {
                    comboBox.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// 检查输入：姓名、出生日期和联系手机必填，邮箱填写时须格式正确
        /// </summary>
        /// <returns>通过返回客户对象，否则返回空</returns>
        private custom CheckData()
        {
            string name = textBoxName.Text.Trim();
            string phone = textBoxPhone.Text.Trim();
            string email = textBoxEmail.Text.Trim();
            if (!Validator.checkRequired(name))
            {
                new MsgBox().Show(this, "客户姓名不能为空！", "Ok", "warning");
                textBoxName.Focus();
                return null;
            }
            // Only dates are compared. A birthday equal to today's server date is rejected, and
            // yesterday is accepted.
            if (dateTimePickerBirthday.Value.Date >= SystemTimer.GetServerDateTimer().Date)
            {
                new MsgBox().Show(this, "出生日期不能大于等于当前日期！", "Ok", "warning");
                return null;
            }
            // The phone is required and must pass the mobile check; the text box also caps input
            // at 11 characters.
            if (!Validator.checkRequired(phone) || !Validator.checkMobilePhone(phone))
            {
                new MsgBox().Show(this, "请输入正确的手机号码！", "Ok", "warning");
                textBoxPhone.Focus();
                return null;
            }
            // Email is optional and is validated only when something was entered.
            if (Validator.checkRequired(email) && !Validator.checkEmail(email))
            {
                new MsgBox().Show(this, "请输入正确的电子邮箱！", "Ok", "warning");
                textBoxEmail.Focus();
                return null;
            }
            // In edit mode this is the loaded object itself, so it already holds the new values
            // even if the later Update fails.
            custom obj = _obj;
            if (obj == null)
            {
                obj = new custom();
                // Format "N" gives 32 hex digits without hyphens.
                obj.id = Guid.NewGuid().ToString("N");
                // A new customer starts unlinked ("-1") with all status flags false, nothing paid,
                // the logged-in user's organ_id and the server time as creation date.
                obj.baby_id = "-1";
                obj.is_conversion = false;
                obj.is_enroll = false;
                obj.is_allot = false;
                obj.defrayMonry = 0;
                obj.organ_id = LoginInfo.loginUser.organ_id;
                obj.createdate = SystemTimer.GetServerDateTimer();
            }
            obj.name = name;
            obj.nickName = textBoxNickName.Text.Trim();
            obj.englishName = textBoxEnglishName.Text.Trim();
            obj.sex = radioButtonGirl.Checked ? "1" : "0";
            obj.birthday = dateTimePickerBirthday.Value.Date;
            obj.genearchName = textBoxGenearchName.Text.Trim();
            ListItem relation = comboBoxRelation.SelectedItem as ListItem;
            // With no selection the field is saved as an empty string rather than null.
            obj.relatives = relation == null ? string.Empty : relation.Value.ToString();
            obj.linkPhone = phone;
            obj.email = email;
            obj.address = textBoxAddress.Text.Trim();
            ListItem linkUser = comboBoxLinkUser.SelectedItem as ListItem;
            obj.linkuser = linkUser == null ? string.Empty : linkUser.Value.ToString();
            return obj;
        }
        #endregion

        #region 界面布局
        /// <summary>
        /// 添加一行：标签和控件
        /// </summary>
        private void AddRow(int row, string text, Control control)
        {
            // Row r puts its label at y 14 + 30r and its control at x 110, y 10 + 30r; row 10, for
            // example, puts the control at y 310. The row number also becomes the tab order, and
            // controls narrower than 200 are widened to 220.
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(20, 14 + row * 30);
            label.Text = text;
            control.Location = new System.Drawing.Point(110, 10 + row * 30);
            control.TabIndex = row;
            if (control.Width < 200)
            {
                control.Width = 220;
            }
            this.panelCnter.Controls.Add(label);
            this.panelCnter.Controls.Add(control);
        }

        /// <summary>
        /// Creates the eleven input rows through AddRow in tab order, with the two sex buttons
        /// grouped in one panel so they act as one choice and boy checked by default. It also caps
        /// name, phone and address lengths and makes both drop-downs list-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxName = new TextBox();
            this.textBoxNickName = new TextBox();
            this.textBoxEnglishName = new TextBox();
            this.radioButtonBoy = new RadioButton();
            this.radioButtonGirl = new RadioButton();
            this.dateTimePickerBirthday = new DateTimePicker();
            this.textBoxGenearchName = new TextBox();
            this.comboBoxRelation = new ComboBox();
            this.textBoxPhone = new TextBox();
            this.textBoxEmail = new TextBox();
            this.textBoxAddress = new TextBox();
            this.comboBoxLinkUser = new ComboBox();
            Panel panelSex = new Panel();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "客户信息";
            this.labelTip.Text = "带*的为必填项。";
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.MaxLength = 10;
            this.textBoxNickName.Name = "textBoxNickName";
            this.textBoxEnglishName.Name = "textBoxEnglishName";
            this.radioButtonBoy.Name = "radioButtonBoy";
            this.radioButtonBoy.Text = "男";
            this.radioButtonBoy.Checked = true;
            this.radioButtonBoy.Location = new System.Drawing.Point(0, 0);
            this.radioButtonBoy.Width = 60;
            this.radioButtonGirl.Name = "radioButtonGirl";
            this.radioButtonGirl.Text = "女";
            this.radioButtonGirl.Location = new System.Drawing.Point(70, 0);
            this.radioButtonGirl.Width = 60;
            panelSex.Height = 24;
            panelSex.Controls.Add(this.radioButtonBoy);
            panelSex.Controls.Add(this.radioButtonGirl);
            this.dateTimePickerBirthday.Name = "dateTimePickerBirthday";
            this.textBoxGenearchName.Name = "textBoxGenearchName";
            this.comboBoxRelation.Name = "comboBoxRelation";
            this.comboBoxRelation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.MaxLength = 11;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.MaxLength = 200;
            this.comboBoxLinkUser.Name = "comboBoxLinkUser";
            this.comboBoxLinkUser.DropDownStyle = ComboBoxStyle.DropDownList;
            AddRow(0, "*客户姓名：", this.textBoxName);
            AddRow(1, "客户昵称：", this.textBoxNickName);
            AddRow(2, "英文名：", this.textBoxEnglishName);
            AddRow(3, "性    别：", panelSex);
            AddRow(4, "*出生日期：", this.dateTimePickerBirthday);
            AddRow(5, "家长姓名：", this.textBoxGenearchName);
            AddRow(6, "与宝宝关系：", this.comboBoxRelation);
            AddRow(7, "*联系手机：", this.textBoxPhone);
            AddRow(8, "电子邮箱：", this.textBoxEmail);
            AddRow(9, "家庭住址：", this.textBoxAddress);
            AddRow(10, "负责老师：", this.comboBoxLinkUser);
            // 
            // CustomAddEdit
            // 
            this.ClientSize = new System.Drawing.Size(460, 500);
            this.Name = "CustomAddEdit";
            this.Opacity = 1D;
            this.Text = "客户信息";
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
