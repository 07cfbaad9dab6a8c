namespace EarlyEducationMaster.Com.Manage.Article
{
    partial class ArticleAddEdit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.checkIsRecommend = new System.Windows.Forms.CheckBox();
            this.checkIsPublication = new System.Windows.Forms.CheckBox();
            this.checkIsTop = new System.Windows.Forms.CheckBox();
            this.myTextBoxSource = new Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.myTextBoxTitle = new Common.MyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.myTextBoxContent = new Common.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.myTextBoxRemark = new Common.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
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
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "文章管理-编辑文章";
            // 
            // labelTip
            // 
            this.labelTip.Size = new System.Drawing.Size(434, 12);
            this.labelTip.Text = "勾选发布即为立即显示，如未勾选发布系统即自动将此次编辑默认为草稿，";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(611, 521);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(611, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 480);
            this.panelBottom.Size = new System.Drawing.Size(611, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(611, 54);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.label7);
            this.panelCnter.Controls.Add(this.myTextBoxContent);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.myTextBoxRemark);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.checkIsRecommend);
            this.panelCnter.Controls.Add(this.checkIsPublication);
            this.panelCnter.Controls.Add(this.checkIsTop);
            this.panelCnter.Controls.Add(this.myTextBoxSource);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.comboBoxChannel);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.myTextBoxTitle);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Size = new System.Drawing.Size(611, 391);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(546, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(447, 4);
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
            // checkIsRecommend
            // 
            this.checkIsRecommend.AutoSize = true;
            this.checkIsRecommend.BackColor = System.Drawing.Color.Transparent;
            this.checkIsRecommend.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkIsRecommend.Location = new System.Drawing.Point(143, 104);
            this.checkIsRecommend.Name = "checkIsRecommend";
            this.checkIsRecommend.Size = new System.Drawing.Size(48, 16);
            this.checkIsRecommend.TabIndex = 4;
            this.checkIsRecommend.Text = "推荐";
            this.checkIsRecommend.UseVisualStyleBackColor = false;
            // 
            // checkIsPublication
            // 
            this.checkIsPublication.AutoSize = true;
            this.checkIsPublication.BackColor = System.Drawing.Color.Transparent;
            this.checkIsPublication.Checked = true;
            this.checkIsPublication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIsPublication.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkIsPublication.Location = new System.Drawing.Point(197, 104);
            this.checkIsPublication.Name = "checkIsPublication";
            this.checkIsPublication.Size = new System.Drawing.Size(48, 16);
            this.checkIsPublication.TabIndex = 5;
            this.checkIsPublication.Text = "发布";
            this.checkIsPublication.UseVisualStyleBackColor = false;
            // 
            // checkIsTop
            // 
            this.checkIsTop.AutoSize = true;
            this.checkIsTop.BackColor = System.Drawing.Color.Transparent;
            this.checkIsTop.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.checkIsTop.Location = new System.Drawing.Point(89, 104);
            this.checkIsTop.Name = "checkIsTop";
            this.checkIsTop.Size = new System.Drawing.Size(48, 16);
            this.checkIsTop.TabIndex = 3;
            this.checkIsTop.Text = "置顶";
            this.checkIsTop.UseVisualStyleBackColor = false;
            // 
            // myTextBoxSource
            // 
            this.myTextBoxSource.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxSource.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxSource.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxSource.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxSource.Location = new System.Drawing.Point(384, 63);
            this.myTextBoxSource.Name = "myTextBoxSource";
            this.myTextBoxSource.Size = new System.Drawing.Size(190, 21);
            this.myTextBoxSource.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(313, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "文章来源：";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(89, 65);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(190, 20);
            this.comboBoxChannel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(18, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "文章栏目：";
            // 
            // myTextBoxTitle
            // 
            this.myTextBoxTitle.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxTitle.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxTitle.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxTitle.Location = new System.Drawing.Point(89, 19);
            this.myTextBoxTitle.Name = "myTextBoxTitle";
            this.myTextBoxTitle.Size = new System.Drawing.Size(485, 21);
            this.myTextBoxTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "文章标题：";
            // 
            // myTextBoxContent
            // 
            this.myTextBoxContent.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxContent.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxContent.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxContent.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxContent.Location = new System.Drawing.Point(89, 207);
            this.myTextBoxContent.Multiline = true;
            this.myTextBoxContent.Name = "myTextBoxContent";
            this.myTextBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myTextBoxContent.Size = new System.Drawing.Size(485, 163);
            this.myTextBoxContent.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(18, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 42;
            this.label5.Text = "文章内容：";
            // 
            // myTextBoxRemark
            // 
            this.myTextBoxRemark.ActiveColor = System.Drawing.Color.FromArgb(170, 230, 248);
            this.myTextBoxRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBoxRemark.Font = new System.Drawing.Font("宋体", 9F);
            this.myTextBoxRemark.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.myTextBoxRemark.InactiveColor = System.Drawing.Color.FromArgb(175, 183, 184);
            this.myTextBoxRemark.Location = new System.Drawing.Point(89, 137);
            this.myTextBoxRemark.Multiline = true;
            this.myTextBoxRemark.Name = "myTextBoxRemark";
            this.myTextBoxRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myTextBoxRemark.Size = new System.Drawing.Size(485, 42);
            this.myTextBoxRemark.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(18, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "文章简介：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(580, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 15);
            this.label7.TabIndex = 47;
            this.label7.Text = "*";
            // 
            // ArticleAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 521);
            this.Name = "ArticleAddEdit";
            this.Opacity = 1D;
            this.Text = "文章管理-编辑文章";
            this.Load += new System.EventHandler(this.ArticleAddEdit_Load);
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

        #endregion

        private System.Windows.Forms.CheckBox checkIsRecommend;
        private System.Windows.Forms.CheckBox checkIsPublication;
        private System.Windows.Forms.CheckBox checkIsTop;
        private Common.MyTextBox myTextBoxSource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Label label2;
        private Common.MyTextBox myTextBoxTitle;
        private System.Windows.Forms.Label label1;
        private Common.MyTextBox myTextBoxContent;
        private System.Windows.Forms.Label label5;
        private Common.MyTextBox myTextBoxRemark;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
    }
}
