/*
 * Imports customer or member rows from an .xls workbook into the database, with a BackgroundWorker
 * keeping the progress bar responsive. The user picks a file (button1_Click), then btnSave_Click
 * reads it into a DataTable through ExcelHelper and, by typeID ("-1" customers, "1" members),
 * calls LoadCustomToExcel or LoadBabyToExcel to turn each row from index 4 onward into an entity;
 * the first bad cell discards everything parsed so far. AddData hands the resulting list to a
 * worker whose MoveList reports each item as progress, and worker_ProgressChanged, which runs on
 * the UI thread, does the duplicate check and insert. worker_RunWorkerCompleted then reloads the
 * caller's grid through the delegate passed in and reports failures, duplicates or success. The
 * error fields num, rowNum, ErrorStr and listError are shared by these steps and are reset only
 * when a file is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Manage.PublicFrom;
using EarlyEducationMaster.Com.Manage.Baby;
using EarlyEducationMaster.Com.Manage.Custom;
using Model.Bean;
using Model.Entity;
using Common;
using BLL.Entity;
using System.Data;
using TimerClass;
using family = Model.Entity.family;
using custom = Model.Entity.custom;
using dict_code_item = BLL.Entity.dict_code_item;
using Validator = EarlyEducationMaster.Config.Validator;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace EarlyEducationMaster.Com.Tools
{
    public partial class DataExcelForm : EditParentForm
    {
        /// <summary>
        /// Entities parsed from the sheet and awaiting insert; created in DataExcelForm_Load,
        /// replaced by empty lists after each run and by ClearListData, so the Load handler must
        /// have run before an import.
        /// </summary>
        List<custom> listCustom;
        List<BabyFamilyBean> listBaby;
        List<family> listFamily;

        /// <summary>
        /// Callbacks that reload the owning grid; worker_RunWorkerCompleted calls the one matching
        /// typeID after a run that was neither cancelled nor failed, and skips it when null.
        /// </summary>
        CustomManage.LoadDataGridViewCustomHandler _loadDataGridCustomHandler;
        BabyManage.LoadDataGridViewBabyHandler _loadDataGridViewBabyHandler;
        /// <summary>
        /// "-1" selects customer import and "1" member import; any other value, including null when
        /// the form came from a delegate constructor and ShowObjectDataExcelDialog was not called,
        /// makes btnSave_Click report bad setup and close the form.
        /// </summary>
        private string typeID;
        
        public CustomManage _custom;
        public BLL.Entity.custom bll_custom;
        /// <summary>
        /// Item currently being saved, taken from the progress UserState; each progress event
        /// overwrites this and E_baby.
        /// </summary>
        private custom E_custom;

        public BabyManage _baby;
        public BLL.Entity.baby bll_baby;
        public BLL.Entity.family bll_family;
        private BabyFamilyBean E_baby;

        BackgroundWorker worker;   //用异步不能使界面假死，同时实现进度条

        /// <summary>
        /// Message of the latest duplicate found; a non-empty value after a run makes the
        /// completion handler show listError in an ExcelDataErrorInfo dialog instead of the success
        /// box.
        /// </summary>
        string ErrorStr = string.Empty;
        /// <summary>
        /// Collects duplicate messages from the insert step and parse errors passed to
        /// ClearListData.
        /// </summary>
        List<string> listError = new List<string>();
        /// <summary>
        /// Count of inserts that threw; each failure increments it and appends the new value to
        /// rowNum, so two failed inserts leave rowNum as "1,2,".
        /// </summary>
        int num;
        /// <summary>
        /// A non-empty value after a run selects the partial-import message in
        /// worker_RunWorkerCompleted, ahead of duplicate and success reporting.
        /// </summary>
        string rowNum = string.Empty;//在Execl中的行数

        public DataExcelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets typeID before InitializeComponent, so the value is in place when the Load handler
        /// picks the title.
        /// </summary>
        public DataExcelForm(string formId)
        {
            this.typeID = formId;//客户或者会员
            InitializeComponent();
        }

        /// <summary>
        /// Leaves typeID unset, so ShowObjectDataExcelDialog must supply it before btnSave_Click
        /// can take the customer path.
        /// </summary>
        public DataExcelForm(CustomManage.LoadDataGridViewCustomHandler loadDataGridCustomHandler)
        {
            InitializeComponent();
            _loadDataGridCustomHandler = loadDataGridCustomHandler;
        }

        /// <summary>
        /// Like the customer constructor, typeID stays unset until ShowObjectDataExcelDialog
        /// assigns it.
        /// </summary>
        public DataExcelForm(BabyManage.LoadDataGridViewBabyHandler loadDataGridViewBabyHandler)
        {
            InitializeComponent();
            _loadDataGridViewBabyHandler = loadDataGridViewBabyHandler;
        }

        /// <summary>
        /// Sets the title by typeID and creates the lists and business objects the import and
        /// insert methods use; an unmatched typeID keeps the designer title.
        /// </summary>
        private void DataExcelForm_Load(object sender, EventArgs e)
        {
            switch (this.typeID)
            {
                case "-1":
                    this.labelTitle.Text = "数据导入-客户";
                    break;
                case "1":
                    this.labelTitle.Text = "数据导入-会员";
                    break;
            }
            listCustom = new List<custom>();
            _custom = new CustomManage();
            bll_custom = new BLL.Entity.custom();

            listBaby = new List<BabyFamilyBean>();
            listFamily = new List<family>();
            _baby = new BabyManage();
            bll_baby = new BLL.Entity.baby();
            bll_family = new BLL.Entity.family();
        }

        /// <summary>
        /// Opens the .xls picker and stores the chosen path; the import button is disabled first
        /// and re-enabled only on OK, so cancelling the dialog leaves import unavailable until a
        /// file is picked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Error state from any earlier run is cleared here and nowhere else.
                listError.Clear();
                ErrorStr = string.Empty;
                rowNum = string.Empty;
                num = 0;
                this.btnInputData.Enabled = false;                                        
                this.openFileDialog1.Filter = "*.xls(*.xls)|*.xls";
                this.openFileDialog1.FilterIndex = 1;
                this.openFileDialog1.Title = "导入Execl数据";
                this.openFileDialog1.RestoreDirectory = true;
                this.openFileDialog1.CheckFileExists = true;
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.myTextBoxPath.Text = this.openFileDialog1.FileName;
                    this.btnInputData.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                myTextBoxPath.Text = string.Empty;
                new MsgBox().Show(this, ex.Message, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
            }
        }

        //异步很强大啊
        public void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Mirrors the worker's percentage in the label and bar; MoveList reports only values
            // from 1 to 100, inside the bar's default 0 to 100 range.
            this.labelProg.Text = e.ProgressPercentage + "%";
            this.progressWork.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Subscribed after worker_RunWorkerCompleted, so it runs second and then zeroes and hides
        /// the progress display.
        /// </summary>
        public void OnProcessCompleted(object sender, EventArgs e)
        {
            this.labelProg.Text = "0 %";
            this.labelProg.Visible = false;
            this.progressWork.Value = 0;
            this.progressWork.Visible = false;
        }

        /// <summary>
        /// Runs on the worker thread; MoveList only reads the list and reports progress, leaving
        /// all database work to the UI-thread progress handler.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            MoveList((BackgroundWorker)sender, e);
        }

        /// <summary>
        /// Runs on the UI thread for each reported item and does the actual saving: a duplicate
        /// check, then an insert. A duplicate becomes a message in listError; an exception is
        /// counted in num and rowNum and the next item is still processed.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // An as cast yields null on a type mismatch instead of throwing, so for an item
                // from MoveList one of E_custom and E_baby gets the item and the other becomes
                // null.
                E_custom = e.UserState as custom;
            }
            catch
            {
            }

            try
            {
                E_baby = e.UserState as BabyFamilyBean;
            }
            catch
            {
            }
            
            if (E_custom != null)
            {
                try
                {
                    // When ExistsInfo returns true nothing is inserted and the row is only
                    // reported as existing.
                    if (!bll_custom.ExistsInfo(E_custom))
                    {
                        bll_custom.Add(E_custom);
                    }
                    else
                    {
                        ErrorStr = "【姓名：" + E_custom.name + ";邮箱：" + E_custom.email + ";联系电话：" + E_custom.linkPhone + "】已经存在！";
                        listError.Add(ErrorStr);
                    }
                }
                catch (Exception)
                {
                    num = num + 1;
                    rowNum += num + ",";
                }
            }
            if (E_baby != null)//宝宝数据
            {
                try
                {
                    if (E_baby.Baby != null)
                    {

                        // The family record is inserted only after its baby and only when the baby
                        // is new; it carries the baby's id assigned in LoadBabyToExcel.
                        if (!bll_baby.ExistsIfno(E_baby.Baby))
                        {
                            bll_baby.Add(E_baby.Baby);
                            if (E_baby.Family != null)
                            {
                                bll_family.Add(E_baby.Family);
                            }
                        }
                        else
                        {
                            ErrorStr = "【姓名：" + E_baby.Baby.name + ";出生日期：" + E_baby.Baby.birthday + ";地址：" + E_baby.Baby.address + "】已经存在！";
                            listError.Add(ErrorStr);
                            
                        }
                    }
                }
                catch (Exception)
                {
                    num = num + 1;
                    rowNum += num + ",";
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once MoveList returns. Cancellation or a DoWork exception only
        /// shows a message; otherwise the grid is reloaded and the outcome reported in priority
        /// order: failed inserts, then duplicates, then success. The lists are emptied and the
        /// close buttons re-enabled on every path.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Cancelled comes from MoveList's cancellation branch; e.Error holds an exception
            // thrown inside DoWork.
            if (e.Cancelled)
            {
                new MsgBox().Show(this, "您取消了操作！", MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
            }
            else if (e.Error != null)
            {
                new MsgBox().Show(this, "出现错误！", MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
            }
            else
            { 
                // The reload runs even when some inserts failed or were duplicates.
                switch (typeID)
                {
                    case "-1":
                        if (_loadDataGridCustomHandler != null)
                        {
                            _loadDataGridCustomHandler();
                        }
                        break;
                    case "1":
                        if (_loadDataGridViewBabyHandler != null)
                        {
                            _loadDataGridViewBabyHandler();
                        }
                        break;
                }
                // Partial failure takes precedence over the duplicate and success messages, and
                // the path box keeps its text in this case.
                if (!string.IsNullOrEmpty(rowNum))
                {
                    new MsgBox().Show(this, "导入操作完成！第" + rowNum + "行数据未能完全导入", MsgButtonType.YesNo.ToString(), MsgBoxType.error.ToString());
                }
                else if (listCustom.Count > 0 || listBaby.Count > 0)
                {
                    // Reached when no insert threw; with the path cleared, pressing import again
                    // reports that no file is selected.
                    this.myTextBoxPath.Text = string.Empty;
                    // ErrorStr is set only by duplicate detection in worker_ProgressChanged.
                    if (!string.IsNullOrEmpty(ErrorStr))
                    {
                        new ExcelDataErrorInfo(listError).ShowDialog();
                    }
                    else
                    {
                        new MsgBox().Show(this, "数据导入成功！", MsgButtonType.Ok.ToString(), MsgBoxType.success.ToString());
                    }
                }
            }
            // Reset after every run so the next parse starts from empty lists.
            listCustom = new List<custom>();
            listBaby = new List<BabyFamilyBean>();
            buttonCancel.Enabled = true;
            buttonClose.Enabled = true;
        }

        /// <summary>
        /// Disables cancel and close for the whole import; each early exit below re-enables them,
        /// and once a worker starts, worker_RunWorkerCompleted does.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            buttonCancel.Enabled = false;
            buttonClose.Enabled = false;
            try
            {
                // Trimming means a path of only spaces counts as no file chosen.
                if (!string.IsNullOrEmpty(this.myTextBoxPath.Text.Trim()))
                {
                    DataTable dt = new DataTable();
                    // Any exception while reading the workbook lands in the outer catch, which
                    // re-enables the buttons and shows its message.
                    dt = ExcelHelper.ExcelToDataTable(this.myTextBoxPath.Text.Trim());
                    int count = dt.Rows.Count;
                    // The row count includes the four leading rows the loaders skip, so a table of
                    // 1 to 4 rows passes here yet yields an empty list and the not-found warning
                    // below.
                    if (count != 0)
                    {
                        if (dt != null)
                        {
                            switch (typeID)
                            {
                                case "-1":
                                    LoadCustomToExcel(dt, count);
                                    // An empty list means no row was accepted: either a cell
                                    // failed and ClearListData emptied the list after its own
                                    // message, or no row passed the final checks.
                                    if (listCustom.Count == 0)
                                    {
                                        buttonCancel.Enabled = true;
                                        buttonClose.Enabled = true;
                                        new MsgBox().Show(this, "未能检索到客户数据！", MsgButtonType.Ok.ToString(), MsgBoxType.warning.ToString());
                                        break;
                                    }
                                    AddData(listCustom);
                                    break;
                                case "1":
                                    LoadBabyToExcel(dt, count);
                                    if (listBaby.Count == 0)
                                    {
                                        buttonCancel.Enabled = true;
                                        buttonClose.Enabled = true;
                                        new MsgBox().Show(this, "未能检索到会员数据！", MsgButtonType.Ok.ToString(), MsgBoxType.warning.ToString());
                                        break;
                                    }
                                    AddData(listBaby);
                                    break;
                                // typeID matched neither import type; the form closes while cancel
                                // and close are still disabled.
                                default:
                                    new MsgBox().Show(this, "初始化数据有误！", MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                                    this.Close();
                                    break;
                            }
                        }
                    }
                    else
                    {
                        buttonCancel.Enabled = true;
                        buttonClose.Enabled = true;
                        new MsgBox().Show(this, "Execl表中无数据，导入失败！", MsgButtonType.Ok.ToString(), MsgBoxType.question.ToString());
                    }
                }
                else
                {
                    buttonCancel.Enabled = true;
                    buttonClose.Enabled = true;
                    new MsgBox().Show(this, "请选择要导入的文件！", MsgButtonType.Ok.ToString(), MsgBoxType.question.ToString());
                }
            }
            catch (Exception ex)
            {
                buttonCancel.Enabled = true;
                buttonClose.Enabled = true;
                new MsgBox().Show(this, ex.Message, MsgButtonType.Ok.ToString(), MsgBoxType.question.ToString());
            }
        }

        //下载数据模版
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The template is fetched from the TemplateUrl app setting with DataMould.rar
            // appended, and saved under that name in the folder the user picks.
            string fileName = "\\DataMould.rar";
            string locationAddr = System.Configuration.ConfigurationManager.AppSettings["TemplateUrl"] + "DataMould.rar";//文件原地址
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string selectPath = folderBrowserDialog1.SelectedPath + fileName;
                try
                {
                    WebClient wc = new WebClient();
                    // An existing file is overwritten only if the user answers yes to the prompt.
                    if (File.Exists(selectPath))
                    {
                        if (new MsgBox().Show(this, "该目录已经存在相同文件！是否替换？", MsgButtonType.YesNo.ToString(), MsgBoxType.question.ToString()))
                        {
                            wc.DownloadFile(locationAddr, selectPath);
                        }
                    }
                    else
                    {
                        wc.DownloadFile(locationAddr, selectPath);
                    }
                    new MsgBox().Show(this, "模版下载完成！", MsgButtonType.Ok.ToString(), MsgBoxType.success.ToString());
                }
                catch (System.Net.WebException err)
                {
                    // WebException covers failed requests such as a file missing on the server;
                    // its message is appended to the fixed text.
                    new MsgBox().Show(this, "下载失败,资源不存在或者被删除！" + err.Message, MsgButtonType.Ok.ToString(),
                                      MsgBoxType.error.ToString());
                }
                catch (Exception ex)
                {
                    new MsgBox().Show(this, ex.Message, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                }
            }
        }

        /// <summary>
        /// Swaps the hovered button's background to the move image; MouseLeave restores the
        /// unselected image the designer sets, and the sender check ignores non-button senders.
        /// </summary>
        private void buttonSearch_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_move;
            }
        }

        private void buttonSearch_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackgroundImage = global::EarlyEducationMaster.Properties.Resources.button2_unselect;
            }
        }

        /// <summary>
        /// Sets typeID before Show, so the Load handler that fires on the first Show sees it; the
        /// form is shown modeless.
        /// </summary>
        public void ShowObjectDataExcelDialog(IWin32Window parent, string objId)
        {
            this.typeID = objId;
            Show();
        }

        /// <summary>
        /// Parses customer rows from index 4 to count-1, one column per field: 0 name (required), 1
        /// nickname, 2 English name, 3 sex, 4 birth date (required), 5 parent name, 6 relation from
        /// the FamilyRelation dictionary, 7 mobile (required, validated), 8 email (validated if
        /// present), 9 address. The first bad cell calls ClearListData, shows a message naming row
        /// i+1 and ends the loop, so one bad row discards every row accepted before it. This method
        /// does not clear listCustom first.
        /// </summary>
        public void LoadCustomToExcel(DataTable dt, int count)
        {
            string falseStr = string.Empty;

            for (int i = 4; i < count; i++)
            {
                custom entity = new custom();
                //获取id
                string id = Guid.NewGuid().ToString("N");
                // Each row gets a fresh 32-digit hex id from a GUID (format N has no hyphens) and
                // the server time as creation date; both calls sit outside any try, so an
                // exception here reaches btnSave_Click's catch.
                entity.id = id;
                entity.createdate = SystemTimer.GetServerDateTimer();
                entity.is_conversion = false;
                entity.is_enroll = false;
                entity.defrayMonry = 0;
                entity.is_allot = false;
                entity.baby_id = "-1";

                #region organ_id 因为是后台添加的，所以添加organ_id
                try
                {
                    // A missing or blank organ id on the logged-in user leaves entity.organ_id
                    // empty, and the final check then drops the row without a message; an
                    // exception here, such as from a null loginUser, aborts the whole parse.
                    if (LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
                    {
                        entity.organ_id = LoginInfo.loginUser.organ_id;
                    }
                }
                catch (Exception ex)
                {
                    this.ClearListData(ex.Message);
                    new MsgBox().Show(this, ex.Message, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 客户姓名
                try
                {
                    if (dt.Rows[i][0] != null && dt.Rows[i][0].ToString() != "")
                    {
                        entity.name = dt.Rows[i][0].ToString();
                    }
                    else
                    {
                        // The suffix is set just before throwing so the catch can append it; for
                        // any other exception falseStr is still empty, since an earlier error
                        // would already have ended the loop.
                        falseStr = "，不能为空";
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    // Table index i is reported as sheet row i+1, so index 4 appears as row 5.
                    falseStr = "Execl表中第 " + (i + 1) + " 行“客户姓名”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 客户昵称
                try
                {
                    if (dt.Rows[i][1] != null && dt.Rows[i][1].ToString() != "")
                    {
                        entity.nickName = dt.Rows[i][1].ToString();
                    }
                    else
                    {
                        entity.nickName = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“客户昵称”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 客户英文名
                try
                {
                    if (dt.Rows[i][2] != null && dt.Rows[i][2].ToString() != "")
                    {
                        entity.englishName = dt.Rows[i][2].ToString();
                    }
                    else
                    {
                        entity.englishName = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“英文名”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 性别
                try
                {
                    if (dt.Rows[i][3] != null && dt.Rows[i][3].ToString() != "")
                    {
                        string sexStr = dt.Rows[i][3].ToString();
                        // Customers store "男" as "0" and any other text as "1", and a blank cell
                        // counts as "0". Babies use the same codes.
                        entity.sex = sexStr == "男" ? "0" : "1";
                    }
                    else
                    {
                        entity.sex = "0";
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“性别”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 出生日期

                try
                {
                    if (dt.Rows[i][4] != null && dt.Rows[i][4].ToString() != "")
                    {
                        // Accepts either an OLE Automation date serial or date text. A whole
                        // number such as "2" goes through FromOADate to 1900-01-01, is written as
                        // a short date in the current culture and parsed back; text such as
                        // "2015-03-02" makes Convert.ToInt32 throw, stays as is and goes straight
                        // to DateTime.Parse. A value neither path can read fails the row.
                        object obj = dt.Rows[i][4].ToString();
                        try
                        {
                            DateTime dtFromOADate = System.DateTime.FromOADate(Convert.ToInt32(dt.Rows[i][4].ToString()));
                            obj = dtFromOADate.ToString("d");
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                        entity.birthday = DateTime.Parse(obj.ToString());
                    }
                    else
                    {
                        falseStr = "，不能为空";
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“出生日期”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 家长姓名
                try
                {
                    if (dt.Rows[i][5] != null && dt.Rows[i][5].ToString() != "")
                    {
                        entity.genearchName = dt.Rows[i][5].ToString();
                    }
                    else
                    {
                        entity.genearchName = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“家长姓名”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 和宝宝关系
                try
                {
                    if (dt.Rows[i][6] != null && dt.Rows[i][6].ToString() != "")
                    {
                        string cusRelaStr = dt.Rows[i][6].ToString();
                        // If the dictionary lookup throws, or returns null so that reading value
                        // throws, the row fails as a bad relation.
                        entity.relatives = new dict_code_item().GetModelByCodeName("FamilyRelation", cusRelaStr).value;
                    }
                    else
                    {
                        entity.relatives = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“关系”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 联系电话
                try
                {
                    if (dt.Rows[i][7] != null && dt.Rows[i][7].ToString() != "")
                    {
                        entity.linkPhone = dt.Rows[i][7].ToString();
                        // Validator.checkMobilePhone decides the format; a false result fails the
                        // row with the format suffix, and an empty cell fails it as missing.
                        if (!Validator.checkMobilePhone(entity.linkPhone))
                        {
                            falseStr = "，手机格式不正确";
                            throw new Exception();
                        }
                    }
                    else
                    {
                        entity.linkPhone = string.Empty;
                        falseStr = "，不能为空";
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“联系手机”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 电子邮箱
                try
                {
                    if (dt.Rows[i][8] != null && dt.Rows[i][8].ToString() != "")
                    {
                        entity.email = dt.Rows[i][8].ToString();
                        // Email is optional, but a non-empty value must pass Validator.checkEmail.
                        if (!Validator.checkEmail(entity.email))
                        {
                            falseStr = "，邮箱地址式不正确";
                            throw new Exception();
                        }
                    }
                    else
                    {
                        entity.email = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“邮箱地址”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 家庭住址
                try
                {
                    if (dt.Rows[i][9] != null && dt.Rows[i][9].ToString() != "")
                    {
                        entity.address = dt.Rows[i][9].ToString();
                    }
                    else
                    {
                        entity.address = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“家庭住址”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                // Final gate: name and organ id must be non-empty; a row that fails only the organ
                // id test is skipped silently and the loop goes on to the next row.
                if (!string.IsNullOrEmpty(entity.name) && !string.IsNullOrEmpty(entity.organ_id))
                {
                    if (!string.IsNullOrEmpty(entity.birthday.ToString()) && !string.IsNullOrEmpty(entity.linkPhone.ToString()))
                    {
                        listCustom.Add(entity);
                        dt.Rows[i].Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Empties both lists and the path box and records the message in listError; every caller
        /// breaks out of its loop right after, so btnSave_Click finds an empty list.
        /// </summary>
        public void ClearListData(string errorstr)
        {
            this.listCustom = new List<custom>();
            this.listBaby = new List<BabyFamilyBean>();
            this.myTextBoxPath.Text = string.Empty;
            listError.Add(errorstr);
        }

        /// <summary>
        /// Parses member rows like LoadCustomToExcel, each into a baby plus a family record: 0 baby
        /// name (required), 1 nickname, 2 English name, 3 sex, 4 birth date (required, copied to
        /// the family), 5 parent name, 6 relation, 7 parent mobile (required, validated), 8 baby
        /// address, 9 parent email (validated if present). Unlike the customer loader it starts
        /// from a fresh listBaby.
        /// </summary>
        public void LoadBabyToExcel(DataTable dt, int count)
        {
            this.listBaby = new List<BabyFamilyBean>();
            string falseStr = string.Empty;

            for (int i = 4; i < count; i++)
            {
                BabyFamilyBean baby = new BabyFamilyBean();
                #region 获取id
                string bid = Guid.NewGuid().ToString("N");
                // Baby and Family are used straight after construction and outside any try, so an
                // exception here goes to btnSave_Click's catch instead of the per-cell messages.
                baby.Baby.id = bid;
                baby.Baby.createdate = SystemTimer.GetServerDateTimer();
                string fid = Guid.NewGuid().ToString("N");
                baby.Family.id = fid;
                // The family record carries the baby's id, linking the pair when
                // worker_ProgressChanged inserts them.
                baby.Family.baby_id = bid;
                baby.Family.is_email = false;
                baby.Family.is_message = true;
                #endregion

                #region organ_id 因为是后台添加的，所以添加organ_id
                try
                {
                    // Same organ id rule as for customers: an empty id makes the final check drop
                    // the row silently.
                    if (LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
                    {
                        baby.Baby.Organ_id = LoginInfo.loginUser.organ_id;
                    }
                }
                catch (Exception ex)
                {
                    this.ClearListData("未知异常" + ex.Message);
                    new MsgBox().Show(this, "未知异常" + ex.Message, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }

                #endregion

                #region 宝宝姓名
                try
                {
                    if (dt.Rows[i][0] != null && dt.Rows[i][0].ToString() != "")
                    {
                        baby.Baby.name = dt.Rows[i][0].ToString();
                    }
                    else
                    {
                        falseStr = "，不能为空";
                        throw new Exception();
                    }
                }
                catch (Exception)
                {

                    falseStr = "Execl表中第 " + (i + 1) + " 行“会员姓名”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 宝宝昵称
                try
                {
                    if (dt.Rows[i][1] != null && dt.Rows[i][1].ToString() != "")
                    {
                        baby.Baby.nickname = dt.Rows[i][1].ToString();
                    }
                    else
                    {
                        baby.Baby.nickname = string.Empty;
                    }
                }
                catch (Exception)
                {

                    falseStr = "Execl表中第 " + (i + 1) + " 行“会员昵称”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;

                }
                #endregion

                #region 宝宝英文名
                try
                {
                    if (dt.Rows[i][2] != null && dt.Rows[i][2].ToString() != "")
                    {
                        baby.Baby.englishname = dt.Rows[i][2].ToString();
                    }
                    else
                    {
                        baby.Baby.englishname = string.Empty;
                    }
                }
                catch (Exception)
                {

                    falseStr = "Execl表中第 " + (i + 1) + " 行“英文名”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;


                }
                #endregion

                #region 性别
                try
                {
                    if (dt.Rows[i][3] != null && dt.Rows[i][3].ToString() != "")
                    {
                        object obj = dt.Rows[i][3].ToString();

                        // Babies store "男" as "0" and any other text as "1", and a blank cell
                        // counts as "0", as for customers.
                        baby.Baby.sex = (obj.ToString()) == "男" ? "0" : "1";
                    }
                    else
                    {
                        baby.Baby.sex = "0";
                    }
                }
                catch (Exception)
                {

                    falseStr = "Execl表中第 " + (i + 1) + " 行“性别”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;

                }
                #endregion

                #region 出生日期

                try
                {
                    if (dt.Rows[i][4] != null && dt.Rows[i][4].ToString() != "")
                    {
                        object obj = dt.Rows[i][4].ToString();
                        try
                        {
                            DateTime dtFromOADate = System.DateTime.FromOADate(Convert.ToInt32(obj.ToString()));
                            obj = dtFromOADate.ToString("d");
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                        baby.Baby.birthday = DateTime.Parse(obj.ToString());
                        baby.Family.birthday = DateTime.Parse(obj.ToString());
                    }
                    else
                    {
                        falseStr = "，不能为空";
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“出生日期”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 家长姓名
                try
                {
                    if (dt.Rows[i][5] != null && dt.Rows[i][5].ToString() != "")
                    {
                        baby.Family.name = dt.Rows[i][5].ToString();
                    }
                    else
                    {
                        baby.Family.name = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“家长姓名”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 关系
                try
                {
                    if (dt.Rows[i][6] != null && dt.Rows[i][6].ToString() != "")
                    {
                        object sonRelationship = dt.Rows[i][6].ToString();
                        baby.Family.relation = new dict_code_item().GetModelByCodeName("FamilyRelation", sonRelationship.ToString()).value;
                    }
                    else
                    {
                        baby.Family.relation = string.Empty;
                    }
                }
                catch (Exception)
                {

                    falseStr = "Execl表中第 " + (i + 1) + " 行“关系”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;


                }
                #endregion

                #region 联系手机
                try
                {
                    if (dt.Rows[i][7] != null && dt.Rows[i][7].ToString() != "")
                    {
                        baby.Family.phone = dt.Rows[i][7].ToString();
                        if (!Validator.checkMobilePhone(baby.Family.phone))
                        {
                            falseStr = "，手机格式不正确";
                            throw new Exception();
                        }
                    }
                    else
                    {
                        falseStr = "，不能为空";
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“联系手机”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 宝宝住址
                try
                {
                    if (dt.Rows[i][8] != null && dt.Rows[i][8].ToString() != "")
                    {
                        baby.Baby.address = dt.Rows[i][8].ToString();
                    }
                    else
                    {
                        baby.Baby.address = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“家庭住址”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                #region 家长联系地址1
                try
                {
                    // Column 9 holds the parent's email here and column 8 the baby's address, the
                    // reverse of the customer layout.
                    if (dt.Rows[i][9] != null && dt.Rows[i][9].ToString() != "")
                    {
                        string str = dt.Rows[i][9].ToString();
                        baby.Family.email = str;
                        if (!Validator.checkEmail(baby.Family.email))
                        {
                            falseStr = "，邮箱地址式不正确";
                            throw new Exception();
                        }
                    }
                    else
                    {
                        baby.Family.email = string.Empty;
                    }
                }
                catch (Exception)
                {
                    falseStr = "Execl表中第 " + (i + 1) + " 行“邮箱地址”列数据有误" + falseStr;
                    this.ClearListData(falseStr);
                    new MsgBox().Show(this, falseStr, MsgButtonType.Ok.ToString(), MsgBoxType.error.ToString());
                    break;
                }
                #endregion

                // Same final gate as for customers, using Baby.Organ_id.
                if (!string.IsNullOrEmpty(baby.Baby.name) && !string.IsNullOrEmpty(baby.Baby.Organ_id))
                {
                    if (!string.IsNullOrEmpty(baby.Baby.birthday.ToString()) && !string.IsNullOrEmpty(baby.Family.phone))
                    {
                        listBaby.Add(baby);
                        dt.Rows[i].Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the progress controls and starts a fresh BackgroundWorker with the list as its
        /// argument; handlers run in subscription order, so each item is saved before the bar moves
        /// and the completion report runs before the bar is hidden. A null argument only shows a
        /// message.
        /// </summary>
        private void AddData(Object obj)
        {
            if (obj != null)
            {
                this.labelProg.Visible = true;
                this.progressWork.Visible = true;

                worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += worker_DoWork;
                worker.ProgressChanged += worker_ProgressChanged;
                worker.ProgressChanged += OnProgressChanged;
                worker.RunWorkerCompleted += worker_RunWorkerCompleted;
                worker.RunWorkerCompleted += OnProcessCompleted;
                worker.RunWorkerAsync(obj);
            }
            else
            {
                new MsgBox().Show(this, "Execl表中好像没有数据哦！", MsgButtonType.Ok.ToString(), MsgBoxType.question.ToString());
            }
        }

        /// <summary>
        /// Runs on the worker thread. It works out from the argument's element type whether
        /// customers or members are being imported, then reports each item in order as the progress
        /// UserState, pausing 100 ms between items, so 50 rows take at least 5 seconds.
        /// </summary>
        private void MoveList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int cusCount = 0;
            int tag = -2;
            // The as casts yield null for the wrong list type, so at most one of customList and
            // babyList is non-null; tag stays -2 and nothing is reported when the list is empty or
            // of another type.
            IList<custom> customList = e.Argument as IList<custom>;
            IList<BabyFamilyBean> babyList = e.Argument as IList<BabyFamilyBean>;
            if (customList != null && customList.Count > 0)
            {
                cusCount = customList.Count;
                tag = -1;
            }
            else if (babyList != null && babyList.Count > 0)
            {
                cusCount = babyList.Count;
                tag = 1;
            }
            if (cusCount > 0)
            {
                //在后台线程中执行的操作
                for (int i = 1; i <= cusCount; i++)
                {
                    #region 异步线程，用户取消操作
                    // A pending cancellation sets e.Cancel, which worker_RunWorkerCompleted then
                    // sees as Cancelled.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    switch (tag)
                    {
                        case -1:
                            // The percentage uses integer division, so 3 items report 33, 66 and
                            // 100; the last item always reports 100.
                            worker.ReportProgress((100 * i / (cusCount)), customList[i - 1]);
                            break;
                        case 1:
                            worker.ReportProgress((100 * i / (cusCount)), babyList[i - 1]);
                            break;
                    }
                    #endregion
                    // ReportProgress returns without waiting for the UI-thread insert it triggers,
                    // so this pause is what spaces the items out.
                    System.Threading.Thread.Sleep(100);

                }
            }
        }

    }
}
