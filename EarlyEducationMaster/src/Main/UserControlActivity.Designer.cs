namespace EarlyEducationMaster.Com.Main
{
    partial class UserControlActivity
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Syd.ScheduleControls.MonthScheduleControl monthScheduleControl;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.monthScheduleControl = new Syd.ScheduleControls.MonthScheduleControl();
            ((System.ComponentModel.ISupportInitialize)(this.monthScheduleControl)).BeginInit();
            this.SuspendLayout();
            // 
            // monthScheduleControl
            // 
            this.monthScheduleControl.BackColor = System.Drawing.Color.MintCream;
            this.monthScheduleControl.Date = new System.DateTime(((long)(0)));
            this.monthScheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthScheduleControl.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.monthScheduleControl.Location = new System.Drawing.Point(0, 0);
            this.monthScheduleControl.Name = "monthScheduleControl";
            this.monthScheduleControl.Size = new System.Drawing.Size(269, 285);
            this.monthScheduleControl.TabIndex = 0;
            this.monthScheduleControl.Text = "monthScheduleControl1";
            // 
            // UserControlMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.monthScheduleControl);
            this.Name = "UserControlMonth";
            this.Size = new System.Drawing.Size(269, 285);
            ((System.ComponentModel.ISupportInitialize)(this.monthScheduleControl)).EndInit();
            this.ResumeLayout(false);
            
        }

        #endregion

    }
}
