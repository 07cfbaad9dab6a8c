/*
 * Lets staff sign a member into today's scheduled lessons, either as a regular sign-in or as a
 * makeup. ShowObjectAddDialog creates the BLL helpers, fixes the sign time from the server clock,
 * and loads today's lessons into the checked list through the worker before showing the dialog
 * modally. The load also fills a Hashtable keyed by lesson-table id plus a suffix. Ticking an item
 * reads that table's remaining count and unticks the item at zero or below, while clicking an item
 * shows its usage text. Submitting writes one hour log per ticked lesson, adds points for regular
 * sign-ins only, may queue a reminder message, reloads the list and closes once the success box is
 * confirmed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Model.Entity;
using EarlyEducationMaster.Compoment;
using Model.Bean;
using Model.Structs;
using Common;

namespace EarlyEducationMaster.Com.Manage.BindingCard
{
    public partial class BabySign : EarlyEducationMaster.Com.Manage.PublicFrom.EditParentForm
    {
        #region 字段定义
        /// <summary>
        /// The BLL helpers stay null until ShowObjectAddDialog creates them, so the load and save
        /// methods may only run after that call.
        /// </summary>
        BLL.Entity.hour_log hour_bll = null;
        BLL.Entity.integra integra_bll = null;
        BLL.Entity.dict_code_item item_bll = null;
        BLL.Entity.baby_arrange baby_arrange_bll = null;
        BLL.Entity.curricula_table curricula_table_bll = null;
        baby signBaby = null;
        /// <summary>
        /// Read once from the server clock when the dialog opens; every hour log written by
        /// SaveData and the reminder due time reuse this value, so all records of one submit share
        /// a timestamp.
        /// </summary>
        DateTime signTime;
        BLL.Entity.remind_queue remind_queue_bll = null;
        /// <summary>
        /// Keys are a lesson-table id followed by "number", "text", "babyArrangeID" or
        /// "curriculaTableID"; for id "A1", "A1number" holds the remaining count and
        /// "A1babyArrangeID" the enrolment id used when saving.
        /// </summary>
        Hashtable curriculaNumberHashtable = null;  //用来记录课程上课次数，课程名称，bindingpone
        /// <summary>
        /// Overwritten by ShowObjectAddDialog; SaveData reads it to tag makeup logs, skip points
        /// and pick its messages.
        /// </summary>
        private string typeState = "1"; //1-默认状态：常规签到，2-补课状态
        /// <summary>
        /// Initialized in ShowObjectAddDialog with this form, which must happen before submit uses
        /// it.
        /// </summary>
        WorkerHelper worker = new WorkerHelper();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public BabySign()
        {
            InitializeComponent();
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 确定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Saving runs through the same worker that loaded the list.
            worker.ActionT(delegate
            {
                SaveData();
            }, null);
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 选择签到课程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBoxSignCurriculas_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.ComboBoxItem.ListItem item = checkedListBoxSignCurriculas.SelectedItem as Common.ComboBoxItem.ListItem;
            if (item != null)
            {
                // Only a count of zero or less blocks the tick. A missing entry (null) lets the tick stand.
                object text = curriculaNumberHashtable[item.Value.ToString() + "number"];
                if (text != null)
                {
                    int remaining;
                    // Regular mode stores the count as a string and makeup mode as a boxed int;
                    // ToString then TryParse reads both, and a value that fails to parse leaves
                    // the tick in place. Example: a makeup count of -1 parses and is <= 0, so the
                    // item is unticked.
                    if (int.TryParse(text.ToString(), out remaining) && remaining <= 0)
                    {
                        // Unticks the item at SelectedIndex, the one whose count was just checked.
                        checkedListBoxSignCurriculas.SetItemChecked(checkedListBoxSignCurriculas.SelectedIndex, false);
                        new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "该课程剩余课时为0，请重新选择要签到的课程！", "Ok", "warning");
                    }
                }
            }
        }
        /// <summary>
        /// 点击签到课程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBoxSignCurriculas_Click(object sender, EventArgs e)
        {
            if (checkedListBoxSignCurriculas.SelectedItems.Count > 0)
            {
                // The Count test above keeps SelectedIndex from being -1 here.
                Common.ComboBoxItem.ListItem item = checkedListBoxSignCurriculas.Items[checkedListBoxSignCurriculas.SelectedIndex] as Common.ComboBoxItem.ListItem;

                if (item != null)
                {
                    string signInfo = curriculaNumberHashtable[item.Value.ToString() + "text"] as string;
                    // The placeholder is shown whenever checkRequired rejects the lookup result.
                    if (Config.Validator.checkRequired(signInfo))
                    {
                        labelCurriculaInfo.Text = signInfo;
                    }
                    else
                    {
                        labelCurriculaInfo.Text = "[暂无信息]";
                    }
                }
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 弹出对话框并添加数据
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="baby">会员实例</param>
        /// <param name="typeState">类型状态 1-常规签到，2-补课</param>
        public void ShowObjectAddDialog(IWin32Window parent, Model.Entity.baby baby, string typeState)
        {
            // A null member leaves the form unshown and nothing is set up.
            if (baby != null)
            {
                pbLoading.Visible = true;
                hour_bll = new BLL.Entity.hour_log();
                remind_queue_bll = new BLL.Entity.remind_queue();
                integra_bll = new BLL.Entity.integra();
                item_bll = new BLL.Entity.dict_code_item();
                baby_arrange_bll = new BLL.Entity.baby_arrange();
                curricula_table_bll = new BLL.Entity.curricula_table();
                // Server time rather than the local clock, so the sign time does not depend on the
                // client machine.
                signTime = TimerClass.SystemTimer.GetServerDateTimer();
                signBaby = baby;
                curriculaNumberHashtable = new Hashtable();
                labelBabyInfo.Text = baby.name;
                labelSignTimeInfo.Text = signTime.ToString("yyyy-MM-dd HH:mm:ss");
                // Stored before loading so SaveData later knows which mode the list was built in.
                this.typeState = typeState;

                // Init runs before either load is queued on the worker.
                worker.Init(this, false);
                // Any value other than "1" or "2" loads nothing, yet the dialog still opens with
                // an empty list.
                switch (typeState)
                {
                    case "1"://常规签到
                        worker.ActionT(delegate
                        {
                            pbLoading.Visible = true;
                            //初始化该会员的课程信息
                            InitCurriculas();
                        }, null);
                        break;
                    case "2"://补课
                        // Makeup mode appends a marker to the title before loading.
                        labelTitle.Text += "--补课";
                        worker.ActionT(delegate
                        {
                            pbLoading.Visible = true;
                            //初始化该会员的课程信息
                            InitCurriculasBuke();
                        }, null);
                        break;
                }
                // Modal; returns when SaveData closes the form or the user closes it.
                ShowDialog(parent);
            }

        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化会员课程信息
        /// </summary>
        private void InitCurriculas()
        {
            if (signBaby != null)
            {
                // Clearing both the list and the table first lets SaveData call this again after
                // saving without Hashtable.Add meeting keys from the previous load, which would
                // throw.
                checkedListBoxSignCurriculas.Items.Clear();
                curriculaNumberHashtable.Clear();
                //查询当前会员当天的课程表
                List<Model.Bean.CurriculaTableBean> curriculaTables = curricula_table_bll.GetTodayCurriculaTableByBaby(signBaby.id, TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd 00:00:00"), "1");
                foreach (Model.Bean.CurriculaTableBean temp in curriculaTables)
                {
                    // Only the first matching enrolment is used when several rows share the member
                    // and arrangement.
                    List<baby_arrange> list = baby_arrange_bll.GetModelList(" baby_id='" + signBaby.id + "' and arrange_id='" + temp.arrange_id + "'");
                    if (list.Count > 0)
                    {
                        //查询课程是否被签到了
                        List<hour_log> defHour = hour_bll.GetModel(list[0].id, temp.id, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1));
                        //计算剩余可签到次数
                        if (defHour != null)//已经被签到了
                        {
                            // A lesson already logged today is left out of the list. The label
                            // keeps the value from whichever lesson the loop handled last: "0节"
                            // here, or the full schedule count below.
                            labelCanSign.Text = 0 + "节";
                            labelCanSign.Text = 0 + "节";
                        }
                        else
                        {
                            // Per the text built below, numbers[0] is shown as lessons attended
                            // and numbers[1] as remaining sign-ins.
                            int[] numbers = baby_arrange_bll.GetCurriculaNumber(list[0].id, list[0].arrange_id, "");
                            checkedListBoxSignCurriculas.Items.Add(new Common.ComboBoxItem.ListItem(temp.id, temp.arrangename + "[" + temp.arrangetimeStr + "]"));
                            // Stored as a string that the selection check parses. For
                            // example, 0 remaining lessons becomes "0" and the item is unticked.
                            curriculaNumberHashtable.Add(temp.id + "number", numbers[1].ToString());
                            curriculaNumberHashtable.Add(temp.id + "text", "[已上课时:" + numbers[0] + ";剩余签到课时:" + numbers[1] + "]");
                            curriculaNumberHashtable.Add(temp.id + "babyArrangeID", list[0].id);
                            curriculaNumberHashtable.Add(temp.id + "curriculaTableID", temp.id);

                            // Counts every lesson in today's schedule, including ones skipped for
                            // being signed or having no enrolment.
                            labelCanSign.Text = curriculaTables.Count + "节";
                        }
                    }
                }
            }
            // Also hides the spinner when signBaby is null.
            pbLoading.Visible = false;
        }

        /// <summary>
        /// Builds the makeup list like InitCurriculas but without the already-signed check; the
        /// remaining count is the member's makeup allowance for the day minus lessons attended.
        /// </summary>
        void InitCurriculasBuke()
        {
            if (signBaby != null)
            {
                checkedListBoxSignCurriculas.Items.Clear();
                curriculaNumberHashtable.Clear();
                //查询当前会员当天的课程表
                List<Model.Bean.CurriculaTableBean> curriculaTables = curricula_table_bll.GetTodayCurriculaTableByBaby(signBaby.id, TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd 00:00:00"), "2");
                foreach (Model.Bean.CurriculaTableBean temp in curriculaTables)
                {
                    //查询这一天该宝宝可补课的课时
                    int buke = curricula_table_bll.GetBukeCount(signBaby.id, TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd 00:00:00"));

                    List<baby_arrange> list = baby_arrange_bll.GetModelList(" baby_id='" + signBaby.id + "' and arrange_id='" + temp.arrange_id + "'");
                    if (list.Count > 0)
                    {
                        int[] numbers = baby_arrange_bll.GetCurriculaNumber(list[0].id, list[0].arrange_id, TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd 00:00:00"));
                        checkedListBoxSignCurriculas.Items.Add(new Common.ComboBoxItem.ListItem(temp.id, temp.arrangename + "[" + temp.arrangetimeStr + "]"));
                        // Example: an allowance of 3 with 1 attended gives 2; an allowance of 1
                        // with 2 attended gives -1, shown as 0 in the text and blocked at tick
                        // time.
                        int num = buke - numbers[0];
                        curriculaNumberHashtable.Add(temp.id + "number", num);
                        curriculaNumberHashtable.Add(temp.id + "text", "[已上课时:" + numbers[0] + ";剩余可补课课时:" + (num < 0 ? 0 : num) + "]");
                        curriculaNumberHashtable.Add(temp.id + "babyArrangeID", list[0].id);
                        curriculaNumberHashtable.Add(temp.id + "curriculaTableID", temp.id);
                    }
                }
                // Set after the loop, so it always shows the full schedule count.
                labelCanSign.Text = curriculaTables.Count + "节";
            }
            pbLoading.Visible = false;
        }

        /// <summary>
        /// 添加宝宝的积分数据
        /// </summary>
        private void AddBabyIntegra()
        {
            //获取常规签到的积分规则
            dict_code_item rule = null;
            List<dict_code_item> list = item_bll.GetCodeItemByCodeName("IntegraRule");
            foreach (dict_code_item temp1 in list)
            {
                // The loop does not stop at a match, so if several items are named "正常签到" the last
                // one supplies the points.
                if ("正常签到".Equals(temp1.name.ToString()))
                {
                    rule = temp1;
                }
            }
            if (rule != null && signBaby != null)
            {
                Model.Entity.integra sourceIntegra = new integra();
                sourceIntegra.id = System.Guid.NewGuid().ToString("N");
                sourceIntegra.baby_id = signBaby.id;
                // int.Parse throws when the rule value is not a whole number, and the exception
                // leaves this method before Add runs.
                sourceIntegra.number = int.Parse(rule.value.ToString());
                sourceIntegra.source = rule.name;
                sourceIntegra.use_tag = "0";
                sourceIntegra.Organid = LoginInfo.loginUser.organ_id;
                sourceIntegra.createdate = TimerClass.SystemTimer.GetServerDateTimer();
                integra_bll.Add(sourceIntegra);
            }
        }

        /// <summary>
        /// 发送签到提醒短信
        /// </summary>
        private void SendSignMessage()
        {
            if (signBaby != null)
            {
                if (!Model.Bean.LoginInfo.loginUser.Is_system)//如果是总账号登录，不发送短信提醒
                {
                    //判断是否开启签到自动短信提醒
                    if (Model.Bean.LoginInfo.deployInfo.open_message)
                    {
                        string remindStr = Model.Bean.LoginInfo.deployInfo.sign_message;
                        // Parsed before the template check, so a non-numeric delay setting throws
                        // even when no template is set.
                        int timer = int.Parse(Model.Bean.LoginInfo.deployInfo.defer_send_sign_time.ToString());
                        // Without a template that passes the check, the reminder is still queued
                        // with the unreplaced value as its content.
                        if (Config.Validator.checkRequired(remindStr))
                        {
                            remindStr = remindStr.Replace("[宝宝名称]", signBaby.name);
                        }
                        remind_queue remind = new remind_queue();
                        remind.id = System.Guid.NewGuid().ToString("N");
                        remind.theme = signBaby.name + "签到提醒";
                        remind.remark = signBaby.name + "签到提醒";
                        remind.content = remindStr;
                        // The reminder falls due the configured number of minutes after the sign
                        // time: a 09:00 sign with a delay of 10 gives 09:10.
                        remind.remindtime = signTime.AddMinutes(timer);
                        remind.reminduser = signBaby.id;
                        remind.isread = false;
                        remind.usertype = "2";
                        remind.remindtype = "1";
                        remind.remindstatu = "1";
                        remind.circumstance = "2";
                        remind.createtime = TimerClass.SystemTimer.GetServerDateTimer();
                        remind_queue_bll.Add(remind);
                    }
                }
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            pbLoading.Visible = true;
            // Nothing is written when no lesson is ticked; the warning and focus below follow
            // instead.
            if (checkedListBoxSignCurriculas.CheckedItems.Count > 0)
            {
                hour_log hour = null;
                foreach (Common.ComboBoxItem.ListItem temp in checkedListBoxSignCurriculas.CheckedItems)
                {
                    //添加课时日志
                    hour = new hour_log();
                    hour.id = System.Guid.NewGuid().ToString("N");
                    // Both ids come from the table built at load time, keyed by the item's value,
                    // which is the lesson-table id.
                    hour.baby_arrange_id = curriculaNumberHashtable[temp.Value.ToString() + "babyArrangeID"] as string;
                    hour.curricula_table_id = curriculaNumberHashtable[temp.Value.ToString() + "curriculaTableID"] as string;
                    hour.signtime = signTime;
                    if (typeState.Equals("2"))
                    {
                        hour.Makeup = "补课";
                    }
                    // One log per ticked lesson, each stamped with the shared sign time.
                    hour_bll.Add(hour);
                }
                //常规签到按积分规则“正常签到”添加积分，补课不加
                if (typeState.Equals("1"))
                {
                    AddBabyIntegra();
                }
                //发送签到短信提醒
                SendSignMessage();

                // Rebuilds the list with the regular-mode query even after a makeup, so if the
                // form stays open, lessons logged today drop out of it.
                InitCurriculas();

                pbLoading.Visible = false;
                if (typeState.Equals("2"))
                {
                    // The form closes only when the message box returns true.
                    if (new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "会员补课成功！", "Ok", "success"))
                    {
                        Close();
                    }
                }
                else
                {
                    if (new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "会员签到成功！", "Ok", "success"))
                    {
                        Close();
                    }
                }
            }
            else
            {
                if (typeState.Equals("2"))
                {
                    new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "请选择要补课的课程！", "Ok", "warning");
                }
                else
                {
                    new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "请选择要签到的课程！", "Ok", "warning");
                }
                checkedListBoxSignCurriculas.Focus();
            }
        }
        #endregion
    }
}
