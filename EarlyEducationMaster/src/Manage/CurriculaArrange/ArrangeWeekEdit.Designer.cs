using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
namespace EarlyEducationMaster.Com.Manage.CurriculaArrange
{
    public class ArrangeWeekEdit : EditParentForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelArrangeDateInfo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxArrangeTime = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxArrangeRoom = new System.Windows.Forms.ComboBox();
            this.listViewIntegraArranges = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderWeek = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArrangeTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArrangeRoom = new System.Windows.Forms.ColumnHeader();
            this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
            this.linkLabelAddType = new System.Windows.Forms.LinkLabel();
            this.linkLabelUpdate = new System.Windows.Forms.LinkLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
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
			this.labelTitle.Text = "班级管理-开课设置";
			// 
			// labelTip
			// 
			this.labelTip.Size = new System.Drawing.Size(161, 12);
			this.labelTip.Text = "安排班级的开课及教室信息";
			// 
			// panelBase
			// 
			this.panelBase.Size = new System.Drawing.Size(464, 441);
			// 
			// panelBottom
			// 
			this.panelBottom.Location = new System.Drawing.Point(0, 400);
			// 
			// panelCnter
			// 
			this.panelCnter.Controls.Add(this.label6);
			this.panelCnter.Controls.Add(this.label16);
			this.panelCnter.Controls.Add(this.linkLabelDelete);
			this.panelCnter.Controls.Add(this.linkLabelAddType);
			this.panelCnter.Controls.Add(this.linkLabelUpdate);
			this.panelCnter.Controls.Add(this.listViewIntegraArranges);
			this.panelCnter.Controls.Add(this.comboBoxArrangeRoom);
			this.panelCnter.Controls.Add(this.label5);
			this.panelCnter.Controls.Add(this.comboBoxArrangeTime);
			this.panelCnter.Controls.Add(this.label4);
			this.panelCnter.Controls.Add(this.label3);
			this.panelCnter.Controls.Add(this.labelArrangeDateInfo);
			this.panelCnter.Controls.Add(this.label2);
			this.panelCnter.Controls.Add(this.label1);
			this.panelCnter.Size = new System.Drawing.Size(464, 311);
			// 
			// panelButton2
			// 
			this.panelButton2.Location = new System.Drawing.Point(300, 4);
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
			this.label1.Font = new System.Drawing.Font("宋体", 9F);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.label1.Location = new System.Drawing.Point(18, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 23;
			this.label1.Text = "开课星期：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.label2.Location = new System.Drawing.Point(237, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 24;
			this.label2.Text = "日期区间：";
			// 
			// labelArrangeDateInfo
			// 
			this.labelArrangeDateInfo.AutoSize = true;
			this.labelArrangeDateInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.labelArrangeDateInfo.Font = new System.Drawing.Font("宋体", 9F);
			this.labelArrangeDateInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.labelArrangeDateInfo.Location = new System.Drawing.Point(87, 24);
			this.labelArrangeDateInfo.Name = "labelArrangeDateInfo";
			this.labelArrangeDateInfo.Size = new System.Drawing.Size(53, 12);
			this.labelArrangeDateInfo.TabIndex = 25;
			this.labelArrangeDateInfo.Text = "开课信息";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label3.Font = new System.Drawing.Font("宋体", 9F);
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.label3.Location = new System.Drawing.Point(306, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 26;
			this.label3.Text = "区间信息";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 9F);
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.label4.Location = new System.Drawing.Point(18, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 27;
			this.label4.Text = "开课时间：";
			// 
			// comboBoxArrangeTime
			// 
			this.comboBoxArrangeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxArrangeTime.Font = new System.Drawing.Font("宋体", 9F);
			this.comboBoxArrangeTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.comboBoxArrangeTime.FormattingEnabled = true;
			this.comboBoxArrangeTime.Location = new System.Drawing.Point(89, 53);
			this.comboBoxArrangeTime.MaxDropDownItems = 100;
			this.comboBoxArrangeTime.Name = "comboBoxArrangeTime";
			this.comboBoxArrangeTime.Size = new System.Drawing.Size(120, 20);
			this.comboBoxArrangeTime.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 9F);
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.label5.Location = new System.Drawing.Point(237, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 29;
			this.label5.Text = "开课教室：";
			// 
			// comboBoxArrangeRoom
			// 
			this.comboBoxArrangeRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxArrangeRoom.Font = new System.Drawing.Font("宋体", 9F);
			this.comboBoxArrangeRoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.comboBoxArrangeRoom.FormattingEnabled = true;
			this.comboBoxArrangeRoom.Location = new System.Drawing.Point(308, 53);
			this.comboBoxArrangeRoom.MaxDropDownItems = 100;
			this.comboBoxArrangeRoom.Name = "comboBoxArrangeRoom";
			this.comboBoxArrangeRoom.Size = new System.Drawing.Size(120, 20);
			this.comboBoxArrangeRoom.TabIndex = 1;
			// 
			// listViewIntegraArranges
			// 
			this.listViewIntegraArranges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewIntegraArranges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeaderWeek,
            this.columnHeaderArrangeTime,
            this.columnHeaderArrangeRoom});
			this.listViewIntegraArranges.Font = new System.Drawing.Font("宋体", 9F);
			this.listViewIntegraArranges.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.listViewIntegraArranges.FullRowSelect = true;
			this.listViewIntegraArranges.GridLines = true;
			this.listViewIntegraArranges.Location = new System.Drawing.Point(20, 88);
			this.listViewIntegraArranges.MultiSelect = false;
			this.listViewIntegraArranges.Name = "listViewIntegraArranges";
			this.listViewIntegraArranges.Size = new System.Drawing.Size(424, 187);
			this.listViewIntegraArranges.TabIndex = 2;
			this.listViewIntegraArranges.UseCompatibleStateImageBehavior = false;
			this.listViewIntegraArranges.View = System.Windows.Forms.View.Details;
			this.listViewIntegraArranges.SelectedIndexChanged += new System.EventHandler(this.listViewIntegraArranges_SelectedIndexChanged);
			// 
			// columnHeader
			// 
			this.columnHeader.Text = "";
			this.columnHeader.Width = 1;
			// 
			// columnHeaderWeek
			// 
			this.columnHeaderWeek.Text = "开课星期";
			this.columnHeaderWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeaderWeek.Width = 140;
			// 
			// columnHeaderArrangeTime
			// 
			this.columnHeaderArrangeTime.Text = "开课时间";
			this.columnHeaderArrangeTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeaderArrangeTime.Width = 140;
			// 
			// columnHeaderArrangeRoom
			// 
			this.columnHeaderArrangeRoom.Text = "开课教室";
			this.columnHeaderArrangeRoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeaderArrangeRoom.Width = 140;
			// 
			// linkLabelDelete
			// 
			this.linkLabelDelete.AutoSize = true;
			this.linkLabelDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.linkLabelDelete.Enabled = false;
			this.linkLabelDelete.Font = new System.Drawing.Font("宋体", 9F);
			this.linkLabelDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabelDelete.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
			this.linkLabelDelete.Location = new System.Drawing.Point(391, 286);
			this.linkLabelDelete.Name = "linkLabelDelete";
			this.linkLabelDelete.Size = new System.Drawing.Size(53, 12);
			this.linkLabelDelete.TabIndex = 5;
			this.linkLabelDelete.TabStop = true;
			this.linkLabelDelete.Text = "删除设置";
			this.linkLabelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDelete_LinkClicked_1);
			// 
			// linkLabelAddType
			// 
			this.linkLabelAddType.AutoSize = true;
			this.linkLabelAddType.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.linkLabelAddType.Font = new System.Drawing.Font("宋体", 9F);
			this.linkLabelAddType.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabelAddType.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
			this.linkLabelAddType.Location = new System.Drawing.Point(269, 286);
			this.linkLabelAddType.Name = "linkLabelAddType";
			this.linkLabelAddType.Size = new System.Drawing.Size(53, 12);
			this.linkLabelAddType.TabIndex = 3;
			this.linkLabelAddType.TabStop = true;
			this.linkLabelAddType.Text = "添加设置";
			this.linkLabelAddType.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddType_LinkClicked_1);
			// 
			// linkLabelUpdate
			// 
			this.linkLabelUpdate.AutoSize = true;
			this.linkLabelUpdate.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.linkLabelUpdate.Enabled = false;
			this.linkLabelUpdate.Font = new System.Drawing.Font("宋体", 9F);
			this.linkLabelUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabelUpdate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(76)))), ((int)(((byte)(219)))));
			this.linkLabelUpdate.Location = new System.Drawing.Point(330, 286);
			this.linkLabelUpdate.Name = "linkLabelUpdate";
			this.linkLabelUpdate.Size = new System.Drawing.Size(53, 12);
			this.linkLabelUpdate.TabIndex = 4;
			this.linkLabelUpdate.TabStop = true;
			this.linkLabelUpdate.Text = "修改设置";
			this.linkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdate_LinkClicked_1);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("宋体", 11F);
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(215, 56);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(15, 15);
			this.label16.TabIndex = 71;
			this.label16.Text = "*";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("宋体", 11F);
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(434, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(15, 15);
			this.label6.TabIndex = 72;
			this.label6.Text = "*";
			// 
			// ArrangeWeekEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(464, 441);
			this.Name = "ArrangeWeekEdit";
			this.Opacity = 1D;
			this.Text = "班级管理-开课设置";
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

        private BLL.Entity.dict_code code_bll = null;
        private BLL.Entity.classroom classroom_bll = null;
        private BLL.Entity.dict_code_item code_item_bll = null;
        private BLL.Entity.curricula_arrange arrange_bll = null;
        private string dict_code = "CurriculaTime"; //开课时间

        private int weekNum;
        string[] weeks = new string[] { "", "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
        string weekName;
        DateTime end, begin;
        private List<string> dates;


        #region 控件或按钮事件
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            arrangeAddEdit.arrangeDateHashtable2.Remove(weekNum);
            arrangeAddEdit.arrangeDateHashtable2.Add(weekNum, ReturnArrangeStr());
            arrangeAddEdit.InitArrangeInfoList();
            bool resdlt = new Com.Tools.MsgBox().Show(this, "开课设置保存成功！","Ok","success");
            if (resdlt)
            {
                this.Close();
            }
        }
       
       
        private void listViewIntegraArranges_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetRuleData(this.GetSelectObject());
        }

        private ArrangeAddEdit arrangeAddEdit;
        private void linkLabelAddType_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string validatDateStr = ValidatDate();
            if (Config.Validator.checkRequired(validatDateStr))
            {
                ListViewItem itm = EncapObejct(validatDateStr);
                if (itm != null)
                {
                    listViewIntegraArranges.Items.Add(itm);
                    this.SetRuleData("");
                }
            }
        }

        private void linkLabelUpdate_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string validatDateStr = ValidatDate();
            if (Config.Validator.checkRequired(validatDateStr))
            {
                ListViewItem itm = EncapObejct(validatDateStr);
                if (itm != null)
                {
                    listViewIntegraArranges.Items.Remove(listViewIntegraArranges.SelectedItems[0]);
                    listViewIntegraArranges.Items.Add(itm);
                    this.SetRuleData("");
                }
            }
        }

        private void linkLabelDelete_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            listViewIntegraArranges.Items.Remove(listViewIntegraArranges.SelectedItems[0]);
            this.SetRuleData("");
        }
        #endregion 


        #region Function

        #region 类构造函数
        public ArrangeWeekEdit()
        {
            InitializeComponent();
        }
        #endregion

        #region 显示对象信息对话框(添加 编辑)
        /// <summary>
        /// 显示对象信息对话框(添加 编辑)
        /// </summary>
        /// <param name="_parent">父窗体</param>
        /// <param name="_weekNum">开课星期(等于0时表示全部)</param>
        /// <param name="_begin">开始日期</param>
        /// <param name="_end">结束日期</param>
        public void ShowObjectAddEditDialog(IWin32Window _parent, int _weekNum, DateTime _begin, DateTime _end)
        {
            code_bll  = new BLL.Entity.dict_code();
            arrange_bll=new BLL.Entity.curricula_arrange();
            code_item_bll = new BLL.Entity.dict_code_item();
            classroom_bll = new BLL.Entity.classroom();
            arrangeAddEdit = _parent as ArrangeAddEdit;
            dates =new List<string>();
            this.weekNum = _weekNum;
            begin = _begin;
            end = _end;
            this.LoadData();
            this.ShowDialog(_parent);
        }

        #endregion 
        #region 加载相关数据
        private void LoadData()
        {
            if (this.weekNum == 0)
            {
                this.labelArrangeDateInfo.Text = "全部";
                linkLabelAddType.Enabled = false;
                comboBoxArrangeTime.Enabled = false;
                comboBoxArrangeRoom.Enabled = false;
                this.buttonSubmit.Enabled = false;
            }
            else
            {
                this.labelArrangeDateInfo.Text = weeks[this.weekNum];
                this.weekName = weeks[this.weekNum];
            }
            

            if (begin.ToShortDateString().Equals(end.ToShortDateString()))
            {
                label3.Text = begin.ToShortDateString();
            }
            else
            {
                label3.Text = begin.ToShortDateString()+" 至 "+end.ToShortDateString();
            }
  
            comboBoxArrangeTime.Items.Clear();
            System.Collections.Generic.List<Model.Entity.dict_code_item> timeList = code_item_bll.GetCodeItemByCodeName(dict_code);  
            comboBoxArrangeTime.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
            foreach (Model.Entity.dict_code_item item in timeList)
            {
                    comboBoxArrangeTime.Items.Add(new Common.ComboBoxItem.ListItem(item.value, item.name));
            }

            comboBoxArrangeRoom.Items.Clear();
            System.Collections.Generic.List<Model.Entity.classroom> classRoomList = classroom_bll.GetModelList("");
            comboBoxArrangeRoom.Items.Add(new Common.ComboBoxItem.ListItem("", ""));
            foreach (Model.Entity.classroom itm in classRoomList)
            {
                comboBoxArrangeRoom.Items.Add(new Common.ComboBoxItem.ListItem(itm.id.ToString(), itm.name));
            }

            listViewIntegraArranges.Items.Clear();
            string arrangeTime = "";
            if (this.weekNum == 0)
            {
                for (int i = 1; i < 8; i++)
                {
                    arrangeTime += arrangeAddEdit.arrangeDateHashtable2[i];
                }
            }
            else
            {
                arrangeTime = (string)arrangeAddEdit.arrangeDateHashtable2[this.weekNum];
            }



            if (Config.Validator.checkRequired(arrangeTime))
            {
                String[] arrangeTimes = arrangeTime.Split(';');
                Model.Entity.dict_code_item dictItem = null;
                Model.Entity.classroom classRoom = null;
                foreach (string str in arrangeTimes)
                {
                    string objStr = "";
                    String[] itemStr = str.Split(',');
                    if (itemStr.Length == 3)
                    {
                        dictItem = code_item_bll.GetModelByCodeValue(dict_code, itemStr[1]);
                        classRoom = classroom_bll.GetModel(itemStr[2]);
                        if (this.weekNum == 0)
                        {
                            objStr += itemStr[0] + "," + weeks[int.Parse(itemStr[0])] + ";";
                        }
                        else
                        {
                            objStr += itemStr[0] + "," + weeks[this.weekNum] + ";";
                        }                  
                        objStr += itemStr[1] + ",";
                        if (dictItem != null)
                        {
                            objStr += code_item_bll.GetModelByCodeValue(dict_code, itemStr[1]).name + ";";
                        }
                        else
                        {
                            objStr += ";";
                        }
                        objStr += itemStr[2] + ",";
                        if (classRoom != null)
                        {
                            objStr += classroom_bll.GetModel(itemStr[2]).name + ";";
                        }
                        else
                        {
                            objStr += ";";
                        }
                        // A slot now taken by another class is refused, as when it is added.
                        ListViewItem itm = EncapObejct(objStr);
                        if (itm != null)
                        {
                            listViewIntegraArranges.Items.Add(itm);
                        }
                    }
                }

            }
        }
        private void SetRuleData(string objStr)
        {
            if (Config.Validator.checkRequired(objStr))
            {
                String[] itemStr = objStr.Split(';');
                String[] arrangeTimeStr = itemStr[1].Split(',');
                String[] arrangeRoomStr = itemStr[2].Split(',');

                for (int i = 0; i < comboBoxArrangeTime.Items.Count; i++)
                {
                    Common.ComboBoxItem.ListItem item = comboBoxArrangeTime.Items[i] as Common.ComboBoxItem.ListItem;
                    if (item.Value.ToString().Equals(arrangeTimeStr[0]))
                    {
                        comboBoxArrangeTime.SelectedIndex = i;
                    }
                }
                for (int i = 0; i < comboBoxArrangeRoom.Items.Count; i++)
                {
                    Common.ComboBoxItem.ListItem item = comboBoxArrangeRoom.Items[i] as Common.ComboBoxItem.ListItem;
                    if (item.Value.ToString().Equals(arrangeRoomStr[0]))
                    {
                        comboBoxArrangeRoom.SelectedIndex = i;
                    }
                }
            }
            else
            {
                comboBoxArrangeTime.SelectedIndex = -1;
                comboBoxArrangeRoom.SelectedIndex = -1;
            }

        }  

        /// <summary>
        /// 获取List
        /// </summary>
        private ListViewItem GetListViewItemByRule(Model.Entity.dict_code_item item)
        {
            ListViewItem itm = null;
            if (item != null)
            {
                itm = new ListViewItem();
                itm.Tag = item;
                itm.SubItems[0].Text = "";
                itm.SubItems.Add(item.name);
                itm.SubItems.Add(item.value);
                itm.SubItems.Add(item.taxis.ToString());
            }
            return itm;
        }
        #endregion 
        #region 数据验证
        /// <summary>
        /// 获取当前选中对象
        /// </summary>
        /// <returns></returns>
        private string GetSelectObject()
        {
            string itm = "";
            if (this.weekNum != 0)
            {
                if (listViewIntegraArranges.SelectedItems.Count > 0)
                {
                    ListViewItem it = listViewIntegraArranges.SelectedItems[0];
                    if (it != null)
                    {
                        string tagObj = it.Tag.ToString();
                        if (Config.Validator.checkRequired(tagObj))
                        {
                            itm = tagObj;
                        }
                    }
                    linkLabelUpdate.Enabled = true;
                    linkLabelDelete.Enabled = true;
                }
                else
                {
                    linkLabelUpdate.Enabled = false;
                    linkLabelDelete.Enabled = false;
                }
            }
            return itm;
        }

        private string ValidatDate()
        {
            bool validatStatus = true;
            string objStr = "";

            Common.ComboBoxItem.ListItem dateItem = (comboBoxArrangeTime.SelectedItem as Common.ComboBoxItem.ListItem);
            Common.ComboBoxItem.ListItem classItem = (comboBoxArrangeRoom.SelectedItem as Common.ComboBoxItem.ListItem);
 

            if (dateItem == null || !Config.Validator.checkRequired(dateItem.Text))
            {
                bool resdlt = new Com.Tools.MsgBox().Show(this, "开课时间不能为空！", "Ok", "warning");
                comboBoxArrangeTime.Focus();
                validatStatus = false;
            }
            else if (classItem == null || !Config.Validator.checkRequired(classItem.Text))
            {
                bool resdlt = new Com.Tools.MsgBox().Show(this, "开课教室不能为空！", "Ok", "warning");
                comboBoxArrangeRoom.Focus();
                validatStatus = false;
            }
            else if (ValidatArrangeTimeAndRoom(dateItem, classItem))
            {
                bool resdlt = new Com.Tools.MsgBox().Show(this, "该设置已存在，请重新选择！", "Ok", "warning");
                comboBoxArrangeRoom.Focus();
                validatStatus = false;
            }
            
            if (validatStatus)
            {
                objStr = weekNum + "," + weekName + ";"+ dateItem.Value + "," + dateItem.Text + ";" + classItem.Value + "," + classItem.Text + ";";
            }
            return objStr;
        }

        //相同开课时间和教室验证
        private bool ValidatArrangeTimeAndRoom(Common.ComboBoxItem.ListItem arrangeTimeItem, Common.ComboBoxItem.ListItem arrangeRoomItem)
        {
            bool isValat=false;
            foreach (ListViewItem itm in listViewIntegraArranges.Items)
            {
                string objStr = itm.Tag.ToString();
                String[] itemStr = objStr.Split(';');
                String[] arrangeTimeStr = itemStr[1].Split(',');
                String[] arrangeRoomStr = itemStr[2].Split(',');
                if (arrangeTimeStr[0].Equals(arrangeTimeItem.Value.ToString()) && arrangeRoomStr[0].Equals(arrangeRoomItem.Value.ToString()))
                {
                    isValat = true;
                }
            }
            return isValat;
        }

       

        /// <summary>
        /// 封装Obejct
        /// </summary>
        private ListViewItem EncapObejct(string objStr)
        {
            String[] itemStr = objStr.Split(';');
            String[] arrangeTimeStr = itemStr[0].Split(',');
            String[] arrangeRoomStr = itemStr[1].Split(',');
            String[] weekStr = itemStr[2].Split(',');
            ListViewItem itm = null;


            BLL.Entity.curricula_table curricula_table_ing = new BLL.Entity.curricula_table();
            BLL.Entity.curricula_arrange curricula_arrange_ing = new BLL.Entity.curricula_arrange();
            bool vali = false;
            TimeSpan m1 = end - begin;
            int days = m1.Days;
            DateTime time = DateTime.Parse(begin.ToString("yyyy-MM-dd"));
            for (int i = 0; i <= days; i++)
            {
                
                
                if (curricula_arrange_ing.GetWeekByDate(time.AddDays(i)).Equals(arrangeTimeStr[1]) && curricula_table_ing.ExistsCurricula(arrangeRoomStr[0], weekStr[0], time.AddDays(i)))
                {
                    time = time.AddDays(i);
                    vali = true;
                    break;
                }
            }

            if (!vali)
            {

                itm = new ListViewItem();
                itm.Tag = objStr;
                itm.SubItems[0].Text = "";
                itm.SubItems.Add(arrangeTimeStr[1]);
                itm.SubItems.Add(arrangeRoomStr[1]);
                itm.SubItems.Add(weekStr[1]);
                
            }
            else
            {
                Com.Tools.MsgBox mou = new Com.Tools.MsgBox();
                mou.Show(this, "开课日期:" + time.ToString("yy-MM-dd") + ", " + arrangeTimeStr[1] + ", " + arrangeRoomStr[1] + "\n教室：" + weekStr[1] + " \n已经被其他班级占用,请重新选择时间！", "Ok", "warning");

            }

            return itm;
        }
        #endregion

        #region 返回开课时间与教室

        private string ReturnArrangeStr()
        {
            System.Text.StringBuilder strStringBuilder = new System.Text.StringBuilder();
            foreach (ListViewItem itm in listViewIntegraArranges.Items)
            {
                string objStr = itm.Tag.ToString();
                String[] itemStr = objStr.Split(';');
                String[] arrangeTimeStr = itemStr[0].Split(',');
                String[] arrangeRoomStr = itemStr[1].Split(',');
                String[] weekStr = itemStr[2].Split(',');
                strStringBuilder.Append(arrangeTimeStr[0]).Append(",").Append(arrangeRoomStr[0]).Append(",").Append(weekStr[0]).Append(";");
            }
            return strStringBuilder.ToString();
        }
        #endregion

        //根据选择日期选择星期几
        private List<string> getBeginEndDate(DateTime beginDate, DateTime endDate, int weekNum)
        {
            if (beginDate.CompareTo(endDate) == -1)
            {

                TimeSpan ts = endDate - beginDate;
                for (int i = 0; i < ts.TotalDays; i++)
                {
                    DateTime dt = beginDate.AddDays(i);
                    string showTime = dt.ToString("yyyy-MM-dd");
                    if (arrange_bll.GetWeekByDate(DateTime.Parse(showTime)).IndexOf(weeks[weekNum])>-1)
                    {
                        this.dates.Add(showTime);
                    }
                    
                    if (i + 1 == ts.TotalDays)
                    {
                        string showTime2 = beginDate.AddDays(i + 1).ToString("yyyy-MM-dd");
                        if (arrange_bll.GetWeekByDate(DateTime.Parse(showTime2)).IndexOf(weeks[weekNum]) > -1)
                        {
                            this.dates.Add(showTime2);
                        }
                    }
                }
            }
            else
            {
                if (arrange_bll.GetWeekByDate(DateTime.Parse(beginDate.ToString("yyyy-MM-dd"))).IndexOf(weeks[weekNum]) > -1)
                {
                    this.dates.Add(beginDate.ToString("yyyy-MM-dd"));
                }
            }
            return this.dates;
        }

        #endregion

        #region 界面控件

        private Label label1;
        private Label label2;
        private Label labelArrangeDateInfo;
        private Label label3;
        private Label label4;
        private ComboBox comboBoxArrangeTime;
        private Label label5;
        private ComboBox comboBoxArrangeRoom;
        private ListView listViewIntegraArranges;
        private ColumnHeader columnHeader;
        private ColumnHeader columnHeaderWeek;
        private ColumnHeader columnHeaderArrangeTime;
        private ColumnHeader columnHeaderArrangeRoom;
        private LinkLabel linkLabelDelete;
        private LinkLabel linkLabelAddType;
        private LinkLabel linkLabelUpdate;
        private Label label6;
        private Label label16;
        #endregion
    }
}
