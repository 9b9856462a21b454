using System;
using System.Linq;
using BossHelper_autouregServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>Jobs 10 to 17 (the member handlers that read the shop database) against the SQL Server stand-in.</summary>
    public class MemberDbTests
    {
        [Fact]
        public void Gift_certificates_and_gifts()
        {
            using (PosDb db = new PosDb("MD10",
                "create table t_sys_system (sys_var_id varchar(40), sys_var_value varchar(200))",
                "insert into t_sys_system values ('merchantId', '2001'), ('VipUrl', '" + PosServer.BLL.AppContext.DESEncrypt("http://127.0.0.1:9", "") + "')",
                "create table pr_wxsf_gift_certificate_ordercan (card_id varchar(10), flow_no varchar(10), giftcert_no varchar(10), gift_money decimal(9,2), begin_date datetime, end_date datetime)",
                "insert into pr_wxsf_gift_certificate_ordercan values ('V1', 'F1', 'G1', 20, '2024-01-01', '2024-12-31'), ('V2', 'F1', 'G9', 5, '2024-01-01', '2024-12-31')",
                "create table pr_wxsf_gift_certificate_query (card_id varchar(10), giftcert_no varchar(10), gift_type_name varchar(20), gift_money decimal(9,2))",
                "insert into pr_wxsf_gift_certificate_query values ('V1', 'G1', '满百减二十', 20), ('V1', 'G2', '生日券', 10)",
                PosDb.Proc("pr_wxsf_orderback_return_giftcert", "orderno varchar(10), code varchar(2), message varchar(20)", "'O1', '1', '退券成功'"),
                PosDb.Proc("pr_wxsf_member_get_info", "oper_type varchar(1), vg_no varchar(10), vg_num integer, vg_vip_num decimal(9,2), vg_bdate datetime, vg_edate datetime, vg_branch_no varchar(10), vg_limit_num integer, vg_name varchar(20)",
                    "'1', 'GF1', 30, 99.5, '2024-05-01', '2024-05-31 23:59:59', '0001', 2, '保温杯'"),
                PosDb.Proc("pr_gift_bag_sale_checknum", "bag_no varchar(10), vip_no varchar(10), item_no varchar(10), presell_num varchar(5), residue_num varchar(5)", "'B1', 'V1', 'I1', '10', '4'")))
            {
                Program.InitShops();
                JToken canUse = db.Member("GiftCertCanUse", new { card_id = "V1", flow_no = "F1", branch_no = "0001", sale_flows = new[] { new { item_no = "I1", qty = 2, amount = 30.5 } } });
                Assert.Equal(new DateTime(2024, 12, 31), (DateTime)canUse["lstData"].Single()["end_date"]);
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_gift_certificate_item_write @flow_no='F1', @item_no='I1', @qty='2', @amount='30.5'"));

                db.Member("SendGiftCertLog", new { lstData = new[] { new { giftcert_no = "G1", gift_money = 20, card_id = "V1", oper_date = "2024-05-01" } } });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_vip_write_certificate_log @giftcert_no='G1'"));

                JObject back = db.Call("Member_Yun", "TeturnOffVoucher", new { orderno = "O1", giftcert_no = "G1" });
                Assert.Equal("退券成功", (string)back["Message"]);
                Assert.Equal(1, (int)back["Code"]);

                JToken gift = db.Member("GetGift", new { }).Value<JArray>("lstData").Single();
                Assert.Equal("保温杯", (string)gift["vg_name"]);
                Assert.Equal("2024-05-31 23:59:59", (string)gift["vg_edate"]);
                Assert.Equal(99.5m, (decimal)gift["vg_vip_num"]);

                Assert.Equal(new[] { "满百减二十", "生日券" }, db.Member("GetRights", new { oper_type = "1", card_id = "V1" })["lstData"].Select(g => (string)g["gift_type_name"]));
                Assert.Equal("4", (string)db.Member("BagSaleQtyQuery", new { bag_no = "B1", card_id = "V1" })["lstData"]["residue_num"]);
            }
        }

        [Fact]
        public void Count_cards()
        {
            using (PosDb db = new PosDb("MD11",
                PosDb.Proc("pr_wxsf_saleflow_jc_query_new", "card_id varchar(10), flow_no varchar(10), item_no varchar(10), item_name varchar(20), jc_qnty decimal(9,2), take_qnty decimal(9,2), left_qty decimal(9,2), oper_date varchar(20)",
                    "'V1', 'S1', 'I1', '游泳课', 10, 3, 7, '2024-04-01'"),
                PosDb.Proc("pr_wxsf_saleflow_jc_detail_query", "flow_no varchar(10), item_no varchar(10), describe varchar(20), branch_name varchar(20), sale_qnty decimal(9,2), oper_date varchar(20)", "'S1', 'I1', '第一次', '总店', 1, '2024-04-02'"),
                PosDb.Proc("pr_wxsf_vip_stored", "code_id varchar(5), code_name varchar(20)", "'01', '游泳'", "'02', '早教'"),
                PosDb.Proc("pr_wxsf_vip_stored_scheme", "server_id varchar(5), server_no varchar(5), code_name varchar(20), server_name varchar(20), consum_amt decimal(9,2), consum_count integer, valid_days integer, stored_flag integer, branch_name varchar(20)",
                    "'01', 'S01', '游泳', '十次卡', 800, 10, 365, 1, '总店'"),
                PosDb.Proc("pr_wxsf_vip_stored_query", "card_id varchar(10), code_name varchar(20), server_no varchar(5), server_name varchar(20), tot_num decimal(9,2), ret_num decimal(9,2), stored_flag integer, branch_name varchar(20), volid_date varchar(20), sheet_no varchar(10)",
                    "'V1', '游泳', 'S01', '十次卡', 10, 6, 1, '总店', '2025-04-01', 'SH1'"),
                PosDb.Proc("pr_wxsf_vip_stored_limit_query", "card_id varchar(10), sheet_no varchar(10), code_name varchar(20), server_no varchar(5), server_name varchar(20), consum_count decimal(9,2), sale_num decimal(9,2), ret_num decimal(9,2), stored_flag integer, branch_name varchar(20), oper_date varchar(20), volid_date varchar(20), memo varchar(20)",
                    "'V1', 'SH1', '游泳', 'S01', '十次卡', 4, 10, 6, 1, '总店', '2024-04-05', '2025-04-01', '周末'"),
                PosDb.Proc("pr_wxsf_write_vip_stored"),
                "create table t_rm_vip_stored (memo1 varchar(20))",
                PosDb.Proc("pr_wxsf_vip_metering_query_new", "card_id varchar(10), vip_name varchar(20), server_name varchar(20), consum_count varchar(5), Ret_num varchar(5)", "'V1', '张三', '十次卡', '4', '6'")))
            {
                Assert.Equal(7m, (decimal)db.Member("GetJc", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["left_qty"]);
                Assert.Equal("游泳课", (string)db.Member("GetJcquery", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["item_name"]);
                Assert.Equal("第一次", (string)db.Member("GetJcDetailquery", new { flow_no = "S1", item_no = "I1" })["lstData"].Single()["describe"]);
                Assert.Equal("早教", (string)db.Member("JiciQuery", new { code_id = "02" })["lstData"].Single()["code_name"]);
                Assert.Equal(800m, (decimal)db.Member("JiciDetailQuery", new { server_id = "01" })["lstData"].Single()["consum_amt"]);
                Assert.Equal(6m, (decimal)db.Member("MyJiciQuery", new { card_id = "V1" })["lstData"].Single()["ret_num"]);
                Assert.Equal("周末", (string)db.Member("MyJiciDetailQuery", new { card_id = "V1", sheet_no = "SH1" })["lstData"].Single()["memo"]);
                Assert.Equal("6", (string)db.Member("VipMeteringQuery", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["Ret_num"]);

                JObject charge = db.Call("Member_Yun", "JiciCharge", new { card_id = "V1", server_id = "01", server_no = "S01", branch_no = "0001", wx_no = "WX2" });
                Assert.Equal("写入成功", (string)charge["Message"]);
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_write_vip_stored @card_id='V1', @wx_no='WX2'"));
            }
        }

        [Fact]
        public void JiciCharge_refuses_a_sheet_already_written()
        {
            using (PosDb db = new PosDb("MD11W", PosDb.Proc("pr_wxsf_write_vip_stored"),
                "create table t_rm_vip_stored (memo1 varchar(20))", "insert into t_rm_vip_stored values ('WX1')"))
            {
                JObject charge = db.Call("Member_Yun", "JiciCharge", new { card_id = "V1", server_id = "01", server_no = "S01", branch_no = "0001", wx_no = "WX1" });
                Assert.Equal("该单已写入线下", (string)charge["Message"]);
                Assert.DoesNotContain(db.Server.Lines, l => l.Contains("exec pr_wxsf_write_vip_stored"));
            }
        }

        [Fact]
        public void Labels_and_tags()
        {
            using (PosDb db = new PosDb("MD12",
                "create table pr_wxsf_vip_get_lable (card_id varchar(10), tag_name varchar(20))",
                "insert into pr_wxsf_vip_get_lable values ('V1', '爱运动'), ('V1', '宝妈'), ('V2', '学生')",
                PosDb.Proc("pr_wxsf_vip_tag", "code_id varchar(5), code_name varchar(20), type_name varchar(20)", "'T1', '宝妈', '人群'")))
            {
                db.Member("WriteLabel", new { lstData = new[] { new { card_id = "V1", tag_name = "爱运动" } } });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_vip_write_lable @card_id='V1', @tag_name='爱运动'"));
                Assert.Equal(new[] { "爱运动", "宝妈" }, db.Member("GetLabel", new { card_id = "V1" })["lstData"].Select(t => (string)t["tag_name"]));
                Assert.Equal("人群", (string)db.Member("GetVipTag", new { })["lstData"].Single()["type_name"]);
            }
        }

        [Fact]
        public void Branch_sales()
        {
            using (PosDb db = new PosDb("MD17",
                PosDb.Proc("pr_wxsf_branch_saleobj", "d_sale_money decimal(12,2), m_saleobj_yieldrate decimal(9,4)", "1200.5, 0.8125"),
                PosDb.Proc("pr_wxsf_branch_vipobj", "d_newvip integer, m_obj_newvip integer", "3, 40"),
                PosDb.Proc("pr_wxsf_branch_saleinfo", "branch_no varchar(10), barach_name varchar(20), m_sale_money decimal(12,2)", "'0001', '总店', 36000", "'0002', '二店', 18000.25")))
            {
                object day = new { today = "2024-04-10", branch_nolist = "0001,0002" };
                Assert.Equal(0.8125m, (decimal)db.Member("BranchSaleCompletionRate", day)["lstData"].Single()["m_saleobj_yieldrate"]);
                Assert.Equal(40m, (decimal)db.Member("BranchLachineCompletionRate", day)["lstData"].Single()["m_obj_newvip"]);
                Assert.Equal(18000.25m, (decimal)db.Member("BranchSaleDetail", day)["lstData"][1]["m_sale_money"]);
            }
        }
    }
}
