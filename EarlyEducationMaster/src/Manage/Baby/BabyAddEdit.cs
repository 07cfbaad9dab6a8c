/*
 * Collects one baby record plus one family contact, checks them and saves both through the BLL
 * entity objects. A caller passes an existing baby to ShowObjectAddEditDialog for edit mode, or
 * just shows the form for add mode. The Load handler then creates the BLL objects, fills the
 * relation list and, when editing, copies the baby, its first family row and its arrangement rows
 * into the form. On submit, SaveData runs CheckBabyData and then CheckFamilyData. Each check shows
 * a warning and returns null at the first bad field. When both pass, it writes the baby, family,
 * arrangement and optional customer/account changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Manage.PublicFrom;

namespace EarlyEducationMaster.Com.Manage.Baby
{
    /// <summary>宝贝添加编辑界面
    /// (亲子宝)
    /// </summary> 
    public partial class BabyAddEdit : EditParentForm
    {
        /// <summary>
        /// These BLL fields stay null until BabyAddEdit_Load creates them, so nothing may call the
        /// data methods before the form has loaded.
        /// </summary>
        private BLL.Entity.baby baby_bll;
        private BLL.Entity.account account_bll;
        private BLL.Entity.custom custom_bll;
        private BLL.Entity.family family_bll;
        private BLL.Entity.dict_code_item item_bll;
        private BLL.Entity.baby_arrange baby_arrange_bll;

        //是否添加操作
        private bool isAdd = true;
        /// <summary>
        /// Static, so every instance shares it; it is read from Common.PubConstant.AvatarFolder
        /// once, when the type initializes.
        /// </summary>
        public static string AvatarFolderUrl = Common.PubConstant.AvatarFolder;
        /// <summary>
        /// 是否编辑
        /// </summary>
        private bool isEdit = false;
        //宝贝对象
        private Model.Entity.baby _obj;
        //宝贝ID
        private string babyId = "";
        // 孩子当前家长
        private Model.Entity.family currentlyFamily = null;
        //家长列表
        private List<Model.Entity.family> familys = null;
        //默认已预约列表
        public List<Model.Entity.baby_arrange> babyArranges = null;
        //会员
        private Model.Entity.custom _cusstom;

        // 其他窗口进入时转入的数据加载命令
        private BabyManage.LoadDataGridViewBabyHandler _loadDataGridViewBaby = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BabyAddEdit()
        {
            // With this constructor _loadDataGridViewBaby stays null, so SaveData refreshes no
            // caller grid after saving.
            InitializeComponent();
        }
        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="loadDataGridViewBaby"></param>
        public BabyAddEdit(BabyManage.LoadDataGridViewBabyHandler loadDataGridViewBaby)
        {
            this.InitializeComponent();
            // This callback runs only after a save has fully succeeded, so the caller's grid can
            // reload.
            this._loadDataGridViewBaby = loadDataGridViewBaby;
        }

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Overrides the base form's submit handler; all checking and writing happens in
            // SaveData.
            this.SaveData();
        }

        /// <summary>窗口加载
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BabyAddEdit_Load(object sender, EventArgs e)
        {
            // New BLL instances are created on every load, so each showing of the form starts with
            // fresh objects.
            baby_bll = new BLL.Entity.baby();
            family_bll = new BLL.Entity.family();
            account_bll = new BLL.Entity.account();
            item_bll = new BLL.Entity.dict_code_item();
            baby_arrange_bll = new BLL.Entity.baby_arrange();
            custom_bll = new BLL.Entity.custom();
            // 初始化家长、家长与宝贝的关系
            currentlyFamily = null;
            // Both lists start empty rather than null; in add mode SaveData still loops over
            // babyArranges, and the loop needs a list.
            familys = new List<Model.Entity.family>();
            babyArranges = new List<Model.Entity.baby_arrange>();
            // Must run before SetObjectData, which selects the relation by matching against the
            // items added here.
            this.InitFamilyRelations();
            // _obj is non-null only when ShowObjectAddEditDialog was given a baby; otherwise isAdd
            // stays true and the fields keep their designer defaults.
            if (_obj != null)
            {
                isAdd = false;
                this.SetObjectData();
            }
        }

        public DialogResult ShowObjectAddEditDialog(IWin32Window parent, Model.Entity.baby obj)
        {
            // Stored before ShowDialog because the Load event fires during ShowDialog and reads
            // _obj; passing null gives add mode.
            _obj = obj;
            return base.ShowDialog(parent);
        }

        private void SetObjectData()
        {
            Model.Entity.baby obj = _obj;
            // customBaby
            textBoxName.Text = obj.name;
            textBoxNickName.Text = obj.nickname;
            textBoxEnglishName.Text = obj.englishname;
            // CheckBabyData writes "0" for boy and "1" for girl; "男" is also read as boy, and any
            // other value, null included, checks the girl button.
            if ("0".Equals(obj.sex) || "男".Equals(obj.sex))
            {
                radioButtonBoy.Checked = true;
                radioButtonGirl.Checked = false;
            }
            else
            {
                radioButtonBoy.Checked = false;
                radioButtonGirl.Checked = true;
            }
            dateTimePickerBirthday.Value = obj.birthday;
            textBoxAddress.Text = obj.address;
            // customFamily
            familys = family_bll.DataTableToList(family_bll.GetListByBabyId(obj.id));
            if (familys != null && familys.Count > 0)
            {
                try
                {
                    textBoxFamilyName.Text = familys[0].name;
                    // Every item is compared, so a later match overrides an earlier one; with no
                    // match the selection is left unchanged.
                    foreach (Common.ComboBoxItem.ListItem CurrentRelation in comboBoxRelation.Items)
                    {
                        if (CurrentRelation.Value != null && familys[0].relation != null && familys[0].relation.Equals(CurrentRelation.Value.ToString()))
                        {
                            comboBoxRelation.SelectedItem = CurrentRelation;
                        }
                    }
                    textBoxPhone.Text = familys[0].phone;
                    textBoxEmail.Text = familys[0].email;
                    // If any line above throws, the catch drops the error. isEdit then stays false
                    // and currentlyFamily stays null, so saving builds a new family row.
                    isEdit = true;
                    currentlyFamily = familys[0];
                    checkBoxMessageStatus.Checked = currentlyFamily.is_message;
                    checkBoxEmailStatus.Checked = currentlyFamily.is_email;
                }
                catch { }
            }
            // Kept so that SaveData can delete this baby's arrangement rows and add these back.
            babyArranges = baby_arrange_bll.GetBabyArrangesByBaby(obj.id);
        }

        private void InitFamilyRelations()
        {
            // Clearing first keeps repeated loads from duplicating items; the blank first entry
            // lets the user pick no relation, which is saved as "".
            comboBoxRelation.Items.Clear();
            // SetObjectData and CheckFamilyData both work only through ListItem.Value, so
            // family.relation holds whatever each item keeps as its Value.
            List<Model.Entity.dict_code_item> relations = item_bll.GetCodeItemByCodeName("FamilyRelation");
            comboBoxRelation.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
            for (int i = 0; i < relations.Count; i++)
            {
                Model.Entity.dict_code_item relation = relations[i];
                comboBoxRelation.Items.Add(
                    new Common.ComboBoxItem.ListItem(relation.value, relation.name));
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a warning,
        /// focuses the field and makes the method return null. On success, edit mode changes _obj
        /// in place rather than a copy.
        /// </summary>
        private Model.Entity.baby CheckBabyData()
        {
            bool status = true;
            Model.Entity.baby obj = null;
            string name = textBoxName.Text;
            string nickName = textBoxNickName.Text;
            string englishname = textBoxEnglishName.Text;
            string sex = "0";
            if (radioButtonGirl.Checked)
                sex = "1";
            DateTime birthday = dateTimePickerBirthday.Value;
            string address = textBoxAddress.Text;
            //验证

            // 成员
            if (!Validator.checkRequired(name))
            {
                new Com.Tools.MsgBox().Show(this, "会员姓名不能为空！", "Ok", "warning");
                this.textBoxName.Focus();
                status = false;
            }
            #region 检测输入字符串的字符长度是否符合制定长度
            else if (Common.StringPlus.GetStrLength(name) > 10)
            {
                new Com.Tools.MsgBox().Show(this, "会员姓名过长！", "Ok", "warning");
                this.textBoxName.Focus();
                status = false;
            }
            else if (Validator.checkRequired(englishname) && !(Common.StringPlus.isCode(englishname)))
            {
                new Com.Tools.MsgBox().Show(this, "英文名只能为字母！", "Ok", "warning");
                this.textBoxEnglishName.Focus();
                status = false;
            }
            #endregion
            #region 检测输入字符串的字符长度是否符合制定长度
            else if (Common.StringPlus.GetStrLength(englishname) > 20)
            {
                new Com.Tools.MsgBox().Show(this, "英文名过长！", "Ok", "warning");
                this.textBoxEnglishName.Focus();
                status = false;
            }
            #endregion 
            else if (DateTime.Parse(birthday.ToShortDateString() + " 00:00:00") >= DateTime.Parse(TimerClass.SystemTimer.GetServerDateTimer().ToShortDateString() + " 00:00:00"))
            {
                new Com.Tools.MsgBox().Show(this, "出生日期不能大于等于当前日期！", "Ok", "warning");
                status = false;
            }
            #region 检测输入字符串的字符长度是否符合制定长度
            else if (Common.StringPlus.GetStrLength(address) > 200)
            {
                new Com.Tools.MsgBox().Show(this, "家庭住址过长！", "Ok", "warning");
                this.textBoxAddress.Focus();
                status = false;
            }
            #endregion
            // A new baby gets a 32-hex-digit GUID with no hyphens. babyId is kept in a field
            // because CheckFamilyData uses it for family.baby_id and SaveData uses it for the
            // account, so this method must run first.
            if (status)
            {
                if (isAdd)
                {
                    obj = new Model.Entity.baby();
                    obj.id = Guid.NewGuid().ToString("N");
                    babyId = obj.id;
                }
                else
                {
                    obj = _obj;
                    babyId = obj.id;
                }
                obj.name = name;
                obj.nickname = nickName;
                obj.englishname = englishname;
                obj.sex = sex;
                // Stores the birthday with its time of day set to 00:00:00.
                obj.birthday = DateTime.Parse(birthday.ToString("yyyy-MM-dd 00:00:00"));
                obj.address = address;
                // createdate is set to the server time on every save, edits included.
                obj.createdate = TimerClass.SystemTimer.GetServerDateTimer();
            }
            return obj;
        }

        /// <summary>
        /// The family fields are all optional unless a promotion box is checked. Like
        /// CheckBabyData, it reports only the first problem and returns null on failure.
        /// </summary>
        private Model.Entity.family CheckFamilyData()
        {
            bool status = true;
            Model.Entity.family Family = null;
            string name = textBoxFamilyName.Text;
            Common.ComboBoxItem.ListItem Item = comboBoxRelation.SelectedItem as Common.ComboBoxItem.ListItem;
            string phone = textBoxPhone.Text;
            string email = textBoxEmail.Text;
            bool IsMessageStatus = false;
            if (checkBoxMessageStatus.Checked)
                IsMessageStatus = true;
            bool IsEmailStatus = false;
            if (checkBoxEmailStatus.Checked)
                IsEmailStatus = true;
            //验证
            #region 检测输入字符串的字符长度是否符合制定长度
            if (Common.StringPlus.GetStrLength(name) > 10)
            {
                new Com.Tools.MsgBox().Show(this, "成员姓名过长！", "Ok", "warning");
                this.textBoxFamilyName.Focus();
                status = false;
            }
            else if (checkBoxMessageStatus.Checked || checkBoxEmailStatus.Checked)
            {
                if (checkBoxMessageStatus.Checked)
                {
                    if (!Validator.checkRequired(phone))
                    {
                        new Com.Tools.MsgBox().Show(this, "成员手机不能为空！", "Ok", "warning");
                        this.textBoxPhone.Focus();
                        status = false;
                    }
                }
                if (checkBoxEmailStatus.Checked && status == true)
                {
                    if (!Validator.checkRequired(email))
                    {
                        new Com.Tools.MsgBox().Show(this, "成员电子邮箱不能为空！", "Ok", "warning");
                        this.textBoxEmail.Focus();
                        status = false;
                    }
                }
            }
            #endregion

            // A non-empty phone is always format-checked, and it must also be at most 11
            // characters. The status guard keeps an earlier failure from raising a second warning.
            if (Validator.checkRequired(phone))
            {
                if (status)
                {
                    if (!Validator.checkMobilePhone(phone)
                        || phone.Length > 11)
                    {
                        new Com.Tools.MsgBox().Show(this, "请输入正确的手机号码！", "Ok", "warning");
                        this.textBoxPhone.Focus();
                        status = false;
                    }
                    else if (isAdd)
                    {
                        if (family_bll.ExistsInfo(false, phone))
                        {
                            new Com.Tools.MsgBox().Show(this, "手机号码已存在，请重新输入！", "Ok", "warning");
                            this.textBoxPhone.Focus();
                            status = false;
                        }
                    }
                    else
                    {
                        if (currentlyFamily != null)
                        {
                            if (currentlyFamily.phone != null && !currentlyFamily.phone.Equals(phone))
                            {
                                if (family_bll.ExistsInfo(false, phone))
                                {
                                    new Com.Tools.MsgBox().Show(this, "手机号码已存在，请重新输入！", "Ok", "warning");
                                    this.textBoxPhone.Focus();
                                    status = false;
                                }
                            }
                        }
                    }
                }
            }
            // Email follows the same rules as the phone, using the other ExistsInfo mode (true)
            // and comparing against currentlyFamily.email.
            if (Validator.checkRequired(email))
            {
                if (status)
                {
                    if (!Validator.checkEmail(email))
                    {
                        new Com.Tools.MsgBox().Show(this, "请输入正确的电子邮箱！", "Ok", "warning");
                        this.textBoxEmail.Focus();
                        status = false;
                    }
                    else if (isAdd)
                    {
                        if (family_bll.ExistsInfo(true, email))
                        {
                            new Com.Tools.MsgBox().Show(this, "电子邮箱已存在，请重新输入！", "Ok", "warning");
                            this.textBoxEmail.Focus();
                            status = false;
                        }
                    }
                    else
                    {
                        if (currentlyFamily != null)
                        {
                            if (currentlyFamily.email != null && !currentlyFamily.email.Equals(email))
                            {
                                if (family_bll.ExistsInfo(true, email))
                                {
                                    new Com.Tools.MsgBox().Show(this, "电子邮箱已存在，请重新输入！", "Ok", "warning");
                                    this.textBoxEmail.Focus();
                                    status = false;
                                }
                            }
                        }
                    }
                }
            }
            if (status)
            {
                // Chosen by isEdit, not isAdd: editing a baby that had no family row loaded
                // creates a new family linked to babyId.
                if (!isEdit)
                {
                    Family = new Model.Entity.family();
                    Family.id = Guid.NewGuid().ToString("N");
                    Family.baby_id = babyId;
                }
                else
                {
                    Family = currentlyFamily;
                }
                Family.name = name;
                // A blank item, or no selection at all, stores an empty relation.
                Family.relation = (Item != null && Item.Value != null) ? Item.Value.ToString() : "";
                Family.phone = phone;
                Family.email = email;
                Family.is_message = IsMessageStatus;
                Family.is_email = IsEmailStatus;
                // remark is reset to "" on every save.
                Family.remark = "";
            }
            return Family;
        }

        /// <summary>
        /// Fills the family controls from a record, or clears them all when given null.
        /// </summary>
        private void SetFamilyData(Model.Entity.family family)
        {
            if (family != null)
            {
                textBoxFamilyName.Text = family.name;
                foreach (Common.ComboBoxItem.ListItem CurrentRelation in comboBoxRelation.Items)
                {
                    if (family.relation.Equals(CurrentRelation.Value.ToString()))
                    {
                        comboBoxRelation.SelectedItem = CurrentRelation;
                    }
                }
                textBoxPhone.Text = family.phone;
                textBoxEmail.Text = family.email;
                checkBoxMessageStatus.Checked = family.is_message;
                checkBoxEmailStatus.Checked = family.is_email;
            }
            else
            {
                textBoxFamilyName.Text = "";
                // -1 clears the selection instead of picking the blank first item.
                comboBoxRelation.SelectedIndex = -1;
                textBoxPhone.Text = "";
                textBoxEmail.Text = "";
                checkBoxMessageStatus.Checked = false;
                checkBoxEmailStatus.Checked = false;
            }
        }

        //保存数据
        private void SaveData()
        {
            // The baby is checked first so that babyId is set before CheckFamilyData builds a new
            // family.
            Model.Entity.baby obj = CheckBabyData();
            if (obj != null)
            {
                Model.Entity.family family = CheckFamilyData();
                if (obj != null && family != null)
                {
                    // In add mode the organ id is taken from the logged-in user, and the family
                    // row is added before the baby row.
                    if (isAdd)
                    {
                        obj.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                        family_bll.Add(family);
                        baby_bll.Add(obj);
                    }
                    else
                    {
                        // In edit mode, every family row of this baby except the one being saved
                        // is deleted. The saved one is then updated if it was loaded, or added if
                        // it is new.
                        List<Model.Entity.family> hplist = family_bll.DataTableToList(family_bll.GetListByBabyId(obj.id));
                        foreach (Model.Entity.family f in hplist)
                        {
                            if (!family.id.Equals(f.id))
                            {
                                family_bll.Delete(f.id);
                            }
                        }
                        if (isEdit)
                        {
                            family_bll.Update(family);
                        }
                        else
                        {
                            family_bll.Add(family);
                        }
                        baby_bll.Update(obj);
                    }
                    // In edit mode all of the baby's arrangement rows are removed first, then the
                    // list loaded in SetObjectData is added back. In add mode only what
                    // babyArranges holds, empty from Load unless other code filled the public
                    // list, is added.
                    if (!isAdd){
                        baby_arrange_bll.DeleteByBaby(obj.id);
                    }
                    foreach (Model.Entity.baby_arrange ba in babyArranges)
                    {
                        baby_arrange_bll.Add(ba);                    
                    }
                    // Set only by the constructor that takes the handler.
                    if (_loadDataGridViewBaby != null)
                    {
                        _loadDataGridViewBaby();
                    }
                    // When a customer is attached, it is marked as converted and its account is
                    // linked to the saved baby.
                    if (_cusstom != null)
                    {
                        // 修改转化状态
                        _cusstom.is_conversion = true;
                        custom_bll.Update(_cusstom);
                        // 客户账户信息
                        string customId = (_cusstom.id ?? "").Replace("\\", "\\\\").Replace("'", "''");
                        List<Model.Entity.account> accounts = account_bll.GetModelList(" custom_id='" + customId + "'");
                        // Only the first matching account is updated; with none, nothing happens.
                        if (accounts.Count > 0)
                        {
                            Model.Entity.account account = accounts[0];
                            account.baby_id = babyId;
                            account_bll.Update(account);
                        }
                    }
                    new Com.Tools.MsgBox().Show(this, "会员信息保存成功！", "Ok", "success");
                    // The form closes only after a full save; after a failed check it stays open
                    // with the bad field focused.
                    this.Close();
                }
            }
        }
    }
}
