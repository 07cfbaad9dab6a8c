/*
 * Lets the user pick, add, edit and delete message templates of one type, keeping the list box,
 * the two text boxes and the _content field in step. ShowRemindContentDialog fills the list and
 * shows the window modelessly over its owner. Picking a row copies it into _content and the
 * editors; the add link clears _content so the next save inserts rather than updates. Saving or
 * deleting writes through remind_content_bll and reloads the list with the same template
 * reselected. It then asks the owner form, when it is one of three known types, to reload its own
 * template list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Common;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    /// <summary>
    /// 内容模板管理：选择、添加、修改、删除提醒内容模板（remind_content）
    /// </summary>
    public class RemindContent : EditParentForm
    {
        #region 虚拟字段
        private BLL.Entity.remind_content remind_content_bll;
        //模板类型：1 短信，2 提醒
        private string type;
        //当前编辑的模板，null 为新增
        private Model.Entity.remind_content _content;

        private ListBox listBoxContent;
        private Label label1;
        private MyTextBox textBoxTitle;
        private Label label2;
        private MyTextBox textBoxContent;
        private LinkLabel linkLabelAdd;
        private LinkLabel linkLabelDelete;
        #endregion

        #region 构造器
        /// <summary>
        /// Without an argument the window works on type "2" templates.
        /// </summary>
        public RemindContent() : this("2")
        {
        }

        /// <summary>
        /// type is compared as a string against each record's type in LoadData, so it must match
        /// the stored value exactly.
        /// </summary>
        public RemindContent(string type)
        {
            InitializeComponent();
            this.type = type;
            remind_content_bll = new BLL.Entity.remind_content();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 显示模板窗口
        /// </summary>
        /// <param name="owner">父窗口，保存后刷新其模板列表</param>
        public void ShowRemindContentDialog(IWin32Window owner)
        {
            // The list is filled before the window appears, and Show with an owner sets Owner,
            // which RefreshOwner later reads.
            this.LoadData();
            this.Show(owner);
        }
        #endregion

        #region 事件
        private void listBoxContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, including right after ClearSelected,
            // so the else branch empties the editors and disables delete.
            _content = this.listBoxContent.SelectedItem as Model.Entity.remind_content;
            if (_content != null)
            {
                this.textBoxTitle.Text = _content.title;
                this.textBoxContent.Text = _content.content;
                this.linkLabelDelete.Enabled = true;
            }
            else
            {
                this.textBoxTitle.Text = "";
                this.textBoxContent.Text = "";
                this.linkLabelDelete.Enabled = false;
            }
        }

        private void linkLabelAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.listBoxContent.ClearSelected();
            // Clearing the selection already raises SelectedIndexChanged; _content is nulled again
            // so the next save adds a new record even when no row was selected.
            _content = null;
            this.textBoxTitle.Text = "";
            this.textBoxContent.Text = "";
            this.textBoxTitle.Focus();
        }

        private void linkLabelDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_content != null && new MsgBox().Show(this, "确定删除模板[" + _content.title + "]？", "OkCancel", "question"))
            {
                remind_content_bll.Delete(_content.id);
                // Returning to add mode leaves _content null, so LoadData does not look for the
                // deleted id; e is passed as null because that handler never reads it.
                this.linkLabelAdd_LinkClicked(sender, null);
                this.LoadData();
                this.RefreshOwner();
            }
        }

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            string title = this.textBoxTitle.Text;
            string content = this.textBoxContent.Text;
            if (!Validator.checkRequired(title))
            {
                new MsgBox().Show(this, "模板标题不能为空！", "Ok", "warning");
                this.textBoxTitle.Focus();
                return;
            }
            if (!Validator.checkRequired(content))
            {
                new MsgBox().Show(this, "模板内容不能为空！", "Ok", "warning");
                this.textBoxContent.Focus();
                return;
            }
            // Checked after the required checks, so the length message only appears for non-empty
            // content; the count comes from StringPlus.GetStrLength, not string.Length.
            if (StringPlus.GetStrLength(content) > 70)
            {
                new MsgBox().Show(this, "模板内容长度不能超过70个字符！", "Ok", "warning");
                this.textBoxContent.Focus();
                return;
            }
            if (_content == null)
            {
                Model.Entity.remind_content model = new Model.Entity.remind_content();
                // The "N" format gives 32 hex digits with no hyphens.
                model.id = Guid.NewGuid().ToString("N");
                model.title = title;
                model.content = content;
                model.type = type;
                model.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                remind_content_bll.Add(model);
                // Keeping the new model as _content makes LoadData reselect it, and saving again
                // then updates it instead of inserting a second copy.
                _content = model;
            }
            else
            {
                // Only title and content change on edit; id, type and Organ_id stay as loaded.
                _content.title = title;
                _content.content = content;
                remind_content_bll.Update(_content);
            }
            this.LoadData();
            this.RefreshOwner();
            new MsgBox().Show(this, "模板保存成功！", "Ok", "success");
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 加载该类型的模板
        /// </summary>
        private void LoadData()
        {
            // The id is read before rebinding because setting DataSource and calling ClearSelected
            // can raise SelectedIndexChanged, which overwrites _content.
            string id = _content == null ? null : _content.id;
            // All templates are fetched and filtered in memory by type; with type "1", only
            // records whose type is "1" are listed.
            List<Model.Entity.remind_content> contents = remind_content_bll.GetModelList("").Where(x => x.type == type).ToList();
            this.listBoxContent.DataSource = contents;
            this.listBoxContent.DisplayMember = "title";
            this.listBoxContent.ClearSelected();
            if (id != null)
            {
                for (int i = 0; i < contents.Count; i++)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which copies the record
                    // back into _content and the text boxes; the loop does not stop, so with
                    // repeated ids the last match would win.
                    if (contents[i].id == id) { this.listBoxContent.SelectedIndex = i; }
                }
            }
        }

        /// <summary>
        /// 刷新父窗口的模板列表
        /// </summary>
        private void RefreshOwner()
        {
            // Owner is only set when the window was shown with an owner; for any other owner type
            // nothing is refreshed.
            if (this.Owner is RemindAddEdit)
            {
                ((RemindAddEdit)this.Owner).LoadRemindContent();
            }
            else if (this.Owner is SmsPlatform)
            {
                ((SmsPlatform)this.Owner).LoadMessageContent();
            }
            else if (this.Owner is WorkRecords.WorkRecordsManager)
            {
                ((WorkRecords.WorkRecordsManager)this.Owner).LoadRemindContent();
            }
        }
        #endregion

        #region 窗体设计
        private void InitializeComponent()
        {
            this.listBoxContent = new ListBox();
            this.label1 = new Label();
            this.textBoxTitle = new MyTextBox();
            this.label2 = new Label();
            this.textBoxContent = new MyTextBox();
            this.linkLabelAdd = new LinkLabel();
            this.linkLabelDelete = new LinkLabel();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "内容模板";
            this.labelTip.Text = "选择模板修改，或新增模板";
            this.buttonSubmit.Text = "保 存";
            // 
            // listBoxContent
            // 
            this.listBoxContent.Location = new Point(20, 10);
            this.listBoxContent.Name = "listBoxContent";
            this.listBoxContent.Size = new Size(150, 220);
            this.listBoxContent.SelectedIndexChanged += new EventHandler(this.listBoxContent_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(185, 13);
            this.label1.Name = "label1";
            this.label1.Text = "模板标题：";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new Point(255, 10);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new Size(220, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(185, 43);
            this.label2.Name = "label2";
            this.label2.Text = "模板内容：";
            // 
            // textBoxContent
            // 
            this.textBoxContent.Location = new Point(255, 40);
            this.textBoxContent.Multiline = true;
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.Size = new Size(220, 160);
            // 
            // linkLabelAdd
            // 
            this.linkLabelAdd.AutoSize = true;
            this.linkLabelAdd.Location = new Point(255, 210);
            this.linkLabelAdd.Name = "linkLabelAdd";
            this.linkLabelAdd.Text = "新增模板";
            this.linkLabelAdd.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelAdd_LinkClicked);
            // 
            // linkLabelDelete
            // 
            this.linkLabelDelete.AutoSize = true;
            this.linkLabelDelete.Enabled = false;
            this.linkLabelDelete.Location = new Point(325, 210);
            this.linkLabelDelete.Name = "linkLabelDelete";
            this.linkLabelDelete.Text = "删除模板";
            this.linkLabelDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelDelete_LinkClicked);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.linkLabelDelete);
            this.panelCnter.Controls.Add(this.linkLabelAdd);
            this.panelCnter.Controls.Add(this.textBoxContent);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.textBoxTitle);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Controls.Add(this.listBoxContent);
            // 
            // RemindContent
            // 
            this.ClientSize = new Size(500, 400);
            this.Name = "RemindContent";
            this.Opacity = 1D;
            this.Text = "内容模板";
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
