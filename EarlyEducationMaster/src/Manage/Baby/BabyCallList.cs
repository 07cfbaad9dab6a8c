/*
 * Dialog for picking babies, either one by one or through groups, using one three-column grid for
 * both modes. ShowCallForm sets the mode flags, loads rows with each entity stored in the row's
 * Tag, and shows the form modally. Submit gathers the checked rows, expands groups into their
 * babies through groups_bll and removes duplicates by id. It rejects an empty selection and, in
 * single mode, more than one baby. ShowCallForm returns chooseBabys only when submit sets
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;

namespace EarlyEducationMaster.Com.Manage.Baby
{
    /// <summary>
    /// 选择会员：按会员或按分组勾选，返回选中的会员
    /// </summary>
    public class BabyCallList : EditParentForm
    {
        #region 虚拟字段
        private BLL.Entity.baby baby_bll;
        private BLL.Entity.groups groups_bll;
        //是否单选
        private bool isSingle;
        //是否按分组选择
        private bool isGroup;
        //选中的会员
        private List<Model.Entity.baby> chooseBabys;

        private TextBox textBoxSearch;
        private Button buttonSearch;
        private DataGridView dataGridViewList;
        #endregion

        #region 构造器
        public BabyCallList()
        {
            InitializeComponent();
            baby_bll = new BLL.Entity.baby();
            groups_bll = new BLL.Entity.groups();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 显示选择窗口
        /// </summary>
        /// <param name="owner">父窗口</param>
        /// <param name="isSingle">是否单选</param>
        /// <param name="isGroup">是否按分组选择</param>
        /// <returns>选中的会员，取消时为null</returns>
        public List<Model.Entity.baby> ShowCallForm(IWin32Window owner, bool isSingle, bool isGroup)
        {
            // Both flags must be set before LoadData, which reads isGroup to decide which rows to
            // build.
            this.isSingle = isSingle;
            this.isGroup = isGroup;
            this.labelTitle.Text = isGroup ? "分组选择" : "会员选择";
            this.labelTip.Text = isGroup ? "勾选分组，选择分组中的全部会员" : "勾选要选择的会员";
            this.LoadData("");
            if (this.ShowDialog(owner) == DialogResult.OK)
            {
                // A cancelled or closed dialog returns null instead.
                return this.chooseBabys;
            }
            return null;
        }
        #endregion

        #region 事件
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            this.LoadData(this.textBoxSearch.Text);
        }

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Commits a checkbox edit that is still pending, so the cell just clicked reports its
            // new value in Cells[0].Value.
            this.dataGridViewList.EndEdit();
            chooseBabys = new List<Model.Entity.baby>();
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in this.dataGridViewList.Rows)
            {
                // true.Equals treats null and false alike, so rows never touched or unticked are
                // skipped.
                if (!true.Equals(row.Cells[0].Value)) { continue; }
                List<Model.Entity.baby> babys = new List<Model.Entity.baby>();
                if (isGroup)
                {
                    // In group mode LoadData stores a groups entity in Tag; in member mode it
                    // stores a baby.
                    babys = groups_bll.GetBabysByGroups(((Model.Entity.groups)row.Tag).id);
                }
                else
                {
                    babys.Add((Model.Entity.baby)row.Tag);
                }
                foreach (Model.Entity.baby baby in babys)
                {
                    // Ids are de-duplicated across rows: checked groups A {b1,b2} and B {b2,b3}
                    // yield b1, b2, b3, each once.
                    if (!ids.Contains(baby.id))
                    {
                        ids.Add(baby.id);
                        chooseBabys.Add(baby);
                    }
                }
            }
            if (chooseBabys.Count == 0)
            {
                new MsgBox().Show(this, isGroup ? "请选择分组！" : "请选择会员！", "Ok", "warning");
                return;
            }
            // Checked after group expansion, so in single mode one group holding two babies is
            // rejected too.
            if (isSingle && chooseBabys.Count > 1)
            {
                new MsgBox().Show(this, "只能选择一个会员！", "Ok", "warning");
                return;
            }
            // Setting DialogResult closes the modal form and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 加载会员或分组
        /// </summary>
        private void LoadData(string name)
        {
            // Clearing the rows also drops every tick, so a new search discards earlier choices.
            this.dataGridViewList.Rows.Clear();
            if (isGroup)
            {
                // Null names count as empty, and an empty search string matches every entry; the
                // match is case-sensitive.
                foreach (Model.Entity.groups groups in groups_bll.GetModelList("").Where(x => (x.name ?? "").Contains(name)))
                {
                    // Queries the member count once per group row and shows it with the 人 suffix,
                    // for example "5人".
                    int i = this.dataGridViewList.Rows.Add(false, groups.name, groups_bll.GetBabyNumberByGroups(groups.id) + "人");
                    this.dataGridViewList.Rows[i].Tag = groups;
                }
            }
            else
            {
                foreach (Model.Entity.baby baby in baby_bll.GetModelList("").Where(x => (x.name ?? "").Contains(name)))
                {
                    int i = this.dataGridViewList.Rows.Add(false, baby.name, baby.birthday.ToShortDateString());
                    this.dataGridViewList.Rows[i].Tag = baby;
                }
            }
            // The third column holds the birthday in member mode and the member count in group
            // mode, so its header follows the mode.
            this.dataGridViewList.Columns[2].HeaderText = isGroup ? "人数" : "生日";
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// Submit reads column 0 as the checkbox and LoadData renames column 2, so the column order
        /// set here must stay.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxSearch = new TextBox();
            this.buttonSearch = new Button();
            this.dataGridViewList = new DataGridView();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "会员选择";
            this.labelTip.Text = "勾选要选择的会员";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new Point(20, 8);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(200, 21);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new Point(230, 6);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(75, 25);
            this.buttonSearch.Text = "查  找";
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.BackgroundColor = Color.White;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.Location = new Point(20, 38);
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.Size = new Size(460, 220);
            this.dataGridViewList.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "checkSelect", HeaderText = "选择", Width = 50 });
            this.dataGridViewList.Columns.Add(new DataGridViewTextBoxColumn() { Name = "name", HeaderText = "名称", Width = 200, ReadOnly = true });
            this.dataGridViewList.Columns.Add(new DataGridViewTextBoxColumn() { Name = "other", HeaderText = "生日", Width = 180, ReadOnly = true });
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.dataGridViewList);
            this.panelCnter.Controls.Add(this.buttonSearch);
            this.panelCnter.Controls.Add(this.textBoxSearch);
            // 
            // BabyCallList
            // 
            this.ClientSize = new Size(500, 400);
            this.Name = "BabyCallList";
            this.Opacity = 1D;
            this.Text = "会员选择";
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
