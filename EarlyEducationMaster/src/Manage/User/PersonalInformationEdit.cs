/*
 * Lets the logged-in user edit their own profile. On load, fields are copied from
 * LoginInfo.loginUser into the labels and text boxes, and LoadHead fills a flow panel with 42 head
 * thumbnails. Choosing a head happens in an overlay panel: clicking a thumbnail loads its larger
 * resource into the preview, the save-head button copies the preview image and its resource-name
 * Tag to the main picture, and the close button leaves the main picture unchanged. Submit
 * validates the input, writes head name, email, phone and an optional new encoded password into
 * userInfo, saves through the user BLL, and then runs the refresh callback given to the
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;
using static EarlyEducationMaster.Com.Main.Main;
using Common;
using Model.Entity;
using Model.Bean;

namespace EarlyEducationMaster.Com.Manage.User
{
    /// <summary>
    /// 个人信息编辑窗体
    /// </summary>
    public partial class PersonalInformationEdit : EditParentForm
    {
        /// <summary>
        /// Business object whose Update call persists the edited user.
        /// </summary>
        BLL.Entity.user user_bll = new BLL.Entity.user();

        /// <summary>
        /// Set from LoginInfo.loginUser on load; submit writes the edited values into it before
        /// calling Update.
        /// </summary>
        user userInfo;

        /// <summary>
        /// Optional callback, left null by the parameterless constructor; it is invoked only after
        /// a successful save.
        /// </summary>
        LoadDataGridViewHandler _updateHead;

        /// <summary>
        /// 新增方法
        /// </summary>
        public PersonalInformationEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 更新头像控件
        /// </summary>
        /// <param name="updateHead"></param>
        public PersonalInformationEdit(LoadDataGridViewHandler updateHead)
        {
            this.InitializeComponent();
            _updateHead = updateHead;
        }

        /// <summary>
        /// Fills the form from the logged-in user and then builds the thumbnail grid.
        /// </summary>
        private void Edit_WJDC_Load(object sender, EventArgs e)
        {
            userInfo = LoginInfo.loginUser;
            labelLoginName.Text = userInfo.login_name;
            labUserName.Text = userInfo.name;
            // Shows only the date part, e.g. 2015-03-07.
            labelCreateDate.Text = userInfo.createdate.ToString("yyyy-MM-dd");
            textBoxEmail.Text = userInfo.email;
            textBoxPhone.Text = userInfo.phone;
            pictureBoxBabyHead.Image = GetImage(userInfo.HeadName);
            // The Tag keeps the resource name so submit can store it back as HeadName; GetImage
            // returns the default picture for an empty or unknown name.
            pictureBoxBabyHead.Tag = userInfo.HeadName;
            LoadHead();
        }

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            bool valCheck = true;
            string oldPwd = txtOldPwd.Text; //原密码
            string newPwd = txtNewPwd.Text; //新密码
            string reNewPwd = txtReNewPwd.Text; //确认密码

            string email = textBoxEmail.Text; //邮箱
            string phone = textBoxPhone.Text;

            // The password block runs only when all three password boxes are filled; if any one is
            // empty, e.g. old password typed but new left blank, the password checks are skipped
            // and the stored password is kept.
            if (Validator.checkRequired(oldPwd) && Validator.checkRequired(newPwd) && Validator.checkRequired(reNewPwd))
            {
                // The typed old password is encoded the same way as stored passwords, and the two
                // encoded strings are compared.
                if (!Encrypt.Encode(oldPwd).Equals(userInfo.login_password))
                {
                    MsgBox tsmg = new MsgBox();
                    tsmg.Show(this, "旧密码输入错误，请确认！", "Ok", "warning");
                    this.txtOldPwd.Focus();
                    valCheck = false;
                    return;
                }
                // Counts characters: 20 characters pass, 21 fail.
                if (newPwd.Length > 20)
                {
                    MsgBox tsmg = new MsgBox();
                    tsmg.Show(this, "新密码过长，不能超过20个字母、数字或10个汉字！", "Ok", "warning");
                    this.txtNewPwd.Focus();
                    valCheck = false;
                    return;
                }

                if (!newPwd.Equals(reNewPwd))
                {
                    MsgBox tsmg = new MsgBox();
                    tsmg.Show(this, "两次输入密码不一致！", "Ok", "warning");
                    this.txtNewPwd.Focus();
                    valCheck = false;
                    return;
                }
            }
            // Phone and email are always required and are checked in this order; the first failure
            // shows its message, focuses that box and stops the submit.
            if (!Validator.checkRequired(textBoxPhone.Text))
            {
                MsgBox tsmg = new MsgBox();
                tsmg.Show(this, "手机号码不能为空！", "Ok", "warning");
                this.textBoxPhone.Focus();
                valCheck = false;
                return;
            }
            else if (!Validator.checkMobilePhone(textBoxPhone.Text))
            {
                MsgBox tsmg = new MsgBox();
                tsmg.Show(this, "请输入正确的手机号码！", "Ok", "warning");
                this.textBoxPhone.Focus();
                valCheck = false;
                return;
            }
            else if (!Validator.checkRequired(email))
            {
                MsgBox tsmg = new MsgBox();
                tsmg.Show(this, "电子邮箱不能为空！", "Ok", "warning");
                this.textBoxEmail.Focus();
                valCheck = false;
                return;
            }
            else if (!Validator.checkEmail(email))
            {
                MsgBox tsmg = new MsgBox();
                tsmg.Show(this, "请输入正确的电子邮箱！", "Ok", "warning");
                this.textBoxEmail.Focus();
                valCheck = false;
                return;
            }

            try
            {
                if (valCheck)
                {
                    // A null Tag becomes an empty string, which GetImage later maps to the default
                    // picture.
                    userInfo.HeadName = pictureBoxBabyHead.Tag == null ? "" : pictureBoxBabyHead.Tag.ToString();
                    userInfo.email = email;
                    userInfo.phone = phone;

                    // Same condition as the password block above, so a new password is encoded and
                    // stored only when that block ran and passed.
                    if (Validator.checkRequired(oldPwd) && Validator.checkRequired(newPwd) && Validator.checkRequired(reNewPwd))
                    {
                        userInfo.login_password = Encrypt.Encode(newPwd);//加密
                    }

                    // On success the head name is copied to the login user and the callback runs,
                    // so other views can refresh the head picture.
                    if (user_bll.Update(userInfo))
                    {
                        LoginInfo.loginUser.HeadName = userInfo.HeadName;
                        if (_updateHead != null)
                        {
                            _updateHead();
                        }
                        MsgBox tsmg = new MsgBox();
                        // The form closes only when the message box's Show returns true.
                        if (tsmg.Show(this, "用户信息保存成功！", "Ok", "success"))
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        MsgBox tsmg = new MsgBox();
                        tsmg.Show(this, "用户信息保存失败！", "Ok", "error");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the head overlay and hides submit until the overlay is closed by either of its
        /// buttons.
        /// </summary>
        private void buttonSelectHead_Click(object sender, EventArgs e)
        {
            panelViewHead.Visible = true;
            buttonSubmit.Visible = false;
        }

        /// <summary>
        /// 保存头像获取头像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // If no thumbnail was clicked, the preview Tag is still unset, so the main picture's
            // Tag becomes null and submit then stores an empty head name.
            pictureBoxBabyHead.Image = pictureBoxPreview.Image;
            pictureBoxBabyHead.Tag = pictureBoxPreview.Tag;
            panelViewHead.Visible = false;
            buttonSubmit.Visible = true;
        }

        /// <summary>
        /// Closes the overlay without copying the preview, keeping the previous head.
        /// </summary>
        private void buttonClosePanel_Click(object sender, EventArgs e)
        {
            panelViewHead.Visible = false;
            buttonSubmit.Visible = true;
        }

        /// <summary>
        /// 按钮移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublicButton_MouseEnter(object sender, EventArgs e)
        {
            // Hover images for the flat select-head and save-head buttons; the leave handler
            // restores the normal image.
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_move;
            }

        }

        /// <summary>
        ///按钮离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublicButton_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            }
        }

        /// <summary>
        /// Hover swaps the overlay close button to the red close image; leave restores the plain
        /// one.
        /// </summary>
        private void PublicButton2_MouseEnter(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.CloseRed;
            }

        }

        private void PublicButton2_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.close;
            }
        }

        /// <summary>
        /// Holds the image a thumbnail showed before hover brightening so pb_MouseLeave can put it
        /// back; one field is shared by all thumbnails, which works because the pointer is over one
        /// at a time.
        /// </summary>
        Image img;
        /// <summary>
        /// 鼠标经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_MouseEnter(Object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                img = pictureBox.Image;
                // The thumbnail shows a brightened copy while hovered; the original stays in img.
                pictureBox.Image = BitmapRegion.AdjustBrightness(img, 10);//修改图片的亮度
            }

        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_MouseLeave(Object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                pictureBox.Image = img;
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Click(Object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                // Maps a thumbnail's numeric Tag to the large resource name, e.g. Tag "7" gives
                // "_7_140".
                Image img = GetImage("_" + pictureBox.Tag.ToString() + "_140");
                pictureBoxPreview.Image = img;
                pictureBoxPreview.Tag = "_" + pictureBox.Tag.ToString() + "_140";
                buttonSaveHead.Enabled = true;
            }
        }

        /// <summary>
        /// 加载图片事件
        /// </summary>
        public void LoadHead()
        {
            // i runs from 1 to 42, so thumbnails load resources "_1_48" through "_42_48"; Tag
            // keeps only the bare number for pb_Click.
            for (int i = 1; i < 43; i++)
            {
                PictureBox pb = new PictureBox();
                pb.Size = new Size(48, 48);
                // The left and top margins space the 48-pixel thumbnails inside the scrolling flow
                // panel.
                pb.Margin = new Padding(10, 10, 0, 0);
                pb.Image = GetImage("_" + i + "_48");
                pb.Cursor = Cursors.Hand;
                pb.Tag = i.ToString();
                pb.MouseEnter += new EventHandler(pb_MouseEnter);
                pb.MouseLeave += new EventHandler(pb_MouseLeave);
                pb.Click += new EventHandler(pb_Click);
                flowLayoutPanelHead.Controls.Add(pb);

            }
        }

        /// <summary>
        /// Looks up a name in the project resources and returns the default picture for a null or
        /// whitespace name, a missing resource, or an object that fails the Image cast.
        /// </summary>
        public Image GetImage(object name)
        {
            try
            {
                if (name == null)
                {
                    return global::EarlyEducationMaster.Properties.Resources.default_man;
                }
                if (string.IsNullOrWhiteSpace(name.ToString()))
                {
                    return global::EarlyEducationMaster.Properties.Resources.default_man;
                }
                // A new ResourceManager is created on each call, including each of the 42 calls
                // from LoadHead.
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("EarlyEducationMaster.Properties.Resources", typeof(global::EarlyEducationMaster.Properties.Resources).Assembly);
                Object obj = rm.GetObject(name.ToString());
                if (obj == null)
                {
                    // Sends a missing resource into the catch below so it gets the same default
                    // picture.
                    throw new Exception();
                }
                Image img = (System.Drawing.Image)obj;
                return img;
            }
            catch (Exception)
            {
                return global::EarlyEducationMaster.Properties.Resources.default_man;
            }
        }
    }
}
