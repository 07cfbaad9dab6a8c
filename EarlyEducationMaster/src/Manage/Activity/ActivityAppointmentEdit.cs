/*
 * Queues reminder text messages for the babies taking part in one activity, to be sent before the
 * activity starts. A caller opens the form through ShowObjectAddEditDialog, which creates the
 * business-logic objects, keeps the activity, and splits its babies into an unsent and a sent list
 * before showing the dialog modally. The preview link and the send button both work out the send
 * time as the activity date minus the reminder days, and both fill the activity placeholders of
 * the template. The preview stores its result in isBuild, sendTime and sendContent for the send
 * button to reuse. SaveMessage then writes one queue row per checked unsent baby and fills in that
 * baby's own placeholders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BLL.Entity;
using Model.Bean;
using Model.Entity;
using TimerClass;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;
using Common.ComboBoxItem;
using EarlyEducationMaster.Com.Manage.SettingsFrom;

namespace EarlyEducationMaster.Com.Manage.Activity
{
    public partial class ActivityAppointmentEdit : EditParentForm
    {
        #region 相关变量和初始化

        /// <summary>
        /// Send time captured by the preview, with a colon-separated clock part;
        /// buttonSendMessage_Click reuses it while isBuild is true.
        /// </summary>
        private string sendTime = "";
        private string sendContent = "";
        /// <summary>
        /// Flipped on every click of the link, so clicks alternate between checking and unchecking.
        /// </summary>
        private string selectall_type = "0"; //0 表示全选 1 表示取消全选

        public ActivityAppointmentEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 全选/取消宝宝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each click swaps the state and the link text, so the next click does the opposite;
            // only the unsent list is checked or cleared.
            if ("0".Equals(selectall_type))
            {
                linkLabelSelectAll.Text = "取消全选";
                selectall_type = "1";
                SetUnsentBabiesChecked(true);
            }
            else
            {
                linkLabelSelectAll.Text = "全选宝宝";
                selectall_type = "0";
                SetUnsentBabiesChecked(false);
            }
        }

        #endregion

        #region 短信预览

        private void linkLabelViewMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The preview needs at least one checked baby in the unsent list; checks in the sent
            // list are ignored here.
            if (checkedListBoxUnSendBaby.CheckedItems.Count > 0)
            {
                if (_obj != null)
                {
                    // 获取提醒时间
                    int iDay = int.Parse(myTextBoxDay.Text);
                    // Subtracts the reminder days from the activity date: 3 gives three days
                    // before the activity, and 0 gives the activity day itself. The clock part is
                    // always fixed at noon.
                    string sendDate = _obj.date.AddDays(iDay * -1).ToString("yyyy年MM月dd日");
                    labelSendTime.Text = sendDate + " 12时00分00秒";
                    labelSendBabyNumber.Text = checkedListBoxUnSendBaby.CheckedItems.Count + "人";

                    // 获取短信内容
                    string message = GetMessageByModule(myTextBoxMessage.Text, false);
                    myTextBoxSendContent.Text = message;

                    // From here on the send button uses these captured values instead of
                    // recomputing them, so later edits to the days or the template are only picked
                    // up by opening the preview again.
                    isBuild = true;
                    sendTime = sendDate + " 12:00:00";
                    sendContent = message;

                    panelViewMessage.Visible = true;
                }
            }
            else
            {
                new MsgBox().Show(this, "请选择参与活动的宝宝！", "Ok", "warning");
            }
        }

        #endregion

        private void buttonSendMessage_Click(object sender, EventArgs e)
        {
            string sendDate = "";
            string sendMessage = "";
            // Without a preview, the same date rule and template filling run here, reading _obj
            // and the day box directly.
            if (isBuild)
            {
                sendDate = this.sendTime;
                sendMessage = this.sendContent;
            }
            else
            {
                // 获取提醒时间
                int iDay = int.Parse(myTextBoxDay.Text);
                sendDate = _obj.date.AddDays(iDay*-1).ToString("yyyy年MM月dd日") + " 12:00:00";

                // 获取短信内容
                sendMessage = GetMessageByModule(myTextBoxMessage.Text, false);
            }

            if (checkedListBoxUnSendBaby.CheckedItems.Count > 0)
            {
                // The length checked is the text after activity placeholders are filled but before
                // per-baby ones, so each queued text can be longer or shorter than the length
                // tested here.
                if (sendMessage.Length > 60)
                {
                    if (new MsgBox().Show(this, "每条短信长度已超过60，发送内容将会分为两条短信发送，确定发送吗？", "OkCancel", "question"))
                    {
                        if (!SaveMessage(sendDate, sendMessage))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (!SaveMessage(sendDate, sendMessage))
                {
                    return;
                }

                // SaveMessage has already shown its own result box; the form closes only if this
                // success box returns true.
                if (new MsgBox().Show(this, "活动预约发送成功！", "Ok", "success"))
                {
                    this.Close();
                }
            }
            else
            {
                new MsgBox().Show(this, "请选择参与活动的宝宝！", "Ok", "warning");
            }
        }

        #region 按钮鼠标进入和离开

        private void buttonCancel_MouseEnter(object sender, EventArgs e)
        {
            // The send button is wired to this handler as well; the cast skips senders that are
            // not buttons.
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button_move;
            }
        }

        private void buttonCancel_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button_unselect;
            }
        }

        #endregion

        private void buttonClosePanel_Click(object sender, EventArgs e)
        {
            panelViewMessage.Visible = false;
        }

        private void buttonClosePanel_MouseEnter(object sender, EventArgs e)
        {
            buttonClosePanel.BackgroundImage = EarlyEducationMaster.Properties.Resources.CloseRed;
        }

        private void buttonClosePanel_MouseLeave(object sender, EventArgs e)
        {
            buttonClosePanel.BackgroundImage = EarlyEducationMaster.Properties.Resources.close;
        }

        private void myTextBoxMessage_TextChanged(object sender, EventArgs e)
        {
            ShowTemplateLength();
        }

        private void myTextBoxDay_TextChanged(object sender, EventArgs e)
        {
            // Non-numeric input is replaced with 0, so the int.Parse calls in the preview and send
            // paths read the replaced value. Setting the text raises this handler once more, this
            // time with "0".
            if (!Common.StringPlus.isNumberic(myTextBoxDay.Text))
            {
                new MsgBox().Show(this, "请输入有效的提醒天数！", "Ok", "warning");
                myTextBoxDay.Text = "0";
                myTextBoxDay.Focus();
            }
        }

        private void myTextBoxSendContent_TextChanged(object sender, EventArgs e)
        {
            ShowSmsLength();
        }

        #region 点击列表记录显示宝宝信息

        /// <summary>
        /// Wired to SelectedIndexChanged. Each ListItem holds the baby id in Value; with no row
        /// selected the detail labels fall back to placeholders.
        /// </summary>
        private void checkedListBoxUnSendBaby_Click(object sender, EventArgs e)
        {
            ListItem item = checkedListBoxUnSendBaby.SelectedItem as ListItem;
            if (item != null)
            {
                SetBabyInfo(true, item.Value.ToString());
            }
            else
            {
                SetBabyInfo(false, "");
            }
        }

        private void checkedListBoxSendBaby_Click(object sender, EventArgs e)
        {
            ListItem item = checkedListBoxSendBaby.SelectedItem as ListItem;
            if (item != null)
            {
                SetBabyInfo(true, item.Value.ToString());
            }
            else
            {
                SetBabyInfo(false, "");
            }
        }

        #endregion

        #region 设置数据

        /// <summary>
        /// Set by the preview; tells the send button to use sendTime and sendContent instead of
        /// recomputing.
        /// </summary>
        private bool isBuild;
        private Model.Entity.activity _obj;
        /// <summary>
        /// Participating babies loaded by GetBabyData; SetBabyInfo and GetBaby look babies up here
        /// by id.
        /// </summary>
        private List<BabyBean> babys;
        private BLL.Entity.baby baby_bll;
        private BLL.Entity.activity activity_bll;
        private BLL.Entity.message_queue message_queue_bll;

        /// <summary>
        /// Use this entry point rather than a plain ShowDialog. It creates the business-logic
        /// objects and sets _obj, which GetBabyData and every later handler depend on, before the
        /// form is shown modally.
        /// </summary>
        public void ShowObjectAddEditDialog(IWin32Window parent, Model.Entity.activity obj)
        {
            baby_bll = new BLL.Entity.baby();
            activity_bll = new BLL.Entity.activity();
            message_queue_bll = new BLL.Entity.message_queue();

            _obj = obj;
            babys = new List<BabyBean>();
            SetObjectData();
            this.ShowDialog(parent);
        }

        private void SetObjectData()
        {
            GetBabyData();
            // Runs once after loading, so the counter matches the default template from the
            // designer before any edit.
            ShowTemplateLength();
        }

        private void ShowTemplateLength()
        {
            int iLenth = myTextBoxMessage.Text.Length;
            labelMessageLenth.Text = "模板字数:" + iLenth + "/60";
            // Above 60 characters the counter turns red: a 65-character template shows 65/60 in
            // red. At 60 or below it stays green.
            if (iLenth > 60)
            {
                labelMessageLenth.ForeColor = System.Drawing.Color.FromArgb(255, 1, 1);
            }
            else
            {
                labelMessageLenth.ForeColor = System.Drawing.Color.FromArgb(144, 199, 73);
            }
        }

        private void ShowSmsLength()
        {
            int iLenth = myTextBoxSendContent.Text.Length;
            labelMessageLenth2.Text = "短信字数:" + iLenth + "/60";
            if (iLenth > 60)
            {
                labelMessageLenth2.ForeColor = System.Drawing.Color.FromArgb(255, 1, 1);
            }
            else
            {
                labelMessageLenth2.ForeColor = System.Drawing.Color.FromArgb(144, 199, 73);
            }
        }

        /// <summary>
        /// 设置预约宝宝
        /// </summary>
        /// <param name="isCheck"></param>
        private void SetUnsentBabiesChecked(bool isCheck)
        {
            for (int n = 0; n < checkedListBoxUnSendBaby.Items.Count; n++)
            {
                checkedListBoxUnSendBaby.SetItemChecked(n, isCheck);
            }
        }

        /// <summary>
        /// 设置已预约宝宝
        /// </summary>
        /// <param name="isCheck"></param>
        private void SetSentBabiesChecked(bool isCheck)
        {
            for (int n = 0; n < checkedListBoxSendBaby.Items.Count; n++)
            {
                checkedListBoxSendBaby.SetItemChecked(n, isCheck);
            }
        }

        /// <summary>
        /// 设置短信模板数据
        /// </summary>
        /// <param name="messageModule"></param>
        /// <param name="isBuildBaby"></param>
        /// <returns></returns>
        private string GetMessageByModule(string messageModule, bool isBuildBaby)
        {
            // Only activity-level placeholders are replaced here. [宝宝小名], [宝宝姓名] and [家长] stay in
            // the text until SaveMessage fills them for each baby. Without an activity the result
            // is an empty string.
            string message = "";
            if (_obj != null)
            {
                message = messageModule;
                message = message.Replace("[活动名称]", _obj.theme);
                message = message.Replace("[活动日期]", _obj.date.ToString("yyyy年MM月dd日"));
                // A time range written with a hyphen, such as A-B, becomes A至B.
                message = message.Replace("[时间段]", _obj.time.Replace("-", "至"));
            }
            return message;
        }

        private static string EscapeSql(string value)
        {
            // Escapes values that are joined into the SQL filter strings below; null becomes an
            // empty string.
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 获取宝宝数据列表
        /// </summary>
        private void GetBabyData()
        {
            // Picks babies whose ids appear in the activity's participant table for this activity
            // id.
            babys = baby_bll.GetBeanModelList(" id in (select baby_id from activity_participant_baby where activity_id = '" + EscapeSql(_obj.id) + "')");

            // 判断宝宝是否已经短信预约
            List<Model.Entity.message_queue> messages = message_queue_bll.GetModelList(" obj_id = '" + EscapeSql(_obj.id) + "'");
            foreach (BabyBean baby in babys)
            {
                // With no queued messages for the activity, every baby goes to the unsent list.
                if (messages.Count > 0)
                {
                    bool isSend = false;
                    foreach (Model.Entity.message_queue message in messages)
                    {
                        // A baby counts as already sent when its phone occurs anywhere inside a
                        // queued send_phone for this activity. SaveMessage stores each phone
                        // followed by "|", which this substring test still matches. An empty
                        // linkphone matches every message.
                        if (message.send_phone.IndexOf(baby.linkphone) > -1)
                        {
                            isSend = true;
                            break;
                        }
                    }
                    if (isSend)
                    {
                        checkedListBoxSendBaby.Items.Add(new ListItem(baby.id, baby.name));
                    }
                    else
                    {
                        checkedListBoxUnSendBaby.Items.Add(new ListItem(baby.id, baby.name));
                    }
                }
                else
                {
                    checkedListBoxUnSendBaby.Items.Add(new ListItem(baby.id, baby.name));
                }
            }
        }

        private void SetBabyInfo(bool isExist, string baby_id)
        {
            if (isExist)
            {
                BabyBean baby = null;
                // There is no break, so if ids repeat, the last matching baby is shown.
                foreach (BabyBean obj in babys)
                {
                    if (baby_id.Equals(obj.id))
                    {
                        baby = obj;
                    }
                }
                if (baby != null)
                {
                    label24.Text = baby.name;
                    label19.Text = baby.nickname;
                    // GetBeanModelList has already turned the sex code into 男 or 女.
                    label20.Text = baby.sex;
                    label17.Text = baby.birthday.ToShortDateString();
                    label22.Text = baby.parentname;
                    label3.Text = baby.linkphone;
                }
                else
                {
                    label24.Text = "[暂无信息]";
                    label19.Text = "[暂无信息]";
                    label20.Text = "[暂无信息]";
                    label17.Text = "[暂无信息]";
                    label22.Text = "[暂无信息]";
                    label3.Text = "[暂无信息]";
                }
            }
            else
            {
                label24.Text = "[暂无信息]";
                label19.Text = "[暂无信息]";
                label20.Text = "[暂无信息]";
                label17.Text = "[暂无信息]";
                label22.Text = "[暂无信息]";
                label3.Text = "[暂无信息]";
            }
        }

        private bool SaveMessage(string sendTime, string sendMessage)
        {
            // The joined phones only feed the non-empty check below. With no checked babies the
            // string stays empty, and the save is refused with a warning.
            StringBuilder sendPhone = new StringBuilder("");
            List<BabyBean> baby = GetBabyBean();
            
            // 获取发送手机号码
            foreach (BabyBean obj in baby)
            {
                sendPhone.Append(obj.linkphone).Append("|");
            }

            if (Validator.checkRequired(sendPhone.ToString()) && Validator.checkRequired(sendTime) && Validator.checkRequired(sendMessage))
            {
                bool isSave = true;
                // One queued message per baby, so [宝宝小名], [宝宝姓名] and [家长] take that baby's own values.
                foreach (BabyBean obj in baby)
                {
                // Each row gets a fresh id, the activity id as obj_id, is_send 0, and the parsed
                // send time, so it waits in the queue until that time.
                Model.Entity.message_queue mes = new Model.Entity.message_queue();
                mes.id = Guid.NewGuid().ToString("N");
                mes.organ_id = LoginInfo.loginUser.organ_id;
                mes.obj_id = _obj.id;
                mes.is_send = 0;
                mes.send_time = DateTime.Parse(sendTime);
                mes.send_phone = obj.linkphone + "|";
                mes.send_content = sendMessage.Replace("[宝宝小名]", obj.nickname).Replace("[宝宝姓名]", obj.name).Replace("[家长]", obj.parentname);
                mes.createdate = SystemTimer.GetServerDateTimer();
                // Add comes first in the expression, so every baby is still queued after one
                // failure, while isSave keeps the overall result false.
                isSave = message_queue_bll.Add(mes) && isSave;
                }
                if (isSave)
                {
                    new MsgBox().Show(this, "短信已保存至发送队列，将会在您指定时间发送！", "Ok", "success");
                    // After a full success the days, template, checks and detail labels are reset;
                    // the two lists are not reloaded.
                    SetNullData();
                }
                else
                {
                    new MsgBox().Show(this, "短信队列保存失败，请仔细检查！", "Ok", "warning");
                }
                return isSave;
            }
            else
            {
                 new MsgBox().Show(this, "短信队列保存失败，请仔细检查！", "Ok", "warning");
            }
            return false;
        }

        private void SetNullData()
        {
            myTextBoxDay.Text = "0";
            myTextBoxMessage.Text = "[宝宝小名]预约有[活动日期][时间段]的[活动名称]，要准时来参加哦。祝您家庭幸福！";
            SetUnsentBabiesChecked(false);
            SetSentBabiesChecked(false);
            SetBabyInfo(false, "");
        }

        /// <summary>
        /// 获取宝宝列表
        /// </summary>
        /// <returns></returns>
        private List<BabyBean> GetBabyBean()
        {
            List<BabyBean> beans = new List<BabyBean>();
            // Only checked babies in the unsent list are sent to. GetBaby returns null for an id
            // missing from babys.
            foreach (ListItem item in checkedListBoxUnSendBaby.CheckedItems)
            {
                beans.Add(GetBaby(item.Value.ToString()));
            }

            return beans;
        }

        /// <summary>
        /// 获取指定的宝宝列表
        /// </summary>
        /// <param name="baby_id"></param>
        /// <returns></returns>
        private BabyBean GetBaby(string baby_id)
        {
            BabyBean bean = null;
            // A blank id skips the search and yields null; otherwise the first matching id wins.
            if (Validator.checkRequired(baby_id))
            {
                foreach (BabyBean obj in babys)
                {
                    if (obj.id.Equals(baby_id))
                    {
                        bean = obj;
                        break;
                    }
                }
            }
            return bean;
        }

        #endregion
    }
}
