/*
 * Shows the age-range reminder records in a grid and lets the user check one row, then edit or
 * delete it, or add a new record. Load creates the data object and an empty model, sets up the
 * worker and calls LoadData. LoadData disables the edit and delete links, shows the spinner and
 * gives the fetch to worker.ActionT, with BindDataToGridView as the step that binds the list and
 * hides the spinner. The checked row's entity is kept in model, and both grid handlers set model
 * and switch the edit and delete links on or off together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    public partial class EmailAutomaticReminders : EditParentForm
    {
        bool isAdd = true;//是否添加，默认为添加
        /// <summary>
        /// Index 1 is checkSelect, because the hidden Id column sits at index 0 in the grid's
        /// column order.
        /// </summary>
        int columnIndex = 1;//包含有checkbox的columnIndex

        Common.WorkerHelper worker = new Common.WorkerHelper();

        public EmailAutomaticReminders()
        {
            InitializeComponent();
        }

        //数据操作     下面
        BLL.Entity.automatic_age_remind automatic_age_remind_bll;//数据操作对象
        /// <summary>
        /// Holds the checked row's entity, or null when the click unchecked it; Load starts it as a
        /// new empty entity.
        /// </summary>
        Model.Entity.automatic_age_remind model;//数据model
        BindingList<Model.Entity.automatic_age_remind> list_aar;//数据源链接

        //窗口加载事件
        private void EmailAutomaticReminders_Load(object sender, EventArgs e)
        {
            model = new Model.Entity.automatic_age_remind();//实例化数据model
            automatic_age_remind_bll = new BLL.Entity.automatic_age_remind();//实例化数据操作对象
            worker.Init(this, false);
            LoadData();
        }
        //删除事件
        private void linkLabelDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The delete link is enabled only once a checked row has set model, so model.Id is the
            // checked record's id here.
            if (automatic_age_remind_bll.Delete(model.Id))
            {
                MsgBox msg = new MsgBox();
                msg.Show(this, "数据删除成功！", MsgButtonType.Ok.ToString(), MsgBoxType.success.ToString());
                pbLoading.Visible = true;
                LoadData();
            }
            else
            {
                MsgBox msg = new MsgBox();
                msg.Show(this, "数据删除失败！", MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
            }
        }
        //添加事件
        private void linkLabelAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            isAdd = true;
            // LoadData is handed to the dialog as a callback so it can refresh this grid after
            // saving.
            AutomaticRemindersAdd child = new AutomaticRemindersAdd(isAdd, model, new BindDataDelegate(LoadData));
            child.ShowDialog();
        }
        //编辑事件
        private void linkLabelupdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            isAdd = false;
            AutomaticRemindersAdd child = new AutomaticRemindersAdd(isAdd, model, new BindDataDelegate(LoadData));
            child.ShowDialog();
        }

        /// <summary>
        /// checkSelect is read-only, so this handler toggles it by hand; a RowIndex of -1 (the
        /// header row) and column index 0 are ignored.
        /// </summary>
        private void dataGridViewClassRoom_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //判断选择是否有效
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                DataGridViewCell dataGridViewCell = this.dataGridViewMessage.Rows[e.RowIndex].Cells["checkSelect"];
                Model.Entity.automatic_age_remind mcr = dataGridViewMessage.Rows[e.RowIndex].DataBoundItem as Model.Entity.automatic_age_remind;

                //设置选择状态
                this.dataGridViewMessage.ClearSelection();
                this.dataGridViewMessage.Rows[e.RowIndex].Selected = true;
                this.dataGridViewMessage.CurrentCell = this.dataGridViewMessage.Rows[e.RowIndex].Cells[e.ColumnIndex];
                //判断是否为checkbox选中
                if (dataGridViewCell.Value != null)
                {
                    // An unset cell (null) counts as unchecked, so the first click on a row checks
                    // it.
                    if ((bool)dataGridViewCell.Value == true)
                    {
                        dataGridViewMessage.Rows[e.RowIndex].Cells["checkSelect"].Value = false;
                    }
                    else
                    {
                        dataGridViewMessage.Rows[e.RowIndex].Cells["checkSelect"].Value = true;
                    }
                }
                else
                {
                    dataGridViewMessage.Rows[e.RowIndex].Cells["checkSelect"].Value = true;
                }
                //清除无关checkbox
                for (int i = 0; i < this.dataGridViewMessage.RowCount; i++)
                {
                    // Clearing every other row keeps at most one row checked at a time.
                    if (i != e.RowIndex)
                    {
                        dataGridViewMessage.Rows[i].Cells["checkSelect"].Value = false;
                    }
                }
                //使控件可用
                if ((bool)dataGridViewMessage.Rows[e.RowIndex].Cells["checkSelect"].Value == true)
                {
                    model = mcr;
                    linkLabelupdate.Enabled = true;
                    linkLabelDel.Enabled = true;
                }
                else
                {
                    model = null;
                    linkLabelupdate.Enabled = false;
                    linkLabelDel.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Also runs when CellClick sets checkSelect in code, so it applies the same link and model
        /// rule for column 1 alone.
        /// </summary>
        private void dataGridViewClassRoom_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == columnIndex && e.RowIndex != -1)
            {
                Model.Entity.automatic_age_remind aRemind = dataGridViewMessage.Rows[e.RowIndex].DataBoundItem as Model.Entity.automatic_age_remind;
                if ((bool)dataGridViewMessage.Rows[e.RowIndex].Cells[columnIndex].Value == true)
                {
                    model = aRemind;
                    linkLabelupdate.Enabled = true;
                    linkLabelDel.Enabled = true;
                }
                else
                {
                    model = null;
                    linkLabelupdate.Enabled = false;
                    linkLabelDel.Enabled = false;
                }
            }
        }
        //加载数据
        public void LoadData()
        {
            linkLabelupdate.Enabled = false;
            linkLabelDel.Enabled = false;
            pbLoading.Visible = true;
            worker.ActionT(() =>
            {
                // The fetched items are wrapped in a BindingList so the binding source can show
                // them.
                list_aar = new BindingList<Model.Entity.automatic_age_remind>(automatic_age_remind_bll.GetList(""));
            }, new BindDataDelegate(BindDataToGridView));
        }
      //给数据表格绑定数据源
        public void BindDataToGridView()
        {
            // Setting a new list rebuilds the grid rows, so no row is checked after a reload,
            // which matches the links disabled in LoadData.
            bindingSourceAge.DataSource = list_aar;
            pbLoading.Visible = false;
        }
        /// <summary>
        /// Used both for the refresh callback given to the add or edit dialog and for the step that
        /// runs after the fetch.
        /// </summary>
        public delegate void BindDataDelegate();
    }
}
