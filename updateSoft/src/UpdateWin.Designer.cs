namespace updateSoft
{
    partial class UpdateWin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labelState = new System.Windows.Forms.Label();
            this.progressBarState = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelState
            // 
            this.labelState.Location = new System.Drawing.Point(12, 12);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(360, 36);
            this.labelState.Text = "正在检查更新...";
            // 
            // progressBarState
            // 
            this.progressBarState.Location = new System.Drawing.Point(12, 54);
            this.progressBarState.Name = "progressBarState";
            this.progressBarState.Size = new System.Drawing.Size(360, 20);
            // 
            // UpdateWin
            // 
            this.ClientSize = new System.Drawing.Size(384, 88);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.progressBarState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件更新";
            this.Shown += new System.EventHandler(this.UpdateWin_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.ProgressBar progressBarState;
    }
}
