// Stand-in for the cloud member service that Member_Yun calls over HTTP (Member_Yun.CloudService.cs AuthenticationAES/Post).
// MemberCloud.exe <port> <state.json>: an HTTP server on http://127.0.0.1:<port>/ that takes {"merchantId":..,"data":"<base64>"},
// decrypts data with AES-CBC-PKCS7 (key and IV: UTF-8 of the merchant's key and offset in the state file), reads paramData
// and answers {"returnCode":1000 (success) or 2000,"message":..,"dataInfo":..}, or total/records for the order queries.
// The state file is a JSON array of merchants {merchantId, key, offset, levels[], cards[]}; the work is done in memory on
// cards with their open ids and passwords, levels with a default one, finance balances (cents) and score accounts with
// their orders. Each request's path is printed on stdout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MemberCloud
{
    public class Merchant { public long merchantId; public string key, offset; public List<Level> levels = new List<Level>(); public List<Card> cards = new List<Card>(); }

    public class Level { public string levelNo, levelName; public int preferentialWay; public decimal preferentialDiscount; public bool isDefault; }

    public class Card
    {
        public string cardNo, mobile, memberAccount, memberName, memberBirthday, email, password, levelNo;
        public int memberSex, status = 1;
        public List<string> openIds = new List<string>();
        public long balance;
        public decimal surplusScore, accruedScore, haveUsedScore;
        public List<JObject> financeOrders = new List<JObject>(), scoredOrders = new List<JObject>();
    }

    static class Program
    {
        const string User = "basic-program/user-service/app/", Finance = "member/finance-service/app/", Scored = "member/scored-service/app/scored/";
        static List<Merchant> merchants;

        static readonly Dictionary<string, Func<Merchant, JObject, JObject>> paths = new Dictionary<string, Func<Merchant, JObject, JObject>>
        {
            ["member/system-service/app/user/member/addMemberOffline"] = AddMember,
            [User + "account/bindMemberCard"] = (m, p) => OnCard(m, p, "memberCardNo", c => { if (!c.openIds.Contains(S(p, "appAccount"))) c.openIds.Add(S(p, "appAccount")); return Ok(); }),
            [User + "account/unbindAppAccount"] = (m, p) => OnCard(m, p, "vipCode", c => c.openIds.Remove(S(p, "openId")) ? Ok() : Fail("会员未绑定此账号")),
            [User + "account/queryCardAccount"] = (m, p) => OnCard(m, p, "cardNo", c => c.openIds.Contains(S(p, "openID")) ? Ok(Info(m, c)) : Fail("会员未绑定此账号")),
            [User + "memberinfo/queryCardDetailByNo"] = (m, p) => OnCard(m, p, "cardNo", c => Ok(Info(m, c))),
            [User + "memberinfo/updateMemberInfoByApp"] = UpdateMember,
            [User + "memberinfo/checkCardPwd"] = (m, p) => OnCard(m, p, "cardNo", c => (c.password ?? "") == S(p, "cardPwd") ? Ok() : Fail("密码错误")),
            [User + "memberinfo/updateCardPwd"] = (m, p) => OnCard(m, p, "cardNo", c =>
            {
                if ((c.password ?? "") != S(p, "oldPassword")) return Fail("原密码错误");
                c.password = S(p, "newPassword");
                return Ok();
            }),
            [User + "memberinfo/queryMemberCardByCardNo"] = (m, p) => Ok(Info(m, Find(m, S(p, "cardNo")))),
            [User + "memberinfo/queryMemberCardByMobile"] = (m, p) =>
            {
                string mobile = S(p, "telephone") != "" ? S(p, "telephone") : S(p, "mobile"), openId = S(p, "openid");
                List<Card> found = m.cards.Where(c => (mobile != "" || openId != "") && (mobile == "" || c.mobile == mobile) && (openId == "" || c.openIds.Contains(openId))).ToList();
                return Ok(found.Count == 0 ? null : new JArray(found.Select(c => Info(m, c))));
            },
            [User + "memberinfo/queryMemberCardByCardNoAndMobile"] = (m, p) =>
            {
                string no = S(p, "cardNo"), mobile = S(p, "telephone");
                return Ok(Info(m, m.cards.Find(c => (no != "" || mobile != "") && (no == "" || c.cardNo == no) && (mobile == "" || c.mobile == mobile))));
            },
            [User + "memberinfo/queryMemberLevelByCardNo"] = (m, p) => { Card c = Find(m, S(p, "cardNo")); return Ok(c == null ? null : LevelInfo(LevelOf(m, c.levelNo))); },
            [User + "memberLevel/queryDataByNo"] = (m, p) => Ok(LevelInfo(m.levels.Find(l => l.levelNo == S(p, "levelNo")))),
            [User + "memberLevel/queryDefaultLevel"] = (m, p) => Ok(LevelInfo(m.levels.Find(l => l.isDefault))),
            [Finance + "financeAccount/queryFinanceAccount"] = (m, p) => { Card c = Find(m, S(p, "cardNo")); return Ok(c == null ? null : new JObject { ["cardNo"] = c.cardNo, ["memberAccount"] = c.memberAccount ?? c.cardNo, ["balance"] = c.balance }); },
            [Finance + "finance/order/queryFinanceOrder"] = (m, p) => Page(Find(m, S(p, "cardNo"))?.financeOrders, p),
            [Finance + "finance/order/addFinanceOrder"] = (m, p) => OnCard(m, p, "cardNo", c =>
            {
                long amount = (long?)p["amount"] ?? 0;
                int type = (int?)p["operateType"] ?? 0;
                if (amount < 0 || (type != 1 && type != 2)) return Fail("金额或操作类型无效");
                if (type == 2 && amount > c.balance) return Fail("余额不足");
                return AddFinance(c, p, type == 1 ? amount : -amount);
            }),
            [Finance + "finance/order/refundFinanceOrder"] = (m, p) => OnCard(m, p, "cardNo", c =>
            {
                long amount = (long?)p["amount"] ?? 0;
                if (!c.financeOrders.Any(o => (string)o["operateOrderNo"] == S(p, "refundOrderNo"))) return Fail("原订单不存在");
                if (c.balance + amount < 0) return Fail("余额不足");
                return AddFinance(c, p, amount);
            }),
            [Scored + "account/queryScoredAccountByCardNo"] = (m, p) =>
            {
                Card c = Find(m, S(p, "cardNo"));
                return Ok(c == null ? null : new JObject { ["cardNo"] = c.cardNo, ["memberAccount"] = c.memberAccount ?? c.cardNo, ["surplusScore"] = c.surplusScore, ["accruedScore"] = c.accruedScore, ["haveUsedScore"] = c.haveUsedScore });
            },
            [Scored + "order/queryScoredOrder"] = (m, p) => Page(Find(m, S(p, "cardNo"))?.scoredOrders, p),
            [Scored + "order/addScoredOrder"] = (m, p) => OnCard(m, p, "cardNo", c =>
            {
                decimal scored = (decimal?)p["scored"] ?? 0;
                if (c.surplusScore + scored < 0) return Fail("积分不足");
                c.surplusScore += scored;
                if (scored >= 0) c.accruedScore += scored; else c.haveUsedScore -= scored;
                c.scoredOrders.Add(Order(p));
                return Ok();
            }),
        };

        static void Main(string[] args)
        {
            merchants = JsonConvert.DeserializeObject<List<Merchant>>(File.ReadAllText(args[1]));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("MemberCloud listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
            }
        }

        static void Answer(HttpListenerContext ctx)
        {
            JObject result;
            try
            {
                Console.WriteLine(ctx.Request.Url.AbsolutePath);
                JObject body = JObject.Parse(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd());
                Merchant m = merchants.Find(x => x.merchantId == (long)body["merchantId"]);
                Func<Merchant, JObject, JObject> handler;
                if (!paths.TryGetValue(ctx.Request.Url.AbsolutePath.Trim('/'), out handler)) { ctx.Response.StatusCode = 404; result = Fail("no such path"); }
                else if (m == null) result = Fail("商户不存在");
                else
                {
                    JObject plain = JObject.Parse(Decrypt((string)body["data"], m.key, m.offset));
                    lock (merchants) result = handler(m, plain["paramData"] as JObject ?? new JObject());
                }
            }
            catch (Exception ex) { result = Fail(ex.Message); }
            byte[] bytes = Encoding.UTF8.GetBytes(result.ToString(Formatting.None));
            ctx.Response.ContentType = "application/json;charset=UTF-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static string Decrypt(string data, string key, string iv)
        {
            using (RijndaelManaged aes = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, BlockSize = 128, Key = Encoding.UTF8.GetBytes(key), IV = Encoding.UTF8.GetBytes(iv) })
            {
                byte[] cipher = Convert.FromBase64String(data);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        static JObject AddMember(Merchant m, JObject p)
        {
            string no = S(p, "cardNo");
            if (no == "" || Find(m, no) != null) return Fail(no == "" ? "会员卡号为空" : "会员卡号已存在");
            decimal score = (decimal?)p["accountScore"] ?? 0;
            Card c = new Card
            {
                cardNo = no, memberAccount = S(p, "memberAccount") != "" ? S(p, "memberAccount") : no, mobile = S(p, "memberMobile"), memberName = S(p, "memberName"),
                memberSex = (int?)p["memberSex"] ?? 0, memberBirthday = S(p, "memberBirthday"), password = S(p, "password"), levelNo = LevelOf(m, S(p, "levelNo"))?.levelNo,
                status = (int?)p["status"] ?? 1, balance = (long?)p["accountBalance"] ?? 0, surplusScore = score, accruedScore = score
            };
            string openId = (string)p.SelectToken("appAccount.appAccount");
            if (!string.IsNullOrEmpty(openId)) c.openIds.Add(openId);
            m.cards.Add(c);
            return Ok();
        }

        static JObject UpdateMember(Merchant m, JObject p)
        {
            Card c = m.cards.Find(x => x.memberAccount == S(p, "memberAccount")) ?? Find(m, S(p, "memberAccount"));
            if (c == null) return Fail("会员不存在");
            if (p["memberName"] != null) c.memberName = S(p, "memberName");
            if (p["memberMobile"] != null) c.mobile = S(p, "memberMobile");
            if (p["memberBirthday"] != null) c.memberBirthday = S(p, "memberBirthday");
            if (p["email"] != null) c.email = S(p, "email");
            if (((int?)p["memberSex"] ?? 0) > 0) c.memberSex = (int)p["memberSex"];
            if (((int?)p["memberStatus"] ?? 0) > 0) c.status = (int)p["memberStatus"];
            return Ok();
        }

        static JObject AddFinance(Card c, JObject p, long change)
        {
            if (S(p, "operateOrderNo") != "" && c.financeOrders.Any(o => (string)o["operateOrderNo"] == S(p, "operateOrderNo") && (string)o["operateType"] == S(p, "operateType"))) return Fail("订单号重复");
            c.balance += change;
            JObject order = Order(p);
            order["realAmount"] = order["amount"];
            order["balance"] = c.balance;
            c.financeOrders.Add(order);
            return Ok();
        }

        static JObject Order(JObject p)
        {
            JObject order = (JObject)p.DeepClone();
            if (S(p, "operateTime") == "") order["operateTime"] = ((DateTime.Now - new DateTime(1970, 1, 1)).Ticks / 10000).ToString();
            return order;
        }

        static JObject Page(List<JObject> orders, JObject p)
        {
            orders = orders ?? new List<JObject>();
            int size = Math.Max(1, (int?)p["pageSize"] ?? 20), num = Math.Max(1, (int?)p["pageNum"] ?? 1);
            JObject r = Ok();
            r["total"] = orders.Count;
            r["current"] = num;
            r["size"] = size;
            r["records"] = new JArray(Enumerable.Reverse(orders).Skip((num - 1) * size).Take(size).Select(o => o.DeepClone()));
            return r;
        }

        static JObject OnCard(Merchant m, JObject p, string cardKey, Func<Card, JObject> work)
        {
            Card c = Find(m, S(p, cardKey));
            return c == null ? Fail("会员卡不存在") : work(c);
        }

        static Card Find(Merchant m, string cardNo) { return m.cards.Find(c => c.cardNo == cardNo); }

        static Level LevelOf(Merchant m, string levelNo) { return m.levels.Find(l => l.levelNo == levelNo) ?? m.levels.Find(l => l.isDefault); }

        static JObject Info(Merchant m, Card c)
        {
            if (c == null) return null;
            Level l = LevelOf(m, c.levelNo);
            return new JObject
            {
                ["cardNo"] = c.cardNo, ["cardFaceNo"] = c.cardNo, ["memberAccount"] = c.memberAccount ?? c.cardNo, ["memberName"] = c.memberName, ["memberSex"] = c.memberSex,
                ["memberMobile"] = c.mobile, ["telephone"] = c.mobile, ["email"] = c.email, ["memberBirthday"] = c.memberBirthday, ["levelNo"] = l?.levelNo,
                ["levelName"] = l?.levelName, ["status"] = c.status, ["memberStatus"] = c.status, ["password"] = c.password, ["merchantId"] = m.merchantId
            };
        }

        static JObject LevelInfo(Level l)
        {
            return l == null ? null : new JObject { ["levelNo"] = l.levelNo, ["levelName"] = l.levelName, ["preferentialWay"] = l.preferentialWay, ["preferentialDiscount"] = l.preferentialDiscount, ["status"] = 1 };
        }

        static string S(JObject p, string key) { return (string)p[key] ?? ""; }

        static JObject Ok(JToken dataInfo = null)
        {
            JObject r = new JObject { ["returnCode"] = 1000, ["message"] = "成功" };
            if (dataInfo != null) r["dataInfo"] = dataInfo;
            return r;
        }

        static JObject Fail(string message) { return new JObject { ["returnCode"] = 2000, ["message"] = message }; }
    }
}
