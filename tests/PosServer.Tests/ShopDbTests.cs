/*
 * Runs handlers through the service container against a PosDb whose procedures return fixed rows,
 * and checks the answers and the settings they leave. Activation stores the shop's public key.
 * Test and ChkFun read the product version and feature flags. Branch and BossHelp return list and
 * master data. A shop with no procedures shows that a missing procedure is reported by name and
 * never executed.
 */
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using PosServer.BLL;
using PosServer.Model;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>Shop activation, connection test, feature check, branch list and system parameter against the SQL Server stand-in, and the rules of the shop database they rest on.</summary>
    public class ShopDbTests
    {
        [Fact]
        public void Shop_activation_connection_test_and_feature_check()
        {
            // Each Proc gives a procedure name, its column definitions and its rows as SQL value
            // lists, e.g. one row '9.1.2', '商云X'.
            using (PosDb db = new PosDb("SD3",
                PosDb.Proc("pr_wxsf_get_prod_ver", "prod_ver varchar(20), prod_name varchar(40)", "'9.1.2', '商云X'"),
                PosDb.Proc("pr_wxsf_get_prod_fun", "fun_support varchar(1), fun_key varchar(20)", "'1', 'vip_charge'", "'0', 'vip_point'")))
            {
                // The activation envelope holds four lines in this order: user id, shop id, modn
                // and public key.
                JObject active = db.Call("MyShop", "Active", new { request_data = DESEncrypt.Encrypt("uSD3\nSD3\nMODN-3\nPUB-3") });
                // The whole answer is the failure message, so a failed activation shows what the
                // handler returned.
                Assert.True(1 == (int)active["Code"], active.ToString());
                Assert.Equal("PUB-3", ConfigBll.SelectCfg("SD3").Rows[0]["pub_key"]);

                // Test returns the single row of pr_wxsf_get_prod_ver as Data.
                JObject test = db.Call("MyShop", "Test", new { });
                Assert.Equal(1, (int)test["Code"]);
                Assert.Equal("9.1.2", (string)test["Data"]["prod_ver"]);
                Assert.Equal("商云X", (string)test["Data"]["prod_name"]);

                // Each fun_key gets the flag of its own row, '1' for vip_charge and '0' for
                // vip_point, read here as an int.
                Assert.Equal(1, (int)db.Call("MyShop", "ChkFun", new { fun_key = "vip_charge" })["Data"]["fun_support"]);
                Assert.Equal(0, (int)db.Call("MyShop", "ChkFun", new { fun_key = "vip_point" })["Data"]["fun_support"]);
            }
        }

        [Fact]
        public void Branch_list_and_system_parameter()
        {
            using (PosDb db = new PosDb("SD5",
                PosDb.Proc("pr_wxsf_branch_get", "oper_type varchar(1), branch_no varchar(10), branch_name varchar(40), provice varchar(20), city varchar(20), branch_address varchar(80), tel varchar(20)",
                    "'1', '0001', '总店', '浙江', '杭州', '文三路1号', '0571-1'", "'1', '0002', '二店', '浙江', '宁波', '中山路2号', '0574-2'"),
                PosDb.Proc("pr_bosshelp_get_sys_parameter", "sys_var_id varchar(20), sys_var_value varchar(20), sys_var_name varchar(20), sys_var_desc varchar(40)",
                    "'pos_round', '2', '抹零', '收银抹零方式'", "'pos_plu', '1', 'PLU', ''")))
            {
                // The procedure has rows for 0001 and 0002, but the answer for branch_no 0002
                // holds only the Ningbo row.
                JObject branches = db.Call("Branch", "GetBranch", new { oper_type = "1", branch_no = "0002" });
                Assert.Equal(1, (int)branches["Code"]);
                Assert.Equal("宁波", (string)branches["Data"]["lstData"].Single()["city"]);

                // GetSysParameter answers with the matching row as a single master object, not as
                // a list.
                JObject param = db.Call("BossHelp", "GetSysParameter", new { sys_var_id = "pos_round" });
                Assert.Equal(1, (int)param["Code"]);
                Assert.Equal("收银抹零方式", (string)param["Data"]["master"]["sys_var_desc"]);
            }
        }

        [Fact]
        public void A_procedure_the_probe_does_not_find_is_answered_as_missing()
        {
            // A PosDb with no procedures, under its own shop id so it shares no settings row with
            // SD5.
            using (PosDb db = new PosDb("SD5P"))
            {
                JObject param = db.Call("BossHelp", "GetSysParameter", new { sys_var_id = "pos_round" });
                Assert.Equal("当前线下版本不支持此功能，缺少存储过程:pr_bosshelp_get_sys_parameter", (string)param["Message"]);
                // The server's log has no exec line, so the handler stops after the existence
                // check and never calls the procedure.
                Assert.DoesNotContain(db.Server.Lines, l => l.Contains("exec pr_bosshelp_get_sys_parameter"));
            }
        }
    }
}
