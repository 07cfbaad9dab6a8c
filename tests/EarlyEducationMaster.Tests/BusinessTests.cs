/*
 * Exercises the business layer against a live database. It covers a login with an encoded password
 * and an organ code, the result codes of the licence check for a staff user, and whether GetModel
 * sees a change made by Update. Each test that writes rows deletes them in a finally block, so a
 * failing assertion still removes them.
 */
using System;
using Common;
using Xunit;

namespace EarlyEducationMaster.Tests
{
    /// <summary>The business layer as Splash and the screens call it.</summary>
    public class BusinessTests
    {
        [Fact]
        public void SeededSystemAccountLogsInWithEncodedPasswordAndOrganCode()
        {
            var u = new BLL.Entity.user();
            // Expects a seeded account admin under organ code demo. The password goes in already
            // encoded by Encrypt.Encode, and a wrongly encoded one must give null.
            Model.Entity.user admin = u.CheckUserLoginReturnModel("admin", Encrypt.Encode("admin"), "demo");
            Assert.NotNull(admin);
            Assert.True(admin.Is_system);
            Assert.Equal(0, admin.is_lock);
            Assert.Null(u.CheckUserLoginReturnModel("admin", Encrypt.Encode("wrong"), "demo"));
        }

        [Fact]
        public void LicenceRuleRefusesStaffWithoutAValidEffectiveRow()
        {
            var u = new BLL.Entity.user();
            var staff = new Model.Entity.user { id = "licence-staff", organ_id = "organ-licence-test" };
            // With no effective row for organ-licence-test yet, the result is "3", the same code
            // as the expired licence below; a null user gives "4".
            Assert.Equal("3", u.CheckUserEffective(staff));
            Assert.Equal("4", u.CheckUserEffective(null));
            DateTime today = DateTime.Today;
            try
            {
                // Each call replaces the organ's licence row. A licence ending in 100 days must
                // give "1", one ending in 15 days "2", and one that ended yesterday "3".
                Licence(today.AddDays(-10), today.AddDays(100));
                Assert.Equal("1", u.CheckUserEffective(staff));
                Licence(today.AddDays(-10), today.AddDays(15));
                Assert.Equal("2", u.CheckUserEffective(staff));
                Licence(today.AddDays(-10), today.AddDays(-1));
                Assert.Equal("3", u.CheckUserEffective(staff));
            }
            finally
            {
                Db.Exec("delete from effective where organ_id='organ-licence-test'");
            }
        }

        private static void Licence(DateTime begin, DateTime end)
        {
            // Deleting first leaves exactly one effective row for the organ, so each check sees
            // only the date range just inserted.
            Db.Exec("delete from effective where organ_id='organ-licence-test'");
            Db.Exec("insert into effective(id,organ_id,begindate,enddate,is_effective,createdate) values(@p0,'organ-licence-test',@p1,@p2,'1',now())",
                Guid.NewGuid().ToString(), begin, end);
        }

        [Fact]
        public void UpdateDropsTheCachedModel()
        {
            var bll = new BLL.Entity.hour_log();
            var log = new Model.Entity.hour_log { id = Guid.NewGuid().ToString(), baby_arrange_id = "a", curricula_table_id = "t1", signtime = DateTime.Now };
            bll.Add(log);
            try
            {
                // Reading t1 and then t2 after Update shows that GetModel does not hand back the
                // model as it was before the update.
                Assert.Equal("t1", bll.GetModel(log.id).curricula_table_id);
                log.curricula_table_id = "t2";
                Assert.True(bll.Update(log));
                Assert.Equal("t2", bll.GetModel(log.id).curricula_table_id);
            }
            finally
            {
                bll.Delete(log.id);
            }
        }
    }
}
