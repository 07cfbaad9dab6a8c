using Model.Bean;

namespace EarlyEducationMaster.Tests
{
    /// <summary>The seeded system account (admin / admin, organ code demo) logged in as the login dialog leaves it.</summary>
    internal static class Session
    {
        public const string OrganCode = "demo", UserName = "admin", Password = "admin";

        public static void Admin()
        {
            LoginInfo.loginUser = new BLL.Entity.user().CheckUserLoginReturnModel(UserName, Common.Encrypt.Encode(Password), OrganCode);
            LoginInfo.organInfo = new BLL.Entity.organ().GetModel(LoginInfo.loginUser.organ_id);
            LoginInfo.deployInfo = new BLL.Entity.deploy().GetModel(LoginInfo.loginUser.organ_id);
        }
    }
}
