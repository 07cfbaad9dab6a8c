/*
 * Reads a card number, loads the member bound to it, and shows that member's details with sign-in,
 * make-up-class and top-up buttons. Clicking submit shows the loading image and hands
 * ValidateCardSn to worker.ActionT. ValidateCardSn looks up the bindings, loads the member of the
 * first one and passes it to ValidateSuccess, which fills the labels and locks card entry through
 * Invoke. The action buttons open dialogs only after signBaby has been set by that lookup.
 */
using EarlyEducationMaster.Com.PublicFrom;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Properties;
using Model;
using Model.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.Manage.BindingCard
{
    public partial class SlotCard : ListParentForm3
    {
        /// <summary>
        /// These business objects are created in the Load handler, not here, so they stay null
        /// until Load has run.
        /// </summary>
        BLL.Entity.baby baby_bll;
        BLL.Entity.integra integra_bll;

        BLL.Entity.bindingcard card_bll;
        BLL.Entity.curricula curricula_bll;
        BLL.Entity.baby_arrange baby_arrange_bll;
        BLL.Entity.baby_compose baby_compose_bll; 
        BLL.Entity.curricula_arrange curricula_arrange_bll;

        /// <summary>
        /// Member found by the last successful card lookup; while it is null, the three action
        /// buttons do nothing.
        /// </summary>
        baby signBaby;

        List<bindingcard> bindingcards;
        public List<baby_arrange> babyArranges;
        /// <summary>
        /// Used as a path prefix with the file name appended directly, so any trailing separator
        /// must come from this value.
        /// </summary>
        public static string AvatarFolderUrl = Common.PubConstant.AvatarFolder;
        Common.WorkerHelper worker = new Common.WorkerHelper();
        public SlotCard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the business objects, clears the member and list state, and binds the worker to
        /// this form before any submit can use it.
        /// </summary>
        private void BindingCard2_Load(object sender, EventArgs e)
        {
            baby_bll = new BLL.Entity.baby();
            card_bll = new BLL.Entity.bindingcard();
            integra_bll = new BLL.Entity.integra();
            curricula_bll = new BLL.Entity.curricula();
            baby_arrange_bll = new BLL.Entity.baby_arrange();
            baby_compose_bll = new BLL.Entity.baby_compose();
            curricula_arrange_bll = new BLL.Entity.curricula_arrange();
            signBaby = null;
            babyArranges = new List<baby_arrange>();
            bindingcards = new List<bindingcard>();
            worker.Init(this, false);
        }

        /// <summary>
        /// The loading image is shown here and hidden again at the end of ValidateCardSn on both of
        /// its branches.
        /// </summary>
        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            pbLoading.Visible = true;
            worker.ActionT(delegate{
                ValidateCardSn();
            }, null);

        }

        /// <summary>
        /// Opens BabySign in mode "1" only when a member is loaded and the open check for
        /// "BabySign" passes.
        /// </summary>
        private void buttonSign_Click(object sender, EventArgs e)
        {
            if (signBaby != null)
            {
                if (Common.ValidatorForm.ValidatorFormOpen.isOpenForm("BabySign"))
                {
                    new BabySign().ShowObjectAddDialog(this, signBaby, "1");
                }
            }
            
        }

        /// <summary>
        /// Passes the loaded member to the account top-up dialog, guarded by the "AccountAdd" open
        /// check.
        /// </summary>
        private void buttonDefray_Click(object sender, EventArgs e)
        {
            if (signBaby != null)
            {
                if (Common.ValidatorForm.ValidatorFormOpen.isOpenForm("AccountAdd"))
                {
                    new EarlyEducationMaster.Com.Manage.Account.AccountComposeAdd().ShowObjectAddDialog(this, signBaby);
                }
            }

        }

        /// <summary>
        /// Wired to buttonBuKe; same as sign-in but opens BabySign in mode "2".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (signBaby != null)
            {
                if (Common.ValidatorForm.ValidatorFormOpen.isOpenForm("BabySign"))
                {
                    new BabySign().ShowObjectAddDialog(this, signBaby, "2");
                }
            }

        }

        /// <summary>
        /// Hover pair for buttonSubmit: enter shows Resources.unselect and leave shows
        /// Resources.move.
        /// </summary>
        private void publicButton_MouseEnter(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.unselect;
            }
        }

        private void publicButton_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.move;
            }
        }

        /// <summary>
        /// Hover pair for the three action buttons; leave restores button_unselect, the image they
        /// start with.
        /// </summary>
        private void publicButton_MouseEnter1(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.button_move;
            }
        }

        private void publicButton_MouseLeave2(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                button.BackgroundImage = Resources.button_unselect;
            }
        }

        /**
         *验证卡编号是否存在
         */

        private void ValidateCardSn()
        {
            // Only the emptiness check trims, so a box of only spaces is rejected, but surrounding
            // spaces are kept in the text passed to the lookup.
            string sn = textBoxSn.Text;

            if (Validator.checkRequired(sn.Trim()))
            {
                //获取绑定的卡信息
                bindingcards = card_bll.GetBindingCardsBySn(sn);

                // When the number has several bindings, only the first one's member is loaded.
                if (bindingcards.Count > 0)
                {
                    // Invoke runs ShowMemberActions on the thread that owns the form's handle, because
                    // this method is started through worker.ActionT.
                    this.Invoke(new DataButtonDelegate(ShowMemberActions));

                    //获取会员信息
                    bindingcard card = bindingcards[0];
                    signBaby = baby_bll.GetModel(card.baby_id);
                    ValidateSuccess(signBaby);
                    // Hidden rather than disabled, so the lookup cannot be repeated until the
                    // button is shown again.
                    buttonSubmit.Visible = false;
                }
                else
                {
                    //提示错误
                    new Tools.MsgBox().ShowThread(this, "该卡号尚未绑定会员，请绑定后再签到！", "Ok", "warning");
                    textBoxSn.Focus();
                }
            }
            else
            {
                //提示错误
                new Tools.MsgBox().Show(this, "请输入卡号再签到！", "Ok", "warning");
                textBoxSn.Focus();
            }
            pbLoading.Visible = false;
        }

        /// <summary>
        /// Parameterless delegate used to pass both button-update methods to Invoke.
        /// </summary>
        private delegate void DataButtonDelegate();

        /// <summary>
        /// Swaps the submit button for the three member actions without touching the card box.
        /// </summary>
        public void ShowMemberActions()
        {
            buttonSubmit.Visible = false;
            buttonSign.Visible = true;
            buttonDefray.Visible = true;
            buttonBuKe.Visible = true;
        }

        /**
         *  验证会员成功
         */
        private void ValidateSuccess(baby baby)
        {

            buttonSubmit.Visible = false;
            label1.ForeColor = System.Drawing.Color.FromArgb(58, 119, 148);
            label1.Text = "您好," + baby.name + ",请选择操作！";

            labelBabyName.Text = baby.name + "[积分:" + integra_bll.GetBabyBalance(baby.id) + "]";
            labelNickName.Text = baby.nickname;
            labelEnglishName.Text = baby.englishname;

            // Only the exact string "0" shows boy; any other value, including null, shows girl.
            if ("0".Equals(baby.sex))
            {
                labelSex.Text = "男孩";
            }
            else
            {
                labelSex.Text = "女孩";
            }
            // For example, a birthday of 7 March 2015 is shown as 2015年03月07日.
            labelBirthday.Text = baby.birthday.ToString("yyyy年MM月dd日");

            //获取课程
            string curriculaNames = baby_compose_bll.GetCurriculaNamesByBaby(baby.id);
            // An empty course list is replaced by a placeholder, so the label never stays blank.
            if (!Validator.checkRequired(curriculaNames))
            {
                curriculaNames = "未选择课程。";
            }
            labelCurricula.Text = curriculaNames;

            // HeadName is resolved as a resource name by GetImageHead, not as a file in the avatar
            // folder.
            pictureBoxBabyHead.BackgroundImage = GetImageHead(baby.HeadName);

            // ShowMemberActionsAndLockCardEntry disables the card box and submit, so the shown member stays fixed;
            // ValidateError enables them again.
            this.Invoke(new DataButtonDelegate(ShowMemberActionsAndLockCardEntry));
        }

        /// <summary>
        /// Besides showing the actions, disables the card box and submit, which ValidateError
        /// enables again.
        /// </summary>
        public void ShowMemberActionsAndLockCardEntry()
        {
            buttonDefray.Visible = true;
            buttonSign.Visible = true;

            textBoxSn.Enabled = false;
            buttonSubmit.Enabled = false;
            buttonBuKe.Visible = true;
        }

        /**
         *获取头像
         */
        private string GetImageName(baby baby, string imageName)
        {
            // With a null name, probes the avatar folder for id.jpg, id.png, then id.gif and
            // returns the first file that exists, or null.
            string[] types = { "jpg", "png", "gif" };
            if (imageName == null)
            {
                for (int i = 0; i < types.Length; i++)
                {
                    if (System.IO.File.Exists(AvatarFolderUrl + baby.id + "." + types[i]))
                    {
                        return baby.id + "." + types[i];
                    }
                }
                return null;
            }
            // Takes the text after the last dot; the comparison is case-sensitive, so for member
            // 12, "photo.png" gives "12.png" but "photo.PNG" shows the warning and returns null.
            string[] imageNameER = imageName.Split('.');
            // A name with no dot cannot have an extension, so it is rejected with the same
            // warning.
            if (imageNameER.Length < 2)
            {
                //路径错误
                new Tools.MsgBox().Show(this, "请选择正确格式！", "Ok", "warning");
                return null;
            }
            string extension = imageNameER[imageNameER.Length - 1];
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i] == extension)
                {
                    return baby.id + "." + types[i];
                }
            }
            //格式错误
            new Tools.MsgBox().Show(this, "请选择正确格式！", "Ok", "warning");
            return null;
        }

        /// <summary>
        /// Index 0 gives the default head image; any other index gives null.
        /// </summary>
        public System.Drawing.Bitmap getpic(int i)
        {
            int p = i;
            switch (p)
            {
                case 0: return Properties.Resources.default_man;
                default: return null;
            }
        }

        /// <summary>
        /// Returns the form to its waiting state: clears and re-enables card entry, enables submit
        /// and hides the member actions.
        /// </summary>
        private void ValidateError()
        {
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Text = "系统已准备就绪,请刷卡！";
            textBoxSn.Enabled = true;
            textBoxSn.Text = "";
            buttonDefray.Visible = false;
            buttonSign.Visible = false;
            buttonSubmit.Enabled = true;
            buttonBuKe.Visible = false;
        }

        /// <summary>
        /// Falls back to default_man for a null or blank name, a name missing from the resources,
        /// or a resource that is not an Image.
        /// </summary>
        public System.Drawing.Image GetImageHead(object name)
        {
            try
            {
                if (name != null)
                {
                    if (!string.IsNullOrWhiteSpace(name.ToString()))
                    {
                        // The resource manager is built on every call from the resources' base
                        // name and assembly.
                        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("EarlyEducationMaster.Properties.Resources", typeof(EarlyEducationMaster.Properties.Resources).Assembly);
                        object obj = rm.GetObject(name.ToString());
                        if (obj != null)
                        {
                            System.Drawing.Image image = (System.Drawing.Image)obj;
                            return image;
                        }
                        else
                        {
                            // Thrown only so that a missing resource goes through the same catch
                            // fallback as a failed cast.
                            throw new Exception();
                        }
                    }

                    else
                    {
                        return Properties.Resources.default_man;
                    }
                }
                else
                {
                    return Properties.Resources.default_man;
                }
            }
            catch (Exception)
            {
                return Properties.Resources.default_man;
            }
        }
    }
}
