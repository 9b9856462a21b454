/*
 * Checks the rows ConfigBll keeps in the settings database and the rules BLL applies when reading
 * them: each row is inserted, found by shop id and by user id, activated, and deleted. The
 * envelope test shows how GetReqData turns the DES-encrypted request_data into ShopID and AuthCode
 * and which messages it throws. The connection test goes through GetConStr's checks in order:
 * missing row, inactive shop, wrong auth code, then success.
 */
using System;
using System.Data;
using PosServer.BLL;
using PosServer.Model;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>The settings store (ConfigBll over wxsfcfg.db) and the envelope and connection rules read from it.</summary>
    public class SettingsStoreTests
    {
        public SettingsStoreTests()
        {
            // xUnit builds a new instance for each test, so CreateCfgDb runs before every test and
            // must cope with a database that already exists.
            ConfigBll.CreateCfgDb();
        }

        [Fact]
        public void Shop_row_is_found_activated_and_deleted()
        {
            // Deleting first clears a row left by an earlier run, so the insert and the count of 1
            // at the end hold.
            ConfigBll.DelCfg("ST1");
            ConfigBll.InsertCfg(new wxsfcfg { shop_id = "ST1", shop_user_id = "user-st1", auth_code = "AC", active = "0", db_ip = "127.0.0.1", db_name = "pos" });

            Assert.Equal("user-st1", ConfigBll.SelectCfg("ST1").Rows[0]["shop_user_id"]);
            Assert.Equal("ST1", ConfigBll.SelectByUserId("user-st1").Rows[0]["shop_id"]);

            // MyShop.Active writes the activation through UpdateCfgAuthCode, keyed by the user id.
            ConfigBll.UpdateCfgAuthCode(new wxsfcfg { shop_user_id = "user-st1", shop_id = "ST1", active = "1", modn = "M1", pub_key = "KEY" });
            // The update matched the row by shop_user_id, and reading it back by shop id shows the
            // same row changed.
            DataRow row = ConfigBll.SelectCfg("ST1").Rows[0];
            Assert.Equal("1", row["active"]);
            Assert.Equal("KEY", row["pub_key"]);

            // DelCfg returns the number of rows removed, here exactly one.
            Assert.Equal(1, ConfigBll.DelCfg("ST1"));
            Assert.Equal(0, ConfigBll.SelectCfg("ST1").Rows.Count);
        }

        [Fact]
        public void Envelope_fills_the_request_and_its_rules_throw()
        {
            Request<MemberBindRequest> good = new Request<MemberBindRequest> { request_data = TestSupport.Envelope("S9", "AUTH") };
            BLL.BLL.GetReqData(good);
            Assert.Equal("S9", good.ShopID);
            Assert.Equal("AUTH", good.AuthCode);

            Assert.Equal("no request_data", Assert.Throws<Exception>(() => BLL.BLL.GetReqData(new Request<MemberBindRequest>())).Message);
            // The timeout lies one minute in the past, while Envelope's default is ten minutes
            // ahead, so only the time check fails.
            Request<MemberBindRequest> late = new Request<MemberBindRequest> { request_data = TestSupport.Envelope("S9", "AUTH", DateTime.Now.AddMinutes(-1)) };
            Assert.StartsWith("TIME OUT", Assert.Throws<Exception>(() => BLL.BLL.GetReqData(late)).Message);
            Request<MemberBindRequest> noShop = new Request<MemberBindRequest> { request_data = TestSupport.Envelope("", "AUTH") };
            Assert.Equal("no ShopID", Assert.Throws<Exception>(() => BLL.BLL.GetReqData(noShop)).Message);
        }

        [Fact]
        public void Connection_string_needs_a_row_an_active_shop_and_its_auth_code()
        {
            ConfigBll.DelCfg("ST2");
            // With no row for ST2, the missing-configuration message comes before any other check.
            Assert.StartsWith("此shopid在助手中没有找到相应配置", Assert.Throws<Exception>(() => BLL.BLL.GetConStr("ST2", true, "AC")).Message);

            ConfigBll.InsertCfg(new wxsfcfg { shop_id = "ST2", shop_user_id = "user-st2", auth_code = "AC", active = "0", db_ip = "127.0.0.1", db_port = "1500", db_name = "pos", db_uid = "sa" });
            Assert.Equal("本地未激活", Assert.Throws<Exception>(() => BLL.BLL.GetConStr("ST2", true, "AC")).Message);

            // The row is matched by user id, and only the active flag is set, so the auth-code
            // check is the next one to fail.
            ConfigBll.UpdateCfgActive(new wxsfcfg { shop_user_id = "user-st2", active = "1" });
            Assert.Equal("授权码错误", Assert.Throws<Exception>(() => BLL.BLL.GetConStr("ST2", true, "OTHER")).Message);
            Assert.Contains("127.0.0.1,1500", BLL.BLL.GetConStr("ST2", true, "ac"));
            ConfigBll.DelCfg("ST2");
        }
    }
}
