/*
 * Runs the member handlers behind the Member_Yun interface against a database seeded fresh for
 * each test. Each test builds a PosDb, which writes sysobjects and syscolumns plus the given
 * tables and procedure rows into a SQLite file, starts PosDbServer.exe over it on a free port, and
 * registers and activates the shop. Handlers get anonymous request objects: Member requires Code 1
 * and returns Data, while Call returns the whole reply so Code and Message can be checked. Reads
 * are compared with the seeded rows, and writes with the exec statements recorded in Server.Lines.
 * Disposing the PosDb stops the server, drops the shop config, resets Member_Yun.MerchantId and
 * deletes the file.
 */
using System;
using System.Linq;
using BossHelper_autouregServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>The member handlers that read the shop database, against the SQL Server stand-in.</summary>
    public class MemberDbTests
    {
        /// <summary>
        /// Covers the gift-certificate handlers, the gift list, member rights and gift-bag
        /// quantities. It is the only test here that seeds t_sys_system and calls
        /// Program.InitShops.
        /// </summary>
        [Fact]
        public void Gift_certificates_and_gifts()
        {
            // Each test uses its own shop code and database file, and the using block makes
            // Dispose run even when an assertion fails. PosDb.Proc inserts a sysobjects row of
            // type 'P' and, when columns are given, creates a table of the same name holding the
            // rows. The VipUrl setting is stored already passed through AppContext.DESEncrypt.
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
                // This runs after the PosDb constructor has registered and activated MD10, so the
                // shop and its t_sys_system rows (merchantId, VipUrl) exist when it runs.
                // PosDb.Dispose later resets Member_Yun.MerchantId to 0.
                Program.InitShops();
                // The ordercan table holds two rows for flow F1, one each for V1 and V2. The
                // Single() below holds only if the lookup for card V1 leaves the V2 row out.
                JToken canUse = db.Member("GiftCertCanUse", new { card_id = "V1", flow_no = "F1", branch_no = "0001", sale_flows = new[] { new { item_no = "I1", qty = 2, amount = 30.5 } } });
                Assert.Equal(new DateTime(2024, 12, 31), (DateTime)canUse["lstData"].Single()["end_date"]);
                // Each sale_flows entry is expected as one exec of the item-write procedure. The
                // numbers are sent quoted as text: qty 2 becomes '2' and amount 30.5 becomes
                // '30.5'. The parameters must appear in exactly this order.
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_gift_certificate_item_write @flow_no='F1', @item_no='I1', @qty='2', @amount='30.5'"));

                // Only the start of the log exec is checked: the procedure name followed first by
                // @giftcert_no. The later parameters built from gift_money, card_id and oper_date
                // are not asserted.
                db.Member("SendGiftCertLog", new { lstData = new[] { new { giftcert_no = "G1", gift_money = 20, card_id = "V1", oper_date = "2024-05-01" } } });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_vip_write_certificate_log @giftcert_no='G1'"));

                // Call is used rather than Member so the test reads Code and Message itself. The
                // seeded code column is the text '1', and the reply carries it as the number 1.
                JObject back = db.Call("Member_Yun", "TeturnOffVoucher", new { orderno = "O1", giftcert_no = "G1" });
                Assert.Equal("退券成功", (string)back["Message"]);
                Assert.Equal(1, (int)back["Code"]);

                // Here lstData is an array with exactly one gift row, so GetGift must return all
                // seeded rows without filtering.
                JToken gift = db.Member("GetGift", new { }).Value<JArray>("lstData").Single();
                Assert.Equal("保温杯", (string)gift["vg_name"]);
                // The end datetime comes back as a string formatted to the second. Meanwhile
                // vg_vip_num stays a number, and 99.5 reads back as the decimal 99.5.
                Assert.Equal("2024-05-31 23:59:59", (string)gift["vg_edate"]);
                Assert.Equal(99.5m, (decimal)gift["vg_vip_num"]);

                // Both V1 rows come back in their seeded order. Sequence equality would fail if
                // the order changed or if an extra row appeared.
                Assert.Equal(new[] { "满百减二十", "生日券" }, db.Member("GetRights", new { oper_type = "1", card_id = "V1" })["lstData"].Select(g => (string)g["gift_type_name"]));
                // For BagSaleQtyQuery, lstData is a single object, not an array. Of the presell
                // quantity '10', the residue '4' is returned as text.
                Assert.Equal("4", (string)db.Member("BagSaleQtyQuery", new { bag_no = "B1", card_id = "V1" })["lstData"]["residue_num"]);
            }
        }

        /// <summary>
        /// Covers the count-card handlers: counted items, their details, stored-value schemes, the
        /// member's own count cards, metering, and the JiciCharge write. None of them needs
        /// InitShops or t_sys_system.
        /// </summary>
        [Fact]
        public void Count_cards()
        {
            // t_rm_vip_stored is created empty here, so JiciCharge finds no earlier write for the
            // wx_no it is given.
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
                // left_qty 7 is the seeded value (10 bought, 3 taken) and is read back as is, not
                // recomputed. It comes back as a decimal because the column is decimal(9,2).
                Assert.Equal(7m, (decimal)db.Member("GetJc", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["left_qty"]);
                Assert.Equal("游泳课", (string)db.Member("GetJcquery", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["item_name"]);
                Assert.Equal("第一次", (string)db.Member("GetJcDetailquery", new { flow_no = "S1", item_no = "I1" })["lstData"].Single()["describe"]);
                // pr_wxsf_vip_stored holds codes '01' and '02'. Single() returning the second name
                // shows that the code_id "02" request narrows the result to the matching row.
                Assert.Equal("早教", (string)db.Member("JiciQuery", new { code_id = "02" })["lstData"].Single()["code_name"]);
                Assert.Equal(800m, (decimal)db.Member("JiciDetailQuery", new { server_id = "01" })["lstData"].Single()["consum_amt"]);
                // ret_num 6 is what remains of tot_num 10 on sheet SH1. The limit query below,
                // keyed by that sheet, reports consum_count 4.
                Assert.Equal(6m, (decimal)db.Member("MyJiciQuery", new { card_id = "V1" })["lstData"].Single()["ret_num"]);
                Assert.Equal("周末", (string)db.Member("MyJiciDetailQuery", new { card_id = "V1", sheet_no = "SH1" })["lstData"].Single()["memo"]);
                Assert.Equal("6", (string)db.Member("VipMeteringQuery", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["Ret_num"]);

                // WX2 has no row in t_rm_vip_stored, so the handler goes on to call the write
                // procedure. The exec is expected to start with @card_id and @wx_no in that order.
                JObject charge = db.Call("Member_Yun", "JiciCharge", new { card_id = "V1", server_id = "01", server_no = "S01", branch_no = "0001", wx_no = "WX2" });
                Assert.Equal("写入成功", (string)charge["Message"]);
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_write_vip_stored @card_id='V1', @wx_no='WX2'"));
            }
        }

        /// <summary>
        /// Mirrors the JiciCharge step of Count_cards. When t_rm_vip_stored already has a memo1
        /// equal to the request's wx_no, the handler answers with a refusal message and never calls
        /// the write procedure.
        /// </summary>
        [Fact]
        public void JiciCharge_refuses_a_sheet_already_written()
        {
            // The only seeded row is memo1 = 'WX1', which matches the wx_no sent below.
            using (PosDb db = new PosDb("MD11W", PosDb.Proc("pr_wxsf_write_vip_stored"),
                "create table t_rm_vip_stored (memo1 varchar(20))", "insert into t_rm_vip_stored values ('WX1')"))
            {
                // Call is used instead of Member because this reply's Code is not asserted, only
                // its Message.
                JObject charge = db.Call("Member_Yun", "JiciCharge", new { card_id = "V1", server_id = "01", server_no = "S01", branch_no = "0001", wx_no = "WX1" });
                Assert.Equal("该单已写入线下", (string)charge["Message"]);
                // No exec of the write procedure may appear anywhere in the server log. The
                // duplicate check therefore has to come before any write.
                Assert.DoesNotContain(db.Server.Lines, l => l.Contains("exec pr_wxsf_write_vip_stored"));
            }
        }

        /// <summary>
        /// Covers writing a member label, reading a member's labels, and listing the tag catalogue.
        /// </summary>
        [Fact]
        public void Labels_and_tags()
        {
            // pr_wxsf_vip_get_lable is seeded as a plain table, not through Proc. It holds two
            // rows for V1 and one for V2.
            using (PosDb db = new PosDb("MD12",
                "create table pr_wxsf_vip_get_lable (card_id varchar(10), tag_name varchar(20))",
                "insert into pr_wxsf_vip_get_lable values ('V1', '爱运动'), ('V1', '宝妈'), ('V2', '学生')",
                PosDb.Proc("pr_wxsf_vip_tag", "code_id varchar(5), code_name varchar(20), type_name varchar(20)", "'T1', '宝妈', '人群'")))
            {
                // Each lstData entry becomes one exec of the label-write procedure, with card_id
                // first and then tag_name.
                db.Member("WriteLabel", new { lstData = new[] { new { card_id = "V1", tag_name = "爱运动" } } });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_vip_write_lable @card_id='V1', @tag_name='爱运动'"));
                // Only V1's two labels return, in seeded order; V2's row must be excluded.
                Assert.Equal(new[] { "爱运动", "宝妈" }, db.Member("GetLabel", new { card_id = "V1" })["lstData"].Select(t => (string)t["tag_name"]));
                Assert.Equal("人群", (string)db.Member("GetVipTag", new { })["lstData"].Single()["type_name"]);
            }
        }

        /// <summary>
        /// Covers the salesman handlers end to end: listing, member lookup and rebinding, openid
        /// update, task registers, rankings, plans and awards.
        /// </summary>
        [Fact]
        public void Salesmen()
        {
            // The extra syscolumns rows list @type as a parameter of pr_wxsf_vip_saleman_update
            // and @d_sheet_no as a parameter of pr_wxsf_saleman_task_register. Both procedures are
            // seeded with no result table.
            using (PosDb db = new PosDb("MD13",
                PosDb.Proc("pr_wxsf_saleman_info", "oper_type varchar(1), sale_id varchar(10), sale_name varchar(20), branch_name varchar(20)", "'1', 'S1', '王敏', '总店'", "'1', 'S2', '李静', '二店'"),
                PosDb.Proc("pr_wxsf_saleman_vip_query", "saleman_id varchar(10), card_id varchar(10), vip_name varchar(20), mobile varchar(20), type_name varchar(20)", "'S1', 'V1', '张三', '13800000001', '金卡'"),
                PosDb.Proc("pr_wxsf_vip_saleman_update"), "insert into syscolumns select id, '@type' from sysobjects where name = 'pr_wxsf_vip_saleman_update'",
                PosDb.Proc("pr_wxsf_write_saleman_openid", "result varchar(1), oper_id varchar(10)", "'Y', 'S1'"),
                PosDb.Proc("pr_wxsf_vip_get_operid", "oper_id varchar(10), card_id varchar(10)", "'S2', 'V1'"),
                PosDb.Proc("pr_wxsf_saleman_task_register"), "insert into syscolumns select id, '@d_sheet_no' from sysobjects where name = 'pr_wxsf_saleman_task_register'",
                PosDb.Proc("pr_wxsf_saleman_task_vip", "sheet_no varchar(10), sale_id varchar(10), card_id varchar(10), vip_name varchar(20), Status varchar(2)", "'T1', 'S1', 'V1', '张三', '0'"),
                PosDb.Proc("pr_wxsf_vip_salesman_rankings", "sale_id varchar(10), sale_name varchar(20), ratio decimal(9,4), cur_amount decimal(12,2)", "'S1', '王敏', 0.35, 5200", "'S2', '李静', 0.2, 3100"),
                PosDb.Proc("pr_wxsf_vip_saleman_plan", "oper_id varchar(10), n_vip_num decimal(9,2), f_sale_amt decimal(12,2)", "'S1', 12, 30000"),
                PosDb.Proc("pr_wxsf_vip_award_query", "oper_id varchar(10), sale_name varchar(20), cur_amount decimal(12,2), lead_percent varchar(10)", "'S1', '王敏', 180.5, '60%'"),
                PosDb.Proc("pr_wxsf_vip_yesterday_award", "cur_amount varchar(10), user_id varchar(10)", "'66.6', 'S1'"),
                PosDb.Proc("pr_wxsf_saleman_check_schedule", "user_id varchar(10), deduct_way varchar(2), deduct_amt decimal(9,2), flow_id varchar(10)", "'S1', '1', 8.8, 'FL1'")))
            {
                // Both salesmen with oper_type '1' return in seeded order.
                Assert.Equal(new[] { "王敏", "李静" }, db.Member("GetSaleman", new { oper_type = "1" })["lstData"].Select(s => (string)s["sale_name"]));
                Assert.Equal("金卡", (string)db.Member("GetBySaleman", new { saleman_id = "S1", card_id = "V1", vip_name = "张三", mobile = "13800000001" })["lstData"].Single()["type_name"]);
                // The request gives card_id first, but the exec below expects @oper_id, then
                // @card_id, then @type. Parameter order is set by the handler, not by the request.
                db.Member("SalemanUpdate", new { card_id = "V1", oper_id = "S2", type = "1" });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_vip_saleman_update @oper_id='S2', @card_id='V1', @type='1'"));
                // The openid procedure returns result 'Y' for S1, and the reply's Message is
                // expected to be the success text.
                Assert.Equal("更新成功", (string)db.Call("Member_Yun", "UpdateSaleman", new { oper_id = "S1", openid = "o-9" })["Message"]);
                // For VipBindSaleman, Data carries oper_id directly rather than inside lstData. S2
                // is the salesman seeded as bound to V1.
                Assert.Equal("S2", (string)db.Member("VipBindSaleman", new { card_id = "V1" })["oper_id"]);
                // The reply carries a talk_update flag beside lstData, and "1" is expected here.
                // The one task member row for sheet T1 comes back in lstData.
                JToken ofSaleman = db.Member("VipOfSaleman", new { sheet_no = "T1", sale_id = "S1" });
                Assert.Equal("1", (string)ofSaleman["talk_update"]);
                Assert.Equal("张三", (string)ofSaleman["lstData"].Single()["vip_name"]);
                // Index [0] relies on row order. S1 (ratio 0.35) was seeded before S2 (0.2), so
                // the first row is S1's.
                Assert.Equal(0.35m, (decimal)db.Member("GetSalemanRanking", new { from = "2024-04-01", to = "2024-04-30" })["lstData"][0]["ratio"]);
                Assert.Equal(30000m, (decimal)db.Member("GetSalemanPlan", new { oper_id = "S1", oper_type = "0" })["lstData"].Single()["f_sale_amt"]);
                Assert.Equal("60%", (string)db.Member("SalemanAwardQuery", new { oper_id = "S1" })["lstData"].Single()["lead_percent"]);
                // For YestodayAwardBySaleman, Data is a single object, and cur_amount keeps its
                // text form "66.6".
                Assert.Equal("66.6", (string)db.Member("YestodayAwardBySaleman", new { oper_id = "S1" })["cur_amount"]);
                Assert.Equal(8.8m, (decimal)db.Member("GetGoldTaskYyt", new { oper_id = "S1" })["lstData"].Single()["deduct_amt"]);
            }
        }

        /// <summary>
        /// Covers talk tasks, goal tasks, task registers and execution, the market sale tasks, and
        /// visit writing and types.
        /// </summary>
        [Fact]
        public void Salesman_tasks_and_visits()
        {
            // Unlike in Salesmen, the task-register procedure here also has a result table (done =
            // 1), besides its @d_sheet_no parameter row.
            using (PosDb db = new PosDb("MD14",
                PosDb.Proc("pr_wxsf_saleman_task", "sale_id varchar(10), sheet_no varchar(10), task_content varchar(40), total_num integer, finish_num integer", "'S1', 'T1', '回访新会员', 10, 4"),
                PosDb.Proc("pr_wxsf_vip_goal_mission", "oper_id varchar(10), target_data decimal(12,2), goal_data decimal(12,2), flow_id integer", "'S1', 50000, 21000, 3"),
                PosDb.Proc("pr_wxsf_saleman_getlist_register", "plan_no varchar(10), card_id varchar(10), sheet_no varchar(10), talk_result varchar(20)", "'T1', 'V1', 'R1', '已到店'"),
                PosDb.Proc("pr_wxsf_saleman_task_register", "done integer", "1"), "insert into syscolumns select id, '@d_sheet_no' from sysobjects where name = 'pr_wxsf_saleman_task_register'",
                PosDb.Proc("pr_wxsf_market_saletask", "saleman varchar(20), m_saleman_amount varchar(10), m_saleman_yieldrate varchar(10)", "'王敏', '5200', '0.52'"),
                PosDb.Proc("pr_wxsf_market_saleman_saletask", "saleman_id varchar(10), m_sale_indicators varchar(10), y_sale_indicators varchar(10)", "'S1', '10000', '120000'"),
                PosDb.Proc("pr_wxsf_vip_write_visit"),
                PosDb.Proc("pr_wxsf_visit_type_query", "visit_typeno varchar(5), visit_type varchar(20)", "'01', '电话回访'")))
            {
                Assert.Equal(4, (int)db.Member("SalemanTalkTask", new { sale_id = "S1" })["lstData"].Single()["finish_num"]);
                // For SalemanGoalTask, lstData is one object, not an array. Here 21000 of the
                // 50000 target is reached, on flow_id 3.
                JToken goal = db.Member("SalemanGoalTask", new { oper_id = "S1" })["lstData"];
                Assert.Equal(50000m, (decimal)goal["target_data"]);
                Assert.Equal(21000m, (decimal)goal["goal_data"]);
                Assert.Equal(3, (int)goal["flow_id"]);
                Assert.Equal("已到店", (string)db.Member("SalemanGetTaskRegister", new { plan_no = "T1", card_id = "V1" })["lstData"].Single()["talk_result"]);
                // The request uses the capitalised keys Sale_id, Card_id and Call_type. Its
                // sheet_no is expected to reach the procedure as @d_sheet_no.
                db.Member("SalemanExecuteTask", new { sheet_no = "T1", Sale_id = "S1", Card_id = "V1", Call_type = "1", Status = "1" });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_saleman_task_register") && l.Contains("@d_sheet_no='T1'"));
                // This handler takes camel-case paging keys (pageIndex, pageSize) and a
                // branchNoList string, unlike the lower-case pageindex used elsewhere.
                Assert.Equal("0.52", (string)db.Member("AllSalemanSaletask", new { pageIndex = 1, pageSize = 10, branchNoList = "0001" })["lstData"].Single()["m_saleman_yieldrate"]);
                // Data is the seeded row itself, so y_sale_indicators is read from Data directly,
                // not from lstData.
                Assert.Equal("120000", (string)db.Member("SalemanSaletask", new { SaleManId = "S1" })["y_sale_indicators"]);
                // The exec must start with @card_id='V1' and also carry @visit_type. The visit
                // type text is sent unchanged.
                db.Member("WriteVisit", new { card_id = "V1", visit_type = "电话回访", visit_date = "2024-04-10" });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_vip_write_visit @card_id='V1'") && l.Contains("@visit_type='电话回访'"));
                Assert.Equal("电话回访", (string)db.Member("VisitTypeQuery", new { })["lstData"].Single()["visit_type"]);
            }
        }

        /// <summary>
        /// Covers writing an evaluation with its item scores, and reading pending, finished and
        /// per-service and per-item evaluations from the member's side and the salesman's side.
        /// </summary>
        [Fact]
        public void Evaluations()
        {
            using (PosDb db = new PosDb("MD15",
                PosDb.Proc("pr_wxsf_write_vip_evaluate"), PosDb.Proc("pr_wxsf_write_vip_evaluate_item"),
                PosDb.Proc("pr_wxsf_vip_sale_evaluate", "card_id varchar(10), flow_no varchar(10), item_no varchar(10), item_name varchar(20), sale_name varchar(20)", "'V1', 'F1', 'I1', '游泳课', '王敏'", "'V1', 'F1', 'I2', '早教课', '王敏'"),
                PosDb.Proc("pr_wxsf_evaluate_query", "card_id varchar(10), flow_no varchar(10), item_name varchar(20), branch_name varchar(20)", "'V1', 'F0', '奶粉', '二店'"),
                PosDb.Proc("pr_wxsf_evaluate_env_detail", "card_id varchar(10), flow_no varchar(10), score_env varchar(2)", "'V1', 'F0', '5'"),
                PosDb.Proc("pr_wxsf_evaluate_item_detail", "card_id varchar(10), flow_no varchar(10), item_name varchar(20), score varchar(2)", "'V1', 'F0', '奶粉', '4'"),
                PosDb.Proc("pr_wxsf_eva_saleman_query", "oper_id varchar(10), flow_no varchar(10), vip_name varchar(20), score_sve varchar(2), item_name varchar(20)", "'S1', 'F0', '张三', '5', '奶粉'"),
                PosDb.Proc("pr_wxsf_eva_saleman_itemquery", "oper_id varchar(10), flow_no varchar(10), item_name varchar(20), score varchar(2)", "'S1', 'F0', '奶粉', '3'")))
            {
                // The master part goes to the evaluate procedure and each lstData entry to the
                // item procedure. The log line checked below ends with " commit", so the writes
                // are sent as a committed batch.
                db.Member("VipWriteEvaluate", new { master = new { orderno = "F0", score_env = "5", oper_man = "V1" }, lstData = new[] { new { orderno = "F0", item_no = "I9", score = "4" } } });
                Assert.Contains(db.Server.Lines, l => l.Contains("exec pr_wxsf_write_vip_evaluate_item") && l.Contains("@item_no='I9'"));
                Assert.Contains(db.Server.Lines, l => l.EndsWith(" commit"));
                // Two sale rows share flow F1. Single() with a two-entry itemList shows that the
                // rows are grouped by flow, each item nested under its order.
                JToken wait = db.Member("VipEvaluateWait", new { card_id = "V1" })["lstData"].Single();
                Assert.Equal(new[] { "游泳课", "早教课" }, wait["itemList"].Select(i => (string)i["item_name"]));
                Assert.Equal("二店", (string)db.Member("VipEvaluateAlready", new { card_id = "V1" })["lstData"].Single()["branch_name"]);
                Assert.Equal("5", (string)db.Member("VipEvaluateByServiceDetail", new { card_id = "V1", flow_no = "F0" })["lstData"].Single()["score_env"]);
                Assert.Equal("4", (string)db.Member("VipEvaluateByItemDetail", new { card_id = "V1", flow_no = "F0" })["lstData"].Single()["score"]);
                // The salesman's service evaluation comes back as one row, with an item_saleman
                // list nested inside it. That list holds one item name.
                JToken ser = db.Member("SalemanLookSerEvaluate", new { oper_id = "S1" })["lstData"].Single();
                Assert.Equal("张三", (string)ser["vip_name"]);
                Assert.Equal("奶粉", (string)ser["item_saleman"].Single()["item_name"]);
                Assert.Equal("3", (string)db.Member("SalemanLookItemEvaluate", new { oper_id = "S1" })["lstData"].Single()["score"]);
            }
        }

        /// <summary>
        /// Covers member analysis reports: category query, baby-age and member structures, birthday
        /// ranking, monthly comparison, course, sale details, sale flows and spending ranking.
        /// </summary>
        [Fact]
        public void Member_analysis()
        {
            // pr_vip_info_condition_new holds two V1 rows that differ only in code_name.
            // pr_wxsf_vip_sale_flow holds two lines of flow F1 with the same real_amt of 344.
            using (PosDb db = new PosDb("MD16",
                PosDb.Proc("pr_vip_info_condition_new", "card_id varchar(10), vip_name varchar(20), sale_amt decimal(12,2), code_name varchar(20)", "'V1', '张三', 880, '奶粉'", "'V1', '张三', 880, '尿裤'"),
                PosDb.Proc("pr_vip_structure_age_query", "cond_id varchar(5), cond_name varchar(20), vip_num integer", "'1', '0-1岁', 12"),
                PosDb.Proc("pr_vip_structure_age_query_detail", "cond_type varchar(5), card_id varchar(10), vip_name varchar(20)", "'1', 'V2', '李四'"),
                PosDb.Proc("pr_wxsf_baby_birthday_ranking_new", "oper_id varchar(10), card_id varchar(10), day_num integer", "'S1', 'V1', 3"),
                PosDb.Proc("pr_vip_saleman_report", "sale_man varchar(10), sale_name varchar(20), vip_new decimal(9,2)", "'S1', '王敏', 7"),
                PosDb.Proc("pr_vip_sturcture_detail", "code_id varchar(5), card_id varchar(10), mobile varchar(20)", "'N', 'V3', '13700000003'"),
                PosDb.Proc("pr_wxsf_statics_data", "oper_id varchar(10), vip_money_1 decimal(12,2)", "'S1', 1234.5"),
                PosDb.Proc("pr_wxsf_vip_course", "card_id varchar(10), gift_type_name varchar(20), diff_day integer", "'V1', '生日券', 15"),
                PosDb.Proc("pr_wxsf_vip_sale_detail", "card_id varchar(10), item_name varchar(20), sale_money decimal(12,2)", "'V1', '奶粉', 299"),
                PosDb.Proc("pr_wxsf_vip_sale_cls", "card_id varchar(10), item_clsno varchar(5), item_clsname varchar(20)", "'V1', '01', '奶粉类'"),
                PosDb.Proc("pr_wxsf_vip_sale_flow", "card_id varchar(10), flow_no varchar(10), real_amt decimal(12,2), item_name varchar(20), sale_qty decimal(9,2)", "'V1', 'F1', 344, '奶粉', 1", "'V1', 'F1', 344, '湿巾', 3"),
                PosDb.Proc("pr_wxsf_vip_rank_info_new", "card_id varchar(10), vip_name varchar(20), sale_money decimal(12,2)", "'V1', '张三', 6800")))
            {
                // The two V1 rows merge into one, and their code_name values are joined in seeded
                // order with a comma and no space.
                Assert.Equal("奶粉,尿裤", (string)db.Member("MyVipQuery", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["code_name"]);
                Assert.Equal(12, (int)db.Member("BabyAgeStruct", new { sale_man = "S1" })["lstData"].Single()["vip_num"]);
                Assert.Equal("李四", (string)db.Member("VipBabyAgeStructDetail", new { cond_type = "1" })["lstData"].Single()["vip_name"]);
                Assert.Equal(3, (int)db.Member("BabybirthdayRanking", new { oper_id = "S1", pageindex = 1, pagesize = 10 })["lstData"].Single()["day_num"]);
                Assert.Equal(7m, (decimal)db.Member("VipStruct", new { sale_man = "S1" })["lstData"].Single()["vip_new"]);
                Assert.Equal("13700000003", (string)db.Member("VipStructDetail", new { code_id = "N" })["lstData"].Single()["mobile"]);
                Assert.Equal(1234.5m, (decimal)db.Member("VipMonthCompare", new { oper_id = "S1" })["lstData"].Single()["vip_money_1"]);
                Assert.Equal(15, (int)db.Member("VipCourse", new { card_id = "V1" })["lstData"].Single()["diff_day"]);
                Assert.Equal(299m, (decimal)db.Member("VipSaleDetailQuery", new { card_id = "V1" })["lstData"].Single()["sale_money"]);
                Assert.Equal("奶粉类", (string)db.Member("VipSaleSituationQuery", new { card_id = "V1" })["lstData"].Single()["item_clsname"]);
                // The two F1 rows merge into one flow. Its real_amt 344 is taken once, and each
                // row's item becomes an entry of lstDetail.
                JToken flow = db.Member("GetVipSaleFlow", new { card_id = "V1" })["lstData"].Single();
                Assert.Equal(344m, (decimal)flow["real_amt"]);
                Assert.Equal(new[] { "奶粉", "湿巾" }, flow["lstDetail"].Select(d => (string)d["item_name"]));
                Assert.Equal(6800m, (decimal)db.Member("GetVipSaleRanking", new { card_id = "V1", pageindex = 1, pagesize = 10 })["lstData"].Single()["sale_money"]);
            }
        }

        /// <summary>
        /// Covers the three branch reports, each called with the same date and the same
        /// comma-separated branch list.
        /// </summary>
        [Fact]
        public void Branch_sales()
        {
            using (PosDb db = new PosDb("MD17",
                PosDb.Proc("pr_wxsf_branch_saleobj", "d_sale_money decimal(12,2), m_saleobj_yieldrate decimal(9,4)", "1200.5, 0.8125"),
                PosDb.Proc("pr_wxsf_branch_vipobj", "d_newvip integer, m_obj_newvip integer", "3, 40"),
                PosDb.Proc("pr_wxsf_branch_saleinfo", "branch_no varchar(10), barach_name varchar(20), m_sale_money decimal(12,2)", "'0001', '总店', 36000", "'0002', '二店', 18000.25")))
            {
                // One request object is reused for all three calls, so each handler must accept
                // today and branch_nolist under exactly these names.
                object day = new { today = "2024-04-10", branch_nolist = "0001,0002" };
                Assert.Equal(0.8125m, (decimal)db.Member("BranchSaleCompletionRate", day)["lstData"].Single()["m_saleobj_yieldrate"]);
                Assert.Equal(40m, (decimal)db.Member("BranchLachineCompletionRate", day)["lstData"].Single()["m_obj_newvip"]);
                // Index [1] is the second seeded branch, '0002'. Its 18000.25 checks that two
                // decimal places survive the round trip.
                Assert.Equal(18000.25m, (decimal)db.Member("BranchSaleDetail", day)["lstData"][1]["m_sale_money"]);
            }
        }
    }
}
