using Model.Bean;

namespace EarlyEducationMaster.Tests
{
    /// <summary>Login state as the login screen leaves it (Splash and Login.cs), for the seeded accounts.</summary>
    internal static class Session
    {
        /// <summary>The organ code of the seeded organ (db/seed.sql).</summary>
        public const string OrganCode = "demo";

        /// <summary>Logs in the seeded system account "admin" of organ "demo".</summary>
        public static void Admin()
        {
            // The seed stores Common.Encrypt.Encode(password); the login compares the encoded text.
            string encoded = (string)Db.Scalar("select login_password from user where login_name='admin'");
            As(new BLL.Entity.user().CheckUserLoginReturnModel("admin", encoded, OrganCode));
        }

        /// <summary>Sets the logged-in user and its organ and settings.</summary>
        public static void As(Model.Entity.user user)
        {
            LoginInfo.loginUser = user;
            LoginInfo.organInfo = new BLL.Entity.organ().GetModel(user.organ_id);
            LoginInfo.deployInfo = new BLL.Entity.deploy().GetModel(user.organ_id);
        }
    }
}
