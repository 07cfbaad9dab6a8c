/*
 * Shows a modal dialog with three read-only tabbed grids listing one member's payments, refunds
 * and chosen course sessions. InitializeComponent builds the grids through CreateGridView, which
 * turns (property, header) pairs into bound text columns. ShowObjectAddEditDialog then sets each
 * grid's DataSource from the business layer, narrowed to the given member id, before showing the
 * dialog. The submit button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;

namespace EarlyEducationMaster.Com.Manage.Baby
{
    /// <summary>
    /// 会员交易记录：缴费、退费和选课记录
    /// </summary>
    public class OperationView : EditParentForm
    {
        #region 私有属性
        private TabControl tabControlOperations;
        private DataGridView dataGridViewAccounts;
        private DataGridView dataGridViewRefunds;
        private DataGridView dataGridViewComposes;
        #endregion

        #region 构造方法
        public OperationView()
        {
            InitializeComponent();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 弹出对话框显示会员的交易记录
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="babyId">会员ID</param>
        public void ShowObjectAddEditDialog(IWin32Window parent, string babyId)
        {
            // Payments come back already filtered by babyId from GetBeanList, so no in-memory
            // filter is applied here.
            dataGridViewAccounts.DataSource = new BLL.Entity.account().GetBeanList(babyId, "");
            BLL.Entity.refund refund_bll = new BLL.Entity.refund();
            // All refunds are loaded with an empty filter and narrowed in memory by baby_id. A
            // member with no refunds gets an empty list, so the grid simply shows no rows.
            dataGridViewRefunds.DataSource = refund_bll.DataTableToBeanList(refund_bll.GetList("")).FindAll(x => x.baby_id == babyId);
            BLL.Entity.curricula_compose compose_bll = new BLL.Entity.curricula_compose();
            // The member's compose ids come from GetCurriculaComposeList. The grid, however, binds
            // the objects returned by GetModelList2, keeping only those whose id is in this list.
            // List.Contains is a linear search, so the cost grows with both list sizes.
            List<string> composeIds = compose_bll.GetCurriculaComposeList(babyId).ConvertAll(x => x.id);
            dataGridViewComposes.DataSource = compose_bll.GetModelList2("").FindAll(x => composeIds.Contains(x.id));
            // The grids are bound before ShowDialog, which blocks until the form is closed.
            this.ShowDialog(parent);
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 确定事件
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 界面布局
        /// <summary>
        /// 创建一个只读列表，列为（属性名，列名）对
        /// </summary>
        private DataGridView CreateGridView(string name, params string[] columns)
        {
            DataGridView grid = new DataGridView();
            grid.Name = name;
            // With auto-generation off, only the listed columns appear, even if the bound objects
            // have more public properties.
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = System.Drawing.Color.FromArgb(252, 255, 255);
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Dock = DockStyle.Fill;
            // The arguments are read in pairs. columns[i] is both the bound property and the
            // column name, and columns[i + 1] is the header. For example, ("way", "缴费方式") gives
            // one column bound to way.
            for (int i = 0; i < columns.Length; i += 2)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = columns[i];
                column.HeaderText = columns[i + 1];
                column.Name = columns[i];
                grid.Columns.Add(column);
            }
            return grid;
        }

        private void InitializeComponent()
        {
            this.tabControlOperations = new TabControl();
            this.dataGridViewAccounts = CreateGridView("dataGridViewAccounts", "createdate", "缴费日期", "way", "缴费方式", "cashNumber", "金额", "remark", "备注");
            this.dataGridViewRefunds = CreateGridView("dataGridViewRefunds", "createdate", "退费日期", "curricula_name", "课程", "amount", "金额", "causation", "原因", "approve_str", "审批");
            this.dataGridViewComposes = CreateGridView("dataGridViewComposes", "curricula_name", "课程", "name", "课次", "curricula_number", "课时", "price", "价格");
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "交易记录";
            this.labelTip.Text = "会员的缴费、退费和选课记录。";
            // 
            // tabControlOperations
            // 
            this.tabControlOperations.Dock = DockStyle.Fill;
            this.tabControlOperations.Name = "tabControlOperations";
            this.tabControlOperations.TabPages.Add("tabPageAccounts", "缴费记录");
            this.tabControlOperations.TabPages.Add("tabPageRefunds", "退费记录");
            this.tabControlOperations.TabPages.Add("tabPageComposes", "选课记录");
            this.tabControlOperations.TabPages[0].Controls.Add(this.dataGridViewAccounts);
            this.tabControlOperations.TabPages[1].Controls.Add(this.dataGridViewRefunds);
            this.tabControlOperations.TabPages[2].Controls.Add(this.dataGridViewComposes);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.tabControlOperations);
            // 
            // OperationView
            // 
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.Name = "OperationView";
            this.Opacity = 1D;
            this.Text = "交易记录";
            this.panelCnter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
