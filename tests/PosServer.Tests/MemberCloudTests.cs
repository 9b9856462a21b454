using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BossHelper_autouregServer;
using Newtonsoft.Json.Linq;
using PosServer.BLL;
using PosServer.DAL;
using PosServer.Model;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>
    /// Member binding, stored value, points and password against the cloud member service replacement
    /// (stubs/MemberCloud) and the shop database stand-in (stubs/PosDbServer), with the merchant settings the start
    /// reads for each shop from t_sys_system (Program.InitShops -> Member_Yun.InitSystem).
    /// </summary>
    public class MemberCloudTests : IDisposable
    {
        const string Shop = "MC1";
        /// <summary>
        /// One key pair is shared by all tests. Its private XML goes into the shop config, and Rsa
        /// encrypts requests with it, so the service can read them.
        /// </summary>
        static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(1024);
        readonly string stateFile = Path.GetTempFileName();
        readonly StandIn cloud;
        readonly PosDb db;

        public MemberCloudTests()
        {
            int cloudPort = TestSupport.FreePort();
            // Two merchants, each with its own key, offset, levels and cards. Balances are held at
            // a hundredth of the value the tests read back: V001 with 5000 answers 50, and W001
            // with 700 answers 7.
            File.WriteAllText(stateFile, JArray.FromObject(new[] { new {
                merchantId = 1001, key = "0123456789abcdef", offset = "fedcba9876543210",
                levels = new[] { new { levelNo = "wx", levelName = "微信会员", preferentialWay = 2, preferentialDiscount = 95, isDefault = true },
                                 new { levelNo = "gold", levelName = "金卡会员", preferentialWay = 2, preferentialDiscount = 90, isDefault = false } },
                cards = new object[] {
                    new { cardNo = "V001", mobile = "13800000001", memberName = "张三", levelNo = "wx", openIds = new[] { "o-1" }, balance = 5000 },
                    new { cardNo = "V002", mobile = "13800000002", memberName = "李四", levelNo = "wx", openIds = new string[0], balance = 0 } } },
                new { merchantId = 1002, key = "abcdef0123456789", offset = "9876543210fedcba", levels = new[] { new { levelNo = "wx", levelName = "微信会员", preferentialWay = 2, preferentialDiscount = 95, isDefault = true } },
                cards = new object[] { new { cardNo = "W001", mobile = "13900000001", memberName = "赵六", levelNo = "wx", openIds = new string[0], balance = 700 } } } }).ToString());
            cloud = TestSupport.Start("MemberCloud.exe", cloudPort.ToString(), stateFile);
            // The shop's t_sys_system rows give the merchant id, key, offset, branch and
            // DES-encrypted VipUrl. The unique index on wsd_orderno_check makes a second insert of
            // the same order number fail.
            db = new PosDb(Shop,
                "create table t_sys_system (sys_var_id text, sys_var_value text)",
                "insert into t_sys_system values ('merchantId','1001'), ('merchantKey_third','0123456789abcdef'), ('privateSecretOffset_third','fedcba9876543210'), ('g_branch_no','0001'), " +
                "('VipUrl','" + PosServer.BLL.AppContext.DESEncrypt("http://127.0.0.1:" + cloudPort, "") + "')",
                "insert into sysobjects (name, type) values ('wsd_orderno_check', 'U')",
                "create table wsd_orderno_check (orderno text)",
                "create unique index IX_wsd_orderno on wsd_orderno_check (orderno)");
            // MyShop.Active stores modn and pub_key (the .NET XML private key that RsaHelper reads) this way.
            ConfigBll.UpdateCfgAuthCode(new wxsfcfg { shop_user_id = "u" + Shop, shop_id = Shop, active = "1", modn = "m", pub_key = Key.ToXmlString(true) });
            // This must run after the database rows and the config row exist, because it reads the
            // merchant settings for every configured shop.
            Program.InitShops();
        }

        public void Dispose()
        {
            cloud.Dispose();
            db.Dispose();
            File.Delete(stateFile);
        }

        /// <summary>
        /// The lines are joined with newlines and encrypted with PKCS#1 v1.5 padding (OAEP off).
        /// With a 1024-bit key this limits a payload to 117 UTF-8 bytes.
        /// </summary>
        static string Rsa(params string[] lines)
        {
            return Convert.ToBase64String(Key.Encrypt(Encoding.UTF8.GetBytes(string.Join("\n", lines)), false));
        }

        /// <summary>
        /// Sends a Member_Yun request for this shop through the shop database helper and returns
        /// the parsed reply.
        /// </summary>
        JObject Call(string method, object data)
        {
            return db.Call("Member_Yun", method, data);
        }

        /// <summary>
        /// The request fields are the flow number, card, amount, open id, the flow number with a
        /// "W" prefix, and an empty last field. oper_type "0" tops up and "1" spends in the tests
        /// below.
        /// </summary>
        JObject Charge(string operType, string flowNo, string cardId, string amt, string openId)
        {
            return Call("Charge", new { oper_type = operType, request_data = Rsa(flowNo, cardId, amt, openId, "W" + flowNo, "") });
        }

        decimal Balance(string cardId)
        {
            return (decimal)Call("BalanceQuery", new { card_id = cardId })["Data"]["balance"];
        }

        /// <summary>
        /// The order numbers are sorted before they are concatenated, so the arrays in the
        /// assertions are in a fixed order. When the table is empty, group_concat returns no string
        /// and this gives an empty array.
        /// </summary>
        string[] OrderChecks()
        {
            object list = db.Scalar("select group_concat(orderno) from (select orderno from wsd_orderno_check order by orderno)");
            return list is string ? ((string)list).Split(',') : new string[0];
        }

        [Fact]
        public void Bind_binds_the_open_id_and_UnBind_removes_it()
        {
            // Card V002 starts with no open ids, so oper_type "0" binds o-2 to an existing member.
            // The reply carries that member's name and default level name.
            JObject bind = Call("Bind", new { oper_type = "0", shopid = Shop, request_data = Rsa("B1", "V002", "o-2", "13800000002", "", "0") });
            Assert.True(1 == (int)bind["Code"], bind.ToString());
            Assert.Equal("李四", (string)bind["Data"]["vip_name"]);
            Assert.Equal("微信会员", (string)bind["Data"]["type_name"]);

            // The same unbind payload is sent twice. The first call removes o-2, and the second is
            // refused because the card and open id no longer match.
            string unbind = Rsa("V002", "0", "o-2", "1", "", "0", "0");
            JObject first = Call("UnBind", new { request_data = unbind });
            Assert.True(1 == (int)first["Code"], first.ToString());
            Assert.Equal("card_id 和 openid不匹配", (string)Call("UnBind", new { request_data = unbind })["Message"]);
        }

        [Fact]
        public void Bind_registers_a_new_member_at_the_level_it_asks_for()
        {
            // With oper_type "1" the card V003 is not in the state yet, so it is created. type_no
            // "gold" chooses the non-default level, and its name comes back.
            JObject bind = Call("Bind", new { oper_type = "1", shopid = Shop, type_no = "gold", vip_name = "王五", request_data = Rsa("B2", "V003", "o-3", "13800000003", "", "0") });
            Assert.True(1 == (int)bind["Code"], bind.ToString());
            Assert.Equal("金卡会员", (string)bind["Data"]["type_name"]);
        }

        [Fact]
        public void Charge_top_up_then_spend_moves_the_balance_and_writes_the_shop_database()
        {
            // 50 plus 100.00 gives 150. Spending 30 then gives 120.
            JObject topUp = Charge("0", "T0001", "V001", "100.00", "o-1");
            Assert.True(1 == (int)topUp["Code"], topUp.ToString());
            Assert.Equal(150m, Balance("V001"));

            JObject spend = Charge("1", "S0001", "V001", "30", "o-1");
            Assert.True(1 == (int)spend["Code"], spend.ToString());
            Assert.Equal(120m, Balance("V001"));
            // Each charge leaves one check row made of the flow number followed by oper_type, so
            // T0001 with "0" gives T00010 and S0001 with "1" gives S00011.
            Assert.Equal(new[] { "S00011", "T00010" }, OrderChecks());
            Assert.Equal(2, db.Server.Lines.Count(l => l.Contains(" exec pr_wxsf_member_charge_write_mid ")));
        }

        [Fact]
        public void Repeated_order_is_answered_as_done_without_a_second_charge()
        {
            Assert.Equal(1, (int)Charge("0", "T0005", "V001", "10", "o-1")["Code"]);
            // The second identical top-up is answered with Code 1, but the balance stays at 50 +
            // 10 = 60 and only one check row exists.
            JObject again = Charge("0", "T0005", "V001", "10", "o-1");
            Assert.True(1 == (int)again["Code"], again.ToString());
            Assert.Equal(60m, Balance("V001"));
            Assert.Equal(new[] { "T00050" }, OrderChecks());
        }

        [Fact]
        public void A_charge_the_cloud_took_is_not_posted_again_after_the_shop_update_failed()
        {
            // Once this table exists, the test expects the first top-up to report that the shop
            // order update failed.
            db.Scalar("create table pr_wxsf_member_charge_proc_mid (flow_no text)");
            JObject first = Charge("0", "T0009", "V001", "10", "o-1");
            Assert.Equal("云会员-微信储值卡充值更新微商店订单状态失败", (string)first["Message"]);
            // The cloud took the first top-up, so the retry succeeds without charging again: 60
            // rather than 70, with a single check row.
            Assert.Equal(1, (int)Charge("0", "T0009", "V001", "10", "o-1")["Code"]);
            Assert.Equal(60m, Balance("V001"));
            Assert.Equal(new[] { "T00090" }, OrderChecks());
        }

        [Fact]
        public void An_issabmyv7_shop_reads_the_card_balance_from_the_cloud()
        {
            // MC7 is a second shop of kind issabmyv7 on the same database port. Its config row is
            // removed in the finally block so that later tests do not load it.
            TestSupport.AddShop("MC7", PosDb.Auth, db.Port, "issabmyv7");
            ConfigBll.UpdateCfgAuthCode(new wxsfcfg { shop_user_id = "uMC7", shop_id = "MC7", active = "1", modn = "m", pub_key = Key.ToXmlString(true) });
            try
            {
                Program.InitShops();
                // GetIdByMobile takes the merchant id and mobile, RSA-encrypted. The card balance
                // in the reply comes from the cloud: 5000 in the state reads as 50.
                JObject found = TestSupport.Call("Member_Yun", "GetIdByMobile", TestSupport.Request("MC7", PosDb.Auth, new { request_data = Rsa("1001", "13800000001") }));
                Assert.True(1 == (int)found["Code"], found.ToString());
                Assert.Equal(50m, (decimal)found["Data"]["lstData"][0]["mycard_balance"]);
                JObject balance = TestSupport.Call("Member_Yun", "BalanceQuery", TestSupport.Request("MC7", PosDb.Auth, new { card_id = "V001" }));
                Assert.Equal(50m, (decimal)balance["Data"]["balance"]);
            }
            finally
            {
                ConfigBll.DelCfg("MC7");
            }
        }

        [Fact]
        public void Two_shops_each_call_the_cloud_with_their_own_merchant()
        {
            // MC2 has merchant 1002 and its own key, and it reuses the encrypted VipUrl of MC1.
            // InitShops then loads both shops, and each answers with its own merchant's card: V001
            // gives 50 and W001 gives 7.
            using (PosDb other = new PosDb("MC2", "create table t_sys_system (sys_var_id text, sys_var_value text)",
                "insert into t_sys_system values ('merchantId','1002'), ('merchantKey_third','abcdef0123456789'), ('privateSecretOffset_third','9876543210fedcba'), ('g_branch_no','0002'), " +
                "('VipUrl','" + (string)db.Scalar("select sys_var_value from t_sys_system where sys_var_id = 'VipUrl'") + "')"))
            {
                Program.InitShops();
                Assert.Equal(50m, Balance("V001"));
                Assert.Equal(7m, (decimal)other.Call("Member_Yun", "BalanceQuery", new { card_id = "W001" })["Data"]["balance"]);
            }
        }

        [Fact]
        public void A_failed_command_leaves_the_connection_closed_for_the_next()
        {
            // Builds a direct connection to the shop database to check the data layer on its own.
            DbUtility dbUtility = new DbUtility(BLL.BLL.GetConStr(Shop, true, PosDb.Auth));
            // The failing insert must not leave the connection in a state that breaks the next
            // command. The count of 0 shows both that the next query ran and that the table starts
            // empty.
            Assert.ThrowsAny<Exception>(() => dbUtility.ExecuteNonQuery(dbUtility.GetSqlStringCommond("insert into no_such_table values (1)")));
            Assert.Equal(0L, Convert.ToInt64(dbUtility.ExecuteScalar(dbUtility.GetSqlStringCommond("select count(1) from wsd_orderno_check"))));
        }

        [Fact]
        public void Rolled_back_transaction_leaves_no_row()
        {
            DbUtility dbUtility = new DbUtility(BLL.BLL.GetConStr(Shop, true, PosDb.Auth));
            // The insert runs inside this transaction and reports one row. After RollBack,
            // OrderChecks finds none.
            Trans tran = new Trans(dbUtility.connection);
            System.Data.Common.DbCommand cmd = dbUtility.GetSqlStringCommond("insert into wsd_orderno_check values('R1')");
            Assert.Equal(1, dbUtility.ExecuteNonQuery(cmd, tran));
            tran.RollBack();
            Assert.Empty(OrderChecks());
        }

        [Fact]
        public void Spend_beyond_the_balance_is_refused()
        {
            // V001 holds 50, so spending 80 is refused. The balance is unchanged and no check row
            // is written.
            JObject spend = Charge("1", "S0002", "V001", "80", "o-1");
            Assert.Equal(0, (int)spend["Code"]);
            Assert.Equal("会员卡余额不足", (string)spend["Message"]);
            Assert.Equal(50m, Balance("V001"));
            Assert.Empty(OrderChecks());
        }

        [Fact]
        public void Unbound_open_id_is_refused_by_CheckVipOpenID()
        {
            // V002 has no bound open ids, so a top-up with o-1 is refused and its balance stays 0.
            JObject topUp = Charge("0", "T0002", "V002", "10", "o-1");
            Assert.Equal(0, (int)topUp["Code"]);
            Assert.Equal("此会员未注册或未绑定", (string)topUp["Message"]);
            Assert.Equal(0m, Balance("V002"));
        }

        [Fact]
        public void ChargeJava_spend_takes_the_flow_amount_with_its_cents_off_the_card()
        {
            // ChargeJava reads the amount for flow J0001 from wxsf_member_save_list, and the test
            // also creates fn_gethq for the shop side. Here the request is DES-encrypted rather
            // than RSA-encrypted.
            db.Scalar("create table wxsf_member_save_list (flow_no text, amt decimal(12,2), branch_no text)");
            db.Scalar("insert into wxsf_member_save_list values ('J0001', 12.50, null)");
            db.Scalar("create table fn_gethq (branch_no text)");
            db.Scalar("insert into fn_gethq values ('0009')");
            JObject spend = Call("ChargeJava", new { oper_type = "1", request_data = DESEncrypt.Encrypt("J0001\nV001\n12.50\no-1\nWJ0001\n") });
            Assert.True(1 == (int)spend["Code"], spend.ToString());
            // 50 minus the 12.50 of flow J0001 gives 37.5, cents included.
            Assert.Equal(37.5m, Balance("V001"));
        }

        [Fact]
        public void AddPoint_then_PointQuery_and_PointDetail_show_the_points()
        {
            // Two additions, 25 and 10, give 35 both as the current and as the accumulated points.
            JObject add = Call("AddPoint", new { request_data = Rsa("V001", "P1", "25") });
            Assert.True(1 == (int)add["Code"], add.ToString());
            Assert.Equal(1, (int)Call("AddPoint", new { request_data = Rsa("V001", "P2", "10") })["Code"]);

            JObject points = Call("PointQuery", new { card_id = "V001" });
            Assert.Equal(35m, (decimal)points["Data"]["now_acc_num"]);
            Assert.Equal(35m, (decimal)points["Data"]["acc_num"]);

            JObject detail = Call("PointDetail", new { card_id = "V001" });
            Assert.True(1 == (int)detail["Code"], detail.ToString());
            Assert.Equal(2, (int)detail["Data"]["total_count"]);
            // The detail lists the newest flow first: P2 with 10, then P1 with 25.
            Assert.Equal(new[] { "P2", "P1" }, detail["Data"]["lstData"].Select(r => (string)r["flow_no"]));
            Assert.Equal(new[] { 10m, 25m }, detail["Data"]["lstData"].Select(r => (decimal)r["acc_num"]));
        }

        [Fact]
        public void PointDetail_answers_FAILED_when_the_cloud_member_service_is_down()
        {
            cloud.Dispose();
            JObject detail = Call("PointDetail", new { card_id = "V001" });
            Assert.Equal(0, (int)detail["Code"]);
            Assert.Equal("云会员地址连接不上，请稍后重试！", (string)detail["Message"]);
        }

        [Fact]
        public void The_start_leaves_the_licence_gate_shut_for_a_sxposv8_shop()
        {
            TestSupport.AddShop("MC8", PosDb.Auth, db.Port, "sxposv8");
            // InitSucess is cleared before the start. The test expects BalanceQuery for the
            // sxposv8 shop MC8 to be refused by that gate, while MC1 still reads 50.
            ConfigBll.UpdateCfgAuthCode(new wxsfcfg { shop_user_id = "uMC8", shop_id = "MC8", active = "1", modn = "m", pub_key = "k" });
            try
            {
                IssO2O.InitSucess = false;
                Program.InitShops();
                JObject gated = TestSupport.Call("Member_Yun", "BalanceQuery", TestSupport.Request("MC8", PosDb.Auth, new { card_id = "V001" }));
                Assert.Equal(0, (int)gated["Code"]);
                Assert.Equal("IssO2O初始化未成功", (string)gated["Message"]);
                Assert.Equal(50m, Balance("V001"));
            }
            finally
            {
                ConfigBll.DelCfg("MC8");
            }
        }

        [Fact]
        public void HasPwd_answers_and_ChangePwd_changes_the_password_so_the_old_one_is_refused()
        {
            // V001 is expected to already have a password, since HasPwd answers Code 1.
            Assert.Equal(1, (int)Call("HasPwd", new { card_id = "V001" })["Code"]);
            // Fields are card, old password, new password and a flag. The first change with an
            // empty old password succeeds; the second with the same empty old password is refused,
            // because the password is now 654321.
            JObject change = Call("ChangePwd", new { request_data = Rsa("V001", "", "654321", "1") });
            Assert.True(1 == (int)change["Code"], change.ToString());
            JObject again = Call("ChangePwd", new { request_data = Rsa("V001", "", "777777", "1") });
            Assert.Equal(0, (int)again["Code"]);
            Assert.Equal("原密码错误", (string)again["Message"]);
        }

        [Fact]
        public void With_merchant_id_0_the_handlers_answer_without_a_call()
        {
            // With merchant id 0 after a fresh start, the handlers must not reach the cloud. The
            // count of logged cloud lines is taken here and compared at the end.
            db.Scalar("update t_sys_system set sys_var_value = '0' where sys_var_id = 'merchantId'");
            Program.InitShops();
            int before = cloud.Lines.Count;

            JObject topUp = Charge("0", "T0003", "V001", "10", "o-1");
            Assert.Equal("此会员未注册或未绑定", (string)topUp["Message"]);
            // PointQuery through the service container is expected to return null here instead of
            // a reply.
            Assert.Null(new ServiceContainer().GetServiceResult("Member_Yun", "PointQuery", JToken.FromObject(TestSupport.Request(Shop, PosDb.Auth, new { card_id = "V001" }))));
            Assert.Equal(before, cloud.Lines.Count);
        }
    }
}
