using System.Windows.Forms;
using Model.Bean;

namespace EarlyEducationMaster.Tests
{
    /// <summary>
    /// Logs the seeded system account in as Splash and Login do (CheckUserLoginReturnModel with the encoded
    /// password, then the organ and its settings).
    /// </summary>
    internal static class Session
    {
        public const string OrganCode = "demo";
        public const string Password = "admin";

        public static void Login()
        {
            if (LoginInfo.loginUser != null) return;
            LoginInfo.loginUser = new BLL.Entity.user().CheckUserLoginReturnModel("admin", Common.Encrypt.Encode(Password), OrganCode);
            LoginInfo.organInfo = new BLL.Entity.organ().GetModel(LoginInfo.loginUser.organ_id);
            LoginInfo.deployInfo = new BLL.Entity.deploy().GetModel(LoginInfo.loginUser.organ_id);
            LoginInfo.cacheFilePath = System.IO.Path.Combine(Application.StartupPath, "menu.dat");
        }
    }
}
