/*
 * Dialog that records one payment for a member. ShowObjectAddDialog must run first: it creates the
 * account BLL, remembers the member and fills the payment methods from the "patternOfPayment"
 * dictionary code, then opens the form modally. The submit override checks the inputs and builds
 * an account row stamped with server time and the logged-in user's organization. It then saves the
 * row.
 */
using System;
using System.Windows.Forms;
using Model.Bean;
using Model.Entity;
using TimerClass;
using Common.ComboBoxItem;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Com.Manage.PublicFrom;

namespace EarlyEducationMaster.Com.Manage.Account
{
    /// <summary>
    /// 会员缴费：为会员添加一条账目
    /// </summary>
    public class AccountComposeAdd : EditParentForm
    {
        #region 私有属性
        private Label labelBabyName;
        private ComboBox comboBoxWay;
        private NumericUpDown numericUpDownCash;
        private TextBox textBoxRemark;
        /// <summary>
        /// account_bll and _baby are assigned only in ShowObjectAddDialog, and submit relies on
        /// both.
        /// </summary>
        private BLL.Entity.account account_bll;
        //会员
        private baby _baby;
        #endregion

        #region 构造方法
        public AccountComposeAdd()
        {
            InitializeComponent();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 弹出对话框为会员缴费
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="baby">会员</param>
        public void ShowObjectAddDialog(IWin32Window parent, baby baby)
        {
            account_bll = new BLL.Entity.account();
            _baby = baby;
            labelBabyName.Text = baby.name;
            foreach (dict_code_item item in new BLL.Entity.dict_code_item().GetCodeItemByCodeName("patternOfPayment"))
            {
                comboBoxWay.Items.Add(new ListItem(item.value, item.name));
            }
            // With no payment methods in the dictionary the combo stays empty, and submit stops at
            // the method check.
            if (comboBoxWay.Items.Count > 0)
            {
                comboBoxWay.SelectedIndex = 0;
            }
            this.ShowDialog(parent);
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 保存事件
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            ListItem way = comboBoxWay.SelectedItem as ListItem;
            if (way == null)
            {
                new MsgBox().Show(this, "缴费方式不能为空！", "Ok", "warning");
                comboBoxWay.Focus();
                return;
            }
            // Minimum is left at the default 0, so this rejects the only non-positive amount the
            // box allows; with a maximum of 1,000,000 and two decimals, valid amounts run from
            // 0.01 to 1,000,000.
            if (numericUpDownCash.Value == 0)
            {
                new MsgBox().Show(this, "缴费金额不能为零！", "Ok", "warning");
                numericUpDownCash.Focus();
                return;
            }
            account model = new account();
            // The "N" format gives 32 hex digits without hyphens.
            model.id = Guid.NewGuid().ToString("N");
            model.baby_id = _baby.id;
            model.way = way.Value.ToString();
            model.cashNumber = numericUpDownCash.Value;
            model.remark = textBoxRemark.Text.Trim();
            // Server time keeps createdate independent of the local clock.
            model.createdate = SystemTimer.GetServerDateTimer();
            model.Organ_id = LoginInfo.loginUser.organ_id;
            if (account_bll.Add(model))
            {
                // The form closes only when the success box returns true; otherwise it stays open.
                if (new MsgBox().Show(this, "会员缴费成功！", "Ok", "success"))
                {
                    this.Close();
                }
            }
            else
            {
                new MsgBox().Show(this, "会员缴费失败！", "Ok", "error");
            }
        }
        #endregion

        #region 界面布局
        private void InitializeComponent()
        {
            Label label1 = new Label();
            Label label2 = new Label();
            Label label3 = new Label();
            Label label4 = new Label();
            this.labelBabyName = new Label();
            this.comboBoxWay = new ComboBox();
            this.numericUpDownCash = new NumericUpDown();
            this.textBoxRemark = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCash)).BeginInit();
            this.panelCnter.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Text = "会员缴费";
            this.labelTip.Text = "选择缴费方式并填写金额。";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 15);
            label1.Text = "会员姓名：";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(20, 50);
            label2.Text = "缴费方式：";
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 85);
            label3.Text = "缴费金额：";
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(20, 120);
            label4.Text = "备    注：";
            // 
            // labelBabyName
            // 
            this.labelBabyName.AutoSize = true;
            this.labelBabyName.Location = new System.Drawing.Point(95, 15);
            this.labelBabyName.Name = "labelBabyName";
            // 
            // comboBoxWay
            // 
            this.comboBoxWay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWay.Location = new System.Drawing.Point(95, 46);
            this.comboBoxWay.Name = "comboBoxWay";
            this.comboBoxWay.Size = new System.Drawing.Size(200, 20);
            this.comboBoxWay.TabIndex = 0;
            // 
            // numericUpDownCash
            // 
            this.numericUpDownCash.DecimalPlaces = 2;
            this.numericUpDownCash.Location = new System.Drawing.Point(95, 81);
            this.numericUpDownCash.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownCash.Name = "numericUpDownCash";
            this.numericUpDownCash.Size = new System.Drawing.Size(200, 21);
            this.numericUpDownCash.TabIndex = 1;
            // 
            // textBoxRemark
            // 
            this.textBoxRemark.Location = new System.Drawing.Point(95, 116);
            this.textBoxRemark.MaxLength = 200;
            this.textBoxRemark.Multiline = true;
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.Size = new System.Drawing.Size(300, 80);
            this.textBoxRemark.TabIndex = 2;
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(label1);
            this.panelCnter.Controls.Add(label2);
            this.panelCnter.Controls.Add(label3);
            this.panelCnter.Controls.Add(label4);
            this.panelCnter.Controls.Add(this.labelBabyName);
            this.panelCnter.Controls.Add(this.comboBoxWay);
            this.panelCnter.Controls.Add(this.numericUpDownCash);
            this.panelCnter.Controls.Add(this.textBoxRemark);
            // 
            // AccountComposeAdd
            // 
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Name = "AccountAdd";
            this.Opacity = 1D;
            this.Text = "会员缴费";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCash)).EndInit();
            this.panelCnter.ResumeLayout(false);
            this.panelCnter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
