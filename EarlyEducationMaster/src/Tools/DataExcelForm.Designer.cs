namespace EarlyEducationMaster.Com.Tools
{
    partial class DataExcelForm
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

        private void InitializeComponent()
        {
            this.myTextBoxPath = new Common.MyTextBox();
            this.buttonSelectFile = new System.Windows.Forms.Button();
            this.progressWork = new System.Windows.Forms.ProgressBar();
            this.btnInputData = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelProg = new System.Windows.Forms.Label();
            this.linkLabelDowloadMoudle = new System.Windows.Forms.LinkLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(67, 14);
            this.labelTitle.Text = "数据导入";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(318, 254);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(318, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 213);
            this.panelBottom.Size = new System.Drawing.Size(318, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(318, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.linkLabelDowloadMoudle);
            this.panelCnter.Controls.Add(this.labelProg);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Controls.Add(this.btnInputData);
            this.panelCnter.Controls.Add(this.progressWork);
            this.panelCnter.Controls.Add(this.buttonSelectFile);
            this.panelCnter.Controls.Add(this.myTextBoxPath);
            this.panelCnter.Location = new System.Drawing.Point(0, 35);
            this.panelCnter.Size = new System.Drawing.Size(318, 178);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(252, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(154, 4);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSubmit.FlatAppearance.BorderSize = 0;
            this.buttonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSubmit.Visible = false;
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
            // myTextBoxPath
            // 
            this.myTextBoxPath.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxPath.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxPath.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxPath.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxPath.Location = new System.Drawing.Point(29, 23);
            this.myTextBoxPath.Name = "myTextBoxPath";
            this.myTextBoxPath.Size = new System.Drawing.Size(181, 21);
            this.myTextBoxPath.TabIndex = 1;
            // 
            // buttonSelectFile
            // 
            this.buttonSelectFile.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.buttonSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSelectFile.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSelectFile.FlatAppearance.BorderSize = 0;
            this.buttonSelectFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSelectFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSelectFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectFile.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonSelectFile.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.buttonSelectFile.Location = new System.Drawing.Point(216, 23);
            this.buttonSelectFile.Name = "buttonSelectFile";
            this.buttonSelectFile.Size = new System.Drawing.Size(75, 22);
            this.buttonSelectFile.TabIndex = 6;
            this.buttonSelectFile.TabStop = false;
            this.buttonSelectFile.Text = "选择文件";
            this.buttonSelectFile.UseVisualStyleBackColor = true;
            this.buttonSelectFile.Click += new System.EventHandler(this.button1_Click);
            this.buttonSelectFile.MouseEnter += new System.EventHandler(this.buttonSearch_MouseEnter);
            this.buttonSelectFile.MouseLeave += new System.EventHandler(this.buttonSearch_MouseLeave);
            // 
            // progressWork
            // 
            this.progressWork.Location = new System.Drawing.Point(29, 62);
            this.progressWork.Name = "progressWork";
            this.progressWork.Size = new System.Drawing.Size(181, 23);
            this.progressWork.TabIndex = 35;
            this.progressWork.Visible = false;
            // 
            // btnInputData
            // 
            this.btnInputData.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            this.btnInputData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInputData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInputData.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnInputData.FlatAppearance.BorderSize = 0;
            this.btnInputData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInputData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInputData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInputData.Font = new System.Drawing.Font("宋体", 9F);
            this.btnInputData.ForeColor = System.Drawing.Color.FromArgb(29, 54, 67);
            this.btnInputData.Location = new System.Drawing.Point(216, 62);
            this.btnInputData.Name = "btnInputData";
            this.btnInputData.Size = new System.Drawing.Size(75, 22);
            this.btnInputData.TabIndex = 36;
            this.btnInputData.TabStop = false;
            this.btnInputData.Text = "开始导入";
            this.btnInputData.UseVisualStyleBackColor = true;
            this.btnInputData.Click += new System.EventHandler(this.btnSave_Click);
            this.btnInputData.MouseEnter += new System.EventHandler(this.buttonSearch_MouseEnter);
            this.btnInputData.MouseLeave += new System.EventHandler(this.buttonSearch_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(27, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "注：请不要修改模板，否则可能导致导入失败";
            // 
            // labelProg
            // 
            this.labelProg.AutoSize = true;
            this.labelProg.Font = new System.Drawing.Font("宋体", 9F);
            this.labelProg.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelProg.Location = new System.Drawing.Point(108, 89);
            this.labelProg.Name = "labelProg";
            this.labelProg.Size = new System.Drawing.Size(17, 12);
            this.labelProg.TabIndex = 38;
            this.labelProg.Text = "0%";
            this.labelProg.Visible = false;
            // 
            // linkLabelDowloadMoudle
            // 
            this.linkLabelDowloadMoudle.AutoSize = true;
            this.linkLabelDowloadMoudle.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelDowloadMoudle.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelDowloadMoudle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDowloadMoudle.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelDowloadMoudle.Location = new System.Drawing.Point(26, 120);
            this.linkLabelDowloadMoudle.Name = "linkLabelDowloadMoudle";
            this.linkLabelDowloadMoudle.Size = new System.Drawing.Size(77, 12);
            this.linkLabelDowloadMoudle.TabIndex = 39;
            this.linkLabelDowloadMoudle.TabStop = true;
            this.linkLabelDowloadMoudle.Text = "下载数据模版";
            this.linkLabelDowloadMoudle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // DataExcelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 254);
            this.Name = "DataExcelForm";
            this.Opacity = 1D;
            this.Text = "数据导入";
            this.Load += new System.EventHandler(this.DataExcelForm_Load);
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
            this.ResumeLayout(false);

        }

        private Common.MyTextBox myTextBoxPath;
        private System.Windows.Forms.Button buttonSelectFile;
        private System.Windows.Forms.ProgressBar progressWork;
        private System.Windows.Forms.Button btnInputData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelProg;
        private System.Windows.Forms.LinkLabel linkLabelDowloadMoudle;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
