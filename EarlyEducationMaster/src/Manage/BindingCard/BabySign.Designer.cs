namespace EarlyEducationMaster.Com.Manage.BindingCard
{
    partial class BabySign
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelBabyInfo = new System.Windows.Forms.Label();
            this.labelSignTimeInfo = new System.Windows.Forms.Label();
            this.labelCanSign = new System.Windows.Forms.Label();
            this.checkedListBoxSignCurriculas = new System.Windows.Forms.CheckedListBox();
            this.labelCurriculaInfo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "会员签到-课程签到";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(456, 409);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(456, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 368);
            this.panelBottom.Size = new System.Drawing.Size(456, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(456, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.pbLoading);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.labelCurriculaInfo);
            this.panelCnter.Controls.Add(this.checkedListBoxSignCurriculas);
            this.panelCnter.Controls.Add(this.labelCanSign);
            this.panelCnter.Controls.Add(this.labelSignTimeInfo);
            this.panelCnter.Controls.Add(this.labelBabyInfo);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Location = new System.Drawing.Point(0, 35);
            this.panelCnter.Size = new System.Drawing.Size(456, 333);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(390, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(292, 4);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSubmit.FlatAppearance.BorderSize = 0;
            this.buttonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // buttonClose
            // 
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "签到会员：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label2.Location = new System.Drawing.Point(18, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "签到时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label3.Location = new System.Drawing.Point(18, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 25;
            this.label3.Text = "可签课程：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label4.Location = new System.Drawing.Point(18, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 26;
            this.label4.Text = "签到课程：";
            // 
            // labelBabyInfo
            // 
            this.labelBabyInfo.AutoSize = true;
            this.labelBabyInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelBabyInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelBabyInfo.Location = new System.Drawing.Point(89, 24);
            this.labelBabyInfo.Name = "labelBabyInfo";
            this.labelBabyInfo.Size = new System.Drawing.Size(65, 12);
            this.labelBabyInfo.TabIndex = 70;
            this.labelBabyInfo.Text = "[暂无信息]";
            // 
            // labelSignTimeInfo
            // 
            this.labelSignTimeInfo.AutoSize = true;
            this.labelSignTimeInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelSignTimeInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelSignTimeInfo.Location = new System.Drawing.Point(89, 57);
            this.labelSignTimeInfo.Name = "labelSignTimeInfo";
            this.labelSignTimeInfo.Size = new System.Drawing.Size(65, 12);
            this.labelSignTimeInfo.TabIndex = 71;
            this.labelSignTimeInfo.Text = "[暂无信息]";
            // 
            // labelCanSign
            // 
            this.labelCanSign.AutoSize = true;
            this.labelCanSign.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelCanSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelCanSign.Location = new System.Drawing.Point(89, 89);
            this.labelCanSign.Name = "labelCanSign";
            this.labelCanSign.Size = new System.Drawing.Size(65, 12);
            this.labelCanSign.TabIndex = 72;
            this.labelCanSign.Text = "[暂无信息]";
            // 
            // checkedListBoxSignCurriculas
            // 
            this.checkedListBoxSignCurriculas.BackColor = System.Drawing.Color.White;
            this.checkedListBoxSignCurriculas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBoxSignCurriculas.ColumnWidth = 340;
            this.checkedListBoxSignCurriculas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.checkedListBoxSignCurriculas.FormattingEnabled = true;
            this.checkedListBoxSignCurriculas.Location = new System.Drawing.Point(91, 121);
            this.checkedListBoxSignCurriculas.MultiColumn = true;
            this.checkedListBoxSignCurriculas.Name = "checkedListBoxSignCurriculas";
            this.checkedListBoxSignCurriculas.Size = new System.Drawing.Size(340, 162);
            this.checkedListBoxSignCurriculas.TabIndex = 0;
            this.checkedListBoxSignCurriculas.Click += new System.EventHandler(this.checkedListBoxSignCurriculas_Click);
            this.checkedListBoxSignCurriculas.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxSignCurriculas_SelectedIndexChanged);
            // 
            // labelCurriculaInfo
            // 
            this.labelCurriculaInfo.AutoSize = true;
            this.labelCurriculaInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelCurriculaInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelCurriculaInfo.Location = new System.Drawing.Point(89, 302);
            this.labelCurriculaInfo.Name = "labelCurriculaInfo";
            this.labelCurriculaInfo.Size = new System.Drawing.Size(65, 12);
            this.labelCurriculaInfo.TabIndex = 74;
            this.labelCurriculaInfo.Text = "[暂无信息]";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label5.Location = new System.Drawing.Point(18, 302);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 75;
            this.label5.Text = "剩余课时：";
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new System.Drawing.Point(204, 125);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(48, 48);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 76;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // BabySign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 409);
            this.Name = "BabySign";
            this.Opacity = 1D;
            this.Text = "会员签到-课程签到";
            this.panelBase.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelMiddleTop.ResumeLayout(false);
            this.panelMiddleTop.PerformLayout();
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.panelButton1.ResumeLayout(false);
            this.panelButton2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelBabyInfo;
        private System.Windows.Forms.Label labelSignTimeInfo;
        private System.Windows.Forms.Label labelCanSign;
        private System.Windows.Forms.CheckedListBox checkedListBoxSignCurriculas;
        private System.Windows.Forms.Label labelCurriculaInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pbLoading;
    }
}
