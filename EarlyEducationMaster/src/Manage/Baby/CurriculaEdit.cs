/*
 * Dialog for ticking which course compositions a baby takes, saved as baby_compose records.
 * ShowObjectAddEditDialog creates the business objects, caches the baby's existing records, and
 * lists every composition, ticked when a cached record matches. Submit compares each item with
 * that cache: a newly ticked item adds a record, an unticked item with a record deletes it, and
 * unchanged items are left alone. The form has to be opened through ShowObjectAddEditDialog,
 * because the fields that submit uses are set there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model.Bean;
using Model.Entity;
using TimerClass;
using Common.ComboBoxItem;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Com.Manage.PublicFrom;

namespace EarlyEducationMaster.Com.Manage.Baby
{
    /// <summary>
    /// 会员选课：勾选会员的课程（课次），保存为会员课程关系（baby_compose）
    /// </summary>
    public class CurriculaEdit : EditParentForm
    {
        #region 私有属性
        private Label labelBabyName;
        private CheckedListBox checkedListBoxComposes;
        private BLL.Entity.baby_compose baby_compose_bll;
        private BLL.Entity.curricula_compose curricula_compose_bll;
        //会员
        private baby _baby;
        //会员已选的课程关系
        private List<baby_compose> babyComposes;
        #endregion

        #region 构造方法
        public CurriculaEdit()
        {
            InitializeComponent();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 弹出对话框选择会员的课程
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="baby">会员</param>
        public void ShowObjectAddEditDialog(IWin32Window parent, baby baby)
        {
            // Created here rather than in the constructor, so submit relies on this method having
            // run first.
            baby_compose_bll = new BLL.Entity.baby_compose();
            curricula_compose_bll = new BLL.Entity.curricula_compose();
            _baby = baby;
            labelBabyName.Text = baby.name;
            // Loads every record and keeps only this baby's; this snapshot is the baseline that
            // submit compares against.
            babyComposes = baby_compose_bll.GetModelList("").FindAll(x => x.baby_id == baby.id);
            foreach (CurriculaComposeBean compose in curricula_compose_bll.GetModelList2(""))
            {
                // ListItem keeps the bean as Value for submit; curricula_name "Art", name "A" and
                // curricula_number 10 display as "Art[A,10课时]".
                int index = checkedListBoxComposes.Items.Add(new ListItem(compose, compose.curricula_name + "[" + compose.name + "," + compose.curricula_number + "课时]"));
                checkedListBoxComposes.SetItemChecked(index, FindBabyCompose(compose.id) != null);
            }
            this.ShowDialog(parent);
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 保存事件：新勾选的课程添加关系，取消勾选的课程删除关系
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxComposes.Items.Count; i++)
            {
                CurriculaComposeBean compose = (checkedListBoxComposes.Items[i] as ListItem).Value as CurriculaComposeBean;
                // Looks up the snapshot taken when the dialog opened; records added or deleted in
                // this loop are not written back to it.
                baby_compose old = FindBabyCompose(compose.id);
                if (checkedListBoxComposes.GetItemChecked(i) && old == null)
                {
                    baby_compose model = new baby_compose();
                    // The "N" format gives 32 hex digits with no hyphens.
                    model.id = Guid.NewGuid().ToString("N");
                    model.baby_id = _baby.id;
                    model.compose_id = compose.id;
                    model.curricula_id = compose.curricula_id;
                    // A new record starts with a send count of 0, unsent, stamped with server time
                    // and the logged-in user's organ.
                    model.send_number = 0;
                    model.is_send = false;
                    model.createdate = SystemTimer.GetServerDateTimer();
                    model.Organ_id = LoginInfo.loginUser.organ_id;
                    baby_compose_bll.Add(model);
                }
                else if (!checkedListBoxComposes.GetItemChecked(i) && old != null)
                {
                    baby_compose_bll.Delete(old.id);
                }
            }
            // The form closes only when MsgBox.Show returns true.
            if (new MsgBox().Show(this, "会员选课保存成功！", "Ok", "success"))
            {
                this.Close();
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 查找会员与该课次的关系
        /// </summary>
        private baby_compose FindBabyCompose(string composeId)
        {
            // Returns the first record for the composition, or null when the baby has none.
            return babyComposes.Find(delegate(baby_compose bc) { return bc.compose_id == composeId; });
        }
        #endregion

        #region 界面布局
        private void InitializeComponent()
        {
            Label label1 = new Label();
            this.labelBabyName = new Label();
            this.checkedListBoxComposes = new CheckedListBox();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "会员选课";
            this.labelTip.Text = "勾选会员要上的课程，保存后生效。";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 12);
            label1.Text = "会员姓名：";
            // 
            // labelBabyName
            // 
            this.labelBabyName.AutoSize = true;
            this.labelBabyName.Location = new System.Drawing.Point(90, 12);
            this.labelBabyName.Name = "labelBabyName";
            // 
            // checkedListBoxComposes
            // 
            this.checkedListBoxComposes.CheckOnClick = true;
            this.checkedListBoxComposes.Location = new System.Drawing.Point(20, 36);
            this.checkedListBoxComposes.Name = "checkedListBoxComposes";
            this.checkedListBoxComposes.Size = new System.Drawing.Size(400, 260);
            this.checkedListBoxComposes.TabIndex = 0;
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(label1);
            this.panelCnter.Controls.Add(this.labelBabyName);
            this.panelCnter.Controls.Add(this.checkedListBoxComposes);
            // 
            // CurriculaEdit
            // 
            this.ClientSize = new System.Drawing.Size(460, 440);
            this.Name = "CurriculaEdit";
            this.Opacity = 1D;
            this.Text = "会员选课";
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
