/*
 * Provides the dialog for adding or editing one article. ShowArticleAddEditDialog stores the
 * article, sets isAdd, and loads channels before showing the form modally; the Load handler
 * reloads them when the form appears. Each channel load queries all channels through WorkerHelper,
 * fills the combo box with a two-level indented tree, then copies the article's values into the
 * controls. On submit, CheckData stops at the first invalid field and otherwise fills an entity,
 * which SaveData passes to Add or Update, then refreshes the caller's grid and closes after the
 * success message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using Common;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Com.Manage.PubilcBinder;
using EarlyEducationMaster.Com.Manage.Organization;
using BLL.Entity;
using Model.Bean;

namespace EarlyEducationMaster.Com.Manage.Article
{
    public partial class ArticleAddEdit : EditParentForm
    {
        /// <summary>
        /// Becomes false only when ShowArticleAddEditDialog receives a non-null article; it chooses
        /// Add or Update, a new entity or _obj, and whether ResetData clears the fields.
        /// </summary>
        bool isAdd=true;

        /// <summary>
        /// Runs the channel query through ActionT and then invokes BindDataToComBox as its
        /// completion delegate.
        /// </summary>
        WorkerHelper worker = new WorkerHelper();
        
        user user_bll;
        article article_bll;
        channel channel_bll;
        /// <summary>
        /// The article being edited, or null when adding; in edit mode CheckData writes the form
        /// values into this same instance.
        /// </summary>
        private Model.Entity.article _obj;

        /// <summary>
        /// Flat list of every channel; GetChannel builds the tree levels by filtering it on f_id.
        /// </summary>
        List<Model.Bean.ChannelBean> channelList;

        /// <summary>
        /// Set only by the second constructor; invoked after each save so the caller can reload its
        /// grid, and skipped when null.
        /// </summary>
        ArticleManage.LoadDataGridViewArticleHandler _loadDataGridArticleHandler;


        public ArticleAddEdit()
        {
            InitializeComponent();
        }

        public ArticleAddEdit(ArticleManage.LoadDataGridViewArticleHandler loadDataGridArticleHandler)
        {
            this.InitializeComponent();
            _loadDataGridArticleHandler = loadDataGridArticleHandler;
        }

        /// <summary>
        /// Recreates the business objects and reloads the channels, so the bind and SetObjectData
        /// run again once the dialog is displayed.
        /// </summary>
        private void ArticleAddEdit_Load(object sender, EventArgs e)
        {

            article_bll = new article();
            channel_bll = new channel();
            user_bll = new user();

            channelList = new List<ChannelBean>();

            LoadChannelCob();
        }

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        #region//窗体显示
        public void ShowArticleAddEditDialog(IWin32Window parent,Model.Entity.article article)
        {
            DoubleBuffered = true;
            this.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this, true, null);//双缓冲，解决TAB键的卡顿现象


            article_bll = new article();
            channel_bll = new channel();
            user_bll = new user();

            channelList = new List<ChannelBean>();

            // Must be assigned before LoadChannelCob, because the bind step ends in SetObjectData,
            // which reads it.
            this._obj = article;

            LoadChannelCob();

            if (_obj != null)
            {
                isAdd = false;
            }

            this.ShowDialog(parent);
        }
        
        /// <summary>
        /// 为窗体设置对象数据
        /// </summary>
        private void SetObjectData()
        {
            // In add mode nothing is copied; a flag value of 1 checks its box, and any other value
            // leaves it unchecked.
            if (_obj != null)
            {
                this.myTextBoxTitle.Text = _obj.title;
                this.myTextBoxSource.Text = _obj.source;
                this.checkIsTop.Checked = _obj.is_top == 1 ? true : false;
                this.checkIsRecommend.Checked = _obj.is_recommend == 1 ? true : false;
                this.checkIsPublication.Checked = _obj.is_publication == 1 ? true : false;
                this.myTextBoxRemark.Text = _obj.remark;
                this.myTextBoxContent.Text = _obj.content;

                // No break, so the last item whose value equals channel_id is selected; if none
                // match, the selection stays unchanged. For example, channel_id "0" selects the
                // root entry at index 0.
                for (int i = 0; i < comboBoxChannel.Items.Count; i++)
                {
                    var li = comboBoxChannel.Items[i] as Common.ComboBoxItem.ListItem;

                    if (li != null )
                    {
                        if (Config.Validator.checkRequired(li.Text) && _obj.channel_id.Equals(li.Value.ToString()))
                        {
                            comboBoxChannel.SelectedIndex = i;
                        }
                    }
                }
            }
        }
        #endregion
        #region //某些控件绑定数据
        private void LoadChannelCob()
        {
            worker.Init(this, false);
            worker.ActionT(() =>
                {
                    channelList = channel_bll.GetModeBeanlList("");
                }, new LoadDataDelegate(BindDataToComBox));
        }
        /// <summary>
        /// Items are the root entry with value "0", then each channel whose f_id is "0" indented
        /// two spaces, each followed by its children indented six spaces. For example, A (f_id "0")
        /// and B (f_id = A.id) give root, "  A", "      B". Deeper levels are not added.
        /// </summary>
        public void BindDataToComBox()
        {
            comboBoxChannel.Items.Clear();

            comboBoxChannel.Items.Add(new Common.ComboBoxItem.ListItem("0", "根栏目"));

            List<ChannelBean> cList = GetChannel("0");
            if (cList.Count > 0)
            {
                foreach (ChannelBean item in cList)
                {
                    comboBoxChannel.Items.Add(new Common.ComboBoxItem.ListItem(item.id, "  " + item.name));
                    List<ChannelBean> subList = GetChannel(item.id);
                    if (subList.Count > 0)
                    {
                        foreach (ChannelBean subItem in subList)
                        {
                            comboBoxChannel.Items.Add(new Common.ComboBoxItem.ListItem(subItem.id, "      " + subItem.name));
                        }
                    }
                }
                // Runs only when at least one top-level channel exists, so with none the edited
                // article's values are not copied into the form.
                SetObjectData();
            }
        }
        /// <summary>
        /// Returns the channels whose f_id equals the argument, in list order; entries with a null
        /// f_id are skipped, and no match gives an empty list.
        /// </summary>
        private List<ChannelBean> GetChannel(string f_channel)
        {
            List<ChannelBean> list = new List<ChannelBean>();
            foreach (ChannelBean item in channelList)
            {
                if (item.f_id != null && item.f_id.Equals(f_channel))
                {
                    list.Add(item);
                }
            }
            return list;
        }
        #endregion
        #region//重置数据
        /// <summary>
        /// Clears the fields only in add mode; edit mode leaves the loaded values as they are.
        /// </summary>
        private void ResetData()
        {
            if (isAdd)
            {
                SetNullData();
                myTextBoxTitle.Focus();
            }
        }
        #endregion
        #region 设置空数据
        private void SetNullData()
        {
            this.myTextBoxTitle.Text = "";
            this.comboBoxChannel.SelectedIndex = -1;
            this.myTextBoxSource.Text = "";
            this.checkIsTop.Checked = false;
            this.checkIsRecommend.Checked = false;
            // Matches the designer default, where publication starts checked.
            this.checkIsPublication.Checked = true;
            this.myTextBoxRemark.Text = "";
            this.myTextBoxContent.Text = "";
        }
        #endregion
        #region//保存
        private void SaveData()
        {
            // A null result means validation failed and a warning was already shown, so nothing is
            // saved.
            Model.Entity.article obj = CheckData();
            if (obj != null)
            {
                if (isAdd)
                {
                    // The "N" format gives 32 hex digits without hyphens.
                    obj.id = Guid.NewGuid().ToString("N");
                    obj.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                    article_bll.Add(obj);
                }
                else
                {
                    article_bll.Update(obj);
                }

                // Called before the message box, so the grid is refreshed even if the dialog stays
                // open.
                if (_loadDataGridArticleHandler != null)
                {
                    _loadDataGridArticleHandler();
                }

                // The form closes only when MsgBox.Show returns true.
                if (new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "文章信息保存成功！", "Ok", "success"))
                {
                    this.Close();
                }
            }
        }
        #endregion
        #region//检查数据并赋给对象
        /// <summary>
        /// Checks run in this order: title required, title length up to 100, channel selected,
        /// source up to 10, remark up to 200. The first failure warns, focuses its control and
        /// returns null. Content is not checked.
        /// </summary>
        private Model.Entity.article CheckData()
        {
            bool state = true;

            Model.Entity.article obj = null;

            //检查数据
            string title = this.myTextBoxTitle.Text;
            Common.ComboBoxItem.ListItem i = comboBoxChannel.SelectedItem as Common.ComboBoxItem.ListItem;
            string source = this.myTextBoxSource.Text;
            // Checkbox states are stored as 1 or 0, the same encoding SetObjectData reads back.
            int is_top = this.checkIsTop.Checked == true ? 1 : 0;
            int is_recommend = this.checkIsRecommend.Checked == true ? 1 : 0;
            int is_publication = this.checkIsPublication.Checked == true ? 1 : 0;
            string remark = this.myTextBoxRemark.Text;
            string content = this.myTextBoxContent.Text;


            if (!EarlyEducationMaster.Config.Validator.checkRequired(title))
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "文章标题不能为空！", "Ok", "warning");
                myTextBoxTitle.Focus();
                state = false;
            }

            else if (StringPlus.GetStrLength(title) > 100)
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "文章标题长度过长！", "Ok", "warning");
                myTextBoxTitle.Focus();
                state = false;
            }

            else if (i == null)
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "文章栏目不能为空！", "Ok", "warning");
                comboBoxChannel.Focus();
                state = false;
            }

            else if (StringPlus.GetStrLength(source) > 10)
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "文章来源长度过长！", "Ok", "warning");
                myTextBoxSource.Focus();
                state = false;
            }

            else if (StringPlus.GetStrLength(remark) > 200)
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "文章简介长度过长！", "Ok", "warning");
                myTextBoxRemark.Focus();
                state = false;
            }



            if (state==true)
            {
                if (isAdd)
                {
                    obj = new Model.Entity.article();
                }
                else
                {
                    // Edit mode reuses the instance passed to ShowArticleAddEditDialog, so the
                    // caller's object changes before Update runs.
                    obj = _obj;
                }

                // The author is overwritten with the logged-in user on every save, including
                // edits.
                obj.author = Model.Bean.LoginInfo.loginUser.id;
                // Validation has already required a selection here, so the channel id comes from
                // the selected item.
                obj.channel_id = i == null ? "" : i.Value.ToString();
                obj.source = source;
                obj.title = title;
                obj.content = content; ;
                obj.remark = remark;
                obj.is_publication = is_publication;
                obj.is_recommend = is_recommend;
                obj.is_top = is_top;
                obj.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
            }

            return obj;
        }

        #endregion

        /// <summary>
        /// Parameterless signature used to pass BindDataToComBox to worker.ActionT as its
        /// completion callback.
        /// </summary>
        private delegate void LoadDataDelegate();
    }
}
