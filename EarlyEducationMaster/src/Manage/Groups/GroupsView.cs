/*
 * A Windows Forms screen for managing groups: it lists every group with its manager, creator,
 * member count and creation date, edits a group's name and manager, and adds or removes the
 * group's members. Loading fills the groups and users fields first, then turns them into list rows
 * and manager choices, so LoadData must run before BindDataSource. Each list row keeps its groups
 * entity in Tag, and the edit, delete and member handlers read the selected row's Tag. The members
 * shown for the selected group sit in bindingSourceBaby, and the SMS and mail reminder actions
 * pass a copy of that list to their forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using EarlyEducationMaster.Properties;
using EarlyEducationMaster.Config;
using Common;
using ComboBoxItem = Common.ComboBoxItem;
using EarlyEducationMaster.Com.Tools;
using BLL.Entity;
using Model.Entity;
using TimerClass;
using Model.Bean;
using EarlyEducationMaster.Com.Manage.Baby;
using EarlyEducationMaster.Com.Manage.Remind;

namespace EarlyEducationMaster.Com.Manage.Groups
{
    public partial class GroupsView : Manage.PublicFrom.EditParentForm
    {
        #region 虚拟字段
        //用户数据访问对象
        private BLL.Entity.user user_bll;
        //会员数据访问对象
        private BLL.Entity.baby baby_bll;
        //分组数据访问对象
        private BLL.Entity.groups groups_bll;

        //选中的会员
        List<Model.Entity.baby> baby_list;

        //分组列表
        List<Model.Entity.groups> groups;

        /// <summary>
        /// Users fetched by LoadData; BindDataSource turns them into the manager combo box entries.
        /// </summary>
        List<Model.Entity.user> users;
        #endregion

        #region 构造器
        public GroupsView()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件
        /// <summary>
        /// The three data-access objects are created before the worker starts, because LoadData and
        /// BindDataSource both call them.
        /// </summary>
        private void GroupsView_Load(object sender, EventArgs e)
        {
            user_bll = new BLL.Entity.user();
            baby_bll = new BLL.Entity.baby();
            groups_bll = new BLL.Entity.groups();

            this.worker.Init(this,false);
            // LoadData is given to the worker as the work step and BindDataSource as the step that
            // fills the controls, so the fields are loaded before they are bound.
            this.worker.ActionT(new WorkerHelperEventHandler(() =>
            {
                //加载数据
                LoadData("");
            }), new DataInitFormDelegate(this.BindDataSource));

        }

        /// <summary>
        /// 选择分组
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a group turns on its actions and copies its name, manager and members into
            // the edit area; clearing the selection empties that area without reloading the list.
            if (this.listViewGroups.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.listViewGroups.SelectedItems[0];
                if (listViewItem != null)
                {
                    Model.Entity.groups groups = listViewItem.Tag as Model.Entity.groups;
                    if (groups != null)
                    {
                        this.linkLabelMessageRemind.Enabled = true;
                        this.linkLabelMailRemind.Enabled = true;
                        this.linkLabelUpdateGroup.Enabled = true;
                        this.linkLabelDeleteGroup.Enabled = true;
                        this.linkLabelAddBaby.Enabled = true;
                        this.textBoxGroupName.Text = groups.name;
                        // The manager is matched by user id against each item's Value. The loop
                        // does not stop early, so the last match wins. If no id matches, the combo
                        // box keeps its previous selection.
                        for (int i = 0; i < this.comboBoxManageName.Items.Count; i++)
                        {
                            ComboBoxItem.ListItem item = this.comboBoxManageName.Items[i] as ComboBoxItem.ListItem;
                            if (groups.manageuser.Equals(item.Value.ToString()))
                            {
                                this.comboBoxManageName.SelectedIndex = i;
                            }
                        }
                         
                        // The result is bound as returned; ResetData2 wraps the same query in a
                        // BindingList instead.
                        this.bindingSourceBaby.DataSource = this.groups_bll.GetBabysByGroups(groups.id);

                    }
                }
            }
            else
            {
                this.ResetData(false);
            }
        }

        /// <summary>
        /// 会员发生变化
        /// </summary>
        private void listBoxBabyes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deleting a member is possible only while a member is highlighted in the member list
            // box.
            if (this.listBoxBabyes.SelectedItems.Count > 0)
            {
                this.linkLabelDeleteBaby.Enabled = true;
            }
            else
            {
                this.linkLabelDeleteBaby.Enabled = false;
            }
        }

        /// <summary>
        /// 添加会员
        /// </summary>
        private void linkLabelAddBaby_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.listViewGroups.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.listViewGroups.SelectedItems[0];
                Model.Entity.groups groups = listViewItem.Tag as Model.Entity.groups;
                if (groups != null)
                {
                    this.EditGroupBaby(groups.id);
                }
            }
            else
            {
                new MsgBox().Show(this, "请选择要添加会员的分组！", MsgButtonType.Ok.ToString(), MsgBoxType.warning.ToString());
            }
        }



        /// <summary>
        /// 删除会员
        /// </summary>
        private void linkLabelDeleteBaby_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both a group and a member must be selected, because the link row is removed by the
            // pair of ids.
            if (this.listViewGroups.SelectedItems.Count > 0 && this.listBoxBabyes.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.listViewGroups.SelectedItems[0];
                Model.Entity.groups groups = listViewItem.Tag as Model.Entity.groups;
                Model.Entity.baby baby = this.listBoxBabyes.SelectedItem as Model.Entity.baby;
                if (baby != null && groups != null)
                {
                    this.groups_bll.DeleteGroupsBaby(baby.id, groups.id);

                    new MsgBox().Show(this, "分组会员删除成功！", "Ok", "success");

                    // ResetData2 rebuilds the group list, which drops the list selection, and
                    // reloads this group's members so the removed one disappears.
                    this.ResetData2(groups.id);
                }
            }
        }


        /// <summary>
        /// 添加分组
        /// </summary>
        private void linkLabelAddGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // GetData returns null when validation fails and has already shown the warning, so
            // nothing more is needed on that path.
            Model.Entity.groups groups = this.GetData(true);
            if (groups != null)
            {
                // The new group is tied to the organisation of the logged-in user.
                groups.Organ_id = LoginInfo.loginUser.organ_id;
                this.groups_bll.Add(groups);

                new MsgBox().Show(this, "分组信息保存成功！", "Ok", "success");

                this.ResetData(true);
            }
        }

        /// <summary>
        /// 修改分组
        /// </summary>
        private void linkLabelUpdateGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Model.Entity.groups groups = this.GetData(false);
            if (groups != null)
            {
                if (this.listViewGroups.SelectedItems.Count == 0)
                {
                    new MsgBox().Show(this, "请选择要修改的项！", "Ok", "warning");
                    return;
                }
                this.groups_bll.Update(groups);

                new MsgBox().Show(this, "分组信息保存成功！", "Ok", "success");

                // ResetData(true) reloads every group with no filter, so an active search is
                // cleared after saving.
                this.ResetData(true);
            }
        }

        private void linkLabelDeleteGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.listViewGroups.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.listViewGroups.SelectedItems[0];
                Model.Entity.groups groups = listViewItem.Tag as Model.Entity.groups;
                if (groups != null)
                {
                    // The list is refreshed and success is reported even when the selected row
                    // holds no groups entity.
                    this.groups_bll.Delete(groups.id);
                }
                new MsgBox().Show(this, "分组信息删除成功！", "Ok", "success");
                this.ResetData(true);
            }
            else
            {
                new MsgBox().Show(this, "请选择要删除的项！", "Ok", "warning");
            }
        }

        /// <summary>
        /// 短信提醒
        /// </summary>
        private void linkLabelMessageRemind_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.EditMsgBaby(true);
        }

        /// <summary>
        /// 邮件提醒
        /// </summary>
        private void linkLabelMailRemind_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The bound members are copied into a new list before being handed to the mail form.
            // In the reset state the source is an empty BindingList, so the cast still succeeds.
            List<Model.Entity.baby> babys = new List<Model.Entity.baby>((IEnumerable<Model.Entity.baby>)this.bindingSourceBaby.DataSource);
            new MailPlatform().LoadGroupBaby(babys);
        }


        /// <summary>
        /// 查找分组
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            StringBuilder strWhere = new StringBuilder();
            // Backslashes and single quotes are doubled so the typed text can sit inside a
            // single-quoted SQL literal; for example O'Neil becomes O''Neil.
            String searchValue = this.myTextBoxSearchValue.Text.Replace("\\", "\\\\").Replace("'", "''");
            String searchManageNameValue = this.textBoxManageNameSearch.Text.Replace("\\", "\\\\").Replace("'", "''");

            // Each filled box adds one clause, joined with "and". For name "A" and manager "B" the
            // text is " name like '%A%' and manageuser in (select id from user where name like
            // '%B%')". With both boxes empty the filter is "", the same value used elsewhere to
            // load all groups.
            if (Validator.checkRequired(searchValue))
            {
                strWhere.Append(" name like '%").Append(searchValue).Append("%'");
            }
            if (Validator.checkRequired(searchManageNameValue))
            {
                if (strWhere.Length > 0)
                {
                    strWhere.Append(" and");
                }
                strWhere.Append(" manageuser in (select id from user where name like '%").Append(searchManageNameValue).Append("%')");
            }

            // Here the two steps run directly rather than through the worker. LoadData clears the
            // list and combo box, and BindDataSource refills both.
            LoadData(strWhere.ToString());
            BindDataSource();
        }

        private void buttonSearch_MouseEnter(object sender, EventArgs e)
        {
            this.buttonSearch.BackgroundImage = Resources.button2_move;
        }

        private void buttonSearch_MouseLeave(object sender, EventArgs e)
        {
            this.buttonSearch.BackgroundImage = Resources.button2_unselect;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData(String whereStr)
        {
            // Clears the rows and manager choices and stores fresh query results in the fields; it
            // adds no controls itself.
            this.listViewGroups.Items.Clear();
            //分组
            groups = this.groups_bll.GetModelList(whereStr);
            this.comboBoxManageName.Items.Clear();
            users = user_bll.GetModelList("");
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindDataSource()
        {
            foreach (Model.Entity.groups item in groups)
            {
                this.ListViewAddItem(item);
            }


            // A blank first entry lets the combo box show no manager. GetData tests its empty Text
            // with Validator.checkRequired before accepting a manager.
            comboBoxManageName.Items.Add(new ComboBoxItem.ListItem("", ""));

            foreach (Model.Entity.user user in users)
            {
                this.comboBoxManageName.Items.Add(new ComboBoxItem.ListItem(user.id, user.name));
            }
        }


        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="groups"></param>
        private void ListViewAddItem(Model.Entity.groups groups)
        {
            // Each row costs three more queries: two user lookups and a member count. A manager or
            // creator id with no matching user is shown as "-".
            String manageName = "";
            String createName = "";

            Model.Entity.user user = user_bll.GetModel(groups.manageuser);
            Model.Entity.user user1 = user_bll.GetModel(groups.createuser);

            if (user != null)
            {
                manageName = user.name;
            }
            else
            {
                manageName = "-";
            }

            if (user1 != null)
            {
                createName = user1.name;
            }
            else
            {
                createName = "-";
            }

            ListViewItem listViewItem = new ListViewItem();
            listViewItem.Tag = groups;
            // The first column is left blank; the visible columns are name, manager, member count
            // with the suffix 人, creator and creation date.
            listViewItem.SubItems[0].Text = "";
            listViewItem.SubItems.Add(groups.name);
            listViewItem.SubItems.Add(manageName);
            listViewItem.SubItems.Add(this.groups_bll.GetBabyNumberByGroups(groups.id) + "人");
            listViewItem.SubItems.Add(createName);
            listViewItem.SubItems.Add(groups.createdate.ToShortDateString());
            this.listViewGroups.Items.Add(listViewItem);
        }

        /// <summary>
        /// 获取表单数据
        /// </summary>
        /// <param name="isAdd"></param>
        /// <returns></returns>
        private Model.Entity.groups GetData(bool isAdd)
        {
            // Validation stops at the first failing rule (name required, name length over 200,
            // manager required), shows one warning and focuses that control. The method returns
            // null on any failure.
            bool dataValid = true;
            String createuser = "";

            String name = this.textBoxGroupName.Text;

            ComboBoxItem.ListItem managerItem = this.comboBoxManageName.SelectedItem as ComboBoxItem.ListItem;
            
            if (!Validator.checkRequired(name))
            {
                new MsgBox().Show(this, "班级名称不能为空！", "Ok", "warning");
                this.textBoxGroupName.Focus();
                dataValid = false;
            }
            //分组名称最长设置
            else if (StringPlus.GetStrLength(name) > 200)
            {
                new MsgBox().Show(this, "班级名称过长！", "Ok", "warning");
                this.textBoxGroupName.Focus();
                dataValid = false;
            }
            else if (managerItem == null || !Validator.checkRequired(managerItem.Text))
            {
                new MsgBox().Show(this, "班主任不能为空！", "Ok", "warning");
                this.comboBoxManageName.Focus();
                dataValid = false;
            }
            
            
            // The creator id is taken from the logged-in user when there is one; otherwise it
            // stays "", and it is only written for new groups.
            if (LoginInfo.loginUser != null)
            {
                Model.Entity.user user = LoginInfo.loginUser as Model.Entity.user;
                if (user != null)
                {
                    createuser = user.id;
                }
            }

            Model.Entity.groups entity = null;
            if (dataValid)
            {
                bool result = true;
                if (isAdd)
                {
                    entity = new Model.Entity.groups();
                    // The "N" format gives a 32-digit hex id with no hyphens.
                    entity.id = Guid.NewGuid().ToString("N");
                    entity.createdate = SystemTimer.GetServerDateTimer();
                }
                else
                {
                    if (this.listViewGroups.SelectedItems.Count > 0)
                    {
                        ListViewItem listViewItem = this.listViewGroups.SelectedItems[0];
                        // For an update the entity stored in the row's Tag is changed in place, so
                        // the row object already holds the new values before Update is called.
                        entity = listViewItem.Tag as Model.Entity.groups;

                        entity.name = name;
                    }
                    else
                    {
                        // Without a selected row no entity is built, the warning below is shown
                        // and null is returned.
                        result = false;
                    }
                }
                if (result)
                {
                    entity.name = name;
                    // The manager is stored as the selected item's Value, which BindDataSource
                    // sets to the user id.
                    entity.manageuser = managerItem.Value.ToString();
                    if (isAdd)
                    {
                        entity.createuser = createuser;
                        entity.createdate = SystemTimer.GetServerDateTimer();
                    }
                }
                else
                {
                    new MsgBox().Show(this, "请选择数据项！", "Ok", "warning");
                }
            }
            return entity;
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        private void ResetData(bool isRenovate)
        {
            // With true the whole list is reloaded unfiltered; with false only the edit area and
            // action links are reset. The list's selection change calls this with false.
            if (isRenovate)
            {
                this.listViewGroups.Items.Clear();

                List<Model.Entity.groups> groups = this.groups_bll.GetModelList("");
                foreach (Model.Entity.groups item in groups)
                {
                    this.ListViewAddItem(item);
                }
            }

            this.linkLabelMessageRemind.Enabled = false;
            this.linkLabelMailRemind.Enabled = false;
            this.linkLabelUpdateGroup.Enabled = false;
            this.linkLabelDeleteGroup.Enabled = false;
            this.linkLabelDeleteBaby.Enabled = false;
            this.linkLabelAddBaby.Enabled = false;
            this.textBoxGroupName.Text = "";
            this.comboBoxManageName.SelectedIndex = -1;
            // An empty BindingList, not null, keeps the member source an enumerable of baby for
            // the reminder handlers.
            this.bindingSourceBaby.DataSource = new BindingList<Model.Entity.baby>();
        }


        /// <summary>
        /// 创建提醒短信
        /// </summary>
        private void EditMsgBaby(bool tableType)
        {
            // Like the mail handler, this copies the currently bound members into a new list for
            // the SMS form.
            List<Model.Entity.baby> selectBaby = new List<Model.Entity.baby>((IEnumerable<Model.Entity.baby>)this.bindingSourceBaby.DataSource);
            new SmsPlatform().LoadGroupBaby(selectBaby);
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        private void ResetData2(String groupsId)
        {
            // Unlike ResetData, this leaves the link states, name box and manager choice as they
            // are, and it reloads only the given group's members.
            this.listViewGroups.Items.Clear();
            List<Model.Entity.groups> groups = this.groups_bll.GetModelList("");
            foreach (Model.Entity.groups item in groups)
            {
                this.ListViewAddItem(item);
            }
            this.bindingSourceBaby.DataSource = new BindingList<Model.Entity.baby>(groups_bll.GetBabysByGroups(groupsId));
        }

        #region 会员分组

        /// <summary>
        /// 子窗体
        /// </summary>
        private void EditGroupBaby(String groupId)
        {
            baby_list = new List<Model.Entity.baby>();

            // The member picker's result replaces the list created above. A null or empty result
            // means the picker returned nothing, and nothing is saved.
            baby_list = new BabyCallList().ShowCallForm(this, false, false);

            if (baby_list != null && baby_list.Count > 0)
            {
                // All picked members are linked to the group in one call. The member list then
                // reloads from the database rather than from the picked list.
                groups_bll.AddBabyGroups2(baby_list, groupId);
                new MsgBox().Show(this, "分组会员保存成功！", "Ok", "success");
                this.ResetData2(groupId);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Parameterless delegate used to pass BindDataSource to the worker as the step that fills
        /// the controls.
        /// </summary>
        private delegate void DataInitFormDelegate();
    }
}
