/*
 * Holds the static login splash state: one background STA thread runs a progress form, and the
 * login routine pushes status text to it. Show starts the thread, Status writes to whichever form
 * type was created, and Close marshals that form's KillMe back onto its own thread before clearing
 * the shared fields. Login first syncs the server clock, then checks the credentials, lock flag
 * and expiry, and shows a message box for each failure. It returns true only on the success paths.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BLL.Entity;
using Model.Bean;
using Model.ServiceTime;
using EarlyEducationMaster.Config;
using EarlyEducationMaster.Com.Tools;
using MySql.Data.MySqlClient;
using TimerClass;

namespace EarlyEducationMaster.Com.Main
{
    public class Splash
    {
        /// <summary>
        /// Shared clock source; GetServerTime reads it before every login attempt.
        /// </summary>
        public static ServiceTime webServerTimer = new ServiceTime();
        private static Common.WorkerHelper worker = new Common.WorkerHelper();

      /// <summary>
      /// Sent together with UserName and the encoded password to CheckUserLoginReturnModel.
      /// </summary>
      private static string _OrganCodeID;

      public static string OrganCodeID
      {
          get { return Splash._OrganCodeID; }
          set { Splash._OrganCodeID = value; }
      }

      /// <summary>
      /// The splash form currently running. It is null when none exists, and Show, Close and Status
      /// all test it before acting.
      /// </summary>
      private static Form mpf = null;
      private static Thread splashThread = null;
      private static string _UserName = "";

      public static string UserName
      {
          get { return Splash._UserName; }
          set { Splash._UserName = value; }
      }
      private static string _PassWord = "";

      public static string PassWord
      {
          get { return Splash._PassWord; }
          set { Splash._PassWord = value; }
      }
      /// <summary>
      /// Runs on the splash thread. Application.Run blocks until the form closes. If building or
      /// running MainProgressForm throws, MainProgressForm1 is used instead.
      /// </summary>
      private static void ShowThread()
      {
          try
          {
              mpf = new Com.Main.MainProgressForm();
              Application.Run(mpf);
          }
          catch
          {
              mpf = new Com.Login.MainProgressForm1();
              Application.Run(mpf);
          }
      }
      public static void Show()
      {
          try
          {
              // Returns early when a form is already assigned. Because mpf is set later on the new
              // thread, it stays null until ShowThread runs.
              if (mpf != null)
              {
                  return;
              }
                splashThread = new Thread(new ThreadStart(ShowThread));

              // A background thread does not keep the process alive on exit, and Windows Forms
              // needs an STA thread for its message loop.
              splashThread.IsBackground = true;
              splashThread.SetApartmentState(ApartmentState.STA);
              splashThread.Start();
          }
          catch (Exception ex)
          {
              ExceptionClass.ExceptionHandle(ex, null);
          }
      }
      public static void Close()
      {
          // Does nothing unless Show started a thread and that thread has created its form.
          if (splashThread == null)
          {
              return;
          }
          if (mpf == null)
          {
              return;
          }
          try
          {
              // The Name decides which form type to cast to. Invoke runs KillMe on the thread that
              // owns the form.
              if (mpf.Name.Equals("MainProgressForm"))
              {
                  mpf.Invoke(new EventHandler((mpf as Com.Main.MainProgressForm).KillMe));

              }
              else
              {
                  mpf.Invoke(new EventHandler((mpf as Com.Login.MainProgressForm1).KillMe));
              }
          }
          catch (Exception ex)
          {
              ExceptionClass.ExceptionHandle(ex, null);
          }

          // Both fields are cleared even when Invoke failed, so a later Show can start a fresh
          // splash.
          splashThread = null;
          mpf = null;
      }
      /// <summary>
      /// Writes are silently dropped when no splash exists. Reads in that case log an
      /// InvalidOperationException and then throw it.
      /// </summary>
      public static string Status
      {
          set
          {
              if (mpf == null)
              {
                  return;
              }

              if (mpf.Name.Equals("MainProgressForm"))
              {
                  (mpf as Com.Main.MainProgressForm).StatusInfo = value;
              }
              else
              {
                  (mpf as Com.Login.MainProgressForm1).StatusInfo = value;
              }
          }
          get
          {
              if (mpf == null)
              {
                  ExceptionClass.ExceptionHandle(new InvalidOperationException("Splash Form not onscreen"), null);
                  throw new InvalidOperationException("Splash Form not onscreen");

              }

              if (mpf.Name.Equals("MainProgressForm"))
              {
                  return (mpf as Com.Main.MainProgressForm).StatusInfo;
              }
              else
              {
                  return (mpf as Com.Login.MainProgressForm1).StatusInfo;
              }
              
          }
      }

      /// <summary>
      /// Sync the server clock, encode the password, look the user up, then check the lock flag and
      /// expiry. Any failure shows a message box and leaves the result false.
      /// </summary>
      public static bool Login()
      {
          try
          {
              // Errors here are swallowed so a clock problem never blocks login.
              GetServerTime();
          }
          catch
          {
          }

          bool result = false;
          try
          {
              user u = new user();
              string password = PassWord;
              // The password is encoded only when checkRequired accepts it; otherwise the raw
              // value is passed through.
              if (Validator.checkRequired(PassWord))
              {
                  password = Common.Encrypt.Encode(PassWord);
              }
              System.Threading.Thread.Sleep(300);
              Status = UserName + "，正在登录系统";

              Model.Entity.user user = u.CheckUserLoginReturnModel(UserName, password, OrganCodeID);
                
              if (user!=null)
              {
                  // The user is stored before the lock and expiry checks, so it stays set even
                  // when login is refused.
                  LoginInfo.loginUser = user;
                  Status = "登录成功，正在验证数据";
                  if (user.is_lock == 0)
                  {
                      // System users skip the effectiveness check and succeed at once.
                      if (!user.Is_system)
                      {
                          string batchType = u.CheckUserEffective(user);
                          // "1" and "2" both succeed, and "2" also shows a warning first. "4" and
                          // any other code fail, each with a different error message.
                          if ("1".Equals(batchType) || "2".Equals(batchType))
                          {
                              if ("2".Equals(batchType))
                              {
                                  new MsgBox().Show(null, "该账号即将到期，请联系客户主管！", "Ok", "warning");
                              }
                              result = true;
                          }
                          else if ("4".Equals(batchType))
                          {
                              new MsgBox().Show(null, "用户信息读取失败！", "Ok", "error");
                          }
                          else
                          {
                              new MsgBox().Show(null, "该账号已到期，请联系客户主管！", "Ok", "error");
                          }
                      }
                      else
                      {
                          result = true;
                      }
                  }
                  else
                  {
                      new MsgBox().Show(null, "该用户已锁定！", "Ok", "error");
                  }
              }
              else
              {
                  new MsgBox().Show(null, "账号或密码错误！", "Ok", "error");
              }
          }
          catch (TimeoutException ex)
          {
              new MsgBox().Show(null, "请求接服务器失败！" + ex.Message, "Ok", "error");
          }
          catch (MySqlException mysqlex)
          {
              new MsgBox().Show(null, "请求接服务器数据出现异常，异常代码！" + mysqlex.Message, "Ok", "error");
          }
          catch (Exception ex)
          {
              new MsgBox().Show(null,"请求接服务器失败！"+ex.Message, "Ok", "error");
          }
          return result;
      }
      
      /// <summary>
      /// If the server time cannot be read, the local clock is used so that SystemTimer always gets
      /// a value.
      /// </summary>
      private static void GetServerTime()
      {
          try
          {
              webServerTimer.GetServiceTime();
              TimerClass.SystemTimer.serverDateTimer = webServerTimer.GetServiceTime();
              TimerClass.SystemTimer.SetServerDateTimer();
          }
          catch
          {
              TimerClass.SystemTimer.serverDateTimer = DateTime.Now;
              TimerClass.SystemTimer.SetServerDateTimer();
          }
      }
    }
}
