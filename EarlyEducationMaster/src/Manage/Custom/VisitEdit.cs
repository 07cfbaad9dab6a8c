/*
 * Lets the user edit a customer's visit log entries in memory and writes them to storage only on
 * submit. ShowVisitEditDialog loads the customer's stored entries into the list box and opens the
 * form modally. Selecting an entry copies its time and intent into the editors. The save button
 * runs CheckData and either changes the selected entry or appends a new one whose id is "-1". The
 * delete button removes the selected entry and remembers it in visits if it was already stored.
 * SaveData then deletes the remembered entries, adds each "-1" entry under a new id and updates
 * all the others; ShowVisitEditDialog must run first because it creates the business objects and
 * lists the other methods use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model.Entity;
using BLL;
using Model.Bean;
using Common;
using Model.Enum;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using Model.Entity.step;

namespace EarlyEducationMaster.Com.Manage.Custom
{
    public partial class VisitEdit : EditParentForm
    {
        /// <summary>
        /// Business objects are created in ShowVisitEditDialog and stay null until it is called.
        /// </summary>
        BLL.Entity.custom custom_bll;
        BLL.Entity.custom_visit_log custom_visit_log_bll;

        //创建全局变量
        private Model.Bean.CustomBeam _custom;
        /// <summary>
        /// Stored entries the user has removed from the list; SaveData deletes them by id, and
        /// entries with id "-1" are never put here.
        /// </summary>
        private List<custom_visit_log> visits;

        public VisitEdit()
        {
            InitializeComponent();
        }

        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            SaveData();
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 添加回访记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddVisit_Click(object sender, EventArgs e)
        {
            AddVisit();
        }

        /// <summary>
        /// 删除回访记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeleteVisit_Click(object sender, EventArgs e)
        {
            DeleteVisit();
        }
        #region Event
        /// <summary>
        /// Fires with no selection too, for example after an item is removed, and the editors are
        /// then reset for a new entry.
        /// </summary>
        private void listBoxVisitDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            custom_visit_log visit = listBoxVisitDate.SelectedItem as custom_visit_log;
            if (visit != null)
            {
                dateVisittime.Value = visit.visittime;
                myTextBoxContent.Text = visit.intent;
            }
            else
            {
                this.ResetData();
            }
        }

        private void buttonAddVisit_MouseEnter(object sender, EventArgs e)
        {
            this.buttonAddVisit.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_move;
        }

        private void buttonAddVisit_MouseLeave(object sender, EventArgs e)
        {
            this.buttonAddVisit.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_unselect;
        }

        private void buttonDeleteVisit_MouseEnter(object sender, EventArgs e)
        {
            this.buttonDeleteVisit.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_move;
        }

        private void buttonDeleteVisit_MouseLeave(object sender, EventArgs e)
        {
            this.buttonDeleteVisit.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_unselect;
        }

        /// <summary>
        /// Shared hover handlers: sender is cast to Button so one handler can serve any button it
        /// is attached to.
        /// </summary>
        private void buttonPublic_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_move;
            }
        }

        private void buttonPublic_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = EarlyEducationMaster.Properties.Resources.button2_unselect;
            }
        }
        #endregion Event


        /// <summary>
        /// 对外显示界面，获取父窗体
        /// </summary>
        public void ShowVisitEditDialog(IWin32Window parent, Model.Bean.CustomBeam custom)
        {
            custom_bll = new BLL.Entity.custom();
            custom_visit_log_bll = new BLL.Entity.custom_visit_log();

            //转移全局变量
            _custom = custom;
            // Started empty on each showing so removals from an earlier showing are not deleted
            // again.
            visits = new List<custom_visit_log>();

            //初始化数据
            this.labelCustomName.Text = _custom.name;
            // Cleared first so reopening the same form instance does not list entries twice.
            this.listBoxVisitDate.Items.Clear();

            //查询回访数据
            List<custom_visit_log> visitList = custom_visit_log_bll.getVisitByCustom(_custom.id);

            foreach (custom_visit_log visitlog in visitList)
            {
                this.listBoxVisitDate.Items.Add(visitlog);
            }


            // Blocks until the form closes; every edit happens inside this call.
            this.ShowDialog(parent);
        }


        #region Function
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void ResetData()
        {
            dateVisittime.Value = TimerClass.SystemTimer.GetServerDateTimer();
            myTextBoxContent.Text = "";
            dateVisittime.Focus();
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            //执行删除数据
            for (int i = 0; i < visits.Count; i++)
            {
                // Deletions run before the adds and updates, and null slots are skipped.
                if(visits[i] != null)
                {
                    custom_visit_log_bll.Delete(visits[i].id);
                }
            }

            //修改以及增加数据
            foreach (custom_visit_log visit in this.listBoxVisitDate.Items)
            {
                // "-1" marks an entry created in this session: it gets a 32-digit hex GUID (format
                // "N") and the customer's id before Add; every other entry is updated, even if it
                // is unchanged.
                if (visit.id.Equals("-1"))
                {
                    visit.id = Guid.NewGuid().ToString("N");
                    visit.custom_id = this._custom.id;
                    custom_visit_log_bll.Add(visit);
                }
                else
                {
                    custom_visit_log_bll.Update(visit);
                }
            }
            
            // The form resets and closes only when the message box returns true.
            if (new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "回访记录保存成功！", "Ok", "success"))
            {
                ResetData();
                this.Close();
            }
        }


        /// <summary>
        /// 添加回访记录到列表
        /// </summary>
        private void AddVisit()
        {
            custom_visit_log visit = CheckData();

            if(visit != null)
            {
                // With a selection, CheckData has already changed the selected object in place;
                // assigning it back to its slot makes the list box show the new time.
                if (listBoxVisitDate.SelectedItems.Count > 0)
                {
                    listBoxVisitDate.Items[listBoxVisitDate.SelectedIndex] = visit;
                }
                else
                {
                    listBoxVisitDate.Items.Add(visit);
                }
                this.ResetData();
            }
        }


        /// <summary>
        /// 删除回访记录
        /// </summary>
        private void DeleteVisit()
        {
            if (listBoxVisitDate.SelectedItems.Count > 0)
            {
                custom_visit_log visit = listBoxVisitDate.SelectedItem as custom_visit_log;
                // An entry with id "-1" was never stored, so removing it from the list is enough.
                if (visit != null && visit.id != "-1")
                {
                    visits.Add(visit);
                }
                listBoxVisitDate.Items.RemoveAt(listBoxVisitDate.SelectedIndex);
            }
        }


        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns>符合要求返回操作类，不符合返回空</returns>
        private custom_visit_log CheckData()
        {
            bool check = true;
            custom_visit_log visit = null;
            string note = myTextBoxContent.Text;


            // CompareTo returns 1 when the picker is later than the server time, e.g. picker 10:05
            // against server 10:00 is rejected; an equal time is accepted.
            if (dateVisittime.Value.CompareTo(TimerClass.SystemTimer.GetServerDateTimer()) == 1)
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "回访时间不能大于当前时间！", "Ok", "warning");
                dateVisittime.Focus();
                check = false;
            }
            else if (!EarlyEducationMaster.Config.Validator.checkRequired(note))
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "客户意向不能为空！", "Ok", "warning");
                myTextBoxContent.Focus();
                check = false;
            }
            else if (StringPlus.GetStrLength(note) > 500)
            {
                new EarlyEducationMaster.Com.Tools.MsgBox().Show(this, "客户意向长度过长！", "Ok", "warning");
                myTextBoxContent.Focus();
                check = false;
            }
            // Because of the else-if chain, only the first failing check is reported, and null is
            // returned in that case.
            if (check)
            {
                // The selected entry is edited in place and keeps its id, so the change shows in
                // the list before SaveData writes it.
                if (listBoxVisitDate.SelectedItems.Count > 0)
                {
                    visit = listBoxVisitDate.SelectedItem as custom_visit_log;
                }
                else
                {
                    visit = new custom_visit_log();
                    visit.id = "-1"; 
                }
                visit.visittime = dateVisittime.Value;
                visit.intent = note;
            }
            return visit;
        }
        #endregion Function


    }
}
