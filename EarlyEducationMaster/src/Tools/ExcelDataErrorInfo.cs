/*
 * Shows a dialog that lists the given error strings, one per ListBox line, and closes when the
 * submit button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;

namespace EarlyEducationMaster.Com.Tools
{
    /// <summary>
    /// 数据导入错误信息（导入完成后列出未导入的数据）
    /// </summary>
    public class ExcelDataErrorInfo : EditParentForm
    {
        #region 私有属性
        private ListBox listBoxErrors;
        private List<string> _listError;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="listError">错误信息集合</param>
        public ExcelDataErrorInfo(List<string> listError)
        {
            // Must run before the loop, because it creates the ListBox the loop fills. A null list
            // throws in foreach, and an empty one shows an empty list.
            InitializeComponent();
            _listError = listError;
            foreach (string error in _listError)
            {
                this.listBoxErrors.Items.Add(error);
            }
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 确定事件
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Confirming just closes the window; the list is not otherwise used.
            this.Close();
        }
        #endregion

        #region 界面布局
        private void InitializeComponent()
        {
            this.listBoxErrors = new ListBox();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Text = "数据导入-错误信息";
            // 
            // labelTip
            // 
            this.labelTip.Text = "以下数据未能导入：";
            // 
            // listBoxErrors
            // 
            this.listBoxErrors.Dock = DockStyle.Fill;
            this.listBoxErrors.HorizontalScrollbar = true;
            this.listBoxErrors.Name = "listBoxErrors";
            this.listBoxErrors.TabIndex = 0;
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.listBoxErrors);
            // 
            // ExcelDataErrorInfo
            // 
            this.ClientSize = new System.Drawing.Size(540, 420);
            this.Name = "ExcelDataErrorInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Opacity = 1D;
            this.Text = "数据导入-错误信息";
            this.panelCnter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
