/*
 * Shows articles in a read-only grid placed inside the panels inherited from ListParentForm, and
 * opens ArticleAddEdit to add or edit one. The business object is created on Load.
 * LoadDataGridViewArticle then fetches all articles, filters them by the trimmed search text,
 * binds the result and updates the edit button. Add, edit and double-click open the dialog only
 * when ValidatorFormOpen.isOpenForm allows it. Each passes LoadDataGridViewArticle as a callback,
 * so the dialog can refresh this grid after saving.
 */
namespace EarlyEducationMaster.Com.Manage.Article
{
    using Common.ValidatorForm;
    using Model.Bean;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using EarlyEducationMaster.Com.PublicFrom;
    using EarlyEducationMaster.Config;

    /// <summary>
    /// 文章管理列表：添加、编辑文章
    /// </summary>
    public class ArticleManage : ListParentForm
    {
        private ToolStrip toolStripButton;
        private ToolStripButton toolStripButtonAdd;
        /// <summary>
        /// Starts disabled and is enabled only while the current row is bound to an article;
        /// dataGridViewArticle_SelectionChanged keeps it in step.
        /// </summary>
        private ToolStripButton EidtToolStripMenuItem;
        private DataGridView dataGridViewArticle;
        private DataGridViewTextBoxColumn titleColumn;
        private DataGridViewTextBoxColumn sourceColumn;
        private DataGridViewTextBoxColumn hitsColumn;
        private DataGridViewTextBoxColumn createdateColumn;
        /// <summary>
        /// Created in ArticleManage_Load, not in the constructor, so LoadDataGridViewArticle can
        /// only run once Load has fired.
        /// </summary>
        private BLL.Entity.article article_bll;

        public ArticleManage()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStripButton = new ToolStrip();
            this.toolStripButtonAdd = new ToolStripButton();
            this.EidtToolStripMenuItem = new ToolStripButton();
            this.dataGridViewArticle = new DataGridView();
            this.titleColumn = new DataGridViewTextBoxColumn();
            this.sourceColumn = new DataGridViewTextBoxColumn();
            this.hitsColumn = new DataGridViewTextBoxColumn();
            this.createdateColumn = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewArticle).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripButton
            // 
            this.toolStripButton.Dock = DockStyle.Fill;
            this.toolStripButton.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripButton.Items.AddRange(new ToolStripItem[] { this.toolStripButtonAdd, this.EidtToolStripMenuItem });
            this.toolStripButton.Name = "toolStripButton";
            this.panelCenterToolStrip.Controls.Add(this.toolStripButton);
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "添加文章";
            this.toolStripButtonAdd.Click += new EventHandler(this.button_Add_Click);
            this.EidtToolStripMenuItem.Enabled = false;
            this.EidtToolStripMenuItem.Name = "EidtToolStripMenuItem";
            this.EidtToolStripMenuItem.Text = "编辑文章";
            this.EidtToolStripMenuItem.Click += new EventHandler(this.btnEdit_Click);
            // 
            // dataGridViewArticle
            // 
            this.dataGridViewArticle.AllowUserToAddRows = false;
            this.dataGridViewArticle.AllowUserToDeleteRows = false;
            this.dataGridViewArticle.AutoGenerateColumns = false;
            this.dataGridViewArticle.BackgroundColor = Color.FromArgb(252, 255, 255);
            this.dataGridViewArticle.BorderStyle = BorderStyle.None;
            this.dataGridViewArticle.Columns.AddRange(new DataGridViewColumn[] { this.titleColumn, this.sourceColumn, this.hitsColumn, this.createdateColumn });
            this.dataGridViewArticle.Dock = DockStyle.Fill;
            this.dataGridViewArticle.MultiSelect = false;
            this.dataGridViewArticle.Name = "dataGridViewArticle";
            this.dataGridViewArticle.ReadOnly = true;
            this.dataGridViewArticle.RowHeadersVisible = false;
            this.dataGridViewArticle.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewArticle.SelectionChanged += new EventHandler(this.dataGridViewArticle_SelectionChanged);
            this.dataGridViewArticle.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewArticle_CellDoubleClick);
            this.panelCenterList.Controls.Add(this.dataGridViewArticle);
            this.titleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.titleColumn.DataPropertyName = "title";
            this.titleColumn.HeaderText = "文章标题";
            this.sourceColumn.DataPropertyName = "source";
            this.sourceColumn.HeaderText = "文章来源";
            this.hitsColumn.DataPropertyName = "hits";
            this.hitsColumn.HeaderText = "点击次数";
            this.createdateColumn.DataPropertyName = "createdate";
            this.createdateColumn.DefaultCellStyle.Format = "yyyy-MM-dd";
            this.createdateColumn.HeaderText = "创建时间";
            // 
            // ArticleManage
            // 
            this.buttonSeach.Click += new EventHandler(this.button_sele_Click);
            this.button1.Click += new EventHandler(this.btnReset_Click);
            this.labelSearchName.Text = "文章标题：";
            this.labelTitle.Text = "文章管理";
            this.Name = "ArticleManage";
            this.Text = "文章管理";
            this.Load += new EventHandler(this.ArticleManage_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewArticle).EndInit();
            this.ResumeLayout(false);
        }

        private void ArticleManage_Load(object sender, EventArgs e)
        {
            // Must come before the load call, because LoadDataGridViewArticle reads this field.
            this.article_bll = new BLL.Entity.article();
            this.LoadDataGridViewArticle();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (ValidatorFormOpen.isOpenForm("ArticleAddEdit"))
            {
                // Passes null as the article, where the edit path passes the selected article.
                new ArticleAddEdit(new LoadDataGridViewArticleHandler(this.LoadDataGridViewArticle)).ShowArticleAddEditDialog(this, null);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Model.Entity.article article = this.GetSelectArticle();
            if (article != null && ValidatorFormOpen.isOpenForm("ArticleAddEdit"))
            {
                new ArticleAddEdit(new LoadDataGridViewArticleHandler(this.LoadDataGridViewArticle)).ShowArticleAddEditDialog(this, article);
            }
        }

        private void dataGridViewArticle_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a column header gives RowIndex -1, so only data rows start an edit.
            if (e.RowIndex > -1)
            {
                this.btnEdit_Click(sender, e);
            }
        }

        private void dataGridViewArticle_SelectionChanged(object sender, EventArgs e)
        {
            bool selected = this.GetSelectArticle() != null;
            this.EidtToolStripMenuItem.Enabled = selected;
        }

        private void button_sele_Click(object sender, EventArgs e)
        {
            this.LoadDataGridViewArticle();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only clears the box; the grid stays filtered until search is clicked again.
            this.myTextBoxSearchValue.Text = string.Empty;
        }

        /// <summary>
        /// 当前选中的文章
        /// </summary>
        private Model.Entity.article GetSelectArticle()
        {
            // CurrentRow is null when the grid is empty, and the as-cast yields null if the bound
            // item is not an article, so callers must check for null.
            return this.dataGridViewArticle.CurrentRow == null ? null : this.dataGridViewArticle.CurrentRow.DataBoundItem as Model.Entity.article;
        }

        /// <summary>
        /// 加载文章列表（非系统用户只看到所属机构的文章）
        /// </summary>
        private void LoadDataGridViewArticle()
        {
            string title = this.myTextBoxSearchValue.Text.Trim();
            // Called with an empty condition string; the title filter is applied in memory
            // afterwards.
            List<Model.Entity.article> articles = this.article_bll.GetModelList("");
            if (Validator.checkRequired(title))
            {
                // Contains is case-sensitive and articles with a null title are dropped: searching
                // "Sleep" keeps "Sleep tips" but not "Baby sleep".
                articles = articles.Where(x => x.title != null && x.title.Contains(title)).ToList();
            }
            this.dataGridViewArticle.DataSource = articles;
            // Rebinding can change or clear the current row, so the handler is called directly to
            // match the edit button to the new selection, including an empty list.
            this.dataGridViewArticle_SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 文章添加、编辑后刷新列表
        /// </summary>
        public delegate void LoadDataGridViewArticleHandler();
    }
}
