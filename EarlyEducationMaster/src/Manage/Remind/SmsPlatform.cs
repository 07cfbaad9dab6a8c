/*
 * Lets a user send one text message to many recipients and reports which sends failed. On load,
 * the form fills the template combo box, and picking a template copies its text into the content
 * box, which updates the length counter and the Send button. The select links and LoadGroupBaby
 * append name<contact>; entries to the recipient text. SendMessage reads that same text twice:
 * once through GetPhones and ValidatorPhones to check the format, and again to send to each entry
 * in turn. Sends happen only after the permission and message-switch checks pass.
 */
using BLL.Entity;
using Common;
using ValidatorForm = Common.ValidatorForm;
using Common.ComboBoxItem;
using EarlyEducationMaster.Com.Manage.Baby;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Config;
using Model.Bean;
using Model.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace EarlyEducationMaster.Com.Manage.Remind
{
	/// <summary>
	/// Form for sending one text message to many recipients. The recipient box holds entries like
	/// "name&lt;phone&gt;;", and the content box gives the message text.
	/// </summary>
	public class SmsPlatform : EditParentForm
	{
		/// <summary>
		/// Matches the signature of BindDataToComBox, so that method can be passed to the worker as
		/// the step that follows the load.
		/// </summary>
		private delegate void LoadDataDelegate();
		private WorkerHelper worker = new WorkerHelper();
		private BLL.Entity.baby baby_bll;
		private BLL.Entity.message message_bll;
		private BLL.Entity.remind_content remind_content_bll;
		/// <summary>
		/// Set by the background action in LoadMessageContent and read by BindDataToComBox, so it
		/// stays null until the first load has run.
		/// </summary>
		private List<Model.Entity.remind_content> remindContents;
		private IContainer components = null;
		private MyTextBox htmlEditorSmsContent;
		private Label label5;
		private LinkLabel linkLabelGroupSelect;
		private LinkLabel linkLabelSingleSelect;
		private Label label2;
		private LinkLabel linkLabelSmsModule;
		private MyTextBox txtPhone;
		private Label labelContentLength;
		private Label label4;
		private Label label18;
		private ComboBox comboBoxSmsContent;
		public SmsPlatform()
		{
			this.InitializeComponent();
			this.baby_bll = new BLL.Entity.baby();
			this.message_bll = new BLL.Entity.message();
			this.remind_content_bll = new BLL.Entity.remind_content();
		}
		private void MailPlatform_Load(object sender, EventArgs e)
		{
			// The worker has to be initialised before LoadMessageContent uses it.
			this.worker.Init(this, false);
			this.LoadMessageContent();
		}
		private void linkLabelSingleSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.EditMailBaby(false);
		}
		private void linkLabelGroupSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.EditMailBaby(true);
		}
		private void linkLabelMailModule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The template dialog opens only when isOpenForm returns true for this name. Otherwise
			// the click does nothing.
			if (ValidatorForm.ValidatorFormOpen.isOpenForm("RemindContent"))
			{
				// The "1" here matches the type = '1' filter that LoadMessageContent uses for
				// templates.
				new RemindContent("1").ShowRemindContentDialog(this);
			}
		}
		private void buttonSendMail_Click(object sender, EventArgs e)
		{
			this.SendMessage();
		}
		private void comboBoxMailContent_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The as cast gives null when nothing is selected, and the handler then does nothing.
			// The content is fetched again by the id stored in Value, so picking a template
			// replaces anything typed in the box.
			ListItem listItem = this.comboBoxSmsContent.SelectedItem as ListItem;
			if (listItem != null)
			{
				Model.Entity.remind_content remind_content = this.remind_content_bll.GetModel(listItem.Value.ToString());
				if (remind_content != null)
				{
					// Setting Text raises TextChanged, so the counter and the Send button update
					// without a separate call.
					this.htmlEditorSmsContent.Text = remind_content.content;
				}
			}
		}
		private void htmlEditorSmsContent_TextChanged(object sender, EventArgs e)
		{
			// Send is enabled only when the measured length is between 1 and 70. Empty text and
			// text over 70 both disable it and turn the counter red.
			int strLength = StringPlus.GetStrLength(this.htmlEditorSmsContent.Text);
			if (strLength > 0)
			{
				if (strLength > 70)
				{
					this.labelContentLength.ForeColor = Color.Red;
					this.buttonSubmit.Enabled = false;
				}
				else
				{
					this.labelContentLength.ForeColor = Color.Green;
					this.buttonSubmit.Enabled = true;
				}
			}
			else
			{
				this.labelContentLength.ForeColor = Color.Red;
				this.buttonSubmit.Enabled = false;
			}
			// For example, a length of 0 shows "0" in red with Send disabled, 70 shows green with
			// Send enabled, and 71 shows red with Send disabled.
			this.labelContentLength.Text = strLength.ToString();
		}
		public void LoadMessageContent()
		{
			this.worker.ActionT(delegate()
			{
				this.comboBoxSmsContent.Items.Clear();
				// The combo box is cleared before the list is reloaded, so reloading after
				// template edits does not duplicate items. The items are added in
				// BindDataToComBox, which runs after this action.
				this.remindContents = this.remind_content_bll.GetModelList(" type = '1'");
			}, new SmsPlatform.LoadDataDelegate(this.BindDataToComBox));
		}
		public void BindDataToComBox()
		{
			foreach (Model.Entity.remind_content current in this.remindContents)
			{
				if (current != null)
				{
					// The template id goes into Value and the title is what is displayed.
					// comboBoxMailContent_SelectedIndexChanged reads Value back to load the
					// content.
					this.comboBoxSmsContent.Items.Add(new ListItem(current.id, current.title));
				}
			}
		}
		private void EditMailBaby(bool tableType)
		{
			// tableType is false from the single-select link and true from the group-select link.
			// A null or empty result leaves the recipient text unchanged.
			List<Model.Entity.baby> list = new BabyCallList().ShowCallForm(this, false, tableType);
			if (list != null && list.Count > 0)
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (Model.Entity.baby current in list)
				{
					// New entries are appended to the recipient text rather than replacing it.
					// Repeated selections build up, and duplicates are kept.
					stringBuilder.Append(current.name + "<" + this.baby_bll.GetFamilyMailMessageByBabys2(true, false, current.id) + ">;");
				}
				this.txtPhone.Text += stringBuilder.ToString();
			}
		}
		private void SendMessage()
		{
			bool valid = true;
			string recipients = this.txtPhone.Text;
			string content = this.htmlEditorSmsContent.Text;
			// An empty recipient box stops here. The format check runs only when some text is
			// present.
			if (!Validator.checkRequired(recipients))
			{
				new MsgBox().Show(this, "收信用户不能为空！", "Ok", "warning");
				this.txtPhone.Focus();
				valid = false;
			}
			else
			{
				// Only the phone part of each entry is validated. GetPhones strips the names
				// first.
				if (!this.ValidatorPhones(this.GetPhones(recipients)))
				{
					new MsgBox().Show(this, "收信用户格式不正确，请仔细检查！", "Ok", "warning");
					this.txtPhone.Focus();
					valid = false;
				}
			}
			if (valid)
			{
				bool sent = false;
				// Administrators are refused before the message switch is checked. Every outcome
				// dialog closes the form once it is confirmed.
				if (!LoginInfo.loginUser.Is_system)
				{
					if (LoginInfo.deployInfo.open_message)
					{
						string failures = string.Empty;
						if (Validator.checkRequired(recipients))
						{
							// The raw text is split again here, rather than reusing the GetPhones
							// result, so that failure messages can show the full entry with its
							// name. For example, "Tom<123>;" splits into "Tom<123>" and a blank
							// piece, and the blank piece is skipped.
							string[] array = recipients.Split(new char[]
							{
								';'
							});
							if (array != null && array.Length > 0)
							{
								for (int i = 0; i < array.Length; i++)
								{
									string entry = array[i];
									// The phone is everything after the first '<', with all brackets
									// removed, so "Tom<123>" gives "123" and a bare "123" stays "123".
									if (Validator.checkRequired(entry))
									{
										// IndexOf gives -1 when there is no '<', so num becomes 0
										// and the whole entry is kept.
										int num = entry.IndexOf("<") + 1;
										string phone = entry.Substring(num);
										phone = phone.Replace("<", "").Replace(">", "");
										string error = string.Empty;
										// Every recipient gets the same content. The error text
										// comes back through the out parameter.
										sent = this.message_bll.SendMessage(phone, content, out error);
										if (!sent)
										{
											// Failures are gathered in failures, and an empty one means
											// no send failed. sent keeps only the last result.
											failures = failures + "[" + entry + "]" + error + ";";
										}
									}
								}
							}
						}
						// failures is also empty when no entry was blank-free, that is, when
						// nothing was sent at all; that case still shows the success dialog.
						if (string.IsNullOrEmpty(failures))
						{
							if (new MsgBox().Show(this, "短信发送成功！", "Ok", "success"))
							{
								this.Close();
							}
						}
						else
						{
							if (new MsgBox().Show(this, "下列用户短信发送失败:\n" + failures, "Ok", MsgBoxType.error.ToString()))
							{
								this.Close();
							}
						}
					}
					else
					{
						if (new MsgBox().Show(this, "短信功能未开启！", "Ok", MsgBoxType.error.ToString()))
						{
							this.Close();
						}
					}
				}
				else
				{
					if (new MsgBox().Show(this, "短信发送失败，管理员不能执行短信发送操作！", "Ok", "warning"))
					{
						this.Close();
					}
				}
			}
		}
		/// <summary>
		/// Converts the recipient text into the '|'-separated phone list that ValidatorPhones
		/// checks.
		/// </summary>
		private string GetPhones(string to)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (Validator.checkRequired(to))
			{
				string[] array = to.Split(new char[]
				{
					';'
				});
				if (array != null && array.Length > 0)
				{
					string phone = "";
					for (int i = 0; i < array.Length; i++)
					{
						string entry = array[i];
						if (Validator.checkRequired(entry))
						{
							// Both brackets must be present for the entry to be stripped. An entry
							// with only one bracket is passed on whole, name included.
							if (entry.IndexOf("<") > -1 && entry.IndexOf(">") > -1)
							{
								int num = entry.IndexOf("<") + 1;
								phone = entry.Substring(num);
								phone = phone.Replace("<", "").Replace(">", "");
								// Each phone ends with '|', so "A<1>;B<2>;" gives "1|2|". Entries
								// without brackets are passed through as typed.
								stringBuilder.Append(phone).Append("|");
								phone = "";
							}
							else
							{
								stringBuilder.Append(entry).Append("|");
							}
						}
					}
				}
			}
			return stringBuilder.ToString();
		}
		/// <summary>
		/// This returns true for empty input. Blank pieces, such as the one after the trailing '|',
		/// are skipped.
		/// </summary>
		private bool ValidatorPhones(string phones)
		{
			bool result = true;
			if (Validator.checkRequired(phones))
			{
				string[] array = phones.Split(new char[]
				{
					'|'
				});
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i];
					// Checking stops at the first bad piece. For example, "123|abc|" fails on
					// "abc".
					if (Validator.checkRequired(text) && !Validator.checkMobilePhone(text))
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}
		public void LoadGroupBaby(List<Model.Entity.baby> babys)
		{
			// Uses the same entry format as EditMailBaby, so recipients added here and through the
			// links can be mixed in one box.
			if (babys != null && babys.Count > 0)
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (Model.Entity.baby current in babys)
				{
					stringBuilder.Append(current.name + "<" + this.baby_bll.GetFamilyMailMessageByBabys2(true, false, current.id) + ">;");
				}
				this.txtPhone.Text += stringBuilder.ToString();
			}
			// This fills in the recipients before showing the form. With a null or empty list, the
			// form is shown with no recipients added.
			base.Show();
		}
		protected override void Dispose(bool disposing)
		{
			// Disposes the components container when disposing, then lets the base form dispose
			// its own resources.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Places the controls on panelCnter, which comes from the base form, and wires
		/// buttonSubmit to sending, the combo box to loading a template, the content box to the
		/// counter, and Load to MailPlatform_Load. Layout is suspended at the start and resumed at
		/// the end, so the controls are laid out once.
		/// </summary>
		private void InitializeComponent()
		{
			this.linkLabelSingleSelect = new LinkLabel();
			this.label2 = new Label();
			this.txtPhone = new MyTextBox();
			this.label4 = new Label();
			this.comboBoxSmsContent = new ComboBox();
			this.label5 = new Label();
			this.label18 = new Label();
			this.labelContentLength = new Label();
			this.linkLabelSmsModule = new LinkLabel();
			this.linkLabelGroupSelect = new LinkLabel();
			this.htmlEditorSmsContent = new MyTextBox();
			this.panelBase.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panelMiddleTop.SuspendLayout();
			this.panelCnter.SuspendLayout();
			this.panelButton1.SuspendLayout();
			this.panelButton2.SuspendLayout();
			base.SuspendLayout();
			this.labelTitle.Size = new Size(97, 14);
			this.labelTitle.Text = "短信发送平台";
			this.labelTip.Size = new Size(83, 12);
			this.labelTip.Text = "短信发送平台";
			this.panelBase.Size = new Size(710, 416);
			this.panelTop.Size = new Size(710, 35);
			this.panelBottom.Location = new Point(0, 375);
			this.panelBottom.Size = new Size(710, 41);
			this.panelMiddleTop.Size = new Size(710, 0);
			this.panelCnter.Controls.Add(this.htmlEditorSmsContent);
			this.panelCnter.Controls.Add(this.label5);
			this.panelCnter.Controls.Add(this.linkLabelGroupSelect);
			this.panelCnter.Controls.Add(this.linkLabelSingleSelect);
			this.panelCnter.Controls.Add(this.label2);
			this.panelCnter.Controls.Add(this.linkLabelSmsModule);
			this.panelCnter.Controls.Add(this.txtPhone);
			this.panelCnter.Controls.Add(this.labelContentLength);
			this.panelCnter.Controls.Add(this.label4);
			this.panelCnter.Controls.Add(this.label18);
			this.panelCnter.Controls.Add(this.comboBoxSmsContent);
			this.panelCnter.Location = new Point(0, 35);
			this.panelCnter.Size = new Size(710, 340);
			this.panelButton1.Location = new Point(644, 0);
			this.panelButton2.Location = new Point(546, 4);
			this.buttonSubmit.FlatAppearance.BorderColor = Color.White;
			this.buttonSubmit.FlatAppearance.BorderSize = 0;
			this.buttonSubmit.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonSubmit.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonSubmit.Text = "发 送";
			this.buttonSubmit.Click += new EventHandler(this.buttonSendMail_Click);
			this.buttonClose.FlatAppearance.BorderColor = Color.White;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonCancel.FlatAppearance.BorderColor = Color.White;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.linkLabelSingleSelect.AutoSize = true;
			this.linkLabelSingleSelect.ForeColor = Color.FromArgb(50, 50, 50);
			this.linkLabelSingleSelect.LinkBehavior = LinkBehavior.HoverUnderline;
			this.linkLabelSingleSelect.LinkColor = Color.FromArgb(61, 76, 219);
			this.linkLabelSingleSelect.Location = new Point(576, 143);
			this.linkLabelSingleSelect.Name = "linkLabelSingleSelect";
			this.linkLabelSingleSelect.Size = new Size(53, 12);
			this.linkLabelSingleSelect.TabIndex = 3;
			this.linkLabelSingleSelect.TabStop = true;
			this.linkLabelSingleSelect.Text = "单人选择";
			this.linkLabelSingleSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelSingleSelect_LinkClicked);
			this.label2.AutoSize = true;
			this.label2.Font = new Font("宋体", 9f);
			this.label2.ForeColor = Color.FromArgb(50, 50, 50);
			this.label2.Location = new Point(25, 65);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 12);
			this.label2.TabIndex = 29;
			this.label2.Text = "收信用户：";
			this.txtPhone.ActiveColor = Color.FromArgb(170, 230, 248);
			this.txtPhone.BorderStyle = BorderStyle.FixedSingle;
			this.txtPhone.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtPhone.ForeColor = Color.FromArgb(50, 50, 50);
			this.txtPhone.InactiveColor = Color.FromArgb(175, 183, 184);
			this.txtPhone.Location = new Point(97, 62);
			this.txtPhone.Multiline = true;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.ScrollBars = ScrollBars.Vertical;
			this.txtPhone.Size = new Size(594, 74);
			this.txtPhone.TabIndex = 2;
			this.label4.AutoSize = true;
			this.label4.Font = new Font("宋体", 9f);
			this.label4.ForeColor = Color.FromArgb(50, 50, 50);
			this.label4.Location = new Point(25, 23);
			this.label4.Name = "label4";
			this.label4.Size = new Size(65, 12);
			this.label4.TabIndex = 33;
			this.label4.Text = "短信模板：";
			this.comboBoxSmsContent.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxSmsContent.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.comboBoxSmsContent.ForeColor = Color.FromArgb(50, 50, 50);
			this.comboBoxSmsContent.FormattingEnabled = true;
			this.comboBoxSmsContent.Location = new Point(97, 19);
			this.comboBoxSmsContent.MaxDropDownItems = 100;
			this.comboBoxSmsContent.Name = "comboBoxSmsContent";
			this.comboBoxSmsContent.Size = new Size(300, 20);
			this.comboBoxSmsContent.TabIndex = 0;
			this.comboBoxSmsContent.SelectedIndexChanged += new EventHandler(this.comboBoxMailContent_SelectedIndexChanged);
			this.label5.AutoSize = true;
			this.label5.Font = new Font("宋体", 9f);
			this.label5.ForeColor = Color.FromArgb(50, 50, 50);
			this.label5.Location = new Point(25, 181);
			this.label5.Name = "label5";
			this.label5.Size = new Size(65, 12);
			this.label5.TabIndex = 47;
			this.label5.Text = "短信内容：";
			this.label18.AutoSize = true;
			this.label18.Font = new Font("宋体", 9f);
			this.label18.ForeColor = Color.FromArgb(50, 50, 50);
			this.label18.Location = new Point(95, 310);
			this.label18.Name = "label18";
			this.label18.Size = new Size(65, 12);
			this.label18.TabIndex = 49;
			this.label18.Text = "内容长度：";
			this.labelContentLength.AutoSize = true;
			this.labelContentLength.ForeColor = Color.Green;
			this.labelContentLength.Location = new Point(164, 310);
			this.labelContentLength.Name = "labelContentLength";
			this.labelContentLength.Size = new Size(11, 12);
			this.labelContentLength.TabIndex = 50;
			this.labelContentLength.Text = "0";
			this.linkLabelSmsModule.AutoSize = true;
			this.linkLabelSmsModule.ForeColor = Color.FromArgb(50, 50, 50);
			this.linkLabelSmsModule.LinkBehavior = LinkBehavior.HoverUnderline;
			this.linkLabelSmsModule.LinkColor = Color.FromArgb(61, 76, 219);
			this.linkLabelSmsModule.Location = new Point(403, 22);
			this.linkLabelSmsModule.Name = "linkLabelSmsModule";
			this.linkLabelSmsModule.Size = new Size(53, 12);
			this.linkLabelSmsModule.TabIndex = 1;
			this.linkLabelSmsModule.TabStop = true;
			this.linkLabelSmsModule.Text = "短信模板";
			this.linkLabelSmsModule.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMailModule_LinkClicked);
			this.linkLabelGroupSelect.AutoSize = true;
			this.linkLabelGroupSelect.ForeColor = Color.FromArgb(50, 50, 50);
			this.linkLabelGroupSelect.LinkBehavior = LinkBehavior.HoverUnderline;
			this.linkLabelGroupSelect.LinkColor = Color.FromArgb(61, 76, 219);
			this.linkLabelGroupSelect.Location = new Point(638, 143);
			this.linkLabelGroupSelect.Name = "linkLabelGroupSelect";
			this.linkLabelGroupSelect.Size = new Size(53, 12);
			this.linkLabelGroupSelect.TabIndex = 4;
			this.linkLabelGroupSelect.TabStop = true;
			this.linkLabelGroupSelect.Text = "分组选择";
			this.linkLabelGroupSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelGroupSelect_LinkClicked);
			this.htmlEditorSmsContent.ActiveColor = Color.FromArgb(170, 230, 248);
			this.htmlEditorSmsContent.BorderStyle = BorderStyle.FixedSingle;
			this.htmlEditorSmsContent.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.htmlEditorSmsContent.ForeColor = Color.FromArgb(50, 50, 50);
			this.htmlEditorSmsContent.InactiveColor = Color.FromArgb(175, 183, 184);
			this.htmlEditorSmsContent.Location = new Point(97, 175);
			this.htmlEditorSmsContent.Multiline = true;
			this.htmlEditorSmsContent.Name = "htmlEditorSmsContent";
			this.htmlEditorSmsContent.ScrollBars = ScrollBars.Vertical;
			this.htmlEditorSmsContent.Size = new Size(594, 122);
			this.htmlEditorSmsContent.TabIndex = 5;
			this.htmlEditorSmsContent.TextChanged += new EventHandler(this.htmlEditorSmsContent_TextChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(710, 416);
			base.Name = "SmsPlatform";
			this.Opacity = 1.0;
			this.Text = "短信发送平台";
			base.Load += new EventHandler(this.MailPlatform_Load);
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
			base.ResumeLayout(false);
		}
	}
}
