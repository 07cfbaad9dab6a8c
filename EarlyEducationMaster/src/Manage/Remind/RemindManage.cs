/*
 * Lists reminds in a grid, filtered by a theme search text, and opens the add, edit and queue
 * dialogs for the selected row. The grid is bound to RemindBean rows from remind_bll. Edit, delete
 * and the queue view first reload the full remind entity by the row's id. Add and edit give
 * RemindAddEdit a LoadDataGridViewRemindHandler wrapping LoadDataGridView, so the dialog can
 * refresh this list after it saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using EarlyEducationMaster.Com.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;
using Model.Bean;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    /// <summary>
    /// 提醒管理：提醒列表，添加、编辑、删除提醒，查看提醒队列
    /// </summary>
    public class RemindManage : ListParentForm
    {
        #region 虚拟字段
        /// <summary>
        /// 刷新提醒列表
        /// </summary>
        public delegate void LoadDataGridViewRemindHandler();

        /// <summary>
        /// The three BLL objects work together on delete; remind_bll also serves the list and the
        /// single-entity lookup.
        /// </summary>
        private BLL.Entity.remind remind_bll;
        private BLL.Entity.remind_queue queue_bll;
        private BLL.Entity.remind_user reuser_bll;

        private ToolStrip toolStripButton;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonEdit;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripButton toolStripButtonQueue;
        private DataGridView dataGridViewRemind;
        #endregion

        #region 构造器
        public RemindManage()
        {
            InitializeComponent();
            remind_bll = new BLL.Entity.remind();
            queue_bll = new BLL.Entity.remind_queue();
            reuser_bll = new BLL.Entity.remind_user();
        }
        #endregion

        #region 事件
        private void RemindManage_Load(object sender, EventArgs e)
        {
            this.LoadDataGridView();
        }

        private void buttonSeach_Click(object sender, EventArgs e)
        {
            this.LoadDataGridView();
        }

        /// <summary>
        /// The reset button clears the search text and reloads, so every remind shows again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.myTextBoxSearchValue.Text = string.Empty;
            this.LoadDataGridView();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            new RemindAddEdit(new LoadDataGridViewRemindHandler(this.LoadDataGridView)).ShowRemindAddEditDialog(this, null);
        }

        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            Model.Entity.remind remind = this.GetSelectRemind();
            if (remind != null)
            {
                new RemindAddEdit(new LoadDataGridViewRemindHandler(this.LoadDataGridView)).ShowRemindAddEditDialog(this, remind);
            }
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            Model.Entity.remind remind = this.GetSelectRemind();
            if (remind != null && new MsgBox().Show(this, "确定删除提醒[" + remind.theme + "]？", "OkCancel", "question"))
            {
                // The remind's queue entries and remind users are removed before the remind
                // itself, and then the grid is reloaded.
                queue_bll.DeleteQueueByRemind(remind.id);
                reuser_bll.DeleteByRemind(remind.id);
                remind_bll.Delete(remind.id);
                this.LoadDataGridView();
            }
        }

        private void toolStripButtonQueue_Click(object sender, EventArgs e)
        {
            Model.Entity.remind remind = this.GetSelectRemind();
            if (remind != null)
            {
                new RemindQueue().ShowRemindQueueDialog(this, remind);
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 加载提醒列表
        /// </summary>
        public void LoadDataGridView()
        {
            string theme = this.myTextBoxSearchValue.Text.Trim();
            // Every remind is fetched and the theme filter runs in memory as a case-sensitive
            // substring test, so searching "ab" keeps a theme "xaby".
            List<RemindBean> reminds = remind_bll.GetRemindBeanList("");
            // When Validator.checkRequired rejects the trimmed text, the filter is skipped and all
            // rows are shown.
            if (Validator.checkRequired(theme))
            {
                // Rows with a null theme are dropped before Contains is called, so the filter
                // cannot throw on them.
                reminds = reminds.Where(x => x.theme != null && x.theme.Contains(theme)).ToList();
            }
            this.dataGridViewRemind.DataSource = reminds;
        }

        /// <summary>
        /// 选中的提醒
        /// </summary>
        private Model.Entity.remind GetSelectRemind()
        {
            // CurrentRow is null on an empty grid; the warning is shown here, so callers only need
            // to check the result for null.
            RemindBean bean = this.dataGridViewRemind.CurrentRow == null ? null : this.dataGridViewRemind.CurrentRow.DataBoundItem as RemindBean;
            if (bean == null)
            {
                new MsgBox().Show(this, "请选择提醒！", "Ok", "warning");
                return null;
            }
            // The bean is only a display row; the entity handed to the dialogs is read fresh from
            // remind_bll by its id.
            return remind_bll.GetModel(bean.id);
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// Builds the toolbar and a read-only, single-row-select grid; with AutoGenerateColumns
        /// off, only the seven listed columns appear, each bound by DataPropertyName to a
        /// RemindBean property.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripButton = new ToolStrip();
            this.toolStripButtonAdd = new ToolStripButton();
            this.toolStripButtonEdit = new ToolStripButton();
            this.toolStripButtonDelete = new ToolStripButton();
            this.toolStripButtonQueue = new ToolStripButton();
            this.dataGridViewRemind = new DataGridView();
            this.SuspendLayout();
            this.labelTitle.Text = "提醒管理";
            this.labelSearchName.Text = "提醒主题：";
            this.buttonSeach.Click += new EventHandler(this.buttonSeach_Click);
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // toolStripButton
            // 
            this.toolStripButton.Dock = DockStyle.Fill;
            this.toolStripButton.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripButton.Items.AddRange(new ToolStripItem[] { this.toolStripButtonAdd, this.toolStripButtonEdit, this.toolStripButtonDelete, this.toolStripButtonQueue });
            this.toolStripButton.Name = "toolStripButton";
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "添加";
            this.toolStripButtonAdd.Click += new EventHandler(this.toolStripButtonAdd_Click);
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Text = "编辑";
            this.toolStripButtonEdit.Click += new EventHandler(this.toolStripButtonEdit_Click);
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "删除";
            this.toolStripButtonDelete.Click += new EventHandler(this.toolStripButtonDelete_Click);
            this.toolStripButtonQueue.Name = "toolStripButtonQueue";
            this.toolStripButtonQueue.Text = "提醒队列";
            this.toolStripButtonQueue.Click += new EventHandler(this.toolStripButtonQueue_Click);
            this.panelCenterToolStrip.Controls.Add(this.toolStripButton);
            // 
            // dataGridViewRemind
            // 
            this.dataGridViewRemind.AllowUserToAddRows = false;
            this.dataGridViewRemind.AllowUserToDeleteRows = false;
            this.dataGridViewRemind.AutoGenerateColumns = false;
            this.dataGridViewRemind.BackgroundColor = Color.White;
            this.dataGridViewRemind.Dock = DockStyle.Fill;
            this.dataGridViewRemind.MultiSelect = false;
            this.dataGridViewRemind.Name = "dataGridViewRemind";
            this.dataGridViewRemind.ReadOnly = true;
            this.dataGridViewRemind.RowHeadersVisible = false;
            this.dataGridViewRemind.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRemind.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "theme", HeaderText = "提醒主题", Width = 200 });
            this.dataGridViewRemind.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "content", HeaderText = "提醒内容", Width = 300 });
            this.dataGridViewRemind.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "begindate", HeaderText = "开始日期", Width = 100 });
            this.dataGridViewRemind.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "enddate", HeaderText = "截止日期", Width = 100 });
            this.dataGridViewRemind.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "statu", HeaderText = "状态", Width = 80 });
            this.dataGridViewRemind.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "userstatustr", HeaderText = "启用", Width = 60 });
            this.dataGridViewRemind.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "createusername", HeaderText = "创建人", Width = 100 });
            this.panelCenterList.Controls.Add(this.dataGridViewRemind);
            // 
            // RemindManage
            // 
            this.Name = "RemindManage";
            this.Text = "提醒管理";
            this.Load += new EventHandler(this.RemindManage_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
