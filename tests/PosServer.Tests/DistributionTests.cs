using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>The distribution handlers against the SQL Server stand-in.</summary>
    public class DistributionTests
    {
        /// <summary>
        /// Fails with the method name and the whole answer when Code is not 1, so a broken handler
        /// shows its message; otherwise hands back only Data.
        /// </summary>
        static JToken Call(PosDb db, string method, object data)
        {
            JObject r = db.Call("Distribution", method, data);
            Assert.True(1 == (int)r["Code"], method + ": " + r);
            return r["Data"];
        }

        [Fact]
        public void Plan_income_records_order_counts_cash_team_and_level()
        {
            using (PosDb db = new PosDb("DS18",
                PosDb.Proc("pr_wxsf_distribution_plan", "plan_no varchar(10), plan_name varchar(20), vip_level varchar(5), starttime varchar(20), endtime varchar(20), operateman varchar(10), operatetime varchar(20), checker varchar(10), checktime varchar(20), memo varchar(20), distribution_type varchar(2), percentage_type varchar(2), deduct_rate1 decimal(9,2)",
                    "'P1', '春季分销', '1', '2024-03-01', '2024-05-31', 'ad', '2024-02-20', 'ck', '2024-02-21', '', '1', '2', 0.15"),
                PosDb.Proc("pr_wxsf_distribution_plan_detail", "plan_no varchar(10), no varchar(10), name varchar(20), percentage varchar(10)", "'P1', 'I01', '奶粉', '5'", "'P1', 'I02', '尿裤', '3'"),
                PosDb.Proc("pr_wxsf_distribution_income", "cardid varchar(10), commission varchar(10), settlement varchar(10), income varchar(10)", "'D001', '88.50', '60', '28.5'"),
                PosDb.Proc("pr_wxsf_distribution_incomerecord", "cardid varchar(10), cash_time varchar(20), cash_amount varchar(10), total integer, totalamount real", "'D001', '2024-04-01', '20', 2, 35.5", "'D001', '2024-04-09', '15.5', 2, 35.5"),
                PosDb.Proc("pr_wxsf_distribution_ordercount", "cardid varchar(10), settlement_count integer, cashing_count integer, cashed_count integer, expired_count integer", "'D001', 3, 1, 4, 0"),
                PosDb.Proc("pr_wxsf_distribution_cash", "cardid varchar(10), retval varchar(5), retmessing varchar(40)", "'D001', '1', '提现已受理'"),
                PosDb.Proc("pr_wxsf_distribution_myteam", "cardid varchar(10), totalnum varchar(5), todaynum varchar(5), monthnum varchar(5), total integer", "'D001', '2', '0', '1', 2"),
                "create table pr_wxsf_distribution_myteam_2 (cardid varchar(10), mobile varchar(20), addtime varchar(20))",
                "insert into pr_wxsf_distribution_myteam_2 values ('D001', '13900000001', '2024-04-02'), ('D001', '13900000002', '2024-03-15')",
                PosDb.Proc("pr_wxsf_distribution_relationship", "cardid varchar(10), highercardid varchar(10), level varchar(5)", "'D001', 'D000', '2'")))
            {
                // The plan row and its two detail rows (I01, I02) should come back as one object
                // with the details under planproducts, in the seeded order.
                JToken plan = Call(db, "PlanQuery", new { plan_no = "P1" });
                Assert.Equal("春季分销", (string)plan["plan_name"]);
                // Seeded as 0.15 in a decimal(9,2) column and compared as the decimal 0.15.
                Assert.Equal(0.15m, (decimal)plan["deduct_rate1"]);
                Assert.Equal(new[] { "奶粉", "尿裤" }, plan["planproducts"].Select(p => (string)p["name"]));
                // The detail rows have no percentage_type column, so the "2" expected here is the
                // plan row's percentage_type, copied onto each product.
                Assert.Equal("2", (string)plan["planproducts"][0]["percentage_type"]);

                // Seeded as the text '88.50', so the trailing zero survives only if the handler
                // passes the value on as a string.
                Assert.Equal("88.50", (string)Call(db, "IncomeQuery", new { cardid = "D001" })["commission"]);

                // Both record rows carry total 2 and totalamount 35.5 (20 + 15.5); the handler is
                // expected to lift these to Data and list the rows under lstData, where index 1 is
                // the second seeded row.
                JToken records = Call(db, "IncomeRecordQuery", new { cardid = "D001", starttime = "2024-04-01", endtime = "2024-04-30", pageindex = 1, pagesize = 10 });
                Assert.Equal(2, (int)records["total"]);
                Assert.Equal(35.5m, (decimal)records["totalamount"]);
                Assert.Equal("15.5", (string)records["lstData"][1]["cash_amount"]);

                Assert.Equal(4, (int)Call(db, "OrderStateQuery", new { cardid = "D001" })["cashed_count"]);

                JToken cash = Call(db, "CashIncome", new { cardid = "D001", amount = "10" });
                Assert.Equal("提现已受理", (string)cash["retmessing"]);

                // total 2 and monthnum '1' come from the seeded myteam row, while lstData holds
                // the rows of the _2 table: index 1 is the second inserted one, mobile
                // 13900000002.
                JToken team = Call(db, "MyTeamQuery", new { cardid = "D001", pageindex = 1, pagesize = 10 });
                Assert.Equal(2, (int)team["total"]);
                Assert.Equal("1", (string)team["monthnum"]);
                Assert.Equal("13900000002", (string)team["lstData"][1]["mobile"]);

                Assert.Equal("D000", (string)Call(db, "IncomeLevelQuery", new { cardid = "D001" })["highercardid"]);
            }
        }

        [Fact]
        public void OrderQuery_reads_both_result_sets_and_the_total_output()
        {
            // Of three order rows one belongs to D002; the two D001 rows carry total 7 though only
            // two orders are seeded, so total is a returned value and not a row count.
            using (PosDb db = new PosDb("DS18O",
                PosDb.Proc("pr_wxsf_distribution_orderdetails", "cardid varchar(10), orderno varchar(10), pay_amount varchar(10), royalty_amount varchar(10), state varchar(2), pay_time varchar(20), settlement_time varchar(20), cash_time varchar(20), total integer",
                    "'D001', 'O1', '100', '5', '1', '2024-04-01 10:00', '', '', 7", "'D001', 'O2', '60', '3', '2', '2024-04-03 11:00', '2024-04-10', '', 7", "'D002', 'O3', '9', '1', '1', '', '', '', 1"),
                "create table pr_wxsf_distribution_orderdetails_2 (orderno varchar(10), item_no varchar(10), item_name varchar(20), item_price varchar(10), sale_price varchar(10), count integer, item_specs varchar(10))",
                "insert into pr_wxsf_distribution_orderdetails_2 values ('O1', 'I01', '奶粉', '60', '55', 1, '900g'), ('O1', 'I02', '尿裤', '50', '45', 1, 'L'), ('O2', 'I01', '奶粉', '60', '60', 1, '900g')"))
            {
                JToken orders = Call(db, "OrderQuery", new { cardid = "D001", pageindex = 1, pagesize = 10, status = "" });
                Assert.Equal(7, (int)orders["total"]);
                // Only O1 and O2 are expected, so the D002 order O3 must be left out of lstData.
                Assert.Equal(new[] { "O1", "O2" }, orders["lstData"].Select(o => (string)o["orderno"]));
                // Detail rows are matched to orders by orderno: O1 gets the two items 奶粉 and 尿裤,
                // O2 only the 900g 奶粉, which the Single check below relies on.
                Assert.Equal(new[] { "奶粉", "尿裤" }, orders["lstData"][0]["details"].Select(d => (string)d["item_name"]));
                Assert.Equal("2024-04-10", (string)orders["lstData"][1]["settlement_time"]);
                Assert.Equal("900g", (string)orders["lstData"][1]["details"].Single()["item_specs"]);
            }
        }
    }
}
