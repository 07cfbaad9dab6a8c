/*
 * A WinForms edit form that lists, adds, updates and deletes course time slots stored as items
 * under one dictionary code. LoadRulesData clears the list view and fetches the items into
 * codeItems. BindView then turns each item into a row and keeps the entity in the row's Tag; both
 * are handed to worker.ActionT on load and after each update or delete. Selecting a row goes
 * through GetSelectObject, which also enables or locks the update and delete links, and then
 * through SetRuleData to fill the inputs. Add and update first pass ValidatDate and
 * CheckTimeFormat, reject a code value already in use, and write at once through code_item_bll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;
using Model.Entity;

namespace EarlyEducationMaster.Com.Manage.CurriculaArrange
{
    /// <summary>
    /// Lists and edits the course time slots kept as items of the "CurriculaTime" code. Each item
    /// holds a name made of begin and end times, a code in value, and an order in taxis.
    /// </summary>
    public class CurriculaTime : EditParentForm
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private MaskedTextBox maskedTextBoxEndTime;
        private MaskedTextBox maskedTextBoxBeginTime;
        private Label label3;
        private MyTextBox textBoxTypeCode;
        private Label label4;
        private NumericUpDown numericUpDownTypeOrder;
        private ListView listViewIntegraRules;
        private ColumnHeader columnHeader;
        private ColumnHeader columnHeaderRuleName;
        private ColumnHeader columnHeaderRuleIntegra;
        private ColumnHeader columnHeaderOrder;
        private LinkLabel linkLabelDelete;
        private LinkLabel linkLabelAddType;
        private LinkLabel linkLabelUpdate;
        /// <summary>
        /// Both business objects are created in the load handler, not in the constructor, so they
        /// stay null until the form has loaded.
        /// </summary>
        private BLL.Entity.dict_code code_bll;
        private BLL.Entity.dict_code_item code_item_bll;
        /// <summary>
        /// Every lookup, add, duplicate check and reload in this form uses this code name to find
        /// its items.
        /// </summary>
        private string dict_code = "CurriculaTime";
        private WorkerHelper worker = new WorkerHelper();
        /// <summary>
        /// Only the add handler sets this. Nothing here sets it back to false, so after one add
        /// every later submit reloads the list.
        /// </summary>
        private bool CheckState;
        /// <summary>
        /// Set by LoadRulesData and read by BindView. It stays null until the first load.
        /// </summary>
        private List<dict_code_item> codeItems = null;
        public CurriculaTime()
        {
            // InitializeComponent also wires the Load, selection and link-click handlers, and
            // starts the update and delete links disabled.
            this.InitializeComponent();
        }

        private void Edit_WJDC_Load(object sender, EventArgs e)
        {
            code_bll = new BLL.Entity.dict_code();
            code_item_bll = new BLL.Entity.dict_code_item();
            worker.Init(this, false);
            // LoadRulesData fills codeItems, which BindView reads, so the two delegates have to
            // stay in this order.
            worker.ActionT(delegate
            {
                this.LoadRulesData();
            },
                new LoadViewDelegate(this.BindView));
        }
         
         
        /// <summary>
        /// A null selection, including a locked built-in slot, clears the input fields.
        /// </summary>
        private void listViewIntegraRules_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            this.SetRuleData(this.GetSelectObject());
        }

        /// <summary>
        /// Add, update and delete already write through code_item_bll. Submit only reloads the
        /// list, and only after an add has set CheckState.
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            if (CheckState)
            {
                worker.ActionT(delegate
                {
                    this.LoadRulesData();
                },
                 new LoadViewDelegate(this.BindView));
                new MsgBox().Show(this, "课程时间保存成功！", "Ok", "success");
            }
            
        }

        private void linkLabelAddType_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ValidatDate())
            {
                // A non-null result means some item under this code already has the typed value,
                // so the add stops.
                dict_code_item codeItem =
                    code_item_bll.GetModelByCodeValue(dict_code, textBoxTypeCode.Text);
                if (codeItem != null)
                {
                    new MsgBox().Show(this, "时间编号已存在！", "Ok", "warning");
                    textBoxTypeCode.Focus();
                    return;
                }
                dict_code_item item = new dict_code_item();
                // The "N" format gives 32 hex digits with no hyphens.
                item.id = Guid.NewGuid().ToString("N");
                // The parent id is read from the dictionary code record for dict_code each time an
                // item is added.
                item.code_id = code_bll.GetModelByCode(dict_code).id;
                item.value = textBoxTypeCode.Text;
                // This builds the "HH:MM-HH:MM" name that SetRuleData splits back on '-', so
                // neither time may contain '-'.
                item.name = maskedTextBoxBeginTime.Text + "-" + maskedTextBoxEndTime.Text;
                // The control shows whole numbers, so converting its decimal Value keeps what was
                // typed, for example 3 stays 3.
                item.taxis = Convert.ToInt32(numericUpDownTypeOrder.Value);
                // The new slot belongs to the organisation of the logged-in user.
                item.Organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                // Only system users create built-in slots, which other users can then select but
                // not change.
                if (Model.Bean.LoginInfo.loginUser.Is_system) item.Is_system = true;
                code_item_bll.Add(item);
                // The list is not reloaded here. A new slot shows once submit is pressed.
                this.CheckState = true;
                // ResetData empties the inputs and disables update and delete until a row is
                // selected again.
                this.ResetData();
            }
        }

        private void linkLabelUpdate_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The list has MultiSelect off, so at most one row can be selected here.
            if (this.listViewIntegraRules.SelectedItems.Count > 0)
            {
                if (this.ValidatDate())
                {
                    dict_code_item itemTemp =
                        this.code_item_bll.GetModelByCodeValue(dict_code, textBoxTypeCode.Text);
                    // This is the entity held in the row's Tag, so the assignments below change
                    // that same object before it is passed to Update.
                    dict_code_item item = this.GetSelectObject();

                    // A code that already exists passes only when it is the selected row's own
                    // code. Renaming "01" to "02" fails if "02" belongs to another row.
                    if (itemTemp != null && !textBoxTypeCode.Text.Equals(item.value))
                    {
                        new MsgBox().Show(this, "时间编号已存在！", "Ok", "warning");
                        textBoxTypeCode.Focus();
                        return;
                    }
                    item.value = textBoxTypeCode.Text;
                    item.name = maskedTextBoxBeginTime.Text + "-" + maskedTextBoxEndTime.Text;
                    item.taxis = Convert.ToInt32(numericUpDownTypeOrder.Value);
                    // A system user who edits a slot marks it built-in. For any other user the
                    // flag is left as it was.
                    if (Model.Bean.LoginInfo.loginUser.Is_system) item.Is_system = true;
                    code_item_bll.Update(item);
                    this.ResetData();
                    // The reload clears the list and rebuilds every row, so the edited name, code
                    // and order show up.
                    worker.ActionT(delegate
                    {
                        this.LoadRulesData();
                    },
                new LoadViewDelegate(this.BindView));
                }
            }
            else
            {
                new MsgBox().Show(this, "请选中课程时间！", "Ok", "warning");
            }
        }

        private void linkLabelDelete_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.listViewIntegraRules.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so GetSelectObject reads the only selected row.
                dict_code_item obj = this.GetSelectObject();
                // There is no confirmation step. Delete goes straight through whenever the id is
                // non-empty.
                if(Validator.checkRequired(obj.id))
                {
                    // The item is removed by its id alone. The code value and name play no part.
                    code_item_bll.Delete(obj.id);
                    new MsgBox().Show(this, "课程时间删除成功！", "Ok", "success");
                    this.ResetData();
                    worker.ActionT(delegate
                    {
                        this.LoadRulesData();
                    },
                new LoadViewDelegate(this.BindView));
                }

            }
            else
            {
                new MsgBox().Show(this, "请选中课程时间！", "Ok", "warning");
            }
        }

        /// <summary>
        /// BindView only appends rows, so the list has to be cleared here first or every reload
        /// would duplicate them.
        /// </summary>
        private void LoadRulesData()
        {
            this.listViewIntegraRules.Items.Clear();
            // This replaces codeItems as a whole. The rows themselves are drawn later by BindView.
            this.codeItems = code_item_bll.GetCodeItemByCodeName(dict_code);
        }
        /// <summary>
        /// Adds one row per item in the current order of codeItems. A null list leaves the view
        /// empty.
        /// </summary>
        public void BindView()
        {
            if (codeItems != null)
            {
                foreach (dict_code_item item in codeItems)
                {
                    this.listViewIntegraRules.Items.Add(this.GetListViewItemByRule(item));
                }
            }
        }
        /// <summary>
        /// Fills the input fields from the given item, or clears them when the item is null.
        /// </summary>
        private void SetRuleData(dict_code_item item)
        {
            if (item != null)
            {
                if (Validator.checkRequired(item.name))
                {
                    // The name is stored as "begin-end", e.g. "08:30-09:15" splits into "08:30"
                    // and "09:15". Any other shape leaves both time boxes holding their previous
                    // text.
                    string[] times = item.name.Split('-');
                    if (times.Length == 2)
                    {
                        this.maskedTextBoxBeginTime.Text = times[0];
                        this.maskedTextBoxEndTime.Text = times[1];
                    }
                }
                // The code value is shown exactly as stored, so saving without changes keeps the
                // same code.
                this.textBoxTypeCode.Text = item.value;
                // The value must lie within the control's range (default 0 to 100, not changed in
                // the designer), or the setter throws.
                this.numericUpDownTypeOrder.Value = item.taxis;
            }
            else
            {
                this.maskedTextBoxBeginTime.Text = "";
                this.maskedTextBoxEndTime.Text = "";
                this.textBoxTypeCode.Text = "";
                this.numericUpDownTypeOrder.Value = 0;
            }
        }
        /// <summary>
        /// Clears the inputs the same way as SetRuleData(null), and also locks the update and
        /// delete links.
        /// </summary>
        private void ResetData()
        {
            this.maskedTextBoxBeginTime.Text = "";
            this.maskedTextBoxEndTime.Text = "";
            this.textBoxTypeCode.Text = "";
            this.numericUpDownTypeOrder.Value = 0;
            // The links stay disabled until a row is selected again, because GetSelectObject is
            // what enables them.
            this.linkLabelUpdate.Enabled = false;
            this.linkLabelDelete.Enabled = false;
        }

        /// <summary>
        /// The entity goes into Tag so GetSelectObject can read it back without a lookup. After the
        /// blank first subitem, the subitems follow the column order: name, code, order. A null
        /// item gives a null row.
        /// </summary>
        private ListViewItem GetListViewItemByRule(dict_code_item item)
        {
            ListViewItem item2 = null;
            if (item != null)
            {
                item2 = new ListViewItem();
                item2.Tag = item;
                // Column 0 is 1 pixel wide and left blank, so the visible columns start with the
                // name.
                item2.SubItems[0].Text = "";
                item2.SubItems.Add(item.name);
                item2.SubItems.Add(item.value);
                item2.SubItems.Add(item.taxis.ToString());
            }
            return item2;
        }

        /// <summary>
        /// This also sets whether update and delete are enabled. A built-in slot gives null for
        /// users who are not system users, which locks those links.
        /// </summary>
        private dict_code_item GetSelectObject()
        {
            dict_code_item localRule = null;
            if (this.listViewIntegraRules.SelectedItems.Count > 0)
            {
                // With MultiSelect off this is the only selected row.
                ListViewItem item = this.listViewIntegraRules.SelectedItems[0];
                if (item != null)
                {
                    dict_code_item tag = item.Tag as dict_code_item;
                    if (tag != null)
                    {
                        localRule = tag;
                    }
                    // localRule is still null here if the Tag was not a dict_code_item.
                    if (localRule.Is_system)
                    {
                        if (!Model.Bean.LoginInfo.loginUser.Is_system)
                        {
                            this.linkLabelUpdate.Enabled = false;
                            this.linkLabelDelete.Enabled = false;
                            localRule = null;
                        }
                        else
                        {
                            this.linkLabelUpdate.Enabled = true;
                            this.linkLabelDelete.Enabled = true;
                        }
                    }
                    else
                    {
                        this.linkLabelUpdate.Enabled = true;
                        this.linkLabelDelete.Enabled = true;
                    }
                }
            }
            else
            {
                // Moving the selection from one row to another raises SelectedIndexChanged for the
                // deselection first. So this branch runs and clears the inputs before the new row
                // fills them.
                this.linkLabelUpdate.Enabled = false;
                this.linkLabelDelete.Enabled = false;
            }
            return localRule;
        }

        /// <summary>
        /// Returns true only when every check passes. Each failed check shows a message box and
        /// moves focus to the box at fault.
        /// </summary>
        private bool ValidatDate()
        {
            bool flag = true;
            string typeCode = this.textBoxTypeCode.Text;
            string beginTime = maskedTextBoxBeginTime.Text;
            string endTime = maskedTextBoxEndTime.Text;
            string order = this.numericUpDownTypeOrder.Value.ToString();
            // The mask keeps its ':' literal in Text even when nothing is typed, so it is removed
            // before the required check.
            if (!Validator.checkRequired(beginTime.Replace(":", "")))
            {
                new MsgBox().Show(this, "开始时间不能为空！", "Ok", "warning");
                maskedTextBoxBeginTime.Focus();
                flag = false;
            }
            else if (!Validator.checkRequired(endTime.Replace(":", "")))
            {
                new MsgBox().Show(this, "结束时间不能为空！", "Ok", "warning");
                maskedTextBoxEndTime.Focus();
                flag = false;
            }
            else if (!Validator.checkRequired(typeCode))
            {
                new MsgBox().Show(this, "时间编号不能为空！", "Ok", "warning");
                textBoxTypeCode.Focus();
                flag = false;
            }

            // This runs whenever a begin time was typed, even after an earlier warning, so more
            // than one message can appear in a row.
            if (Validator.checkRequired(beginTime.Replace(":", "")))
            {

                // Splitting on the mask's ':' literal gives the hour part and the minute part. For
                // example, "08:30" gives "08" and "30".
                string[] BeginTimes = beginTime.Split(':');
                if (!Validator.checkRequired(BeginTimes[0]))
                {
                    new MsgBox().Show(this, "开始小时不能为空！", "Ok", "warning");
                    maskedTextBoxBeginTime.Focus();
                    flag = false;
                }
                else if (!Validator.checkRequired(BeginTimes[1]))
                {
                    new MsgBox().Show(this, "开始分钟不能为空！", "Ok", "warning");
                    maskedTextBoxBeginTime.Focus();
                    flag = false;
                }
                else if (BeginTimes[0].Length != 2 || BeginTimes[1].Length != 2)
                {
                    new MsgBox().Show(this, "请输入正确的时间(时分)，例:09:30！", "Ok", "warning");
                    maskedTextBoxBeginTime.Focus();
                    flag = false;
                }
                else
                {
                    // Trim removes any surrounding spaces before int.Parse runs.
                    var BeginHours = int.Parse(BeginTimes[0].ToString().Trim());
                    var BeginMinutes = int.Parse(BeginTimes[1].ToString().Trim());
                    // CheckTimeFormat shows its own message, so here only the focus and the flag
                    // are set.
                    if (!CheckTimeFormat(BeginHours, BeginMinutes))
                    {
                        maskedTextBoxBeginTime.Focus();
                        flag = false;
                    }
                }
            }

            if (Validator.checkRequired(endTime.Replace(":", "")))
            {
                // The end time is parsed only while every earlier check has passed, so it adds at
                // most one warning.
                if (flag)
                {
                    // Same steps as for the begin time: split on ':', require both parts, require
                    // two characters each, then run the range check.
                    string[] EndTimes = endTime.Split(':');
                    if (!Validator.checkRequired(EndTimes[0]))
                    {
                        new MsgBox().Show(this, "结束小时不能为空！", "Ok", "warning");
                        maskedTextBoxEndTime.Focus();
                        flag = false;
                    }
                    else if (!Validator.checkRequired(EndTimes[1]))
                    {
                        new MsgBox().Show(this, "结束分钟不能为空！", "Ok", "warning");
                        maskedTextBoxEndTime.Focus();
                        flag = false;
                    }
                    else if (EndTimes[0].Length != 2 || EndTimes[1].Length != 2)
                    {
                        new MsgBox().Show(this, "请输入正确的时间(时分)，例:09:30！", "Ok", "warning");
                        maskedTextBoxEndTime.Focus();
                        flag = false;
                    }
                    else
                    {
                        var endHours = int.Parse(EndTimes[0].ToString().Trim());
                        var endMinutes = int.Parse(EndTimes[1].ToString().Trim());
                        // Any range message comes from CheckTimeFormat. For example, "24:30" fails
                        // with the hour message.
                        if (!CheckTimeFormat(endHours, endMinutes))
                        {
                            maskedTextBoxEndTime.Focus();
                            flag = false;
                        }
                    }
                }
            }

            // False when at least one check failed. Each failing check also set focus, so the last
            // one to fail keeps it.
            return flag;
        }

        /// <summary>
        /// Shows at most one message and stops at the first rule that fails. For example, 25:10
        /// fails on the hour and 23:60 fails on the minutes.
        /// </summary>
        private bool CheckTimeFormat(int hour, int minute)
        {
            var flag = true;
            // 24:00 is allowed as the end of the day and 24:01 is not. Minutes may be 0 to 59, and
            // the digit mask already rules out negatives.
            if (hour > 24)
            {
                new MsgBox().Show(this, "不能大于24小时！", "Ok", "warning");
                flag = false;
            }
            else if (hour == 24 && minute > 0)
            {
                new MsgBox().Show(this, "不能大于24小时！", "Ok", "warning");
                flag = false;
            }
            else if (minute > 59)
            {
                new MsgBox().Show(this, "不能大于59分钟！", "Ok", "warning");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout. Both time boxes use the mask "99:99" with a space as the prompt
        /// character. The first list column is 1 pixel wide, and the update and delete links start
        /// disabled. It also attaches the Load, SelectedIndexChanged and LinkClicked handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTextBoxEndTime = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxBeginTime = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTypeCode = new Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownTypeOrder = new System.Windows.Forms.NumericUpDown();
            this.listViewIntegraRules = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRuleName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRuleIntegra = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOrder = new System.Windows.Forms.ColumnHeader();
            this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
            this.linkLabelAddType = new System.Windows.Forms.LinkLabel();
            this.linkLabelUpdate = new System.Windows.Forms.LinkLabel();
            this.panelBase.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddleTop.SuspendLayout();
            this.panelCnter.SuspendLayout();
            this.panelButton1.SuspendLayout();
            this.panelButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTypeOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(135, 14);
            this.labelTitle.Text = "班级管理-课程时间";
            // 
            // labelTip
            // 
            this.labelTip.Size = new System.Drawing.Size(148, 12);
            this.labelTip.Text = "设置班级课程的上课时间";
            // 
            // panelBase
            // 
            this.panelBase.Size = new System.Drawing.Size(501, 459);
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(501, 35);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 418);
            this.panelBottom.Size = new System.Drawing.Size(501, 41);
            // 
            // panelMiddleTop
            // 
            this.panelMiddleTop.Size = new System.Drawing.Size(501, 54);
            // 
            // panelCnter
            // 
            this.panelCnter.Controls.Add(this.linkLabelDelete);
            this.panelCnter.Controls.Add(this.linkLabelAddType);
            this.panelCnter.Controls.Add(this.linkLabelUpdate);
            this.panelCnter.Controls.Add(this.listViewIntegraRules);
            this.panelCnter.Controls.Add(this.numericUpDownTypeOrder);
            this.panelCnter.Controls.Add(this.label4);
            this.panelCnter.Controls.Add(this.textBoxTypeCode);
            this.panelCnter.Controls.Add(this.label3);
            this.panelCnter.Controls.Add(this.label2);
            this.panelCnter.Controls.Add(this.maskedTextBoxEndTime);
            this.panelCnter.Controls.Add(this.maskedTextBoxBeginTime);
            this.panelCnter.Controls.Add(this.label1);
            this.panelCnter.Size = new System.Drawing.Size(501, 329);
            // 
            // panelButton1
            // 
            this.panelButton1.Location = new System.Drawing.Point(436, 0);
            // 
            // panelButton2
            // 
            this.panelButton2.Location = new System.Drawing.Point(337, 4);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "时间名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label2.Location = new System.Drawing.Point(142, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 51;
            this.label2.Text = "-";
            // 
            // maskedTextBoxEndTime
            // 
            this.maskedTextBoxEndTime.BackColor = System.Drawing.Color.White;
            this.maskedTextBoxEndTime.BeepOnError = true;
            this.maskedTextBoxEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxEndTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.maskedTextBoxEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.maskedTextBoxEndTime.Location = new System.Drawing.Point(156, 19);
            this.maskedTextBoxEndTime.Mask = "99:99";
            this.maskedTextBoxEndTime.Name = "maskedTextBoxEndTime";
            this.maskedTextBoxEndTime.PromptChar = ' ';
            this.maskedTextBoxEndTime.Size = new System.Drawing.Size(50, 21);
            this.maskedTextBoxEndTime.TabIndex = 1;
            this.maskedTextBoxEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // maskedTextBoxBeginTime
            // 
            this.maskedTextBoxBeginTime.BackColor = System.Drawing.Color.White;
            this.maskedTextBoxBeginTime.BeepOnError = true;
            this.maskedTextBoxBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxBeginTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.maskedTextBoxBeginTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.maskedTextBoxBeginTime.Location = new System.Drawing.Point(89, 19);
            this.maskedTextBoxBeginTime.Mask = "99:99";
            this.maskedTextBoxBeginTime.Name = "maskedTextBoxBeginTime";
            this.maskedTextBoxBeginTime.PromptChar = ' ';
            this.maskedTextBoxBeginTime.Size = new System.Drawing.Size(50, 21);
            this.maskedTextBoxBeginTime.TabIndex = 0;
            this.maskedTextBoxBeginTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label3.Location = new System.Drawing.Point(217, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "时间编号：";
            // 
            // textBoxTypeCode
            // 
            this.textBoxTypeCode.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(230)))), ((int)(((byte)(248)))));
            this.textBoxTypeCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTypeCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTypeCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.textBoxTypeCode.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(183)))), ((int)(((byte)(184)))));
            this.textBoxTypeCode.Location = new System.Drawing.Point(288, 19);
            this.textBoxTypeCode.Name = "textBoxTypeCode";
            this.textBoxTypeCode.Size = new System.Drawing.Size(60, 21);
            this.textBoxTypeCode.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label4.Location = new System.Drawing.Point(359, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 115;
            this.label4.Text = "时间排序：";
            // 
            // numericUpDownTypeOrder
            // 
            this.numericUpDownTypeOrder.BackColor = System.Drawing.Color.White;
            this.numericUpDownTypeOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownTypeOrder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownTypeOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.numericUpDownTypeOrder.Location = new System.Drawing.Point(430, 19);
            this.numericUpDownTypeOrder.Name = "numericUpDownTypeOrder";
            this.numericUpDownTypeOrder.Size = new System.Drawing.Size(51, 21);
            this.numericUpDownTypeOrder.TabIndex = 3;
            // 
            // listViewIntegraRules
            // 
            this.listViewIntegraRules.BackColor = System.Drawing.Color.White;
            this.listViewIntegraRules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewIntegraRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeaderRuleName,
            this.columnHeaderRuleIntegra,
            this.columnHeaderOrder});
            this.listViewIntegraRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewIntegraRules.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listViewIntegraRules.FullRowSelect = true;
            this.listViewIntegraRules.GridLines = true;
            this.listViewIntegraRules.Location = new System.Drawing.Point(20, 46);
            this.listViewIntegraRules.MultiSelect = false;
            this.listViewIntegraRules.Name = "listViewIntegraRules";
            this.listViewIntegraRules.Size = new System.Drawing.Size(461, 252);
            this.listViewIntegraRules.TabIndex = 4;
            this.listViewIntegraRules.UseCompatibleStateImageBehavior = false;
            this.listViewIntegraRules.View = System.Windows.Forms.View.Details;
            this.listViewIntegraRules.SelectedIndexChanged += new System.EventHandler(this.listViewIntegraRules_SelectedIndexChanged_1);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "";
            this.columnHeader.Width = 1;
            // 
            // columnHeaderRuleName
            // 
            this.columnHeaderRuleName.Text = "时间名称";
            this.columnHeaderRuleName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderRuleName.Width = 160;
            // 
            // columnHeaderRuleIntegra
            // 
            this.columnHeaderRuleIntegra.Text = "时间编号";
            this.columnHeaderRuleIntegra.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderRuleIntegra.Width = 160;
            // 
            // columnHeaderOrder
            // 
            this.columnHeaderOrder.Text = "时间排序";
            this.columnHeaderOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderOrder.Width = 135;
            // 
            // linkLabelDelete
            // 
            this.linkLabelDelete.AutoSize = true;
            this.linkLabelDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelDelete.Enabled = false;
            this.linkLabelDelete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDelete.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelDelete.Location = new System.Drawing.Point(425, 307);
            this.linkLabelDelete.Name = "linkLabelDelete";
            this.linkLabelDelete.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDelete.TabIndex = 7;
            this.linkLabelDelete.TabStop = true;
            this.linkLabelDelete.Text = "删除时间";
            this.linkLabelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDelete_LinkClicked_1);
            // 
            // linkLabelAddType
            // 
            this.linkLabelAddType.AutoSize = true;
            this.linkLabelAddType.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelAddType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelAddType.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAddType.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelAddType.Location = new System.Drawing.Point(305, 307);
            this.linkLabelAddType.Name = "linkLabelAddType";
            this.linkLabelAddType.Size = new System.Drawing.Size(53, 12);
            this.linkLabelAddType.TabIndex = 5;
            this.linkLabelAddType.TabStop = true;
            this.linkLabelAddType.Text = "添加时间";
            this.linkLabelAddType.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddType_LinkClicked_1);
            // 
            // linkLabelUpdate
            // 
            this.linkLabelUpdate.AutoSize = true;
            this.linkLabelUpdate.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.linkLabelUpdate.Enabled = false;
            this.linkLabelUpdate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelUpdate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
            this.linkLabelUpdate.Location = new System.Drawing.Point(366, 307);
            this.linkLabelUpdate.Name = "linkLabelUpdate";
            this.linkLabelUpdate.Size = new System.Drawing.Size(53, 12);
            this.linkLabelUpdate.TabIndex = 6;
            this.linkLabelUpdate.TabStop = true;
            this.linkLabelUpdate.Text = "修改时间";
            this.linkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdate_LinkClicked_1);
            // 
            // CurriculaTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 459);
            this.Name = "CurriculaTime";
            this.Opacity = 1D;
            this.Text = "班级管理-课程时间";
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTypeOrder)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The parameterless callback type in which BindView is passed as the second argument to
        /// worker.ActionT.
        /// </summary>
        private delegate void LoadViewDelegate();
    }
}
