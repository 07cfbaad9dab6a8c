/*
 * Shows a borderless shortcut-menu window that lists top-level menu entries as icon tiles and,
 * when a tile is clicked, either opens that entry's form or lists its child entries below. The
 * full menu list comes from LoginInfo.list_menu_all, which LoadSysteMenu fills from the business
 * layer and also writes to a binary cache file; the big and small lists are filtered from it by
 * f_id. Loading goes through WorkerHelper.ActionT, which gets a data step and a binding step; the
 * binding step builds the PictureBox tiles. When opened with the main window, each child tile also
 * gets an add or delete badge that edits the user's shortcut list and tells the main window to
 * update. The refresh button deletes the cache file and sets isRef so the next load fetches from
 * the business layer again.
 */
using Common;
using Common.ValidatorForm;
using EarlyEducationMaster.Com.Main;
using EarlyEducationMaster.Com.Tools;
using EarlyEducationMaster.Properties;
using Model.Bean;
using Model.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.PublicFrom
{
    public partial class SystemMenu : Form
    {
        /// <summary>
        /// Gives up the mouse capture held by this window, so the system move started by
        /// SendMessage can take over the drag.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sends a window message synchronously; used here to post a system move command to this
        /// form's handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        #region 声明变量

        /// <summary>
        /// Created in SystemMenu_Load.
        /// </summary>
        private BLL.Entity.user us_bll;
        /// <summary>
        /// Business-layer object used to fetch the menu tree and to insert or delete the user's
        /// shortcut entries; created in SystemMenu_Load, so handlers that use it must run after
        /// Load.
        /// </summary>
        private BLL.Entity.menu menu_bll;
        /// <summary>
        /// Main window to notify when a shortcut is added or removed; set only by the Main
        /// constructor.
        /// </summary>
        private Main.Main mm;
        /// <summary>
        /// True only when built with the Main constructor; then child tiles get add/delete badges
        /// whose handlers call mm, so the badges never appear when mm is unset.
        /// </summary>
        private bool isAddUserMenu;
        /// <summary>
        /// Set by the refresh button so LoadSysteMenu refetches even when the cached list is not
        /// empty; LoadSysteMenu clears it again.
        /// </summary>
        private bool isRef;
        /// <summary>
        /// Top-level entries (f_id "0"); filled by LoadBigMenuList and read by
        /// BindMenuToFromDelegate.
        /// </summary>
        List<menu> list_menu_big;
        /// <summary>
        /// Children of the last clicked top-level tile; filled in pb_menu_Click and read by
        /// BindSmallMenuToFromDelegate.
        /// </summary>
        List<menu> list_menu_small;

        Common.WorkerHelper work = new Common.WorkerHelper();

        /// <summary>
        /// Code of the clicked top-level entry; LoadSmallMenuData uses it to pick the per-row
        /// column rule, then resets it to empty.
        /// </summary>
        private string ParentCodeName = string.Empty;
        /// <summary>
        /// Press point inside the form, used only by the MouseMove fallback drag.
        /// </summary>
        private Point mouseDownPoint;


        #endregion

        #region 构造函数
        public SystemMenu()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
        }
        /// <summary>
        /// Opening with the main window enables the add/delete badges on child tiles.
        /// </summary>
        public SystemMenu(Main.Main mf)
        {
            InitializeComponent();
            this.isAddUserMenu = true;
            this.ShowInTaskbar = false;
            mm = mf;
            mf.Refresh();
        }
        #endregion

        #region 事件

        #region Form加载

        private void SystemMenu_Load(object sender, EventArgs e)
        {
            us_bll = new BLL.Entity.user();
            menu_bll = new BLL.Entity.menu();

            //控件双缓冲，减少闪烁
            this.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, true, null);
            // The DoubleBuffered property is protected, so it is set through reflection on each
            // panel that holds many tiles.
            this.flpBigMenu.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.flpBigMenu, true, null);
            this.panelChildMenu.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.panelChildMenu, true, null);


            //结合Win32.cs的CreateRoundRectRgn使用
            int hSysRgn = Win32.CreateRoundRectRgn(2, 2, this.Width - 2, this.Height, 5, 5);
            // The region runs from (2,2) to (Width-2, Height) with 5-pixel corner ellipses, which
            // trims the window edges and rounds the corners.
            Win32.SetWindowRgn(this.Handle, hSysRgn, true);


            // The loading image stays visible and refresh stays disabled until LoadBigMenuData
            // finishes building the tiles.
            PanelLoading.Visible = true;
            buttonRef.Enabled = false;

            // Slides the window in downward over 300 ms while activating it.
            BitmapRegion.AnimateWindow(this.Handle, 300, BitmapRegion.AW_ACTIVE | BitmapRegion.AW_SLIDE | BitmapRegion.AW_VER_POSITIVE);
            work.Init(this, false);
            // The data step loads the top-level entries and the binding step builds their tiles;
            // BindMenuToFromDelegate skips the build if list_menu_big is still null.
            work.ActionT(() => this.LoadBigMenuList("0"), new LoadMenuDataDelegate(this.BindMenuToFromDelegate));

        }
        #endregion

        #region 窗体调整大小

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A window region has a fixed size, so it is rebuilt on every resize to match the new
            // Width and Height.
            int hSysRgn = Win32.CreateRoundRectRgn(2, 2, this.Width - 2, this.Height, 5, 5);
            Win32.SetWindowRgn(this.Handle, hSysRgn, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs one extra extended window style bit into the creation parameters; it applies
                // whenever the window handle is created.
                createParams.ExStyle |= 0x00020000;
                return createParams;
            }
        }
        #endregion

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A borderless window has no caption to drag. Releasing the mouse capture and sending
        /// SC_MOVE + HTCAPTION (0xF012) lets the system move the window as if its caption were
        /// dragged. Where user32 is absent (Mono on Linux) the press point is kept and
        /// SystemMenu_MouseMove moves the window.
        /// </summary>
        private void SystemMenu_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ReleaseCapture();
                SendMessage(this.Handle, SystemMenu.WM_SYSCOMMAND, SystemMenu.SC_MOVE + SystemMenu.HTCAPTION, 0);
            }
            catch (TypeLoadException)
            {
                // Only reached when the user32 calls cannot be loaded; MouseMove then moves the
                // window by the offset from this point.
                mouseDownPoint = e.Location;
            }
        }

        private void SystemMenu_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moves the window by the cursor's offset from the press point, so the point under
                // the cursor stays fixed; for example, a press at (10,10) and a move to (15,12)
                // shifts the window 5 right and 2 down.
                this.Location = new Point(this.Left + e.X - mouseDownPoint.X, this.Top + e.Y - mouseDownPoint.Y);
            }
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            this.buttonClose.BackgroundImage = Properties.Resources.close;
        }

        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            this.buttonClose.BackgroundImage = Properties.Resources.CloseRed;
        }

        private void panelChildMenu_Scroll(object sender, ScrollEventArgs e)
        {
            // Reflection takes the protected DoubleBuffered property from the form's type and sets
            // it on the child panel, then repaints the panel while scrolling.
            this.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.panelChildMenu, true, null);
            this.panelChildMenu.Refresh();
            this.UpdateStyles();
        }

        private void buttonRef_MouseEnter(object sender, EventArgs e)
        {
            this.buttonRef.BackgroundImage = Properties.Resources.ref1;
        }

        private void buttonRef_MouseLeave(object sender, EventArgs e)
        {
            this.buttonRef.BackgroundImage = Properties.Resources.ref2;
        }

        #endregion

        #region public
        #region load menu
        /// <summary>
        /// 加载系统菜单到缓存
        /// </summary>
        private void LoadSysteMenu()
        {
            try
            {
                // Fetches from the business layer only when the cache is empty or a refresh was
                // asked for; otherwise the in-memory list is reused. LoginInfo.list_menu_all must
                // not be null here.
                if (LoginInfo.list_menu_all.Count == 0 || isRef)
                {
                    isRef = false;
                    // The empty second argument fetches every menu entry for the logged-in user;
                    // the tree is filtered later by f_id.
                    LoginInfo.list_menu_all = menu_bll.GetManuListByUIDAndFID(LoginInfo.loginUser.id, "");
                    try
                    {
                        // FileMode.Create replaces any existing cache file; a failed write is
                        // ignored and the in-memory list is still used.
                        Stream sm = System.IO.File.Open(LoginInfo.cacheFilePath, System.IO.FileMode.Create);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        serializer.Serialize(sm, LoginInfo.list_menu_all);
                        sm.Close();
                    }
                    catch { }
                }
            }
            catch (Exception)
            {

            }
        }

        public void LoadBigMenuList(string fid)
        {
            LoadSysteMenu();
            // Top-level entries are those whose f_id is "0".
            list_menu_big = LoginInfo.list_menu_all.Where(a => a.f_id == "0").ToList();
        }

        private void LoadBigMenuData(FlowLayoutPanel flp, List<menu> list_menu)
        {
            this.lblBigMenu.Text = list_menu.Count.ToString();
            // The panel stays hidden while tiles are added, so it is drawn once when shown again.
            flp.Visible = false;
            this.DoubleBuffered = true;
            flp.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(flp, true, null);

            flp.Controls.Clear();
            // Clearing the child panel too keeps stale children from a previous top-level
            // selection from showing after a reload.
            this.panelChildMenu.Controls.Clear();

            foreach (var item in list_menu)
            {
                PictureBox pl = new PictureBox();
                pl.Cursor = Cursors.Hand;
                pl.BackgroundImageLayout = ImageLayout.Stretch;
                pl.Size = new Size(85, 85);
                pl.Margin = new Padding(5, 5, 0, 0);
                // The menu entry in Tag is what the paint and click handlers read; tiles without a
                // menu Tag are drawn empty and do nothing.
                pl.Tag = item;
                pl.TabIndex = 0;
                pl.TabStop = false;
                pl.Paint += pl_Parent_Paint;
                pl.Click += pb_menu_Click;
                pl.MouseLeave += pl_MouseLeave;
                pl.MouseEnter += pl_MouseEnter;
                this.toolTipInfo.SetToolTip(pl, item.title);
                flp.Controls.Add(pl);
            }
            flp.Visible = true;
            PanelLoading.Visible = false;
            buttonRef.Enabled = true;
        }

        private void LoadSmallMenuData(List<menu> list_menu, Panel flp)
        {
            this.lblSmallMenu.Text = list_menu.Count.ToString();

            flp.Visible = false;
            this.DoubleBuffered = true;
            flp.Controls.Clear();
            flp.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(flp, true, null);

            // Tiles are placed by hand: each is 70 wide with a 10-pixel gap, so x steps by 80
            // starting at 5, and y steps by 80 on each wrap.
            int spaceX = 5;
            int spaceY = 5;

            int rowCount = 1;
            int columnCount = 9;
            bool isReminding = false;

            foreach (var item in list_menu)
            {
                PictureBox pl = new PictureBox();
                pl.Cursor = Cursors.Hand;

                pl.BackColor = Color.Transparent;
                pl.BackgroundImageLayout = ImageLayout.Stretch;
                pl.Padding = new Padding(12, 7, 0, 0);
                pl.Size = new Size(70, 70);
                pl.Tag = item;
                pl.TabIndex = 0;
                pl.TabStop = false;
                System.Drawing.Image im = GetImage(item.icoName);
                pl.Image = im;
                pl.SizeMode = PictureBoxSizeMode.Normal;
                pl.Paint += pl_Paint;
                pl.Click += pb_menu_two_Click;
                pl.MouseLeave += pl_menu_two_MouseLeave;
                pl.MouseEnter += pl_menu_two_MouseEnter;
                this.toolTipInfo.SetToolTip(pl, item.title);

                pl.Location = new Point(spaceX, spaceY);

                #region 为快捷菜单设置添加和删除按钮

                if (isAddUserMenu)
                {
                    #region 添加

                    // The add badge appears only when the entry is not yet in the user's shortcut
                    // list; otherwise a delete badge is used. The badge sits 2 pixels from the
                    // tile's right edge and 5 from its top.
                    if (LoginInfo.controlNameList.Where(a => a.Key == item.id).Count() == 0)
                    {
                        Panel plAdd = new Panel();
                        plAdd.BackColor = Color.Transparent;
                        plAdd.Size = new Size(18, 18);
                        plAdd.Location = new Point(pl.Width - plAdd.Width - 2, 5);
                        plAdd.BackgroundImage = Properties.Resources.addMenu;
                        plAdd.BackgroundImageLayout = ImageLayout.Center;
                        plAdd.Tag = item;
                        plAdd.Click += new EventHandler(this.plAdd_Click);
                        pl.Controls.Add(plAdd);
                    }
                    #endregion
                    #region 删除
                    else
                    {
                        Panel plAdd = new Panel();
                        plAdd.Size = new Size(18, 18);
                        plAdd.Location = new Point(pl.Width - plAdd.Width - 2, 5);
                        plAdd.BackgroundImage = Properties.Resources.deleteMenu;
                        plAdd.BackgroundImageLayout = ImageLayout.Center;
                        plAdd.Tag = item;
                        plAdd.Click += new EventHandler(this.plDelete_Click);
                        pl.Controls.Add(plAdd);
                    }
                    #endregion
                }
                #endregion

                spaceX += pl.Width + 10;

                // For this parent each child's remark sets how many tiles end its row; a remark
                // that is not an integer falls back to 9.
                if (ParentCodeName.Equals("RemindingManagement"))
                {
                    isReminding = true;
                    try
                    {
                        columnCount = int.Parse(item.remark);
                    }
                    catch
                    {
                        columnCount = 9;
                    }
                }
                else
                {
                    isReminding = false;
                }


                // Checked after placing a tile, so the wrap moves the next tile. With 9 columns
                // and 20 children, tiles 1 to 9 sit at y=5, tile 10 wraps to x=5, y=85, and after
                // tile 18 the row moves to y=165. In the remark mode rowCount is reset so each row
                // counts from 1 and rows can differ in length, e.g. a remark of 3 ends the row
                // after its third tile.
                if (rowCount % (columnCount) == 0 && rowCount % list_menu.Count != 0)
                {
                    spaceX = 5;
                    spaceY += pl.Height + 10;
                    if (isReminding)
                    {
                        rowCount = 0;
                    }
                }
                rowCount++;

                flp.Controls.Add(pl);
            }

            flp.Visible = true;
            PanelLoading.Visible = false;
            // Cleared so the next child load starts in the default 9-column mode unless a click
            // sets it again.
            ParentCodeName = string.Empty;
        }
        #endregion

        /// <summary>
        /// 根据图片名称获取图片
        /// </summary>
        /// <param name="name">图片名称</param>
        /// <returns></returns>
        public Image GetImage(string name)
        {
            try
            {
                // Looks the name up in the application's resources; a missing name or a value that
                // is not an Image both end in the fallback image, as does a null name, which makes
                // GetObject throw.
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("EarlyEducationMaster.Properties.Resources", typeof(EarlyEducationMaster.Properties.Resources).Assembly);
                var o = rm.GetObject(name);
                if (o == null)
                {
                    throw new Exception();
                }
                else
                {
                    Image myImage = (Image)o;
                    return myImage;
                }
            }
            catch (Exception)
            {
                return Resources._没找到;
            }
        }

        private delegate void LoadMenuDataDelegate();

        public void BindMenuToFromDelegate()
        {
            if (list_menu_big != null)
            {
                this.LoadBigMenuData(flpBigMenu, list_menu_big);
            }
        }
        #endregion
        #region private

        #region 大菜单
        /// <summary>
        /// Draws the entry's icon centered horizontally 5 pixels from the top and the title, cut by
        /// PageValidate.GetSubString to length 8, centered 21 pixels above the bottom. For an
        /// 85-wide tile and a 48-wide icon, the icon starts at x = 42 - 24 = 18.
        /// </summary>
        private void pl_Parent_Paint(object sender, PaintEventArgs e)
        {
            var pl = sender as PictureBox;
            if (pl != null)
            {
                menu item = pl.Tag as menu;
                if (item != null)
                {
                    System.Drawing.Image image = GetImage(item.icoName);
                    e.Graphics.DrawImage(image, e.ClipRectangle.Width / 2 - image.Width / 2, 5, image.Width, image.Height);

                    Font font = new Font("微软雅黑", 10, FontStyle.Regular);
                    //设置颜色 
                    Brush brush = new SolidBrush(Color.FromArgb(48, 185, 206));
                    string strName = PageValidate.GetSubString(item.title, 8).Trim();
                    e.Graphics.DrawString(strName, font, brush, e.ClipRectangle.Width / 2 - e.Graphics.MeasureString(strName, font).Width / 2, e.ClipRectangle.Height - 21);
                    e.Dispose();

                }
            }
        }

        /// <summary>
        /// Child tiles already show the icon as their Image, so this only draws the shortened title
        /// 18 pixels above the bottom.
        /// </summary>
        private void pl_Paint(object sender, PaintEventArgs e)
        {
            var pl = sender as PictureBox;
            if (pl != null)
            {
                menu item = pl.Tag as menu;
                if (item != null)
                {

                    Font font = new Font("微软雅黑", 9, FontStyle.Regular);
                    //设置颜色 
                    Brush brush = new SolidBrush(Color.FromArgb(48, 185, 206));
                    string strName = PageValidate.GetSubString(item.title, 8).Trim();
                    e.Graphics.DrawString(strName, font, brush, e.ClipRectangle.Width / 2 - e.Graphics.MeasureString(strName, font).Width / 2, e.ClipRectangle.Height - 18);
                    e.Dispose();
                }
            }
        }

        private void pl_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pl = sender as PictureBox;
            if (pl != null)
            {
                pl.BackgroundImage = Resources.MouseMoveBg;
            }
        }

        private void pl_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pl = sender as PictureBox;
            if (pl != null)
            {
                pl.BackgroundImage = null;
            }
        }
        #endregion

        #region 子菜单

        /// <summary>
        /// Builds the child tiles once the data step has set list_menu_small; does nothing if it is
        /// null.
        /// </summary>
        public void BindSmallMenuToFromDelegate()
        {
            if (list_menu_small != null)
            {
                LoadSmallMenuData(list_menu_small, panelChildMenu);
            }
        }

        private void pb_menu_Click(object sender, EventArgs e)
        {
            PictureBox tb = sender as PictureBox;
            menu item = tb.Tag as menu;
            if (item != null)
            {
                // An entry with no children is treated as a leaf: its link is used as-is as a type
                // name and that form is shown modally.
                bool isHaveChild = isHaveChildMenu(item.id);

                if (!isHaveChild)
                {
                    try
                    {
                        Type t = Type.GetType(item.link);
                        // If the type cannot be found, t is null and CreateInstance throws; that
                        // and a failed cast to Form both end in the error box below.
                        object obj = Activator.CreateInstance(t);
                        Form fm = (Form)obj;
                        fm.TopLevel = true;
                        fm.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        EarlyEducationMaster.Com.Tools.MsgBox msg = new MsgBox();
                        msg.Show(this, ex.Message, "Ok", "error");
                    }
                }
                else
                {
                    PanelLoading.Visible = true;
                    // Set before the load so LoadSmallMenuData can choose the layout rule for this
                    // parent.
                    ParentCodeName = item.code;
                    lblMenuName.Text = item.title;
                    work.ActionT(delegate
                    {
                        // Children are filtered from the cached list by f_id equal to the clicked
                        // entry's id, with no business-layer call.
                        list_menu_small = LoginInfo.list_menu_all.Where(a => a.f_id == item.id).ToList();

                    }, new LoadMenuDataDelegate(this.BindSmallMenuToFromDelegate));
                }
            }

        }


        private void plAdd_Click(object sender, EventArgs e)
        {
            // The shortcut list holds at most 7 entries; the check runs before the database
            // insert.
            if (LoginInfo.controlNameList.Count >= 7)
            {
                EarlyEducationMaster.Com.Tools.MsgBox msg = new MsgBox();
                msg.Show(this, "快捷菜单最多添加7个，请删除后再添加！", "Ok", "warning");
                return;
            }
            Panel pl = sender as Panel;
            if (pl != null)
            {
                menu item = pl.Tag as menu;
                if (item != null)
                {
                    user_role user_menu = new user_role();
                    user_menu.role_id = item.id;
                    user_menu.user_id = LoginInfo.loginUser.id;

                    // The in-memory list and the badge change only after the insert reports
                    // success, so a failed insert leaves the screen unchanged.
                    bool isSuccess = this.menu_bll.InserUserMenu(user_menu);
                    if (isSuccess)
                    {
                        LoginInfo.controlNameList.Add(item.id, item);
                        // The handler swap turns the same badge into a delete badge without
                        // rebuilding the tile.
                        pl.Click -= new EventHandler(this.plAdd_Click);
                        pl.Click += new EventHandler(this.plDelete_Click);
                        pl.BackgroundImage = Properties.Resources.deleteMenu;
                        // The main window is told about the entry so it can update its shortcut
                        // panel.
                        mm.SetflowLayoutPanelUserMenu(item);
                    }
                }
            }
        }

        private void plDelete_Click(object sender, EventArgs e)
        {
            Panel pl = sender as Panel;
            if (pl != null)
            {
                menu item = pl.Tag as menu;
                if (item != null)
                {
                    // Deletes the user's shortcut row by user id and entry id; the badge and
                    // in-memory list change only on success.
                    bool isSuccess = this.menu_bll.Delete(LoginInfo.loginUser.id, item.id);
                    if (isSuccess)
                    {
                        LoginInfo.controlNameList.Remove(item.id);
                        pl.BackColor = Color.Transparent;
                        pl.BackgroundImage = Properties.Resources.addMenu;
                        pl.Click -= new EventHandler(this.plDelete_Click);
                        pl.Click += new EventHandler(this.plAdd_Click);
                        mm.SetflowLayoutPanelUserMenu(item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any cached menu entry has this id as its f_id; the Where result is
        /// never null, so only the count decides.
        /// </summary>
        public bool isHaveChildMenu(string fid)
        {
            List<menu> list_menu = LoginInfo.list_menu_all.Where(a => a.f_id == fid).ToList();
            if (list_menu == null)
            {
                return false;
            }
            else
            {
                if (list_menu.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private void pb_menu_two_Click(object sender, EventArgs e)
        {
            PictureBox tb = sender as PictureBox;
            menu item = tb.Tag as menu;
            if (item != null)
            {
                try
                {
                    // A child link has the form "TypeName" or "TypeName;argument"; the text after
                    // the first semicolon is passed as the single string argument to the form's
                    // constructor, and any later parts are ignored.
                    string[] links = item.link.Split(';');
                    Type t = Type.GetType(links[0]);
                    object obj;
                    if (links.Length > 1)
                    {
                        obj = Activator.CreateInstance(t, links[1]);
                    }
                    else
                    {
                        obj = Activator.CreateInstance(t);
                    }
                    Form fm = (Form)obj;
                    // The new form is shown only when ValidatorFormOpen.isOpenForm returns true
                    // for its Name.
                    if (ValidatorFormOpen.isOpenForm(fm.Name))
                    {
                        fm.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(fm, true, null);
                        fm.TopLevel = true;
                        // Places the form by ScreenCenter before setting CenterScreen, so both
                        // paths aim at the middle of the primary screen.
                        ScreenCenter(fm);
                        fm.StartPosition = FormStartPosition.CenterScreen;
                        fm.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    EarlyEducationMaster.Com.Tools.MsgBox msg = new MsgBox();
                    msg.Show(this, ex.Message, "Ok", "error");
                }
            }
        }

        private void pl_menu_two_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pl = sender as PictureBox;
            if (pl != null)
            {
                pl.BackgroundImage = Properties.Resources.MouseMoveBg1;
            }
        }

        private void pl_menu_two_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pl = sender as PictureBox;
            if (pl != null)
            {
                pl.BackgroundImage = null;
            }
        }

        #endregion

        #region 居中显示
        public void ScreenCenter(Form fm)
        {
            int x, y;
            // Centers the form in the primary screen's working area. For a 1920x1040 area and an
            // 800x600 form, x = 960 - 400 = 560 and y = 520 - 300 = 220; y uses Bottom, which
            // equals the height when the area starts at the top.
            Rectangle rectScreen = Screen.PrimaryScreen.WorkingArea;
            x = rectScreen.Width / 2 - fm.Width / 2;
            y = Screen.PrimaryScreen.WorkingArea.Bottom / 2 - fm.Height / 2;
            fm.Location = new Point(x, y);
        }
        #endregion

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The cache file is removed first; a failed delete is ignored since isRef still
                // forces a fresh fetch.
                if (System.IO.File.Exists(LoginInfo.cacheFilePath))
                {
                    System.IO.File.Delete(LoginInfo.cacheFilePath);
                }
            }
            catch { }
            // Makes LoadSysteMenu refetch even though the in-memory list is not empty.
            isRef = true;
            PanelLoading.Visible = true;
            buttonRef.Enabled = false;
            this.lblMenuName.Text = "请选择菜单";
            flpBigMenu.Controls.Clear();
            panelChildMenu.Controls.Clear();
            // Reloads the top-level tiles the same way SystemMenu_Load does; the loading image and
            // disabled button are cleared by LoadBigMenuData.
            work.ActionT(() => this.LoadBigMenuList("0"), new LoadMenuDataDelegate(this.BindMenuToFromDelegate));
        }

        #endregion

    }


}
