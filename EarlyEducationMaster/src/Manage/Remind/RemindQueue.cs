/*
 * Shows, in a read-only grid, the queue entries that BLL.Entity.remind_queue returns for one
 * remind record. Callers use ShowRemindQueueDialog, which stores the remind, creates the business
 * object, loads the rows and then opens the window modelessly; the constructor alone leaves the
 * grid empty. The grid is bound to bindingSourceQueueBeans with AutoGenerateColumns off, and five
 * of its sixteen columns are visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using Model.Bean;
using Model.Entity;
using BLL.Entity;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    /// <summary>
    /// 提醒队列窗体
    /// </summary>
    public class RemindQueue : EditParentForm
    {
        public RemindQueue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示此对话框
        /// </summary>
        /// <param name="parent">父对象句柄</param>
        /// <param name="remind">提醒</param>
        public void ShowRemindQueueDialog(IWin32Window parent, Model.Entity.remind remind)
        {
            _remind = remind;
            queue_bll = new BLL.Entity.remind_queue();
            // Must run after _remind and queue_bll are assigned, because it reads both.
            SetRemindQueueData();
            Show(parent);
        }

        private Model.Entity.remind _remind;
        private BLL.Entity.remind_queue queue_bll;

        private void SetRemindQueueData()
        {
            // Rows are fetched by the remind's id, so _remind must be set before this runs.
            List<RemindQueueBean> beans = queue_bll.GetRemindQueueBeanByRemind(_remind.id);
            // This replaces the typeof(RemindQueueBean) source set in InitializeComponent, which
            // only gave the columns their schema.
            bindingSourceQueueBeans.DataSource = new BindingList<RemindQueueBean>(beans);
        }

        private IContainer components;
        private DataGridView dataGridViewRemindQueueBean;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn remindidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn themeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn contentDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn reminduserDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn createtimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn circumstanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn remindtypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn remindstatuDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usertypeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isreadDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn remindusernameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn remindstatunameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isreadStrDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn remindtimeDataGridViewTextBoxColumn;
        private BindingSource bindingSourceQueueBeans;

        protected override void Dispose(bool disposing)
        {
            // components owns bindingSourceQueueBeans, so disposing it releases the binding source
            // too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panels and buttons come from EditParentForm. Their layout is suspended while they
        /// are resized here and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle themeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle remindUserNameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle remindStatuNameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle isReadStrCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle remindTimeCellStyle = new DataGridViewCellStyle();
            dataGridViewRemindQueueBean = new DataGridView();
            idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            remindidDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            themeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            remarkDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            contentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            reminduserDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            createtimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            circumstanceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            remindtypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            remindstatuDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            usertypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            isreadDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            remindusernameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            remindstatunameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            isreadStrDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            remindtimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bindingSourceQueueBeans = new BindingSource(components);
            panelBase.SuspendLayout();
            panelTop.SuspendLayout();
            panelBottom.SuspendLayout();
            panelMiddleTop.SuspendLayout();
            panelCnter.SuspendLayout();
            panelButton1.SuspendLayout();
            panelButton2.SuspendLayout();
            ((ISupportInitialize)dataGridViewRemindQueueBean).BeginInit();
            ((ISupportInitialize)bindingSourceQueueBeans).BeginInit();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.Size = new Size(135, 14);
            labelTitle.Text = "提醒管理-提醒队列";
            // 
            // labelTip
            // 
            labelTip.Size = new Size(116, 12);
            labelTip.Text = "提醒管理-提醒队列";
            // 
            // panelBase
            // 
            panelBase.Size = new Size(497, 470);
            // 
            // panelTop
            // 
            panelTop.Size = new Size(497, 35);
            // 
            // panelBottom
            // 
            panelBottom.Location = new Point(0, 429);
            panelBottom.Size = new Size(497, 41);
            // 
            // panelMiddleTop
            // 
            panelMiddleTop.Size = new Size(497, 0);
            // 
            // panelCnter
            // 
            panelCnter.Controls.Add(dataGridViewRemindQueueBean);
            panelCnter.Location = new Point(0, 35);
            panelCnter.Size = new Size(497, 394);
            // 
            // panelButton1
            // 
            panelButton1.Location = new Point(431, 0);
            // 
            // panelButton2
            // 
            panelButton2.Location = new Point(333, 4);
            // 
            // buttonSubmit
            // 
            buttonSubmit.FlatAppearance.BorderColor = Color.White;
            buttonSubmit.FlatAppearance.BorderSize = 0;
            buttonSubmit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            buttonSubmit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // buttonClose
            // 
            buttonClose.FlatAppearance.BorderColor = Color.White;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // buttonCancel
            // 
            buttonCancel.FlatAppearance.BorderColor = Color.White;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            buttonCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // dataGridViewRemindQueueBean
            // 
            dataGridViewRemindQueueBean.AllowUserToAddRows = false;
            dataGridViewRemindQueueBean.AllowUserToDeleteRows = false;
            dataGridViewRemindQueueBean.AllowUserToResizeRows = false;
            alternatingRowsCellStyle.BackColor = Color.FromArgb(226, 247, 251);
            dataGridViewRemindQueueBean.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            dataGridViewRemindQueueBean.AutoGenerateColumns = false;
            dataGridViewRemindQueueBean.BackgroundColor = Color.FromArgb(252, 255, 255);
            dataGridViewRemindQueueBean.BorderStyle = BorderStyle.None;
            dataGridViewRemindQueueBean.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = Color.FromArgb(253, 253, 253);
            columnHeadersCellStyle.Font = new Font("宋体", 10f, FontStyle.Bold);
            columnHeadersCellStyle.ForeColor = Color.FromArgb(44, 171, 212);
            columnHeadersCellStyle.SelectionBackColor = Color.FromArgb(166, 229, 248);
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewRemindQueueBean.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            dataGridViewRemindQueueBean.ColumnHeadersHeight = 30;
            dataGridViewRemindQueueBean.Columns.AddRange(new DataGridViewColumn[]
            {
                idDataGridViewTextBoxColumn,
                remindidDataGridViewTextBoxColumn,
                themeDataGridViewTextBoxColumn,
                remarkDataGridViewTextBoxColumn,
                contentDataGridViewTextBoxColumn,
                reminduserDataGridViewTextBoxColumn,
                createtimeDataGridViewTextBoxColumn,
                circumstanceDataGridViewTextBoxColumn,
                remindtypeDataGridViewTextBoxColumn,
                remindstatuDataGridViewTextBoxColumn,
                usertypeDataGridViewTextBoxColumn,
                isreadDataGridViewCheckBoxColumn,
                remindusernameDataGridViewTextBoxColumn,
                remindstatunameDataGridViewTextBoxColumn,
                isreadStrDataGridViewTextBoxColumn,
                remindtimeDataGridViewTextBoxColumn
            });
            dataGridViewRemindQueueBean.Cursor = Cursors.Default;
            dataGridViewRemindQueueBean.DataSource = bindingSourceQueueBeans;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("宋体", 9f);
            defaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(166, 229, 248);
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridViewRemindQueueBean.DefaultCellStyle = defaultCellStyle;
            dataGridViewRemindQueueBean.EnableHeadersVisualStyles = false;
            dataGridViewRemindQueueBean.GridColor = Color.FromArgb(224, 228, 229);
            dataGridViewRemindQueueBean.Location = new Point(2, 2);
            dataGridViewRemindQueueBean.MultiSelect = false;
            dataGridViewRemindQueueBean.Name = "dataGridViewRemindQueueBean";
            dataGridViewRemindQueueBean.ReadOnly = true;
            dataGridViewRemindQueueBean.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeadersCellStyle.BackColor = Color.FromArgb(230, 247, 249);
            rowHeadersCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            rowHeadersCellStyle.ForeColor = Color.Black;
            rowHeadersCellStyle.SelectionBackColor = Color.FromArgb(166, 229, 248);
            rowHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewRemindQueueBean.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            dataGridViewRemindQueueBean.RowHeadersVisible = false;
            dataGridViewRemindQueueBean.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewRemindQueueBean.RowTemplate.Height = 23;
            dataGridViewRemindQueueBean.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewRemindQueueBean.Size = new Size(493, 389);
            dataGridViewRemindQueueBean.TabIndex = 0;
            // 
            // idDataGridViewTextBoxColumn
            // 
            idDataGridViewTextBoxColumn.DataPropertyName = "id";
            idDataGridViewTextBoxColumn.HeaderText = "id";
            idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            idDataGridViewTextBoxColumn.ReadOnly = true;
            idDataGridViewTextBoxColumn.Visible = false;
            // 
            // remindidDataGridViewTextBoxColumn
            // 
            remindidDataGridViewTextBoxColumn.DataPropertyName = "remind_id";
            remindidDataGridViewTextBoxColumn.HeaderText = "remind_id";
            remindidDataGridViewTextBoxColumn.Name = "remindidDataGridViewTextBoxColumn";
            remindidDataGridViewTextBoxColumn.ReadOnly = true;
            remindidDataGridViewTextBoxColumn.Visible = false;
            // 
            // themeDataGridViewTextBoxColumn
            // 
            themeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            themeDataGridViewTextBoxColumn.DataPropertyName = "theme";
            themeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            themeDataGridViewTextBoxColumn.DefaultCellStyle = themeCellStyle;
            themeDataGridViewTextBoxColumn.HeaderText = "提醒主题";
            themeDataGridViewTextBoxColumn.Name = "themeDataGridViewTextBoxColumn";
            themeDataGridViewTextBoxColumn.ReadOnly = true;
            themeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            remarkDataGridViewTextBoxColumn.DataPropertyName = "remark";
            remarkDataGridViewTextBoxColumn.HeaderText = "remark";
            remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            remarkDataGridViewTextBoxColumn.ReadOnly = true;
            remarkDataGridViewTextBoxColumn.Visible = false;
            // 
            // contentDataGridViewTextBoxColumn
            // 
            contentDataGridViewTextBoxColumn.DataPropertyName = "content";
            contentDataGridViewTextBoxColumn.HeaderText = "content";
            contentDataGridViewTextBoxColumn.Name = "contentDataGridViewTextBoxColumn";
            contentDataGridViewTextBoxColumn.ReadOnly = true;
            contentDataGridViewTextBoxColumn.Visible = false;
            // 
            // reminduserDataGridViewTextBoxColumn
            // 
            reminduserDataGridViewTextBoxColumn.DataPropertyName = "reminduser";
            reminduserDataGridViewTextBoxColumn.HeaderText = "reminduser";
            reminduserDataGridViewTextBoxColumn.Name = "reminduserDataGridViewTextBoxColumn";
            reminduserDataGridViewTextBoxColumn.ReadOnly = true;
            reminduserDataGridViewTextBoxColumn.Visible = false;
            // 
            // createtimeDataGridViewTextBoxColumn
            // 
            createtimeDataGridViewTextBoxColumn.DataPropertyName = "createtime";
            createtimeDataGridViewTextBoxColumn.HeaderText = "createtime";
            createtimeDataGridViewTextBoxColumn.Name = "createtimeDataGridViewTextBoxColumn";
            createtimeDataGridViewTextBoxColumn.ReadOnly = true;
            createtimeDataGridViewTextBoxColumn.Visible = false;
            // 
            // circumstanceDataGridViewTextBoxColumn
            // 
            circumstanceDataGridViewTextBoxColumn.DataPropertyName = "circumstance";
            circumstanceDataGridViewTextBoxColumn.HeaderText = "circumstance";
            circumstanceDataGridViewTextBoxColumn.Name = "circumstanceDataGridViewTextBoxColumn";
            circumstanceDataGridViewTextBoxColumn.ReadOnly = true;
            circumstanceDataGridViewTextBoxColumn.Visible = false;
            // 
            // remindtypeDataGridViewTextBoxColumn
            // 
            remindtypeDataGridViewTextBoxColumn.DataPropertyName = "remindtype";
            remindtypeDataGridViewTextBoxColumn.HeaderText = "remindtype";
            remindtypeDataGridViewTextBoxColumn.Name = "remindtypeDataGridViewTextBoxColumn";
            remindtypeDataGridViewTextBoxColumn.ReadOnly = true;
            remindtypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // remindstatuDataGridViewTextBoxColumn
            // 
            remindstatuDataGridViewTextBoxColumn.DataPropertyName = "remindstatu";
            remindstatuDataGridViewTextBoxColumn.HeaderText = "remindstatu";
            remindstatuDataGridViewTextBoxColumn.Name = "remindstatuDataGridViewTextBoxColumn";
            remindstatuDataGridViewTextBoxColumn.ReadOnly = true;
            remindstatuDataGridViewTextBoxColumn.Visible = false;
            // 
            // usertypeDataGridViewTextBoxColumn
            // 
            usertypeDataGridViewTextBoxColumn.DataPropertyName = "usertype";
            usertypeDataGridViewTextBoxColumn.HeaderText = "usertype";
            usertypeDataGridViewTextBoxColumn.Name = "usertypeDataGridViewTextBoxColumn";
            usertypeDataGridViewTextBoxColumn.ReadOnly = true;
            usertypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // isreadDataGridViewCheckBoxColumn
            // 
            isreadDataGridViewCheckBoxColumn.DataPropertyName = "isread";
            isreadDataGridViewCheckBoxColumn.HeaderText = "isread";
            isreadDataGridViewCheckBoxColumn.Name = "isreadDataGridViewCheckBoxColumn";
            isreadDataGridViewCheckBoxColumn.ReadOnly = true;
            isreadDataGridViewCheckBoxColumn.Visible = false;
            // 
            // remindusernameDataGridViewTextBoxColumn
            // 
            remindusernameDataGridViewTextBoxColumn.DataPropertyName = "remindusername";
            remindUserNameCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            remindusernameDataGridViewTextBoxColumn.DefaultCellStyle = remindUserNameCellStyle;
            remindusernameDataGridViewTextBoxColumn.HeaderText = "提醒对象";
            remindusernameDataGridViewTextBoxColumn.Name = "remindusernameDataGridViewTextBoxColumn";
            remindusernameDataGridViewTextBoxColumn.ReadOnly = true;
            remindusernameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            remindusernameDataGridViewTextBoxColumn.Width = 90;
            // 
            // remindstatunameDataGridViewTextBoxColumn
            // 
            remindstatunameDataGridViewTextBoxColumn.DataPropertyName = "remindstatuname";
            remindStatuNameCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            remindstatunameDataGridViewTextBoxColumn.DefaultCellStyle = remindStatuNameCellStyle;
            remindstatunameDataGridViewTextBoxColumn.HeaderText = "提醒状态";
            remindstatunameDataGridViewTextBoxColumn.Name = "remindstatunameDataGridViewTextBoxColumn";
            remindstatunameDataGridViewTextBoxColumn.ReadOnly = true;
            remindstatunameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            remindstatunameDataGridViewTextBoxColumn.Width = 75;
            // 
            // isreadStrDataGridViewTextBoxColumn
            // 
            isreadStrDataGridViewTextBoxColumn.DataPropertyName = "isreadStr";
            isReadStrCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            isreadStrDataGridViewTextBoxColumn.DefaultCellStyle = isReadStrCellStyle;
            isreadStrDataGridViewTextBoxColumn.HeaderText = "查看状态";
            isreadStrDataGridViewTextBoxColumn.Name = "isreadStrDataGridViewTextBoxColumn";
            isreadStrDataGridViewTextBoxColumn.ReadOnly = true;
            isreadStrDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            isreadStrDataGridViewTextBoxColumn.Width = 75;
            // 
            // remindtimeDataGridViewTextBoxColumn
            // 
            remindtimeDataGridViewTextBoxColumn.DataPropertyName = "remindtime";
            remindTimeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            remindtimeDataGridViewTextBoxColumn.DefaultCellStyle = remindTimeCellStyle;
            remindtimeDataGridViewTextBoxColumn.HeaderText = "提醒时间";
            remindtimeDataGridViewTextBoxColumn.Name = "remindtimeDataGridViewTextBoxColumn";
            remindtimeDataGridViewTextBoxColumn.ReadOnly = true;
            remindtimeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            remindtimeDataGridViewTextBoxColumn.Width = 120;
            // 
            // bindingSourceQueueBeans
            // 
            bindingSourceQueueBeans.DataSource = typeof(RemindQueueBean);
            // 
            // RemindQueue
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(497, 470);
            Name = "RemindQueue";
            Opacity = 1d;
            Text = "提醒管理-提醒队列";
            panelBase.ResumeLayout(false);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            panelBottom.ResumeLayout(false);
            panelMiddleTop.ResumeLayout(false);
            panelMiddleTop.PerformLayout();
            panelCnter.ResumeLayout(false);
            panelButton1.ResumeLayout(false);
            panelButton2.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewRemindQueueBean).EndInit();
            ((ISupportInitialize)bindingSourceQueueBeans).EndInit();
            ResumeLayout(false);
        }
    }
}
