/*
 * Looks up members and handles member password changes against a remote member service, with one
 * branch that uses a local stored procedure. The static helpers GetMemberNowAccNum, GetMemberInfo
 * and pr_wxsf_member_balance_query build a JSON body from the shared MerchantId and a card number
 * and send it through AuthenticationAES with a service name and an action path. Each parses the
 * reply, treats returnCode 1000 as success, logs other codes with BranchNo, and returns null on
 * exceptions. The instance handlers cast the generic request, require a ShopID, read the shop's
 * config row and, where needed, decrypt newline-separated fields from request_data. They then call
 * those helpers and serialize a Response object to a UTF-8 JSON string. A MerchantId of 0 makes
 * the three static helpers return null before any call is made.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using PosServer.DAL;
using PosServer.Model;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        /// <summary>
        /// Returns the card's points: surplus as now_acc_num, accrued as acc_num and used as
        /// dec_num. It returns null when MerchantId is 0 or when a success reply has no dataInfo.
        /// Every other failure path returns the freshly built object with default values, so
        /// callers cannot tell a failed query from an account with no points.
        /// </summary>
        public static MemberPointQueryResponse GetMemberNowAccNum(string conStr, string card_id, string shopid)
        {
            if (MerchantId == 0) return null;

            MemberPointQueryResponse lstData = new MemberPointQueryResponse();
            Response<MemberPointQueryResponse> response = new Response<MemberPointQueryResponse>();
            try
            {
                // An empty shopid throws here, but the catch below absorbs it, so the caller still
                // receives the empty lstData rather than an exception.
                if (string.IsNullOrEmpty(shopid) || string.IsNullOrEmpty(shopid)) throw new Exception("no shopid");
                var requestJson = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    merchantId = MerchantId,
                    cardNo = card_id
                });

                // AuthenticationAES takes the request object, the service name and the action
                // path, and its string result is parsed as JSON below.
                var result = AuthenticationAES(requestJson, "member/scored-service",
                    "app/scored/account/queryScoredAccountByCardNo");

                // With NullValueHandling.Ignore, JSON nulls are skipped, so those properties keep
                // their defaults instead of being assigned null.
                var s = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };

                var vipPoint = Newtonsoft.Json.JsonConvert.DeserializeObject<ReScoredAccountVO>(result, s);

                // A returnCode of 1000 is the success code for every remote call in this file.
                if (vipPoint != null && vipPoint.returnCode == 1000)
                {
                    // A success reply without dataInfo yields null. This differs from the non-1000
                    // case, which falls through and returns the empty object.
                    if (vipPoint.dataInfo == null) return null;
                    lstData.now_acc_num = vipPoint.dataInfo.surplusScore;
                    lstData.acc_num = vipPoint.dataInfo.accruedScore;
                    lstData.dec_num = vipPoint.dataInfo.haveUsedScore;
                }
                // A non-1000 code is only logged, with the card, branch, code and message, and
                // lstData stays at its defaults.
                if (vipPoint != null && vipPoint.returnCode != 1000)
                {
                    GLog.WriteLog(MerchantId.ToString(),
                        string.Format("云会员-查询会员积分失败:卡号{0},门店{1},{2}{3}", card_id, BranchNo, vipPoint.returnCode,
                            vipPoint.message));
                }
                // A null parse result is treated as the service being unreachable and is logged
                // under that message.
                if (vipPoint == null)
                {
                    vipPoint = new ReScoredAccountVO { message = "云会员地址连接不上，请稍后重试！" };
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！",null);
                }
            }
            catch (Exception ex)
            {
                // Any exception from building, sending or parsing the request is logged under the
                // merchant id, and control falls through to return lstData.
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
            }
            return lstData;
        }

        /// <summary>
        /// oper_type selects the source. "0" returns the card's level discount from the remote
        /// service, "1" runs the local stored procedure pr_wxsf_member_get_info, and "2" returns
        /// card numbers matched by mobile from the remote service. Any other value, a MerchantId of
        /// 0 or any exception yields null.
        /// </summary>
        public static DataTable GetMemberInfo(string conStr, string oper_type, string card_id, string openid,
            string mobile)
        {
            try
            {
                if (MerchantId == 0) return null;
                DataTable table = null;
                // Builds a single-row table with sale_way, discount and type_name for the card's
                // member level. On a non-1000 code or an unparseable reply, the table stays null.
                if (oper_type=="0")
                {
                    var requestJson = Newtonsoft.Json.Linq.JObject.FromObject(new
                    {
                        merchantId = MerchantId,
                        cardNo = card_id
                    });

                    var result = AuthenticationAES(requestJson, "basic-program/user-service",
                        "app/memberinfo/queryMemberLevelByCardNo");

                    var s = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };

                    var vipType = Newtonsoft.Json.JsonConvert.DeserializeObject<ReVipTypeVO>(result, s);

                    if (vipType != null && vipType.returnCode == 1000)
                    {
                        if (vipType.dataInfo == null) return null;

                        table = new DataTable("Datas");
                        table.Columns.Add("sale_way", typeof (string));
                        table.Columns.Add("discount", typeof (decimal));
                        table.Columns.Add("type_name", typeof (string));

                        DataRow row = table.NewRow();

                        // A preferentialWay of 2 maps to sale_way "1", and every other value maps
                        // to "0".
                        row["sale_way"] = vipType.dataInfo.preferentialWay == 2 ? "1" : "0";
                        // The service sends the discount in hundredths. A preferentialDiscount of
                        // 85 becomes 0.85m, and 100 becomes 1.00m.
                        row["discount"] = vipType.dataInfo.preferentialDiscount/100.00m;
                        row["type_name"] = vipType.dataInfo.levelName;
                        table.Rows.Add(row);
                    }
                    // On this path the table was never built, so the method returns null after
                    // logging.
                    if (vipType != null && vipType.returnCode != 1000)
                    {
                        GLog.WriteLog(MerchantId.ToString(),
                            string.Format("云会员-查询会员优惠失败:卡号{0},门店{1},{2}{3}", card_id, BranchNo, vipType.returnCode,
                                vipType.message));
                    }
                    if (vipType == null)
                    {
                        vipType = new ReVipTypeVO { message = "云会员地址连接不上，请稍后重试！" };
                        GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    }

                    return table;
                }
                // SQL Server's sysobjects is checked for the procedure (type 'P') first. A
                // database without pr_wxsf_member_get_info then returns null instead of failing on
                // the call.
                if (oper_type == "1")
                {
                    DbUtility db = new DbUtility(conStr);
                    DbCommand sqlStr = db.GetSqlStringCommond(
                        "select count(1) from sysobjects where name ='pr_wxsf_member_get_info' and type='P'");
                    // The scalar count is converted with SIString.TryInt, and any count of 1 or
                    // more means the procedure exists.
                    int rowCount = SIString.TryInt(db.ExecuteScalar(sqlStr));
                    if (rowCount >= 1)
                    {
                        DbCommand dbCommand = db.GetStoredProcCommond("pr_wxsf_member_get_info");
                        db.AddInParameter(dbCommand, "@oper_type", DbType.String, oper_type);
                        // Null card, openid and mobile values are passed as empty strings so that
                        // every parameter always has a value.
                        db.AddInParameter(dbCommand, "@card_id", DbType.String, card_id ?? "");
                        db.AddInParameter(dbCommand, "@openid", DbType.String, openid ?? "");
                        db.AddInParameter(dbCommand, "@mobile", DbType.String, mobile ?? "");
                        return db.ExecuteDataTable(dbCommand);
                    }
                    return null;
                }
                // Sends card, mobile and openid together and builds a one-column card_id table
                // with one row per returned card. An empty dataInfo list gives a table with zero
                // rows, while a missing list gives null.
                if (oper_type=="2")
                {
                    var requestJson = Newtonsoft.Json.Linq.JObject.FromObject(new
                    {
                        merchantId = MerchantId,
                        cardNo = card_id,
                        mobile = mobile,
                        openid = openid
                    });

                    var result = AuthenticationAES(requestJson, "basic-program/user-service",
                        "app/memberinfo/queryMemberCardByMobile");

                    var s = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };

                    var vipType = Newtonsoft.Json.JsonConvert.DeserializeObject<ReVipInfoListVO>(result, s);

                    if (vipType != null && vipType.returnCode == 1000)
                    {
                        if (vipType.dataInfo == null) return null;
                        table = new DataTable("Datas");
                        table.Columns.Add("card_id", typeof (string));
                        foreach (var vip in vipType.dataInfo)
                        {
                            DataRow row = table.NewRow();
                            row["card_id"] = vip.cardNo;
                            table.Rows.Add(row);
                        }
                    }
                    if (vipType != null && vipType.returnCode != 1000)
                    {
                        GLog.WriteLog(MerchantId.ToString(),
                            string.Format("云会员-查询会员卡号失败:手机号{0},门店{1},{2}{3}", mobile, BranchNo, vipType.returnCode,
                                vipType.message));
                    }
                    if (vipType == null)
                    {
                        vipType = new ReVipInfoListVO {message = "云会员地址连接不上，请稍后重试！"};
                        GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    }
                    return table;
                }
                // Any oper_type other than "0", "1" or "2" returns null.
                return null;
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Resolves the connection string from the user id and runs the stored-procedure branch, so
        /// the result is whatever pr_wxsf_member_get_info returns, or null when that procedure is
        /// absent.
        /// </summary>
        public DataTable GetVipGoodByUserId(string UserId)
        {
            return GetMemberInfo(MyShop.GetConStrByUserId(UserId, false, ""), "1", "", "", "");
        }

        //请求
        public string GetGift<T>(T request)
        {
            // Uses an as-cast, so the request must be a Request<MemberGetGiftRequest>.
            // BLL.GetReqData runs before ShopID is read. A blank or whitespace ShopID throws out
            // of this method, because nothing here catches it.
            var req = request as Request<MemberGetGiftRequest>;
            Response<MemberGetGiftResponse> response =new Response<MemberGetGiftResponse>();
            MemberGetGiftResponse reqData = new MemberGetGiftResponse();
            BLL.GetReqData<MemberGetGiftRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) ||
                string.IsNullOrEmpty(req.ShopID.Trim())) throw new Exception("no shopid");
            // Gift rows come from the local stored procedure with empty card, openid and mobile.
            // The connection string is resolved from the shop and its auth code.
            DataTable vipGoodInfo = Member_Yun.GetMemberInfo(BLL.GetConStr(req.ShopID, true, req.AuthCode), "1", "", "","");
            // The list is created before the loop, so a null table still yields a success response
            // with an empty list.
            reqData.lstData = new List<base_t_rm_vip_good>();
            if (vipGoodInfo != null)
            foreach (DataRow dr in vipGoodInfo.Rows)
            {
                // Each row must carry every vg_ column that RowToVipGift reads, because DataRow
                // throws ArgumentException for a column name it does not have.
                base_t_rm_vip_good vipGood = this.RowToVipGift(dr);
                reqData.lstData.Add(vipGood);
            }
            response.Code = Codes.SUCCESS;
            response.Data = reqData;
            // DataContractJsonSerializer writes the response into memory, and the buffer is
            // decoded as UTF-8. ms.Length equals the array length here, so the whole buffer is
            // returned.
            DataContractJsonSerializer reqDatasearialzer = new DataContractJsonSerializer(
                response.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                reqDatasearialzer.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        //转换会员礼品
        public base_t_rm_vip_good RowToVipGift(DataRow row)
        {
            // Maps one stored-procedure row to a gift. Text, integer and decimal values go through
            // the SIString converters, and DateTime.Now is passed as the second argument of each
            // date conversion. Both dates are rendered as 24-hour text with seconds.
            return new base_t_rm_vip_good
            {
                vg_no = SIString.TryStr(row["vg_no"]),
                vg_num = SIString.TryInt(row["vg_num"]),
                vg_vip_num = SIString.TryDec((row["vg_vip_num"])),
                vg_bdate = SIString.TryDateTime(row["vg_bdate"], DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"),
                vg_edate = SIString.TryDateTime(row["vg_edate"], DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"),
                vg_branch_no = SIString.TryStr((row["vg_branch_no"])),
                vg_limit_num = SIString.TryInt((row["vg_limit_num"])),
                vg_name = SIString.TryStr((row["vg_name"]))
            };
        }

        public string GetIdByMobile<T>(T request)
        {
            // Returns every card tied to a mobile number, each with its balance. The mobile number
            // arrives encrypted inside request_data. The shop must have a config row with a
            // non-empty pub_key, or the method throws "未激活" before anything is decrypted.
            Request<MemberGetIdByMobileRequest> req = request as Request<MemberGetIdByMobileRequest>;
            Response<MemberGetIdByMobileResponse> response = new Response<MemberGetIdByMobileResponse>();
            MemberGetIdByMobileResponse reqData = new MemberGetIdByMobileResponse();
            reqData.lstData = new List<base_wxsf_vip_info>();
            BLL.GetReqData<MemberGetIdByMobileRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable sopCfgInfoTable = ConfigBll.SelectCfg(req.ShopID);
            if (sopCfgInfoTable == null || sopCfgInfoTable.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow sopCfgRow = sopCfgInfoTable.Rows[0];
            // The pub_key column is the key passed to RsaHelper.DecryptString below.
            // evmetor_prod_type later chooses how stored balances are decoded.
            string private_key = SIString.TryStr(sopCfgRow["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(sopCfgRow["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(private_key))
                throw new Exception("未激活");
            // An empty request_data is reported as FAILED in the serialized response rather than
            // thrown.
            if (string.IsNullOrEmpty(req.Data.request_data))
            {
                response.Code = Codes.FAILED;
                response.Message = "request_data为空";
            }
            else
            {
                bool decrypted = false;
                try
                {
                    // The plaintext is split on '\n', and the second field becomes the mobile. For
                    // the plaintext "a\nb", the mobile is "b". A plaintext without a newline
                    // throws IndexOutOfRangeException, which is caught and reported as a
                    // decryption failure.
                    var dataArr = RsaHelper.DecryptString(private_key, req.Data.request_data).Split('\n');
                    var merchantId = dataArr[0];
                    req.Data.mobile = dataArr[1];
                    decrypted = true;
                }
                catch (Exception ex)
                {
                    // Only Message is set on failure, and Data is left empty.
                    response.Message = "解密失败";
                    string errMsg1 = response.Message + "mem charge :" + ex.Message;
                    GLog.WriteLog(req.ShopID, errMsg1);
                }

                if (decrypted)
                {
                    // Card numbers for the decrypted mobile come from the remote lookup (oper_type
                    // "2").
                    DataTable dt = Member_Yun.GetMemberInfo(conStr, "2", "", "", req.Data.mobile);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            base_wxsf_vip_info vip_info = new base_wxsf_vip_info();
                            vip_info.card_id = SIString.TryStr(dr["card_id"]);
                            // The balance is fetched per card and stays 0 when the balance query
                            // returns null or no rows.
                            DataTable cash_sum = pr_wxsf_member_balance_query(conStr, vip_info.card_id);
                            decimal dCashsum = 0m;
                            if (cash_sum != null && cash_sum.Rows.Count > 0)
                            {
                                // The config is read again for each card, and the data source is
                                // built from db_ip, db_inst and db_port.
                                DataTable branchConfig = ConfigBll.SelectCfg(req.ShopID);
                                string strsource =
                                    BLL.GetDataSource(branchConfig.Rows[0]["db_ip"].ToString(),
                                        branchConfig.Rows[0]["db_inst"].ToString(),
                                        branchConfig.Rows[0]["db_port"].ToString());
                                // A product type of "issabmyv7" decodes the balance with
                                // IssO2O.AmountDecrypt2019. Every other type uses MemAmountDecrypt
                                // with the evmetor_prod_type read at the start. The balance is
                                // passed as text from a value already divided by 100.
                                if (branchConfig != null && branchConfig.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                                {
                                    dCashsum = SIString.TryDec(IssO2O.AmountDecrypt2019(strsource,
                                        branchConfig.Rows[0]["db_name"].ToString(), cash_sum.Rows[0]["balance"].ToString()));
                                }
                                else
                                {
                                    dCashsum =
                                        SIString.TryDec(Member_Yun.MemAmountDecrypt(strsource,
                                            branchConfig.Rows[0]["db_name"].ToString(), cash_sum.Rows[0]["balance"].ToString(),
                                            evmetor_prod_type, conStr));
                                }
                            }
                            vip_info.mycard_balance = dCashsum;
                            reqData.lstData.Add(vip_info);
                        }
                    }
                    // Success is reported even when no cards match, and the response then carries
                    // an empty list.
                    response.Code = Codes.SUCCESS;
                    response.Data = reqData;
                }
            }
            DataContractJsonSerializer reqDatasearialzer = new DataContractJsonSerializer(
               response.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                reqDatasearialzer.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        public string GetIdByMobileJava<T>(T request)
        {
            // Works like GetIdByMobile, with two differences. Both the modn and pub_key config
            // values must be non-empty, and request_data is decrypted with DESEncrypt.Decrypt,
            // which receives no key from the config.
            Request<MemberGetIdByMobileJavaRequest> req = request as Request<MemberGetIdByMobileJavaRequest>;
            Response<MemberGetIdByMobileJavaResponse> response = new Response<MemberGetIdByMobileJavaResponse>();
            MemberGetIdByMobileJavaResponse reqData = new MemberGetIdByMobileJavaResponse();
            reqData.lstData = new List<base_wxsf_vip_info>();
            BLL.GetReqData<MemberGetIdByMobileJavaRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable sopCfgInfoTable = ConfigBll.SelectCfg(req.ShopID);
            if (sopCfgInfoTable == null || sopCfgInfoTable.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow sopCfgRow = sopCfgInfoTable.Rows[0];
            // The modn column is held as private_key and pub_key as private_exp. Both are checked
            // for emptiness only and are not passed to the decryption below.
            string private_key = SIString.TryStr(sopCfgRow["modn"]);
            string private_exp = SIString.TryStr(sopCfgRow["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(sopCfgRow["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(private_key) || string.IsNullOrEmpty(private_exp))
                throw new Exception("未激活");
            if (string.IsNullOrEmpty(req.Data.request_data))
            {
                response.Code = Codes.FAILED;
                response.Message = "request_data为空";
            }
            else
            {
                bool decrypted = false;
                try
                {
                    // The same newline layout applies as in GetIdByMobile: the first field is the
                    // merchant id and the second is the mobile. A missing second field is reported
                    // as "解密失败".
                    var dataArr = DESEncrypt.Decrypt(req.Data.request_data).Split('\n');
                    var merchantId = dataArr[0];
                    req.Data.mobile = dataArr[1];
                    decrypted = true;
                }
                catch (Exception ex)
                {
                    response.Message = "解密失败";
                    string errMsg1 = response.Message + "mem charge :" + ex.Message;
                    GLog.WriteLog(req.ShopID, errMsg1);
                }

                if (decrypted)
                {
                    DataTable dt = Member_Yun.GetMemberInfo(conStr, "2", "", "", req.Data.mobile);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            base_wxsf_vip_info vip_info = new base_wxsf_vip_info();
                            vip_info.card_id = SIString.TryStr(dr["card_id"]);
                            DataTable cash_sum = pr_wxsf_member_balance_query(conStr, vip_info.card_id);
                            decimal dCashsum = 0m;
                            if (cash_sum != null && cash_sum.Rows.Count > 0)
                            {
                                DataTable branchConfig = ConfigBll.SelectCfg(req.ShopID);
                                string strsource =
                                    BLL.GetDataSource(branchConfig.Rows[0]["db_ip"].ToString(),
                                        branchConfig.Rows[0]["db_inst"].ToString(),
                                        branchConfig.Rows[0]["db_port"].ToString());
                                // The balance decoding choice matches GetIdByMobile: "issabmyv7"
                                // uses AmountDecrypt2019, and any other type uses
                                // MemAmountDecrypt.
                                if (branchConfig != null && branchConfig.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                                {
                                    dCashsum = SIString.TryDec(IssO2O.AmountDecrypt2019(strsource,
                                        branchConfig.Rows[0]["db_name"].ToString(), cash_sum.Rows[0]["balance"].ToString()));
                                }
                                else
                                {
                                    dCashsum =
                                        SIString.TryDec(Member_Yun.MemAmountDecrypt(strsource,
                                            branchConfig.Rows[0]["db_name"].ToString(), cash_sum.Rows[0]["balance"].ToString(),
                                            evmetor_prod_type, conStr));
                                }
                            }
                            vip_info.mycard_balance = dCashsum;
                            reqData.lstData.Add(vip_info);
                        }
                    }
                    response.Code = Codes.SUCCESS;
                    response.Data = reqData;
                }
            }
            DataContractJsonSerializer reqDatasearialzer = new DataContractJsonSerializer(
               response.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                reqDatasearialzer.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// Returns a one-row table with a balance column and a pass column, or null when MerchantId
        /// is 0, the service reports a non-1000 code, the success reply lacks dataInfo, the reply
        /// cannot be parsed, or an exception occurs.
        /// </summary>
        public static DataTable pr_wxsf_member_balance_query(string conStr, string card_id)
        {
            DataTable financeAccount = null;
            try
            {
                if (MerchantId == 0) return null;
                var requestJson = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    merchantId = MerchantId,
                    cardNo = card_id
                });

                var result = AuthenticationAES(requestJson, "member/finance-service",
                    "app/financeAccount/queryFinanceAccount");

                var s = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };

                var vipBalance = Newtonsoft.Json.JsonConvert.DeserializeObject<ReFinanceAccountVO>(result, s);

                if (vipBalance != null && vipBalance.returnCode == 1000)
                {
                    if (vipBalance.dataInfo == null) return null;

                    financeAccount = new DataTable("Datas");
                    financeAccount.Columns.Add("balance", typeof (decimal));
                    financeAccount.Columns.Add("pass", typeof (string));
                    DataRow row = financeAccount.NewRow();
                    // The service sends the balance in hundredths, so 12345 becomes 123.45. The
                    // division is done in double before SIString.TryDec converts it.
                    row["balance"] = SIString.TryDec(vipBalance.dataInfo.balance / 100.0);
                    // The pass column is left without a value in this table.
                    row["pass"] = null;
                    financeAccount.Rows.Add(row);
                     
                }
                if (vipBalance != null && vipBalance.returnCode != 1000)
                {
                    GLog.WriteLog(MerchantId.ToString(),
                        string.Format("云会员-查询会员卡号失败:卡号{0},门店{1},{2}{3}", card_id, BranchNo, vipBalance.returnCode,
                            vipBalance.message));
                }
                if (vipBalance == null)
                {
                    vipBalance = new ReFinanceAccountVO { message = "云会员地址连接不上，请稍后重试！" };
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                }
                return financeAccount;
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 会员是否有密码
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string HasPwd<T>(T request)
        {
            // Takes card_id straight from the request without decrypting it. Both modn and pub_key
            // must be present in the shop config, or the method throws "未激活". has_pwd is set to 1
            // only when the balance table has a pass column whose first-row value is not blank;
            // otherwise has_pwd keeps its default.
            Request<MemberHasPwdRequest> req = request as Request<MemberHasPwdRequest>;
            Response<MemberHasPwdResponse> response = new Response<MemberHasPwdResponse>();
            MemberHasPwdResponse reqData = new MemberHasPwdResponse();
            BLL.GetReqData<MemberHasPwdRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable sopCfgInfoTable = ConfigBll.SelectCfg(req.ShopID);
            if (sopCfgInfoTable == null || sopCfgInfoTable.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow sopCfgRow = sopCfgInfoTable.Rows[0];
            string private_key = SIString.TryStr(sopCfgRow["modn"]);
            string private_exp = SIString.TryStr(sopCfgRow["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(sopCfgRow["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(private_key) || string.IsNullOrEmpty(private_exp))
                throw new Exception("未激活");

            DataTable cash_sum = pr_wxsf_member_balance_query(conStr,req.Data.card_id);
            string password = string.Empty;
            if (cash_sum != null && cash_sum.Rows.Count > 0)
            {
                // The column check keeps a table that lacks pass from throwing on the lookup.
                if (cash_sum.Columns.Contains("pass")) {
                    password = SIString.TryStr(cash_sum.Rows[0]["pass"]);
                }	
            }
            if (!string.IsNullOrWhiteSpace(password))
            {
                reqData.has_pwd = 1;
            }
            response.Code = Codes.SUCCESS;
            response.Data = reqData;
            System.Runtime.Serialization.Json.DataContractJsonSerializer reqDatasearialzer =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(response.GetType());
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                reqDatasearialzer.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            } 
        }
        /// <summary>
        /// 会员修改密码
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string ChangePwd<T>(T request)
        {
            // request_data must decrypt to four newline-separated fields: card number, old
            // password, new password and an old-password check flag. The new password must be at
            // most 20 characters. The change is then sent to the remote updateCardPwd action, and
            // any failure along the way sets the failed flag, which stops the later steps.
            Request<MemberChangePwdRequest> req = request as Request<MemberChangePwdRequest>;
            Response<MemberChangePwdResponse> response = new Response<MemberChangePwdResponse>();
            MemberChangePwdResponse reqData = new MemberChangePwdResponse();
            BLL.GetReqData<MemberChangePwdRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable sopCfgInfoTable = ConfigBll.SelectCfg(req.ShopID);
            if (sopCfgInfoTable == null || sopCfgInfoTable.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow sopCfgRow = sopCfgInfoTable.Rows[0];
            // Only pub_key is required here, and it is the RSA key used below.
            string private_key = SIString.TryStr(sopCfgRow["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(sopCfgRow["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(private_key))
                throw new Exception("未激活");

            string cardId = string.Empty;
            string oldPwd = string.Empty;
            string newPwd = string.Empty;
            if (string.IsNullOrEmpty(req.Data.request_data))
            {
                 
                response.Code = Codes.FAILED;
                response.Message = "T.request_data为空";
            }
            else
            {
                #region request_data块
                // The default "1" is always overwritten when the fourth field exists. A plaintext
                // with fewer than four fields throws and is reported as "解密失败".
                var valid_old_pwd = "1";
                bool failed = false;
                try
                {
                    var dataArr = RsaHelper.DecryptString(private_key, req.Data.request_data).Split('\n');
                    cardId = dataArr[0];
                    oldPwd = dataArr[1];
                    newPwd = dataArr[2];
                    valid_old_pwd = dataArr[3];
                    // A 21-character new password fails here and never reaches the remote service,
                    // while 20 characters passes.
                    if (newPwd.Length > 20)
                    {
                        response.Code = Codes.FAILED;
                        response.Message = "密码长度不能超过20";
                        failed = true;
                    }
                    else if (AppContext.IsDebug)
                    {
                        GLog.WriteLog(req.ShopID,
                            "valid_old_pwd:0 不验证，1 验证。 输入参数valid_old_pwd:" + valid_old_pwd + " cardId:" +
                            cardId);
                    }
                }
                catch (Exception ex)
                {
                    response.Message = "解密失败";
                    string errMsg1 = "mem charge :" + ex.Message;
                    // The inner exception message is added when present, so errors wrapped inside
                    // the RSA decryption still appear in the log.
                    if (ex.InnerException != null)
                    {
                        errMsg1 = errMsg1 + " inner :" + ex.InnerException.Message;
                    }
                    GLog.WriteLog(req.ShopID, errMsg1);
                    failed = true;
                }
                #endregion
                #region 云会员修改密码
                if (!failed)
                {
                    try
                    {
                        // CardUpdatePwdRequest carries the merchant, card, old password and new
                        // password. valid_old_pwd is not included in it.
                        string result = AuthenticationAES(new CardUpdatePwdRequest
                        {
                            merchantId = MerchantId,
                            cardNo = cardId,
                            oldPassword = oldPwd,
                            newPassword = newPwd
                        }, "basic-program/user-service","app/memberinfo/updateCardPwd");

                        var s = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };
                        var vipInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ReVipDataInfo>(result, s);
                        // A non-1000 code passes the service's own message back to the caller. A
                        // returnCode of 1000 leaves failed false, which leads to success below.
                        if (vipInfo != null && vipInfo.returnCode != 1000)
                        {
                            GLog.WriteLog(MerchantId.ToString(),
                                string.Format("云会员-会员修改密码操作失败:卡号{0},门店{1},{2}{3}", cardId, BranchNo, vipInfo.returnCode,
                                    vipInfo.message));
                            response.Message = vipInfo.message;
                            failed = true;
                        }
                        // An unparseable reply is reported to the caller as the service being
                        // unreachable.
                        if (vipInfo == null)
                        {
                            vipInfo = new ReVipDataInfo { message = "云会员地址连接不上，请稍后重试！" };
                            GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                            response.Message = vipInfo.message;
                            failed = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        GLog.WriteLog(MerchantId.ToString(), ex.Message);
                        // An exception during the call sets FAILED and returns the exception text
                        // as the message.
                        response.Code = Codes.FAILED; 
                        response.Message = ex.Message;
                        failed = true;
                    }
                }
                #endregion
                // SUCCESS is set only after decryption, the length check and the remote call have
                // all passed, and Data is then an empty MemberChangePwdResponse.
                if (!failed)
                {
                    response.Code = Codes.SUCCESS;
                    response.Data = reqData;
                }
            }

            
            // The same UTF-8 JSON serialization as the other handlers runs on every path,
            // including after failures.
            System.Runtime.Serialization.Json.DataContractJsonSerializer reqDatasearialzer =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(response.GetType());
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                reqDatasearialzer.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            } 
        }
    }
}
