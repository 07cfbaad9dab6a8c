/*
 * Lists pending points entries (is_auditing=0) as checkbox rows on a form built on EditParentForm,
 * and lets the user approve or cancel the checked ones. On load the form creates its
 * business-layer objects and shows a loading picture. It then passes InitIntegra to
 * WorkerHelper.ActionT, with LoadSuccess as the callback that hides the picture. The approve and
 * cancel handlers walk the checked rows and read the integra entity stored in each row's Tag. They
 * update or delete that entity, then call InitIntegra again so the list shows only what is still
 * pending. Checking rows enables the two link labels, and the approval link is made visible only
 * when CheckUserPopedom returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common;
using Model.Entity;

namespace EarlyEducationMaster.Com.Manage.Integra
{
    public class IntegraList : EarlyEducationMaster.Com.Manage.PublicFrom.EditParentForm
    {
        /// <summary>
        /// Callback type for the completion argument of worker.ActionT; LoadSuccess matches its
        /// empty signature.
        /// </summary>
        public delegate void LoadDataListView();

        private System.ComponentModel.IContainer components = null;
        private LinkLabel linkLabelDelete;
        /// <summary>
        /// Each row's Tag holds the integra entity it displays, and both link handlers read the
        /// entity back from there.
        /// </summary>
        public ListView listViewBindingCards;
        private ColumnHeader columnHeader;
        private ColumnHeader columnHeaderBabyName;
        private ColumnHeader columnHeaderUseTag;
        private ColumnHeader columnHeaderIntegraNumber;
        private ColumnHeader columnHeaderSource;
        private ColumnHeader columnHeaderAuditing;
        private ColumnHeader columnHeaderCreateDate;
        private LinkLabel linkLabelAuditing;
        private PictureBox pbLoading;

        private BLL.Entity.baby baby_bll;
        private BLL.Entity.integra integra_bll;
        private BLL.Entity.user_assignment user_assignment_bll;

        /// <summary>
        /// Member id read by InitIntegra to narrow the query; it starts empty.
        /// </summary>
        private string babyID = String.Empty;

        /// <summary>
        /// Bound to this form by worker.Init in the Load handler before ActionT is called.
        /// </summary>
        private WorkerHelper worker = new WorkerHelper();

        public IntegraList()
        {
            InitializeComponent();
        }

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
            this.listViewBindingCards = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBabyName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUseTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIntegraNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSource = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAuditing = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCreateDate = new System.Windows.Forms.ColumnHeader();
            this.linkLabelAuditing = new System.Windows.Forms.LinkLabel();
            this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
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
            this.labelTitle.Text = "积分管理-积分操作";
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(17, 15);
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(504, 455);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(504, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 414);
            this.panelBottom.Size = new System.Drawing.Size(504, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(504, 0);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.pbLoading);
            this.panelCnter.Controls.Add(this.linkLabelDelete);
            this.panelCnter.Controls.Add(this.listViewBindingCards);
            this.panelCnter.Controls.Add(this.linkLabelAuditing);
            this.panelCnter.Location = new System.Drawing.Point(0, 35);
            this.panelCnter.Size = new System.Drawing.Size(504, 379);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(438, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(340, 4);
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
            // listViewBindingCards
            // 
            this.listViewBindingCards.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewBindingCards.CheckBoxes = true;
            this.listViewBindingCards.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeaderBabyName,
            this.columnHeaderUseTag,
            this.columnHeaderIntegraNumber,
            this.columnHeaderSource,
            this.columnHeaderAuditing,
            this.columnHeaderCreateDate});
            this.listViewBindingCards.Font = new System.Drawing.Font("宋体", 9F);
            this.listViewBindingCards.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.listViewBindingCards.FullRowSelect = true;
            this.listViewBindingCards.GridLines = true;
            this.listViewBindingCards.Location = new System.Drawing.Point(3, 1);
            this.listViewBindingCards.MultiSelect = false;
            this.listViewBindingCards.Name = "listViewBindingCards";
            this.listViewBindingCards.Size = new System.Drawing.Size(499, 343);
            this.listViewBindingCards.TabIndex = 0;
            this.listViewBindingCards.UseCompatibleStateImageBehavior = false;
            this.listViewBindingCards.View = System.Windows.Forms.View.Details;
            this.listViewBindingCards.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewBindingCards_ItemChecked_1);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "";
            this.columnHeader.Width = 20;
            // 
            // columnHeaderBabyName
            // 
            this.columnHeaderBabyName.Text = "会员姓名";
            this.columnHeaderBabyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderUseTag
            // 
            this.columnHeaderUseTag.Text = "使用方式";
            this.columnHeaderUseTag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderIntegraNumber
            // 
            this.columnHeaderIntegraNumber.Text = "积分数量";
            this.columnHeaderIntegraNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderSource
            // 
            this.columnHeaderSource.Text = "积分来源";
            this.columnHeaderSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderSource.Width = 95;
            // 
            // columnHeaderAuditing
            // 
            this.columnHeaderAuditing.Text = "审核状态";
            this.columnHeaderAuditing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderCreateDate
            // 
            this.columnHeaderCreateDate.Text = "创建时间";
            this.columnHeaderCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderCreateDate.Width = 140;
            // 
            // linkLabelAuditing
            // 
            this.linkLabelAuditing.AutoSize = true;
            this.linkLabelAuditing.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelAuditing.Enabled = false;
            this.linkLabelAuditing.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelAuditing.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAuditing.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelAuditing.Location = new System.Drawing.Point(381, 358);
            this.linkLabelAuditing.Name = "linkLabelAuditing";
            this.linkLabelAuditing.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAuditing.TabIndex = 2;
            this.linkLabelAuditing.TabStop = true;
            this.linkLabelAuditing.Text = "审核积分";
            this.linkLabelAuditing.Visible = false;
            this.linkLabelAuditing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAuditing_LinkClicked_1);
            // 
            // linkLabelDelete
            // 
            this.linkLabelDelete.AutoSize = true;
            this.linkLabelDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelDelete.Enabled = false;
            this.linkLabelDelete.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDelete.LinkColor = System.Drawing.Color.FromArgb(61, 76, 219);
            this.linkLabelDelete.Location = new System.Drawing.Point(442, 358);
            this.linkLabelDelete.Name = "linkLabelDelete";
            this.linkLabelDelete.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDelete.TabIndex = 3;
            this.linkLabelDelete.TabStop = true;
            this.linkLabelDelete.Text = "注销积分";
            this.linkLabelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pbLoading
            // 
            this.pbLoading.Image = EarlyEducationMaster.Properties.Resources.loading1;
            this.pbLoading.Location = new System.Drawing.Point(228, 165);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(48, 48);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 82;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // IntegraList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 455);
            this.Name = "IntegraList";
            this.Opacity = 1D;
            this.Text = "积分管理-积分操作";
            this.Load += new System.EventHandler(this.Edit_WJDC_Load);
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

        private void Edit_WJDC_Load(object sender, EventArgs e)
        {
            // These must exist before the background load starts, because InitIntegra and
            // ListViewAddItem use them.
            baby_bll = new BLL.Entity.baby();
            integra_bll = new BLL.Entity.integra();
            user_assignment_bll = new BLL.Entity.user_assignment();
            //---------------------------------------------
            worker.Init(this, false);
            //添加加载中动画效果
            pbLoading.Visible = true;
            // The loading animation is shown before this call and hidden only by LoadSuccess.
            worker.ActionT(new WorkerHelperEventHandler(() =>
            {
                // Clears and refills listViewBindingCards, doing one baby lookup per returned
                // entry.
                InitIntegra(); //初始化积分数据
            }), new LoadDataListView(LoadSuccess));

            //如果当前登录用户拥有审核权限，则显示审核链接
            if (CheckUserPopedom())
            {
                // InitializeComponent creates the approval link hidden, and this is the only place
                // it is shown; the cancel link is visible from the start.
                linkLabelAuditing.Visible = true;
            }
            // This replaces the title set in InitializeComponent.
            this.Text = "积分管理-积分审核";
            labelTitle.Text = "积分管理-积分审核";
        }

        /// <summary>
        /// 加载成功
        /// </summary>
        public void LoadSuccess()
        {
            //隐藏加载中动画
            pbLoading.Visible = false;
        }

        /// <summary>
        /// Approves checked entries by setting is_auditing on the Tag entity and saving it with
        /// integra_bll.Update. The loop indexes CheckedItems directly, so the list must not be
        /// reloaded until the loop ends.
        /// </summary>
        private void linkLabelAuditing_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (listViewBindingCards.CheckedItems.Count > 0)
            {
                bool success = true;
                for (int i = 0; i < listViewBindingCards.CheckedItems.Count; i++)
                {
                    // The Tag object is the same instance ListViewAddItem stored, so the change
                    // made to it is what gets written back.
                    integra integra = listViewBindingCards.CheckedItems[i].Tag as integra;
                    // Already-approved entries are left unchanged; the other checked entries are
                    // still approved, and the warning replaces the success message.
                    if (!integra.is_auditing)
                    {
                        integra.is_auditing = true;
                        integra_bll.Update(integra);
                    }
                    else
                    {
                        success = false;
                    }
                }
                if (success)
                {
                    new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "积分审核成功！", "Ok", "success");
                }
                else
                {
                    new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "勾选的积分中有已审积分！", "Ok", "warning");
                }
                // The reload must stay after the loop: clearing the items also empties
                // CheckedItems.
                InitIntegra();
            }
            else
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "请选中待审积分！", "Ok", "warning");
            }
        }

        /// <summary>
        /// Cancels checked entries by deleting them by id. For example, with two unapproved entries
        /// and one approved entry checked, two deletes run and two success boxes appear. One error
        /// box follows, and the reload then shows neither deleted row.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (listViewBindingCards.CheckedItems.Count > 0)
            {
                bool result = true;
                for (int i = 0; i < listViewBindingCards.CheckedItems.Count; i++)
                {
                    integra integra = listViewBindingCards.CheckedItems[i].Tag as integra;
                    // Only unapproved entries are deleted; an approved one in the selection turns
                    // the final message into an error.
                    if (!integra.is_auditing)
                    {
                        integra_bll.Delete(integra.id);
                        // One success message is shown for each cancelled entry.
                        new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "注销积分成功", "Ok", "success");
                    }
                    else
                    {
                        result = false;
                    }
                }
                // result is false if any checked entry was already approved, no matter how many
                // deletes succeeded.
                if (!result)
                {
                    new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "注销积分失败", "Ok", "error");
                }
                InitIntegra();
            }
            else
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "请选中要注销的积分！", "Ok", "warning");
            }
        }

        /// <summary>
        /// Runs on every check change, so the links are enabled exactly while at least one row is
        /// checked.
        /// </summary>
        private void listViewBindingCards_ItemChecked_1(object sender, ItemCheckedEventArgs e)
        {
            // Both links follow the check state, but the approval link stays hidden unless the
            // user has the permission.
            if (listViewBindingCards.CheckedItems.Count > 0)
            {
                linkLabelAuditing.Enabled = true;
                linkLabelDelete.Enabled = true;
            }
            else
            {
                linkLabelAuditing.Enabled = false;
                linkLabelDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化积分数据
        /// </summary>
        private void InitIntegra()
        {
            // The fragment starts with " and " because it is appended after the fixed
            // is_auditing=0 condition.
            string strWhere = String.Empty;
            // With babyID empty no member filter is added and every pending entry is listed.
            if (!String.IsNullOrEmpty(babyID))
            {
                // Backslashes and single quotes are doubled before babyID is spliced into the
                // where clause.
                strWhere = " and baby_id='" + babyID.Replace("\\", "\\\\").Replace("'", "''") + "'";
            }
            // Clearing before the query means repeated reloads never duplicate rows.
            listViewBindingCards.Items.Clear();
            // Only entries with is_auditing=0 are loaded, so after approval or cancellation the
            // reload drops those rows and only pending entries remain.
            List<integra> itgList = integra_bll.GetModelList(" is_auditing=0 " + strWhere);
            foreach (integra itg in itgList)
            {
                ListViewAddItem(itg);
            }
        }

        /// <summary>
        /// 添加一条Item
        /// </summary>
        private void ListViewAddItem(integra integra)
        {
            // A new ListViewItem already has one subitem for the check-box column. The subitems
            // added below fill, in order, name, use type, number, source, audit state and create
            // date, matching the column order.
            ListViewItem item = new ListViewItem();
            item.Tag = integra;
            // The first column holds only the check box, so its text stays empty.
            item.SubItems[0].Text = "";
            // If no baby is found, an empty name is still added so the later cells stay under
            // their own headers.
            Model.Entity.baby baby = baby_bll.GetModel(integra.baby_id);
            if (baby != null)
            {
                item.SubItems.Add(baby.name);
            }
            else
            {
                item.SubItems.Add("");
            }
            // A use_tag of "0" shows as an increase; any other value shows as a deduction.
            item.SubItems.Add(integra.use_tag.Equals("0") ? "增加" : "扣除");
            item.SubItems.Add(integra.number.ToString());
            item.SubItems.Add(integra.source);
            item.SubItems.Add(integra.is_auditing ? "已审核" : "未审核");
            // Shown in 24-hour form with seconds, for example a time of 14:05:09 on the stored
            // day.
            item.SubItems.Add(integra.createdate.ToString("yyyy-MM-dd HH:mm:ss"));
            listViewBindingCards.Items.Add(item);
        }

        /// <summary>
        /// 积分审核能力
        /// </summary>
        /// <returns></returns>
        private bool CheckUserPopedom()
        {
            // Returns true only when user_assignment_bll grants the right; otherwise it stays
            // false and the approval link remains hidden.
            bool result = false;
            // The "integra_popedom" right is checked for the current login name.
            if (user_assignment_bll.CheckUserPopedom("integra_popedom", Model.Bean.LoginInfo.loginUser.login_name))
            {
                result = true;
            }
            return result;
        }
    }
}
