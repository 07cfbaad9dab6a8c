/*
 * Lets a user edit an organization's SMS allotments as rows in a list view and save them all at
 * once. ShowMessageEditDialog creates the business-layer objects, stores the organization and runs
 * SetObjectData through the worker, with the loading picture shown until LoadDataSuccess hides it.
 * The add, edit and delete links change only the list rows, whose Tag holds the message entity,
 * and then refresh the count labels. No writes happen until submit, when SaveData replaces the
 * organization's stored messages with the current rows. The mouse handlers use a stored offset to
 * drag the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using BLL.Entity;
using EarlyEducationMaster.Com.Tools;
using Model.Bean;
using Model.Entity;
using Common;
using TimerClass;
using EarlyEducationMaster.Config;

namespace EarlyEducationMaster.Com.Manage.Organ
{
    public partial class MessageEdit : EditParentForm
    {
        /// <summary>
        /// Set only by ShowMessageEditDialog when a non-null organ is passed; the add, edit, delete
        /// and save paths check it, so they do nothing if the form was opened without one.
        /// </summary>
        private Model.Entity.organ organ_model;
        /// <summary>
        /// These business objects are created in ShowMessageEditDialog, not the constructor, so
        /// that method must run before any handler that uses them.
        /// </summary>
        private BLL.Entity.user user_bll;
        private BLL.Entity.organ organ_bll;
        private BLL.Entity.message message_bll;
        private BLL.Entity.message_log message_log_bll;

        //窗体移动使用变量
        private Point mouseOffset;
        /// <summary>
        /// True from a left press until its release; MouseMove moves the form only while it is set.
        /// </summary>
        private bool isMouseDown = false;

        public MessageEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        /// <summary>
        /// 列表选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so index 0 is the only selected row. An empty
            // selection disables edit and delete and resets the number box to 0.
            if (this.listViewMessages.SelectedItems.Count > 0)
            {
                ListViewItem item = this.listViewMessages.SelectedItems[0];
                if (item != null)
                {
                    // The Tag is the message entity attached by ListViewAddItem.
                    Model.Entity.message message = item.Tag as Model.Entity.message;
                    if (message != null)
                    {
                        linkLabelEdit.Enabled = true;
                        linkLabelDelete.Enabled = true;
                        SetListViewData(message);
                    }
                }
            }
            else
            {
                linkLabelEdit.Enabled = false;
                linkLabelDelete.Enabled = false;
                SetListViewData(null);
            }
        }

        /// <summary>
        /// 添加按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Example: with 50 in the box, this builds a message with a 32-hex-digit GUID id
            // (format "N", no hyphens), msg_number 50, the logged-in user and the server time.
            if (validate() && this.organ_model != null)
            {
                Model.Entity.message message = new Model.Entity.message();
                message.id = Guid.NewGuid().ToString("N");
                message.organ_id = organ_model.id;
                // The box's Maximum is 1,000,000, which fits in Int32.
                message.msg_number = Int32.Parse(numericUpDownMessageNumber.Value.ToString());
                message.createuser = LoginInfo.loginUser.id;
                message.createdate = SystemTimer.GetServerDateTimer();
                this.ListViewAddItem(message);
                SetSurplusMessage(null);
                SetTotalMessage(null);

                // Resetting to 0 means a second Add without a new number fails validation.
                this.ResetData();
            }
        }

        /// <summary>
        /// 编辑按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (validate() && this.organ_model != null)
            {
                // The edit link is enabled only while a row is selected, so index 0 exists here.
                ListViewItem item = this.listViewMessages.SelectedItems[0];
                if (item != null)
                {
                    Model.Entity.message message = item.Tag as Model.Entity.message;
                    if (message != null)
                    {
                        int msgNumber = Int32.Parse(numericUpDownMessageNumber.Value.ToString());
                        // Nothing happens when the number is unchanged. Otherwise the same entity
                        // is updated in place, keeping its id, creator and date, and its row is
                        // removed and re-added at the end of the list.
                        if (message.msg_number != msgNumber)
                        {
                            message.msg_number = msgNumber;
                            this.listViewMessages.Items.Remove(item);
                            this.ListViewAddItem(message);
                            SetSurplusMessage(null);
                            SetTotalMessage(null);

                            this.ResetData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.organ_model != null)
            {
                // Unlike add and edit, this skips validate, so it works even with 0 in the number
                // box.
                this.listViewMessages.Items.Remove(this.listViewMessages.SelectedItems[0]);
                SetSurplusMessage(null);
                SetTotalMessage(null);

                this.ResetData();
            }
        }

        /// <summary>
        /// 窗体移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated click point within the form. Example: a click at (30,10) with
                // the cursor later at screen (500,300) puts the form at (470,290), keeping the
                // grabbed point under the cursor.
                int xOffset = -e.X;
                int yOffset = -e.Y;
                this.mouseOffset = new Point(xOffset, yOffset);
                this.isMouseDown = true;
            }
        }

        /// <summary>
        /// 窗体移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePos;
            }
        }

        /// <summary>
        /// 窗体移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageEdit_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="parent"></param>
        public void ShowMessageEditDialog(IWin32Window parent, Model.Entity.organ organ)
        {
            // New business objects on every call. With a null organ the form is still shown, but
            // empty and inert.
            this.organ_bll = new BLL.Entity.organ();
            this.user_bll = new BLL.Entity.user();
            this.message_bll = new BLL.Entity.message();
            this.message_log_bll = new BLL.Entity.message_log();
            if (organ != null)
            {
                this.organ_model = organ;
                // ActionT runs SetObjectData and then the LoadDataSuccess callback, which hides
                // the loading picture shown just before.
                this.worker.Init(this, false);
                this.pbLoading.Visible = true;
                this.worker.ActionT(() => {
                    this.SetObjectData();
                }, new LoadDataListView(this.LoadDataSuccess));
            }
            this.Show(parent);
        }

        /// <summary>
        /// 加载数据成功
        /// </summary>
        private void LoadDataSuccess()
        {
            pbLoading.Visible = false;
        }

        /// <summary>
        /// 设置对象数据
        /// </summary>
        private void SetObjectData()
        {
            if (this.organ_model != null)
            {
                textBoxOrganCode.Text = organ_model.code;
                textBoxOrganName.Text = organ_model.name;
                this.listViewMessages.Items.Clear();
                // Single quotes in the id are doubled so the id stays inside the quoted filter
                // literal; a null id becomes an empty string.
                List<Model.Entity.message> messages = message_bll.GetModelList(" organ_id = '" + (organ_model.id ?? "").Replace("'", "''") + "'");
                foreach (Model.Entity.message item in messages)
                {
                    ListViewAddItem(item);
                }
                // The total is summed from the loaded list, while the used and remaining counts
                // come from the message log by organ id.
                SetTotalMessage(messages);
                this.SetUseMessage();
                SetSurplusMessage(messages);
            }
        }

        /// <summary>
        /// 设置列表数据
        /// </summary>
        /// <param name="message"></param>
        private void SetListViewData(Model.Entity.message message)
        {
            if (message != null)
            {
                // Value must lie within 0 and 1,000,000; a stored msg_number outside that range
                // makes this assignment throw.
                numericUpDownMessageNumber.Value = message.msg_number;
            }
            else
            {
                ResetData();
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private Boolean validate()
        {
            Boolean result = true;

            Decimal num = numericUpDownMessageNumber.Value;
            // Only zero is rejected; the box's minimum of 0 already keeps out negatives.
            if (num == 0)
            {
                new MsgBox().Show(this, "短信数量不能为零！", "Ok", "warning");
                numericUpDownMessageNumber.Focus();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        private void ResetData()
        {
            numericUpDownMessageNumber.Value = 0;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            if (this.organ_model != null)
            {
                // Collects every row's entity, including rows added or edited since loading.
                List<Model.Entity.message> messages = new List<Model.Entity.message>();
                foreach (ListViewItem item in listViewMessages.Items)
                {
                    messages.Add(item.Tag as Model.Entity.message);
                }
                
                // Deletes all stored messages for the organization, then adds each row, so the
                // list becomes the stored set. Rows deleted in the UI disappear, and edited rows
                // are reinserted with their original ids.
                this.message_bll.DeleteByOrgan(this.organ_model.id);
                foreach (Model.Entity.message message in messages)
                {
                    this.message_bll.Add(message);
                }
                // The form closes only if the message box returns true.
                if (new MsgBox().Show(this, "短信配置保存成功！", "Ok", "success"))
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// ListView 添加项
        /// </summary>
        /// <param name="message"></param>
        private void ListViewAddItem(Model.Entity.message message)
        {
            string username = "";
            // The creator's name is shown only when createuser passes checkRequired and a user is
            // found; otherwise the column is blank.
            if (Validator.checkRequired(message.createuser))
            {
                Model.Entity.user user_model = user_bll.GetModel(message.createuser);
                if (user_model != null)
                {
                    username = user_model.name;
                }
            }

            ListViewItem item = new ListViewItem();
            item.Tag = message;
            // The first column is 1 pixel wide and blank; the visible data goes in sub-items 1 to
            // 3: count, creator and date.
            item.SubItems[0].Text = "";
            item.SubItems.Add(message.msg_number.ToString());
            item.SubItems.Add(username);
            item.SubItems.Add(message.createdate.ToString("yyyy-MM-dd HH:mm:ss"));

            this.listViewMessages.Items.Add(item);
        }


        /// <summary>
        /// 设置剩余短信数
        /// </summary>
        /// <param name="messages"></param>
        private void SetSurplusMessage(List<Model.Entity.message> messages)
        {
            if (this.organ_model != null)
            {
                if (messages == null)
                {
                    messages = new List<Model.Entity.message>();
                    foreach (ListViewItem item in this.listViewMessages.Items)
                    {
                        messages.Add(item.Tag as Model.Entity.message);
                    }
                }

                // The remaining count is read from the message log for the organization id.
                this.labelSurplusMessage.Text = "剩余短信:" + this.message_log_bll.GetOverplusMessageNum(this.organ_model.id) + "条";
            }
        }

        /// <summary>
        /// 设置使用短信数
        /// </summary>
        private void SetUseMessage()
        {
            if (this.organ_model != null)
            {
                // The used count is read from the message log for the organization id.
                this.labelUseMessage.Text = "使用短信:" + this.message_log_bll.GetMessageLogByOrgan(this.organ_model.id) + "条";
            }
        }

        /// <summary>
        /// 设置可用短信数
        /// </summary>
        /// <param name="messages"></param>
        private void SetTotalMessage(List<Model.Entity.message> messages)
        {
            // A null list means the rows currently in the list view are used, so the total
            // includes unsaved changes.
            if (messages == null)
            {
                messages = new List<Model.Entity.message>();
                foreach (ListViewItem item in this.listViewMessages.Items)
                {
                    messages.Add(item.Tag as Model.Entity.message);
                }
            }

            this.labelTotalMessage.Text = "所有短信:" + this.message_bll.GetTotalNumber(messages) + "条";
        }

        /// <summary>
        /// Callback type passed to worker.ActionT; it takes no arguments and returns nothing.
        /// </summary>
        private delegate void LoadDataListView();
    }
}
