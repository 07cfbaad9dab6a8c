using Model.Bean;

namespace EarlyEducationMaster.Tests
{
    /// <summary>Logs in as the seeded system account the way Splash and Login do (db/seed.sql, README).</summary>
    internal static class Session
    {
        public const string OrganCode = "demo";
        public const string Password = "admin123";

        public static void Login()
        {
            if (LoginInfo.loginUser != null) return;
            LoginInfo.loginUser = new BLL.Entity.user().CheckUserLoginReturnModel("admin", Common.Encrypt.Encode(Password), OrganCode);
            LoginInfo.organInfo = new BLL.Entity.organ().GetModel(LoginInfo.loginUser.organ_id);
            LoginInfo.deployInfo = new BLL.Entity.deploy().GetModel(LoginInfo.loginUser.organ_id);
        }
    }
}
