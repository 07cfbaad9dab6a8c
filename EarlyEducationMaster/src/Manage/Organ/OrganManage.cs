/*
 * Lists organizations in a grid and opens the add, edit, delete and SMS-configuration actions for
 * the selected row. The Load handler creates the business object and then fills the grid. Every
 * refresh goes through LoadDataGridViewOrgan, including the one run by the add/edit dialog through
 * the handler passed to it. GetSelectOrgan is the single source of the current row's organ. The
 * selection handler uses it to enable the three row buttons, and the row handlers use it to decide
 * whether to act.
 */
namespace EarlyEducationMaster.Com.Manage.Organ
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
    /// 机构管理列表：添加、编辑、删除机构，配置机构短信
    /// </summary>
    public class OrganManage : ListParentForm
    {
        private ToolStrip toolStripButton;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton EidtToolStripMenuItem;
        private ToolStripButton DelToolStripMenuItem;
        private ToolStripButton MessageToolStripMenuItem;
        private DataGridView dataGridViewOrgan;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn brandColumn;
        private DataGridViewTextBoxColumn juridicalPersonColumn;
        private DataGridViewTextBoxColumn opendateColumn;
        /// <summary>
        /// Created in OrganManage_Load, not in the constructor, so LoadDataGridViewOrgan and
        /// btnDel_Click must not run before the form has loaded.
        /// </summary>
        private BLL.Entity.organ organ_bll;

        public OrganManage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Edit, delete and SMS buttons start disabled until a row is selected. AutoGenerateColumns
        /// is off, so only the five listed columns show, bound by DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripButton = new ToolStrip();
            this.toolStripButtonAdd = new ToolStripButton();
            this.EidtToolStripMenuItem = new ToolStripButton();
            this.DelToolStripMenuItem = new ToolStripButton();
            this.MessageToolStripMenuItem = new ToolStripButton();
            this.dataGridViewOrgan = new DataGridView();
            this.codeColumn = new DataGridViewTextBoxColumn();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.brandColumn = new DataGridViewTextBoxColumn();
            this.juridicalPersonColumn = new DataGridViewTextBoxColumn();
            this.opendateColumn = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewOrgan).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripButton
            // 
            this.toolStripButton.Dock = DockStyle.Fill;
            this.toolStripButton.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripButton.Items.AddRange(new ToolStripItem[] { this.toolStripButtonAdd, this.EidtToolStripMenuItem, this.DelToolStripMenuItem, this.MessageToolStripMenuItem });
            this.toolStripButton.Name = "toolStripButton";
            this.panelCenterToolStrip.Controls.Add(this.toolStripButton);
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "添加机构";
            this.toolStripButtonAdd.Click += new EventHandler(this.button_Add_Click);
            this.EidtToolStripMenuItem.Enabled = false;
            this.EidtToolStripMenuItem.Name = "EidtToolStripMenuItem";
            this.EidtToolStripMenuItem.Text = "编辑机构";
            this.EidtToolStripMenuItem.Click += new EventHandler(this.btnEdit_Click);
            this.DelToolStripMenuItem.Enabled = false;
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            this.DelToolStripMenuItem.Text = "删除机构";
            this.DelToolStripMenuItem.Click += new EventHandler(this.btnDel_Click);
            this.MessageToolStripMenuItem.Enabled = false;
            this.MessageToolStripMenuItem.Name = "MessageToolStripMenuItem";
            this.MessageToolStripMenuItem.Text = "短信配置";
            this.MessageToolStripMenuItem.Click += new EventHandler(this.btnMessage_Click);
            // 
            // dataGridViewOrgan
            // 
            this.dataGridViewOrgan.AllowUserToAddRows = false;
            this.dataGridViewOrgan.AllowUserToDeleteRows = false;
            this.dataGridViewOrgan.AutoGenerateColumns = false;
            this.dataGridViewOrgan.BackgroundColor = Color.FromArgb(252, 255, 255);
            this.dataGridViewOrgan.BorderStyle = BorderStyle.None;
            this.dataGridViewOrgan.Columns.AddRange(new DataGridViewColumn[] { this.codeColumn, this.nameColumn, this.brandColumn, this.juridicalPersonColumn, this.opendateColumn });
            this.dataGridViewOrgan.Dock = DockStyle.Fill;
            this.dataGridViewOrgan.MultiSelect = false;
            this.dataGridViewOrgan.Name = "dataGridViewOrgan";
            this.dataGridViewOrgan.ReadOnly = true;
            this.dataGridViewOrgan.RowHeadersVisible = false;
            this.dataGridViewOrgan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOrgan.SelectionChanged += new EventHandler(this.dataGridViewOrgan_SelectionChanged);
            this.dataGridViewOrgan.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewOrgan_CellDoubleClick);
            this.panelCenterList.Controls.Add(this.dataGridViewOrgan);
            this.codeColumn.DataPropertyName = "code";
            this.codeColumn.HeaderText = "机构编码";
            this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "name";
            this.nameColumn.HeaderText = "机构名称";
            this.brandColumn.DataPropertyName = "brand";
            this.brandColumn.HeaderText = "机构品牌";
            this.juridicalPersonColumn.DataPropertyName = "juridicalPerson";
            this.juridicalPersonColumn.HeaderText = "法人代表";
            this.opendateColumn.DataPropertyName = "opendate";
            this.opendateColumn.DefaultCellStyle.Format = "yyyy-MM-dd";
            this.opendateColumn.HeaderText = "开办日期";
            // 
            // OrganManage
            // 
            this.buttonSeach.Click += new EventHandler(this.button_sele_Click);
            this.button1.Click += new EventHandler(this.btnReset_Click);
            this.labelSearchName.Text = "机构名称：";
            this.labelTitle.Text = "机构管理";
            this.Name = "OrganManage";
            this.Text = "机构管理";
            this.Load += new EventHandler(this.OrganManage_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewOrgan).EndInit();
            this.ResumeLayout(false);
        }

        private void OrganManage_Load(object sender, EventArgs e)
        {
            // The business object must exist before the first load, which dereferences it.
            this.organ_bll = new BLL.Entity.organ();
            this.LoadDataGridViewOrgan();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (ValidatorFormOpen.isOpenForm("OrganAddEdit"))
            {
                // Passing LoadDataGridViewOrgan as the handler lets the dialog refresh this grid
                // after saving, and the null organ selects add mode.
                new OrganAddEdit(new LoadDataGridViewOrganHandler(this.LoadDataGridViewOrgan)).ShowOrganAddEditDialog(this, null);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Model.Entity.organ organ = this.GetSelectOrgan();
            // A null organ means no row is current, so nothing opens.
            if (organ != null && ValidatorFormOpen.isOpenForm("OrganAddEdit"))
            {
                new OrganAddEdit(new LoadDataGridViewOrganHandler(this.LoadDataGridViewOrgan)).ShowOrganAddEditDialog(this, organ);
            }
        }

        /// <summary>
        /// 删除选中的机构及其机构数据
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            Model.Entity.organ organ = this.GetSelectOrgan();
            // Deletion happens only when the OkCancel prompt returns true. The grid is then
            // reloaded without checking the result of the delete.
            if (organ != null && new MsgBox().Show(this, "是否要删除该数据，删除后将不可恢复！", "OkCancel", "question"))
            {
                this.organ_bll.DeleteAllByOrganId(organ.id);
                this.LoadDataGridViewOrgan();
            }
        }

        private void btnMessage_Click(object sender, EventArgs e)
        {
            Model.Entity.organ organ = this.GetSelectOrgan();
            if (organ != null && ValidatorFormOpen.isOpenForm("MessageEdit"))
            {
                new MessageEdit().ShowMessageEditDialog(this, organ);
            }
        }

        private void dataGridViewOrgan_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so a header double-click does not open the
            // editor.
            if (e.RowIndex > -1)
            {
                this.btnEdit_Click(sender, e);
            }
        }

        private void dataGridViewOrgan_SelectionChanged(object sender, EventArgs e)
        {
            // This uses the same test as the row handlers, so a button is enabled exactly when its
            // handler would find an organ.
            bool selected = this.GetSelectOrgan() != null;
            this.EidtToolStripMenuItem.Enabled = selected;
            this.DelToolStripMenuItem.Enabled = selected;
            this.MessageToolStripMenuItem.Enabled = selected;
        }

        private void button_sele_Click(object sender, EventArgs e)
        {
            this.LoadDataGridViewOrgan();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the search box is cleared; the grid keeps its filter until the search button is
            // clicked again.
            this.myTextBoxSearchValue.Text = string.Empty;
        }

        /// <summary>
        /// 当前选中的机构
        /// </summary>
        private Model.Entity.organ GetSelectOrgan()
        {
            // CurrentRow is null on an empty grid, and the as-cast yields null if the bound item
            // is not an organ.
            return this.dataGridViewOrgan.CurrentRow == null ? null : this.dataGridViewOrgan.CurrentRow.DataBoundItem as Model.Entity.organ;
        }

        /// <summary>
        /// 加载机构列表：系统用户看到全部机构，其他用户只看到所属机构
        /// </summary>
        private void LoadDataGridViewOrgan()
        {
            string name = this.myTextBoxSearchValue.Text.Trim();
            // Fetches with an empty condition, then filters in memory.
            List<Model.Entity.organ> organs = this.organ_bll.GetModelList("");
            if (!LoginInfo.loginUser.Is_system)
            {
                // Non-system users keep only the organs whose id matches their own organ_id.
                organs = organs.Where(x => x.id == LoginInfo.loginUser.organ_id).ToList();
            }
            if (Validator.checkRequired(name))
            {
                // Matching is a case-sensitive substring test, and null names are skipped. For
                // example, searching "阳光" keeps "阳光早教".
                organs = organs.Where(x => x.name != null && x.name.Contains(name)).ToList();
            }
            this.dataGridViewOrgan.DataSource = organs;
            // Called explicitly so the buttons follow the new list; an empty result disables all
            // three.
            this.dataGridViewOrgan_SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 机构添加、编辑后刷新列表
        /// </summary>
        public delegate void LoadDataGridViewOrganHandler();
    }
}
