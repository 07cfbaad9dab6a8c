/*
 * Edits classrooms in a single form. A drop-down lists a "new" entry followed by every room
 * returned by GetModelList, and picking a room loads it into the fields. The field _obj is the
 * shared state: null means the next save adds a room, and non-null means the save updates that
 * room. After a successful save, BindRooms reloads the list and reselects the first entry, which
 * fires the selection handler and clears the fields again.
 */
namespace EarlyEducationMaster.Com.Manage.ClassRoom
{
    using Common;
    using Common.ComboBoxItem;
    using EarlyEducationMaster.Com.Manage.PublicFrom;
    using EarlyEducationMaster.Com.Tools;
    using EarlyEducationMaster.Config;
    using Model.Bean;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 教室设置（添加 编辑）：选择已有教室即编辑，不选即添加
    /// </summary>
    public class ClassRoomAddEdit : EditParentForm
    {
        #region 变量

        private BLL.Entity.classroom classroom_bll;
        /// <summary>
        /// Holds the room loaded by the current selection. It is null when the first ("新增教室") entry
        /// or any value failing checkRequired is selected.
        /// </summary>
        private Model.Entity.classroom _obj;
        private ComboBox comboBoxRoom;
        private MyTextBox myTextBoxName;
        private NumericUpDown numericUpDownArea;
        private MyTextBox myTextBoxDisposal;
        private MyTextBox myTextBoxFeature;

        #endregion

        #region 构造方法

        public ClassRoomAddEdit()
        {
            InitializeComponent();
            classroom_bll = new BLL.Entity.classroom();
            // This call must come after classroom_bll is created, because BindRooms calls
            // GetModelList on it. Setting SelectedIndex inside BindRooms also fires the selection
            // handler.
            BindRooms();
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 选择教室，显示其信息
        /// </summary>
        private void comboBoxRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem item = comboBoxRoom.SelectedItem as ListItem;
            // A null item, or a value that fails checkRequired, leaves _obj null. The lines below
            // then blank the fields and put the form into add mode.
            _obj = (item == null || !Validator.checkRequired(item.Value.ToString())) ? null : classroom_bll.GetModel(item.Value.ToString());
            myTextBoxName.Text = _obj == null ? "" : _obj.name;
            numericUpDownArea.Value = _obj == null ? 0 : (decimal)_obj.area;
            myTextBoxDisposal.Text = _obj == null ? "" : _obj.disposal;
            myTextBoxFeature.Text = _obj == null ? "" : _obj.feature;
        }

        /// <summary>
        /// 保存教室
        /// </summary>
        protected override void buttonSubmit_Click(object sender, EventArgs e)
        {
            string name = myTextBoxName.Text;
            if (!Validator.checkRequired(name))
            {
                new MsgBox().Show(this, "教室名称不能为空！", "Ok", "warning");
                myTextBoxName.Focus();
                return;
            }
            // Lengths are measured with StringPlus.GetStrLength against limits of 100 for the name
            // and 200 each for facilities and features. A single message covers all three limits.
            if (StringPlus.GetStrLength(name) > 100 || StringPlus.GetStrLength(myTextBoxDisposal.Text) > 200 || StringPlus.GetStrLength(myTextBoxFeature.Text) > 200)
            {
                new MsgBox().Show(this, "输入内容长度过长！", "Ok", "warning");
                return;
            }
            // In edit mode the loaded _obj is changed in place, so it keeps its id and Organ_id.
            // Only a new room gets a fresh id (a 32-hex-digit "N" Guid with no hyphens) and the
            // login user's organ_id.
            bool isAdd = _obj == null;
            Model.Entity.classroom room = isAdd ? new Model.Entity.classroom() : _obj;
            if (isAdd)
            {
                room.id = Guid.NewGuid().ToString("N");
                room.Organ_id = LoginInfo.loginUser.organ_id;
            }
            room.name = name;
            room.area = (double)numericUpDownArea.Value;
            room.disposal = myTextBoxDisposal.Text;
            room.feature = myTextBoxFeature.Text;
            // Add and Update both return a bool. When the save fails, the fields keep the user's
            // input so it can be retried.
            bool flag = isAdd ? classroom_bll.Add(room) : classroom_bll.Update(room);
            if (flag)
            {
                new MsgBox().Show(this, "教室信息保存成功！", "Ok", "success");
                // Rebinding makes a new or renamed room appear in the list. It also resets the
                // selection to the first entry, which clears the fields and returns the form to
                // add mode.
                BindRooms();
            }
            else
            {
                new MsgBox().Show(this, "教室信息保存失败！", "Ok", "warning");
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 加载教室列表（首项为新增）
        /// </summary>
        private void BindRooms()
        {
            comboBoxRoom.Items.Clear();
            comboBoxRoom.Items.Add(new ListItem("", "新增教室"));
            foreach (Model.Entity.classroom room in classroom_bll.GetModelList(""))
            {
                comboBoxRoom.Items.Add(new ListItem(room.id, room.name));
            }
            comboBoxRoom.SelectedIndex = 0;
        }

        /// <summary>
        /// The label sits at x 14, three pixels lower than the input placed at x 95 on the same y,
        /// so their text lines up.
        /// </summary>
        private Label AddLabel(string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.ForeColor = Color.FromArgb(50, 50, 50);
            label.Location = new Point(14, y + 3);
            label.Text = text;
            base.panelCnter.Controls.Add(label);
            return label;
        }

        private MyTextBox AddTextBox(string name, int y)
        {
            MyTextBox textBox = new MyTextBox();
            textBox.ActiveColor = Color.FromArgb(170, 230, 248);
            textBox.InactiveColor = Color.FromArgb(175, 183, 184);
            textBox.BorderStyle = BorderStyle.FixedSingle;
            textBox.Location = new Point(95, y);
            textBox.Name = name;
            textBox.Size = new Size(300, 21);
            base.panelCnter.Controls.Add(textBox);
            return textBox;
        }

        #endregion

        #region 窗体生成代码

        private void InitializeComponent()
        {
            base.panelBase.SuspendLayout();
            base.panelCnter.SuspendLayout();
            base.SuspendLayout();
            base.labelTitle.Text = "教室设置-编辑教室";
            base.labelTip.Text = "选择已有教室修改，或新增教室";
            AddLabel("教室：", 16);
            this.comboBoxRoom = new ComboBox();
            this.comboBoxRoom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRoom.Location = new Point(95, 16);
            this.comboBoxRoom.Name = "comboBoxRoom";
            this.comboBoxRoom.Size = new Size(300, 20);
            this.comboBoxRoom.SelectedIndexChanged += new EventHandler(this.comboBoxRoom_SelectedIndexChanged);
            base.panelCnter.Controls.Add(this.comboBoxRoom);
            AddLabel("教室名称：", 48);
            this.myTextBoxName = AddTextBox("myTextBoxName", 48);
            AddLabel("面积(㎡)：", 80);
            this.numericUpDownArea = new NumericUpDown();
            this.numericUpDownArea.DecimalPlaces = 2;
            this.numericUpDownArea.Maximum = 100000;
            this.numericUpDownArea.Location = new Point(95, 80);
            this.numericUpDownArea.Name = "numericUpDownArea";
            this.numericUpDownArea.Size = new Size(120, 21);
            base.panelCnter.Controls.Add(this.numericUpDownArea);
            AddLabel("教室设施：", 112);
            this.myTextBoxDisposal = AddTextBox("myTextBoxDisposal", 112);
            AddLabel("教室特点：", 144);
            this.myTextBoxFeature = AddTextBox("myTextBoxFeature", 144);
            base.Name = "ClassRoomAddEdit";
            this.Opacity = 1D;
            this.Text = "教室设置-编辑教室";
            base.panelBase.ResumeLayout(false);
            base.panelCnter.ResumeLayout(false);
            base.panelCnter.PerformLayout();
            base.ResumeLayout(false);
        }

        #endregion
    }
}
