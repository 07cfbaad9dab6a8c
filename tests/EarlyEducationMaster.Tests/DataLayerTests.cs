/*
 * Runs the data-access objects that DALFactory.DataAccess creates straight against the MySQL
 * database. It covers adding, reading, logging in with and deleting a user, reading menus for the
 * seeded admin, looking up dictionary items by code, and a bad query surfacing as MySqlException.
 */
using System;
using System.Data;
using System.Linq;
using DALFactory;
using MySql.Data.MySqlClient;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>The data layers as the program joins them: DALFactory loads DAL.MySql by ConfigHelper.path.</summary>
    public class DataLayerTests
    {
        [Fact]
        public void UserWrittenThroughTheFactoryLogsInWithItsOrganCode()
        {
            var dal = DataAccess.CreateUser();
            var u = new Model.Entity.user
            {
                id = Guid.NewGuid().ToString(), name = "测试员", login_name = "dal_" + DateTime.Now.Ticks % 100000,
                login_password = "pw", organ_id = "organ-demo", phone = "", email = "", createdate = DateTime.Now
            };
            Assert.True(dal.Add(u));
            try
            {
                Assert.Equal("测试员", dal.GetModel(u.id).name);
                // The same login succeeds with organ code demo for a user whose organ_id is
                // organ-demo. It gives null under any other code.
                Assert.Equal(u.id, dal.CheckUserLoginReturnModel(u.login_name, "pw", "demo").id);
                Assert.Null(dal.CheckUserLoginReturnModel(u.login_name, "pw", "other-organ"));
            }
            finally
            {
                dal.Delete(u.id);
            }
        }

        [Fact]
        public void SystemAccountSeesTheSeededMenus()
        {
            // Sets the static LoginInfo.loginUser to the seeded admin before the menu query; the
            // value stays set after this test ends.
            Model.Bean.LoginInfo.loginUser = DataAccess.CreateUser().GetModel("user-admin");
            DataSet ds = DataAccess.CreateMenu().GetManuListByUIDAndFID("user-admin", "");
            Assert.Contains(ds.Tables[0].Rows.Cast<DataRow>(), r => r["f_id"].ToString() == "0");
            Assert.Contains(ds.Tables[0].Rows.Cast<DataRow>(), r => r["link"].ToString().StartsWith("EarlyEducationMaster.Com."));
        }

        [Fact]
        public void DictionaryItemsAreFoundByCode()
        {
            DataSet ds = DataAccess.CreateDict_code_item().GetCodeItemByCode("FamilyRelation");
            Assert.NotEmpty(ds.Tables[0].Rows);
            Assert.Empty(DataAccess.CreateDict_code_item().GetCodeItemByCode("no-such-code").Tables[0].Rows);
        }

        [Fact]
        public void BadStatementRaisesMySqlException()
        {
            Assert.Throws<MySqlException>(() => DBUtility.DalAction.GetHelper().Query("select nope from no_such_table"));
        }
    }
}
