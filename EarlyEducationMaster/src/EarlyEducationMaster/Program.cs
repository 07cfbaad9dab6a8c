/*
 * Runs a single-instance WinForms app: a named mutex stops a second copy, one shared login form
 * runs its update check on a background thread while it is shown modally, and a successful login
 * starts a hidden main form under a bare ApplicationContext. ExceptionClass appends exception
 * details to a log file under the startup folder; given a parent window, it also shows a dialog
 * and restarts or exits according to the exception's type or message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EarlyEducationMaster.Com.Login;
using EarlyEducationMaster.Com.Main;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Net;

namespace EarlyEducationMaster
{
  internal static class Program
  {
    static Login loginForm;
    static ApplicationContext context;
    [STAThread]
    private static void Main()
    {
      try
      {  //启动窗体
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        //建立一个互斥体
        Mutex muMutex = new Mutex(true, "启明早教管理大师-登录窗口");
        //验证互斥体建立的是否成功 ture工作
        if (muMutex.WaitOne(0, false))
        {
          //判断是否强制更新
          Thread updateThread = new Thread(new ThreadStart(() =>
          {
            getLoginForm().checkUpdate();
          }));
          // Creating the form here, before the thread starts, makes the thread and the ShowDialog
          // call below share one instance rather than race on the null check in getLoginForm.
          getLoginForm();
          updateThread.Start();
          //获取登录界面
          if (ValidatedLogin())
          {
            Main mainFrom = new Main();
            // The main form is shown, then hidden at zero size; the message loop runs on a context
            // with no form, so it ends only when Application.Exit or ExitThread is called.
            mainFrom.Size = new Size(0, 0);
            mainFrom.Show();
            mainFrom.Visible = false;
            mainFrom.FormBorderStyle = FormBorderStyle.None;
            context = new ApplicationContext();
            Application.Run(context);
          }
        }
        else
        {
          new Com.Tools.MsgBox().Show(null, "启明早教管理大师已在运行中！", "Ok", "warning");
          Application.Exit();
        }


      }
      catch (WebException ex)
      {
        ExceptionClass.ExceptionHandle(ex);
      }


    }
    static bool ValidatedLogin()
    {
      bool bo = false;
      try
      {
        Login lo = getLoginForm();
        // Any result other than OK, or an exception, leaves this false, so Main ends without
        // starting the message loop.
        if (DialogResult.OK == lo.ShowDialog())
        {
          bo = true;
        }
      }
      catch (Exception ex)
      {
        new Com.Tools.MsgBox().Show(null, ex.Message, "Ok", "error");
      }
      return bo;
    }

    static Login getLoginForm()
    {
      if (loginForm == null)
      {
        loginForm = new Login();
      }
      return loginForm;
    }
  }
  public static class ExceptionClass
  {
    public static void ExceptionHandle(Exception ex)
    {
      ExceptionHandle(ex, null);
    }
    public static void ExceptionHandle(Exception ex, IWin32Window parent)
    {
      string msg = "";

      // Only calls with a parent window show a dialog and restart or exit; a null parent just
      // logs.
      if (parent != null)
      {
        msg = "出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
        Exception err = ex;
        if (err != null)
          msg = string.Format(msg + "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                              err.GetType().Name, err.Message, err.StackTrace);
        else
          msg = string.Format("应用程序线程错误:{0}", ex);
        writeLog(msg);
        // Exceptions are matched by their short type name, not by type.
        if (err.GetType().Name.Equals("TimeoutException"))
        {
          new Com.Tools.MsgBox().ShowDialog(parent, err.Message + "\r\r\r\n立即重新登录", "Ok", "error");
          GC.Collect();
          Application.Restart();
        }
        else if (err.GetType().Name.Equals("WebException"))
        {
          if (new Com.Tools.MsgBox().ShowDialog(parent, "发生错误，请停止当前操作并关闭尝试重新登录\n\r\r" + err.Message, "Ok", "error"))
          {
            GC.Collect();
            Application.ExitThread();
            Application.Exit();
          }
        }
        ///数据无法链接
        else if (err.Message.Trim().ToLower().Contains("Unable to connect to any of the specified MySQL hosts".Trim().ToLower()))
        {
          if (new Com.Tools.MessBox().ShowDialog(parent) == DialogResult.OK)
          {
            GC.Collect();
            Application.Exit();
          }
        }
        else
        {
          GC.Collect();
          new Com.Tools.MsgBox().ShowDialog(parent, err.Message, "Ok", "error");
          Application.Exit();
        }
      }
      else
      {
        msg = string.Format("异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                            ex.GetType().Name, ex.Message, ex.StackTrace);
        writeLog(msg);
      }
    }
    /// <summary>
    /// Creates the ErrLog folder if needed and appends to ErrLog.txt, ending each entry with a
    /// separator line.
    /// </summary>
    public static void writeLog(string str)
    {
      if (!Directory.Exists(Application.StartupPath + "\\ErrLog"))
      {
        Directory.CreateDirectory(Application.StartupPath + "\\ErrLog");
      }
      String path = Application.StartupPath + "\\ErrLog\\ErrLog.txt";
      using (StreamWriter sw = new StreamWriter(path, true))
      {
        sw.WriteLine(str);
        sw.WriteLine("---------------------------------------------------------");
        sw.Close();
      }

    }
    /// <summary>
    /// Logs in the same format as the dialog branch, without any dialog.
    /// </summary>
    public static void writeLog(Exception ex)
    {
      string msg = "";

      msg = "出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
      Exception err = ex;
      if (err != null)
        msg = string.Format(msg + "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                            err.GetType().Name, err.Message, err.StackTrace);
      else
        msg = string.Format("应用程序线程错误:{0}", ex);
      writeLog(msg);
    }
  }
}
