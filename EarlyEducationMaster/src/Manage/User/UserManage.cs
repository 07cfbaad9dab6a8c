/*
 * Shows users in a grid filtered by a name search, and opens the add/edit dialog or deletes the
 * selected user. user_bll is created in the Load handler, so loading the list and deleting only
 * work after the form has loaded. The edit and delete buttons start disabled and follow the grid
 * selection, and each reload re-runs the selection handler so they match the new rows. Add and
 * edit pass UserAddEdit a LoadDataGridViewUserHandler wrapping LoadDataGridViewUser, so the dialog
 * can refresh the list after saving.
 */
namespace EarlyEducationMaster.Com.Manage.User
{
    using Common.ValidatorForm;
    using Model.Bean;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using EarlyEducationMaster.Com.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;

    /// <summary>
    /// 用户管理列表：添加、编辑、删除用户
    /// </summary>
    public class UserManage : ListParentForm
    {
        private ToolStrip toolStripButton;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton EidtToolStripMenuItem;
        private ToolStripButton DelToolStripMenuItem;
        private DataGridView dataGridViewUser;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn loginNameColumn;
        private DataGridViewTextBoxColumn phoneColumn;
        private DataGridViewTextBoxColumn emailColumn;
        private DataGridViewTextBoxColumn lockColumn;
        private DataGridViewTextBoxColumn createdateColumn;
        /// <summary>
        /// Stays null until UserManage_Load runs.
        /// </summary>
        private BLL.Entity.user user_bll;

        public UserManage()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStripButton = new ToolStrip();
            this.toolStripButtonAdd = new ToolStripButton();
            this.EidtToolStripMenuItem = new ToolStripButton();
            this.DelToolStripMenuItem = new ToolStripButton();
            this.dataGridViewUser = new DataGridView();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.loginNameColumn = new DataGridViewTextBoxColumn();
            this.phoneColumn = new DataGridViewTextBoxColumn();
            this.emailColumn = new DataGridViewTextBoxColumn();
            this.lockColumn = new DataGridViewTextBoxColumn();
            this.createdateColumn = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewUser).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripButton
            // 
            this.toolStripButton.Dock = DockStyle.Fill;
            this.toolStripButton.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripButton.Items.AddRange(new ToolStripItem[] { this.toolStripButtonAdd, this.EidtToolStripMenuItem, this.DelToolStripMenuItem });
            this.toolStripButton.Name = "toolStripButton";
            this.panelCenterToolStrip.Controls.Add(this.toolStripButton);
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "添加用户";
            this.toolStripButtonAdd.Click += new EventHandler(this.button_Add_Click);
            this.EidtToolStripMenuItem.Enabled = false;
            this.EidtToolStripMenuItem.Name = "EidtToolStripMenuItem";
            this.EidtToolStripMenuItem.Text = "编辑用户";
            this.EidtToolStripMenuItem.Click += new EventHandler(this.btnEdit_Click);
            this.DelToolStripMenuItem.Enabled = false;
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            this.DelToolStripMenuItem.Text = "删除用户";
            this.DelToolStripMenuItem.Click += new EventHandler(this.btnDel_Click);
            // 
            // dataGridViewUser
            // 
            this.dataGridViewUser.AllowUserToAddRows = false;
            this.dataGridViewUser.AllowUserToDeleteRows = false;
            this.dataGridViewUser.AutoGenerateColumns = false;
            this.dataGridViewUser.BackgroundColor = Color.FromArgb(252, 255, 255);
            this.dataGridViewUser.BorderStyle = BorderStyle.None;
            this.dataGridViewUser.Columns.AddRange(new DataGridViewColumn[] { this.nameColumn, this.loginNameColumn, this.phoneColumn, this.emailColumn, this.lockColumn, this.createdateColumn });
            this.dataGridViewUser.Dock = DockStyle.Fill;
            this.dataGridViewUser.MultiSelect = false;
            this.dataGridViewUser.Name = "dataGridViewUser";
            this.dataGridViewUser.ReadOnly = true;
            this.dataGridViewUser.RowHeadersVisible = false;
            this.dataGridViewUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUser.SelectionChanged += new EventHandler(this.dataGridViewUser_SelectionChanged);
            this.dataGridViewUser.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewUser_CellDoubleClick);
            this.panelCenterList.Controls.Add(this.dataGridViewUser);
            this.nameColumn.DataPropertyName = "name";
            this.nameColumn.HeaderText = "用户名称";
            this.loginNameColumn.DataPropertyName = "login_name";
            this.loginNameColumn.HeaderText = "登陆账号";
            this.phoneColumn.DataPropertyName = "phone";
            this.phoneColumn.HeaderText = "手机号码";
            this.emailColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.emailColumn.DataPropertyName = "email";
            this.emailColumn.HeaderText = "电子邮箱";
            this.lockColumn.DataPropertyName = "Lockname";
            this.lockColumn.HeaderText = "是否锁定";
            this.createdateColumn.DataPropertyName = "createdate";
            this.createdateColumn.DefaultCellStyle.Format = "yyyy-MM-dd";
            this.createdateColumn.HeaderText = "创建时间";
            // 
            // UserManage
            // 
            this.buttonSeach.Click += new EventHandler(this.button_sele_Click);
            this.button1.Click += new EventHandler(this.btnReset_Click);
            this.labelSearchName.Text = "用户名称：";
            this.labelTitle.Text = "用户管理";
            this.Name = "UserManage";
            this.Text = "用户管理";
            this.Load += new EventHandler(this.UserManage_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewUser).EndInit();
            this.ResumeLayout(false);
        }

        private void UserManage_Load(object sender, EventArgs e)
        {
            this.user_bll = new BLL.Entity.user();
            this.LoadDataGridViewUser();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            // The dialog opens only when ValidatorFormOpen.isOpenForm returns true for the name
            // "UserAddEdit"; otherwise the click does nothing.
            if (ValidatorFormOpen.isOpenForm("UserAddEdit"))
            {
                new UserAddEdit(new LoadDataGridViewUserHandler(this.LoadDataGridViewUser)).ShowUserAddEditDialog(this, null);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Model.Entity.user user = this.GetSelectUser();
            if (user != null && ValidatorFormOpen.isOpenForm("UserAddEdit"))
            {
                new UserAddEdit(new LoadDataGridViewUserHandler(this.LoadDataGridViewUser)).ShowUserAddEditDialog(this, user);
            }
        }

        /// <summary>
        /// 删除选中的用户及其权限、岗位、菜单和日志
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            Model.Entity.user user = this.GetSelectUser();
            if (user != null && new MsgBox().Show(this, "是否要删除该数据，删除后将不可恢复！", "OkCancel", "question"))
            {
                // A one-element list is passed because DeleteUser takes a list of users.
                this.user_bll.DeleteUser(new List<Model.Entity.user> { user });
                this.LoadDataGridViewUser();
            }
        }

        private void dataGridViewUser_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not open the
            // editor.
            if (e.RowIndex > -1)
            {
                this.btnEdit_Click(sender, e);
            }
        }

        private void dataGridViewUser_SelectionChanged(object sender, EventArgs e)
        {
            // GetSelectUser gives null when there is no current row or its item is not a user, and
            // that disables both buttons.
            bool selected = this.GetSelectUser() != null;
            this.EidtToolStripMenuItem.Enabled = selected;
            this.DelToolStripMenuItem.Enabled = selected;
        }

        private void button_sele_Click(object sender, EventArgs e)
        {
            this.LoadDataGridViewUser();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the search text is cleared; the grid keeps its current rows until the search
            // button is pressed.
            this.myTextBoxSearchValue.Text = string.Empty;
        }

        /// <summary>
        /// 当前选中的用户
        /// </summary>
        private Model.Entity.user GetSelectUser()
        {
            return this.dataGridViewUser.CurrentRow == null ? null : this.dataGridViewUser.CurrentRow.DataBoundItem as Model.Entity.user;
        }

        /// <summary>
        /// 加载用户列表（非系统用户只看到所属机构的用户）
        /// </summary>
        private void LoadDataGridViewUser()
        {
            string name = this.myTextBoxSearchValue.Text.Trim();
            // All users are fetched and the name filter is an in-memory, case-sensitive substring
            // match, skipped when the trimmed text fails checkRequired.
            List<Model.Entity.user> users = this.user_bll.GetModelList("");
            if (Validator.checkRequired(name))
            {
                users = users.Where(x => x.name != null && x.name.Contains(name)).ToList();
            }
            this.dataGridViewUser.DataSource = users;
            // Called directly so the edit and delete buttons match the rebound grid, for example
            // disabled when the filter leaves no rows.
            this.dataGridViewUser_SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 用户添加、编辑后刷新列表
        /// </summary>
        public delegate void LoadDataGridViewUserHandler();
    }
}
