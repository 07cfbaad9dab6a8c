/*
 * Drives a dialog that adds a new user or edits an existing one, with an avatar picker, an organ
 * picker, a checked list of posts and a panel of permission check boxes. ShowUserAddEditDialog is
 * the entry point: it creates the BLL objects and working lists, switches to edit mode when given
 * a user, fills the form, builds the panels and shows the form. When Submit is clicked, SaveData
 * runs saveBase, which validates and then adds or updates the user and rewrites its permissions.
 * After that, savePost stores the checked posts. State moves between these steps through shared
 * fields, mainly isAdd, _userId, selectPostList, selectPopedomId and the Tag values of txtOrgans
 * and pictureBoxBabyHead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.ComboBoxItem;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;
using Model.Bean;
using Model.Entity;
using EarlyEducationMaster.Properties;

namespace EarlyEducationMaster.Com.Manage.User
{
    public partial class UserAddEdit : EditParentForm
    {
        private BLL.Entity.user user_bll;
        private BLL.Entity.post post_bll;
        private BLL.Entity.menu menu_bll;
        private BLL.Entity.organ organ_bll;
        private BLL.Entity.popedom popedom_bll;
        private BLL.Entity.user_assignment user_assignment_bll;
        /// <summary>
        /// True until ShowUserAddEditDialog receives a non-null user. packUser, InitCheckedListBox,
        /// InitLoadData and saveBase all branch on it.
        /// </summary>
        private bool isAdd = true;
        private Model.Entity.user _user = null;
        /// <summary>
        /// "-1" marks a user with no stored id yet. In add mode it stays "-1" until saveBase
        /// assigns a new GUID, and LoadCheckPopedom and InitCheckedListBox query with whatever
        /// value it holds.
        /// </summary>
        private string _userId = "-1";
        private List<string> selectPopedomId;
        private List<String> selectPostList;
        private List<post> postList;
        private List<popedom> popedomList;
        private List<popedom> user_assignmentList;
        private Hashtable hashtable;
        private NameValueCollection nameValueCollection;
        private NameValueCollection nameValueCollectionChild;
        /// <summary>
        /// Optional callback, invoked by SaveData after a successful save, before the success
        /// message is shown.
        /// </summary>
        private UserManage.LoadDataGridViewUserHandler _loadDataGridUserHandler;

        public UserAddEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The handler passed in here is the only way the caller learns that a save succeeded; with
        /// the parameterless constructor nothing is notified.
        /// </summary>
        public UserAddEdit(UserManage.LoadDataGridViewUserHandler loadDataGridUserHandler)
        {
            this.InitializeComponent();
            this._loadDataGridUserHandler = loadDataGridUserHandler;
        }
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // saveBase must succeed before posts are written, because savePost needs the _userId
            // that saveBase sets in add mode.
            this.SaveData();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void InitLoadData()
        {
            //加载头像
            this.LoadHead();
            // System users get the full organ list and the "选择" link. Everyone else is fixed to
            // their own login organ and cannot change it.
            if (LoginInfo.loginUser != null && LoginInfo.loginUser.Is_system)
            {
                this.InitOrgan();
                // Set after InitOrgan, which hides the link itself, so system users still end up
                // with a visible organ chooser.
                this.linkLabel.Visible = true;
                if (!this.isAdd)
                {
                    // txtOrgans.Tag, not its text, is what packUser stores as organ_id, so both
                    // are filled together.
                    this.txtOrgans.Text = this.organ_bll.GetModel(this._user.organ_id).name;
                    this.txtOrgans.Tag = this._user.organ_id;
                }
            }
            else
            {
                // When organInfo is null, Text and Tag become empty strings, which validate then
                // rejects as a missing organ.
                this.txtOrgans.Text = LoginInfo.organInfo == null ? "" : LoginInfo.organInfo.name;
                this.txtOrgans.Tag = LoginInfo.organInfo == null ? "" : LoginInfo.organInfo.id;
                this.linkLabel.Visible = false;
            }
            //初始化权限
            this.InitCheckedListBox();
        }

        /// <summary>
        /// 加载头像
        /// </summary>
        public void LoadHead()
        {
            // Builds 42 thumbnails named "_1_48" through "_42_48". Each Tag keeps only the number,
            // so pb_Click can build the 140-pixel resource name from it.
            for (int i = 1; i < 43; i++)
            {
                var Picture = new PictureBox();
                Picture.Size = new Size(48, 48);
                Picture.Margin = new Padding(10, 10, 0, 0);
                // GetImage falls back to the default image when a resource is missing, so a gap in
                // the numbering still produces a thumbnail.
                Picture.Image = this.GetImage("_" + i.ToString() + "_48");
                Picture.Cursor = Cursors.Hand;
                Picture.Tag = i.ToString();
                Picture.MouseEnter += pb_MouseEnter;
                Picture.MouseLeave += pb_MouseLeave;
                Picture.Click += pb_Click;
                //将图像添加到流式布局
                flowLayoutPanelHead.Controls.Add(Picture);
            }
        }

        /// <summary>
        /// 限定只能选一个角色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBoxRole_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the clicked item changes, so this loop clears every other
            // checked index and leaves at most the clicked one checked. It clears them whether
            // e.Index is being checked or unchecked.
            for (int i = 0; i < this.checkedListBoxUser.CheckedIndices.Count; i++)
            {
                if (this.checkedListBoxUser.CheckedIndices[i] != e.Index)
                {
                    this.checkedListBoxUser.SetItemChecked(this.checkedListBoxUser.CheckedIndices[i], false);
                }
                string role_id = this.checkedListBoxUser.Items[e.Index].ToString().Trim();
            }
        }

        /// <summary>
        /// 点击机构选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.panelViewOrgans.Visible = true;
        }

        /// <summary>
        /// 关闭机构选择面板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClosePanel_Click(object sender, EventArgs e)
        {

            this.panelViewOrgans.Visible = false;
        }

        /// <summary>
        /// 选择机构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxOrgans_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Items are ListItem objects built in InitOrgan. A double-click on empty space gives a
            // null selection and changes nothing.
            ListItem clickItem = this.listBoxOrgans.SelectedItem as ListItem;
            if (clickItem != null)
            {
                this.txtOrgans.Text = clickItem.Text;
                // Stores the organ id as a string in Tag; validate and packUser read it back with
                // ToString.
                this.txtOrgans.Tag = ((System.Object)clickItem.Value).ToString();
                this.panelViewOrgans.Visible = false;
            }
        }

        /// <summary>
        /// 按钮头像选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSaveHead_Click(object sender, EventArgs e)
        {
            // In the designer this is the Click handler of buttonSelectHead; it only opens the
            // avatar picker panel.
            this.panelViewHead.Visible = true;
        }

        /// <summary>
        /// Click handler of the picker's close button. It hides the picker and discards any
        /// preview.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.panelViewHead.Visible = false;
        }

        /// <summary>
        /// Click handler of buttonSaveHead. It commits the previewed image and its resource name.
        /// The name in pictureBoxBabyHead.Tag is what packUser saves as HeadName.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.pictureBoxBabyHead.Image = this.pictureBoxPreview.Image;
            this.pictureBoxBabyHead.Tag = this.pictureBoxPreview.Tag;
            this.panelViewHead.Visible = false;
            this.buttonSubmit.Visible = true;
        }

        /// <summary>
        /// Shared by both avatar buttons; swaps the background image for a hover image and back.
        /// </summary>
        private void PublicButton_MouseEnter(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.button2_move;
            }
        }

        private void PublicButton_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.button2_unselect;
            }
        }

        /// <summary>
        /// Same hover swap as above, but for the panel close buttons.
        /// </summary>
        private void PublicButton2_MouseEnter(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.CloseRed;
            }
        }

        private void PublicButton2_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.close;
            }
        }

        /// <summary>
        /// Holds the thumbnail's real image while the mouse is over it, so pb_MouseLeave can
        /// restore it. One field serves all thumbnails, which relies on each enter being followed
        /// by its leave.
        /// </summary>
        private Image img;
        /// <summary>
        /// 鼠标移入头像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb != null)
            {
                this.img = pb.Image;
                // Shows a brightened copy while hovering; the original is kept in img, not lost.
                pb.Image = BitmapRegion.AdjustBrightness(this.img, 10);
            }
        }

        /// <summary>
        /// 鼠标离开头像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb != null)
            {
                pb.Image = img;
            }
        }

        /// <summary>
        /// 预览头像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb != null)
            {
                // Thumbnail Tag "7" becomes resource "_7_140", the 140-pixel version shown in the
                // preview and later saved as the head name.
                Image Image = this.GetImage("_" + pb.Tag.ToString() + "_140");
                this.pictureBoxPreview.Image = Image;
                this.pictureBoxPreview.Tag = "_" + pb.Tag.ToString() + "_140";
                // Enables saving only after a thumbnail has been clicked, so the preview Tag holds
                // a real name.
                this.buttonSaveHead.Enabled = true;
            }
        }

        /// <summary>
        /// Looks up an image resource by name. It returns default_man for a null or whitespace
        /// name, and also when the lookup throws or finds nothing, since the throw below is caught
        /// by the same catch.
        /// </summary>
        public Image GetImage(object name)
        {
            try
            {
                if (name != null)
                {
                    if (!string.IsNullOrWhiteSpace(name.ToString()))
                    {
                        ResourceManager enoughtchow = new ResourceManager("EarlyEducationMaster.Properties.Resources", typeof(Resources).Assembly);
                        object resobject = enoughtchow.GetObject(name.ToString());
                        if (resobject == null)
                        {
                            System.Exception ex = new Exception();
                            throw ex;
                        }
                        else
                        {
                            // A resource that exists but is not an Image makes this cast throw,
                            // which also ends in the default image.
                            Image image = (Image)resobject;
                            return image;
                        }
                    }
                    else
                    {
                        return Resources.default_man;
                    }
                }
                else
                {
                    return Resources.default_man;
                }
            }
            catch (System.Exception)
            {
                return EarlyEducationMaster.Properties.Resources.default_man;
            }

        }

        #region 接口实现
        /// <summary>
        /// 弹出窗口
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="user"></param>
        public void ShowUserAddEditDialog(IWin32Window parent, Model.Entity.user user)
        {
            // Everything is created fresh on each call. Other methods use these fields, so
            // InitLoadData and the save path depend on this running first.
            user_bll = new BLL.Entity.user();
            post_bll = new BLL.Entity.post();
            menu_bll = new BLL.Entity.menu();
            organ_bll = new BLL.Entity.organ();
            popedom_bll = new BLL.Entity.popedom();
            user_assignment_bll = new BLL.Entity.user_assignment();
            hashtable = new Hashtable();
            nameValueCollection = new NameValueCollection();
            nameValueCollectionChild = new NameValueCollection();
            selectPopedomId = new List<string>();
            selectPostList = new List<string>();
            popedomList = new List<popedom>();
            user_assignmentList = new List<popedom>();

            this._user = user;

            // A null user means add mode: _userId stays "-1" and isAdd stays true.
            if (this._user != null)
            {
                this._userId = this._user.id;
                selectPostList = user_bll.GetUserPostByUser(user.id);
                selectPopedomId = user_assignment_bll.GetAssignmentByUserID(user.id);
                this.isAdd = false;
                this.unpackUser(this._user);
                // For locked users, name and email cannot be edited. The login name cannot be
                // changed for any user in edit mode.
                if (_user.is_lock == 1)
                {
                    txtEmail.Enabled = false;
                    txtName.Enabled = false;
                }
                this.txtLoginName.Enabled = false;
            }

            // InitLoadData must run before LoadCheckPopedom. LoadCheckPopedom then rebuilds
            // selectPopedomId from scratch, replacing the list loaded just above.
            this.InitLoadData();
            this.LoadCheckPopedom();
            // Shows the form non-modally, so this method returns before the user submits.
            Show(parent);
        }
        #endregion
        /// <summary>
        /// 保存基本信息
        /// </summary>
        private bool saveBase()
        {
            bool success = false;
            MsgBox msgBox = new MsgBox();
            if (validate())
            {
                if (!this.isAdd)
                {
                    // In edit mode, permissions are rewritten right after Update, whatever Update
                    // returns.
                    success = user_bll.Update(packUser(_user));

                    this.SaveDataPopedom(this._userId);
                }
                else
                {
                    // Adding needs the login user's organ info; without it the user is warned and
                    // the form is closed if the message box returns true.
                    if (LoginInfo.organInfo != null)
                    {
                        // The second argument chooses what ExistsUserNameOrEmail checks: 0 for the
                        // login name, 1 for the email. The login name is checked first.
                        if (user_bll.ExistsUserNameOrEmail(this.txtLoginName.Text, 0))
                        {
                            success = false;
                            msgBox.Show(this, "登陆账号已经存在，请重新输入！", "Ok", "warning");
                            this.txtLoginName.Focus();
                        }
                        else if (user_bll.ExistsUserNameOrEmail(this.txtEmail.Text, 1))
                        {
                            success = false;
                            msgBox.Show(this, "电子邮箱已经被使用，请重新输入！", "Ok", "warning");
                            this.txtEmail.Focus();
                        }
                        else
                        {
                            if (!LoginInfo.loginUser.Is_system)
                            {
                                // For a non-system login user, the quota comes from that user's
                                // own organ. If the organ id is blank or the organ is not found,
                                // the method returns false without showing a message.
                                if (Validator.checkRequired(LoginInfo.loginUser.organ_id))
                                {
                                    organ organ = organ_bll.GetModel(LoginInfo.loginUser.organ_id);
                                    if (organ != null)
                                    {
                                        // Counts users already in the organ. With a userlimit of
                                        // 10 and 10 users, the add is refused; with 9 users, it
                                        // goes ahead.
                                        if (user_bll.GetUserNumberByOrgan(organ.id) >= organ.userlimit)
                                        {
                                            success = false;
                                            msgBox.Show(this, "[" + organ.name + "]的当前用户数量已超出提供名额，请联系客户主管！", "Ok", "warning");
                                            this.txtName.Focus();
                                        }
                                        else
                                        {
                                            Model.Entity.user addmodel = new Model.Entity.user();
                                            // Format "N" gives 32 hex digits with no hyphens.
                                            // _userId is updated so savePost later attaches posts
                                            // to this new user.
                                            string strId = Guid.NewGuid().ToString("N");
                                            addmodel.id = strId;
                                            this._userId = strId;
                                            success = user_bll.Add(packUser(addmodel));
                                            this.SaveDataPopedom(strId);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // System login users skip the quota check entirely.
                                Model.Entity.user addmodel = new Model.Entity.user();
                                string strId = Guid.NewGuid().ToString("N");
                                addmodel.id = strId;
                                this._userId = strId;
                                success = user_bll.Add(packUser(addmodel));
                                this.SaveDataPopedom(strId);
                            }
                        }
                    }
                    else
                    {
                        if (msgBox.Show(this, "所属机构不能为空！", "Ok", "warning"))
                        {
                            this.Close();

                        }
                    }
                }
            }
            // False also covers a failed validation, since validate shows its own message.
            return success;
        }

        /// <summary>
        /// 保存用户职位信息
        /// </summary>
        /// <returns></returns>
        private bool savePost()
        {
            //保存完机构后，添加用户职位
            foreach (int index in this.checkedListBoxUser.CheckedIndices)
            {
                ListItem item = this.checkedListBoxUser.Items[index] as ListItem;
                this.selectPostList.Add(item.Value.ToString());
            }
            user_bll.AddUserPost(this._userId, this.selectPostList);
            // Returns true whenever AddUserPost returns without throwing.
            return true;
        }

        #region 封装/解封
        /// <summary>
        /// 封装user
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private Model.Entity.user packUser(Model.Entity.user user)
        {
            object objpictureBoxBabyHeadTag = this.pictureBoxBabyHead.Tag;
            // Tag is set by InitLoadData or by picking from the organ list. validate has already
            // read it before this line runs.
            user.organ_id = this.txtOrgans.Tag.ToString();
            // Stores the avatar resource name, such as "_7_140", or an empty string when no avatar
            // was chosen. GetImage turns an empty name back into the default image.
            user.HeadName = (objpictureBoxBabyHeadTag == null ? "" : objpictureBoxBabyHeadTag.ToString());
            user.name = this.txtName.Text;
            user.login_name = this.txtLoginName.Text;
            user.phone = this.textBoxPhone.Text;
            user.email = this.txtEmail.Text;
            // The password is stored encoded, and unpackUser decodes it again to show it in the
            // text box.
            user.login_password = Encrypt.Encode(this.textBoxPassword.Text);
            // Checked maps to 1 (locked) and unchecked maps to 0.
            user.is_lock = Convert.ToInt32(this.radIsLock.Checked);
            //新增时是否为是否为大区数据类型
            if (this.isAdd) user.Is_system = false;
            // Only new users get Is_system false and a creation date from the server. Edits keep
            // the values already on the object.
            if (this.isAdd) user.createdate = TimerClass.SystemTimer.GetServerDateTimer();
            return user;
        }

        /// <summary>
        /// 解封User
        /// </summary>
        /// <param name="user"></param>
        private void unpackUser(Model.Entity.user user)
        {
            try
            {
                // GetImage never returns null, so a missing or unknown HeadName still shows the
                // default avatar.
                this.pictureBoxBabyHead.Image = GetImage(user.HeadName);
                this.pictureBoxBabyHead.Tag = user.HeadName;
                this.txtName.Text = user.name;
                this.txtLoginName.Text = user.login_name;
                this.textBoxPhone.Text = user.phone;
                this.txtEmail.Text = user.email;
                // Any nonzero is_lock checks "是". ShowUserAddEditDialog only disables name and
                // email when it is exactly 1.
                this.radIsLock.Checked = Convert.ToBoolean(user.is_lock);
                this.textBoxPassword.Text = Encrypt.Decode(user.login_password);
                this.linkLabel.Visible = false;
            }
            catch (Exception ex)
            {
                MsgBox msgBox = new MsgBox();
                msgBox.Show(this, ex.Message, "Ok", "error");
            }

        }
        #endregion
        #region 校验
        /// <summary>
        /// 表单验证
        /// </summary>
        /// <returns></returns>
        private bool validate()
        {
            bool valid = true;
            MsgBox msgBox = new MsgBox();

            // Checks run in order and stop at the first failure, so only one message is shown per
            // submit.
            if (!Validator.checkRequired(this.txtName.Text))
            {
                msgBox.Show(this, "用户名称不能为空！", "Ok", "warning");
                this.txtName.Focus();
                valid = false;
            }
            else if (StringPlus.GetStrLength(this.txtName.Text) > 200)
            {
                msgBox.Show(this, "用户名称长度过长！", "Ok", "warning");
                this.txtName.Focus();
                valid = false;
            }
            else if (!Validator.checkRequired(this.txtOrgans.Text.Trim()) || !Validator.checkRequired(this.txtOrgans.Tag.ToString().Trim()))
            {
                msgBox.Show(this, "所属机构不能为空！", "Ok", "warning");
                valid = false;
            }
            else if (!Validator.checkRequired(this.txtLoginName.Text))
            {
                msgBox.Show(this, "登陆账号不能为空！", "Ok", "warning");
                this.txtLoginName.Focus();
                valid = false;
            }
            else if (StringPlus.GetStrLength(this.txtLoginName.Text) > 50)
            {
                msgBox.Show(this, "登陆账号长度过长,不能大于50位！", "Ok", "warning");
                this.txtLoginName.Focus();
                valid = false;
            }
            else if (!Validator.checkRequired(this.textBoxPassword.Text))
            {
                msgBox.Show(this, "登陆密码不能为空！", "Ok", "warning");
                this.textBoxPassword.Focus();
                valid = false;
            }
            else if (StringPlus.GetStrLength(this.textBoxPassword.Text) > 13)
            {
                msgBox.Show(this, "登陆密码长度应于0-13位之间！", "Ok", "warning");
                this.textBoxPassword.Focus();
                valid = false;
            }
            else if (!Validator.checkRequired(this.textBoxPhone.Text))
            {
                msgBox.Show(this, "手机号码不能为空！", "Ok", "warning");
                this.textBoxPhone.Focus();
                valid = false;
            }
            else if (!Validator.checkMobilePhone(this.textBoxPhone.Text))
            {
                msgBox.Show(this, "请输入正确的手机号码！", "Ok", "warning");
                this.textBoxPhone.Focus();
                valid = false;
            }
            else if (!Validator.checkRequired(this.txtEmail.Text))
            {
                msgBox.Show(this, "电子邮箱不能为空！", "Ok", "warning");
                this.txtEmail.Focus();
                valid = false;
            }
            else if (!Validator.checkEmail(this.txtEmail.Text))
            {
                msgBox.Show(this, "请输入正确的电子邮箱！", "Ok", "warning");
                this.txtEmail.Focus();
                valid = false;
            }
            else if (StringPlus.GetStrLength(this.txtEmail.Text) > 100)
            {
                msgBox.Show(this, "电子邮箱长度过长！", "Ok", "warning");
                this.txtEmail.Focus();
                valid = false;
            }
            else if (this.checkedListBoxUser.CheckedItems.Count == 0 && !user_bll.GetUserPostIdByUserID(this._userId))
            {
                msgBox.Show(this, "请选择用户职位！", "Ok", "warning");
                valid = false;
            }
            return valid;
        }
        #endregion
        #region 权限

        /// <summary>
        /// 加载人员权限面板
        /// </summary>
        private void LoadCheckPopedom()
        {
            // Check boxes are laid out down one column, starting at (1,1).
            int Spot_X = 1;
            int Spot_Y = 1;
            // Rebuilt from the check boxes created below, so afterwards it holds the ids of the
            // boxes that start checked.
            this.selectPopedomId.Clear();
            this.popedomList = this.popedom_bll.GetModelList("");
            if (!this._userId.Equals("-1"))
            {
                // For a new user ("-1") nothing is assigned, so every box starts unchecked.
                this.user_assignmentList = this.user_assignment_bll.GetPopedomListByUserID(this._userId);
            }
            else
            {
                this.user_assignmentList = new List<popedom>();
            }
            if (this.popedomList != null && this.popedomList.Count > 0)
            {
                int POPEDOMCOUNT = 1;
                foreach (popedom item in this.popedomList)
                {
                    var checkboxPopedom = new CheckBox();
                    checkboxPopedom.BackColor = System.Drawing.Color.White;
                    // The popedom id is kept in Name, which ckPopedom_Click reads; the full
                    // popedom object is kept in Tag.
                    checkboxPopedom.Name = item.id;
                    checkboxPopedom.AutoSize = true;
                    checkboxPopedom.Tag = item;
                    checkboxPopedom.Text = item.name;
                    checkboxPopedom.Location = new Point(Spot_X, Spot_Y);
                    checkboxPopedom.Font = new Font("宋体", 9f, FontStyle.Regular);
                    checkboxPopedom.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
                    foreach (popedom item2 in this.user_assignmentList)
                    {
                        // Assigned permissions are matched by code, but it is the id that gets
                        // recorded for saving.
                        if (item2.code.Equals(item.code))
                        {
                            this.selectPopedomId.Add(item.id);
                            checkboxPopedom.Checked = true;
                        }
                    }
                    checkboxPopedom.Click += new EventHandler(ckPopedom_Click);
                    toolTip.SetToolTip(checkboxPopedom, item.remark);
                    this.panelPopedom.Controls.Add(checkboxPopedom);
                    // Moves down 20 pixels after every box except the last. With 3 popedoms,
                    // POPEDOMCOUNT goes 1, 2, 3, giving y = 1, 21, 41 with no step after the
                    // third.
                    if (POPEDOMCOUNT % this.popedomList.Count != 0)
                    {
                        Spot_Y = Spot_Y + 20;
                    }
                    POPEDOMCOUNT++;
                }
            }

        }

        /// <summary>
        /// 选中权限事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ckPopedom_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so Checked is the new state. The Contains
            // guard keeps each id in the list only once.
            CheckBox ck = sender as CheckBox;
            if (ck.Checked)
            {
                if (!this.selectPopedomId.Contains(ck.Name))
                {
                    this.selectPopedomId.Add(ck.Name.ToString());
                }
            }
            else
            {
                this.selectPopedomId.Remove(ck.Name.ToString());
            }
        }

        #endregion
        /// <summary>
        /// 加载职位面板
        /// </summary>
        private void InitCheckedListBox()
        {
            this.checkedListBoxUser.Items.Clear();
            post postModel;
            string where = string.Empty;
            // Non-system users are shown only posts whose f_id is not '-1'. The string is a filter
            // passed straight to GetModelList.
            if (!user_bll.CheckUserIsSystem(_userId))
            {
                where = " f_id != '-1'";
            }

            this.postList = this.post_bll.GetModelList(where);
            // Reloaded here for the current _userId and used only to pre-check items in edit mode.
            this.selectPostList = this.user_bll.GetUserPostByUser(this._userId);
            for (int i = 0; i < this.postList.Count; i++)
            {
                postModel = this.postList[i];
                // Each item is a ListItem holding the post id and name; savePost reads the id back
                // from Value.
                checkedListBoxUser.Items.Add(new ListItem(postModel.id, postModel.name));
                //如果是编辑则选中角色
                if (!isAdd)
                {
                    for (int j = 0; j < this.selectPostList.Count; j++)
                    {
                        if (postModel.id == this.selectPostList[j])
                        {
                            this.checkedListBoxUser.SetItemChecked(i, true);
                        }
                    }
                }
            }

            // Cleared so that savePost starts from an empty list and adds only the items checked
            // at save time.
            this.selectPostList.Clear();
        }

        /// <summary>
        /// 加载所属机构面板
        /// </summary>
        private void InitOrgan()
        {
            this.listBoxOrgans.Items.Clear();
            // Loads every organ. For non-system login users their own organ is preselected,
            // matched by id.
            List<organ> organs = this.organ_bll.GetModelList("");
            ListItem item;
            //构造
            foreach (organ model in organs)
            {
                item = new ListItem(model.id, model.name);
                this.listBoxOrgans.Items.Add(item);
                if (LoginInfo.loginUser.Is_system == false && (LoginInfo.loginUser.organ_id).Equals(model.id))
                {
                    this.listBoxOrgans.SelectedItem = item;
                }
            }
            // InitLoadData sets the link visible again after this call for system users.
            this.linkLabel.Visible = false;
        }

        private void SaveData()
        {
            MsgBox msgBox = new MsgBox();
            if (this.saveBase())
            {
                // Runs only when saveBase returned true, so the user row already exists under
                // _userId.
                if (!this.savePost())
                {
                    msgBox.Show(this, "用户信息职位保存失败！", "Ok", "error");
                }
                else
                {
                    if (this._loadDataGridUserHandler != null)
                    {
                        this._loadDataGridUserHandler();
                    }
                    // The form closes only when the success message box returns true.
                    if (msgBox.Show(this, "用户信息保存成功！", "Ok", "success"))
                    {
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// 保存人员权限设置
        /// </summary>
        /// <param name="userID"></param>
        private void SaveDataPopedom(string userID)
        {
            try
            {
                // Permissions are replaced, not merged: all existing rows for the user are
                // deleted, then one row is added per id in selectPopedomId.
                this.user_assignment_bll.DeletePopedom(userID);
                Model.Entity.user_assignment user_assignmentModel = null;
                for (int i = 0; i < this.selectPopedomId.Count; i++)
                {
                    user_assignmentModel = new Model.Entity.user_assignment();
                    user_assignmentModel.id = Guid.NewGuid().ToString("N");
                    user_assignmentModel.popedom_id = this.selectPopedomId[i];
                    user_assignmentModel.user_id = userID;
                    user_assignment_bll.Add(user_assignmentModel);
                }
            }
            catch
            {
                MsgBox msgBox = new MsgBox();
                msgBox.Show(this, "设置未能全部保存！", "Ok", "error");
            }
        }
    }
}
