/*
 * Composes and sends one email to babies' families. AddBabys appends entries shaped "name<mail>;"
 * to the recipient box from the group list or from BabyCallList picks. On send, GetMails turns the
 * box text into a "|"-separated address list. Each address is validated, the title is required,
 * and MailSender receives the whole list in one call. A send exception is shown and keeps the form
 * open; the form closes only after the success box returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using EarlyEducationMaster.Com.Manage.Baby;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;

namespace EarlyEducationMaster.Com.Manage.Remind
{
    /// <summary>
    /// 邮件发送平台：收信用户为“名称&lt;邮箱&gt;;”
    /// </summary>
    public class MailPlatform : EditParentForm
    {
        #region 虚拟字段
        private BLL.Entity.baby baby_bll;

        private Label label2;
        private MyTextBox txtMail;
        private LinkLabel linkLabelSingleSelect;
        private LinkLabel linkLabelGroupSelect;
        private Label label3;
        private MyTextBox txtTitle;
        private Label label5;
        private MyTextBox txtContent;
        #endregion

        #region 构造器
        public MailPlatform()
        {
            InitializeComponent();
            baby_bll = new BLL.Entity.baby();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 加入分组会员的家长邮箱并显示窗口
        /// </summary>
        /// <param name="babys">会员</param>
        public void LoadGroupBaby(List<Model.Entity.baby> babys)
        {
            // Recipients are added before the form is shown non-modally.
            this.AddBabys(babys);
            this.Show();
        }
        #endregion

        #region 事件
        private void linkLabelSingleSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The two calls differ only in the third argument, false here and true for group
            // selection. A null or empty result adds nothing.
            this.AddBabys(new BabyCallList().ShowCallForm(this, false, false));
        }

        private void linkLabelGroupSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.AddBabys(new BabyCallList().ShowCallForm(this, false, true));
        }

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            string mails = this.GetMails(this.txtMail.Text);
            if (!Validator.checkRequired(mails))
            {
                new MsgBox().Show(this, "收信用户不能为空！", "Ok", "warning");
                this.txtMail.Focus();
                return;
            }
            // The trailing "|" from GetMails yields an empty entry, which RemoveEmptyEntries
            // drops. One bad address blocks the whole send.
            foreach (string mail in mails.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!Validator.checkEmail(mail))
                {
                    new MsgBox().Show(this, "收信用户格式不正确，请仔细检查！", "Ok", "warning");
                    this.txtMail.Focus();
                    return;
                }
            }
            if (!Validator.checkRequired(this.txtTitle.Text))
            {
                new MsgBox().Show(this, "邮件标题不能为空！", "Ok", "warning");
                this.txtTitle.Focus();
                return;
            }
            try
            {
                // All addresses are passed as one "|"-joined string.
                new MailSender().SendToEamil(mails, this.txtTitle.Text, this.txtContent.Text);
            }
            catch (Exception ex)
            {
                new MsgBox().Show(this, "邮件发送失败：" + ex.Message, "Ok", "error");
                return;
            }
            if (new MsgBox().Show(this, "邮件发送成功！", "Ok", "success"))
            {
                this.Close();
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 加入会员家长的邮箱
        /// </summary>
        private void AddBabys(List<Model.Entity.baby> babys)
        {
            if (babys != null && babys.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                foreach (Model.Entity.baby baby in babys)
                {
                    // Each baby contributes one "name<mail>;" entry. An empty mail lookup gives
                    // "name<>;", which GetMails later drops.
                    stringBuilder.Append(baby.name + "<" + this.baby_bll.GetFamilyMailMessageByBabys2(true, true, baby.id) + ">;");
                }
                // Appending keeps typed or earlier entries, so choosing the same baby twice lists
                // it twice.
                this.txtMail.Text += stringBuilder.ToString();
            }
        }

        /// <summary>
        /// 取出收信用户中的邮箱，用 | 分隔
        /// </summary>
        private string GetMails(string to)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string str in to.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string mail = str.Substring(str.IndexOf("<") + 1).Replace("<", "").Replace(">", "").Trim();
                if (mail.Length > 0)
                {
                    stringBuilder.Append(mail).Append("|");
                }
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// The submit button is relabelled for sending. The layout otherwise follows the base
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.txtMail = new MyTextBox();
            this.linkLabelSingleSelect = new LinkLabel();
            this.linkLabelGroupSelect = new LinkLabel();
            this.label3 = new Label();
            this.txtTitle = new MyTextBox();
            this.label5 = new Label();
            this.txtContent = new MyTextBox();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "邮件发送平台";
            this.labelTip.Text = "邮件发送平台";
            this.buttonSubmit.Text = "发 送";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 12);
            this.label2.Name = "label2";
            this.label2.Text = "收信用户：";
            // 
            // txtMail
            // 
            this.txtMail.Location = new Point(90, 9);
            this.txtMail.Multiline = true;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new Size(380, 50);
            // 
            // linkLabelSingleSelect
            // 
            this.linkLabelSingleSelect.AutoSize = true;
            this.linkLabelSingleSelect.Location = new Point(90, 64);
            this.linkLabelSingleSelect.Name = "linkLabelSingleSelect";
            this.linkLabelSingleSelect.Text = "单人选择";
            this.linkLabelSingleSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelSingleSelect_LinkClicked);
            // 
            // linkLabelGroupSelect
            // 
            this.linkLabelGroupSelect.AutoSize = true;
            this.linkLabelGroupSelect.Location = new Point(160, 64);
            this.linkLabelGroupSelect.Name = "linkLabelGroupSelect";
            this.linkLabelGroupSelect.Text = "分组选择";
            this.linkLabelGroupSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelGroupSelect_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 92);
            this.label3.Name = "label3";
            this.label3.Text = "邮件标题：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(90, 89);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(380, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 122);
            this.label5.Name = "label5";
            this.label5.Text = "邮件内容：";
            // 
            // txtContent
            // 
            this.txtContent.Location = new Point(90, 119);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new Size(380, 130);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.txtContent);
            this.panelCnter.Controls.Add(this.label5);
            this.panelCnter.Controls.Add(this.txtTitle);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.linkLabelGroupSelect);
            this.panelCnter.Controls.Add(this.linkLabelSingleSelect);
            this.panelCnter.Controls.Add(this.txtMail);
            this.panelCnter.Controls.Add(this.label2);
            // 
            // MailPlatform
            // 
            this.ClientSize = new Size(500, 400);
            this.Name = "MailPlatform";
            this.Opacity = 1D;
            this.Text = "邮件发送平台";
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
