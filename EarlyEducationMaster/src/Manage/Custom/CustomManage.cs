/*
 * Customer list form. When the form loads it fills a read-only grid with all customers, and a name
 * search filters that list in memory. Toolbar buttons open the add/edit, visit-record and import
 * dialogs, or delete the selected rows. The add/edit and import dialogs receive
 * LoadAllDataGridViewData as a callback so the grid reloads after they save, and a successful
 * delete reloads directly. The business object is created in the Load handler, so every data call
 * depends on Load having run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Model.Bean;
using Common.ValidatorForm;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Com.PublicFrom;
using EarlyEducationMaster.Com.Manage.WorkRecords;

namespace EarlyEducationMaster.Com.Manage.Custom
{
    /// <summary>
    /// 客户管理：客户列表，添加、编辑、删除、回访记录和导入
    /// </summary>
    public class CustomManage : ListParentForm
    {
        #region 变量申明
        private BLL.Entity.custom custom_bll;
        private ToolStrip toolStripButtons;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonEdit;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripButton toolStripButtonVisit;
        private ToolStripButton toolStripButtonImport;
        private DataGridView dataGridViewDatas;
        /// <summary>
        /// 界面加载列表数据委托
        /// </summary>
        public delegate void LoadDataGridViewCustomHandler();
        #endregion

        public CustomManage()
        {
            InitializeComponent();
        }

        #region 界面加载
        private void CustomManage_Load(object sender, EventArgs e)
        {
            custom_bll = new BLL.Entity.custom();
            LoadAllDataGridViewData();
        }
        #endregion

        #region 表格按钮操作[1.添加,2.修改,3.删除,4.回访,5.导入]
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            if (ValidatorFormOpen.isOpenForm("CustomAddEdit"))
            {
                // "-1" tells the dialog to open in add mode.
                new CustomAddEdit(new WorkRecordsManager.LoadDataGridViewHandler(this.LoadAllDataGridViewData)).ShowObjectAddEditDialog(this, "-1");
            }
        }

        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            // Edit and visit act on the first selected row only and do nothing when no row is
            // selected.
            CustomBeam model = SelectedCustom();
            if (model != null && ValidatorFormOpen.isOpenForm("CustomAddEdit"))
            {
                new CustomAddEdit(new WorkRecordsManager.LoadDataGridViewHandler(this.LoadAllDataGridViewData)).ShowObjectAddEditDialog(this, model.id);
            }
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // Delete, unlike edit, gathers every selected row, so several customers can be removed
            // at once.
            List<CustomBeam> models = new List<CustomBeam>();
            foreach (DataGridViewRow row in dataGridViewDatas.SelectedRows)
            {
                models.Add(row.DataBoundItem as CustomBeam);
            }
            // Asks for confirmation only when at least one row is selected, and goes on only when
            // the message box returns true.
            if (models.Count > 0 && new MsgBox().Show(this, "删除客户将同时删除其回访和试听记录，删除后将不可恢复，是否删除？", "OkCancel", "warning"))
            {
                // The grid reloads only after a successful delete; on failure the rows stay as
                // they were and an error is shown.
                if (custom_bll.DeleteCustom(models))
                {
                    LoadAllDataGridViewData();
                }
                else
                {
                    new MsgBox().Show(this, "数据删除失败！", "Ok", "error");
                }
            }
        }

        private void toolStripButtonVisit_Click(object sender, EventArgs e)
        {
            CustomBeam model = SelectedCustom();
            if (model != null && ValidatorFormOpen.isOpenForm("VisitEdit"))
            {
                new VisitEdit().ShowVisitEditDialog(this, model);
            }
        }

        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
            if (ValidatorFormOpen.isOpenForm("DataExcelForm"))
            {
                new DataExcelForm(new LoadDataGridViewCustomHandler(this.LoadAllDataGridViewData)).ShowObjectDataExcelDialog(this, "-1");
            }
        }
        #endregion

        #region 搜索
        /// <summary>
        /// 按客户姓名搜索
        /// </summary>
        private void buttonSeach_Click(object sender, EventArgs e)
        {
            LoadDataGridViewData(myTextBoxSearchValue.Text.Trim());
        }

        /// <summary>
        /// 重置搜索条件
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            myTextBoxSearchValue.Text = string.Empty;
            LoadAllDataGridViewData();
        }
        #endregion

        #region 加载表格数据
        /// <summary>
        /// 加载所有表格数据
        /// </summary>
        private void LoadAllDataGridViewData()
        {
            LoadDataGridViewData("");
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        private void LoadDataGridViewData(string name)
        {
            // Fetches the full list on every load and filters afterwards. A name is matched as a
            // substring, so "王" finds "王小明", and rows with a null name are skipped. The filter
            // applies only when checkRequired accepts the search text.
            List<CustomBeam> customs = custom_bll.GetListBean("");
            if (Validator.checkRequired(name))
            {
                customs = customs.Where(x => x.name != null && x.name.Contains(name)).ToList();
            }
            dataGridViewDatas.DataSource = customs;
            // Clears the selection the grid makes on binding, so edit, visit and delete act only
            // on rows the user picks.
            dataGridViewDatas.ClearSelection();
        }

        /// <summary>
        /// 当前选中的客户
        /// </summary>
        private CustomBeam SelectedCustom()
        {
            if (dataGridViewDatas.SelectedRows.Count > 0)
            {
                return dataGridViewDatas.SelectedRows[0].DataBoundItem as CustomBeam;
            }
            return null;
        }
        #endregion

        #region 界面布局
        /// <summary>
        /// Builds the toolbar and a read-only, full-row grid with eight fixed columns. The string
        /// array is read in pairs of bound property name and header text, and because
        /// AutoGenerateColumns is off, only these columns appear. A double-click on a data row runs
        /// the edit handler; the RowIndex &gt; -1 check excludes the header row.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripButtons = new ToolStrip();
            this.toolStripButtonAdd = new ToolStripButton();
            this.toolStripButtonEdit = new ToolStripButton();
            this.toolStripButtonDelete = new ToolStripButton();
            this.toolStripButtonVisit = new ToolStripButton();
            this.toolStripButtonImport = new ToolStripButton();
            this.dataGridViewDatas = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDatas)).BeginInit();
            this.panelCenterToolStrip.SuspendLayout();
            this.panelCenterList.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "客户管理";
            this.labelSearchName.Text = "客户姓名：";
            this.buttonSeach.Click += new EventHandler(this.buttonSeach_Click);
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.Dock = DockStyle.Fill;
            this.toolStripButtons.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripButtons.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonEdit,
            this.toolStripButtonDelete,
            this.toolStripButtonVisit,
            this.toolStripButtonImport});
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "添加客户";
            this.toolStripButtonAdd.Click += new EventHandler(this.toolStripButtonAdd_Click);
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Text = "编辑客户";
            this.toolStripButtonEdit.Click += new EventHandler(this.toolStripButtonEdit_Click);
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "删除客户";
            this.toolStripButtonDelete.Click += new EventHandler(this.toolStripButtonDelete_Click);
            this.toolStripButtonVisit.Name = "toolStripButtonVisit";
            this.toolStripButtonVisit.Text = "回访记录";
            this.toolStripButtonVisit.Click += new EventHandler(this.toolStripButtonVisit_Click);
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Text = "导入客户";
            this.toolStripButtonImport.Click += new EventHandler(this.toolStripButtonImport_Click);
            // 
            // dataGridViewDatas
            // 
            this.dataGridViewDatas.AllowUserToAddRows = false;
            this.dataGridViewDatas.AllowUserToDeleteRows = false;
            this.dataGridViewDatas.AutoGenerateColumns = false;
            this.dataGridViewDatas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDatas.BackgroundColor = System.Drawing.Color.FromArgb(252, 255, 255);
            this.dataGridViewDatas.Dock = DockStyle.Fill;
            this.dataGridViewDatas.Name = "dataGridViewDatas";
            this.dataGridViewDatas.ReadOnly = true;
            this.dataGridViewDatas.RowHeadersVisible = false;
            this.dataGridViewDatas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[] columns = { "name", "客户姓名", "nickName", "客户昵称", "birthday", "出生日期", "genearchName", "家长姓名", "linkPhone", "联系手机", "email", "电子邮箱", "teacher_name", "负责老师", "createdate", "创建日期" };
            for (int i = 0; i < columns.Length; i += 2)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = columns[i];
                column.HeaderText = columns[i + 1];
                column.Name = columns[i];
                this.dataGridViewDatas.Columns.Add(column);
            }
            this.dataGridViewDatas.CellDoubleClick += new DataGridViewCellEventHandler(delegate(object s, DataGridViewCellEventArgs ev)
            {
                if (ev.RowIndex > -1)
                {
                    toolStripButtonEdit_Click(s, ev);
                }
            });
            this.panelCenterToolStrip.Controls.Add(this.toolStripButtons);
            this.panelCenterList.Controls.Add(this.dataGridViewDatas);
            // 
            // CustomManage
            // 
            this.Name = "CustomManage";
            this.Opacity = 1D;
            this.Text = "客户管理";
            this.Load += new EventHandler(this.CustomManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDatas)).EndInit();
            this.panelCenterToolStrip.ResumeLayout(false);
            this.panelCenterToolStrip.PerformLayout();
            this.panelCenterList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
