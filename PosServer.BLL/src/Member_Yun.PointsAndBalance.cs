/*
 * Answers point and stored-value queries for members against a cloud member service and the
 * store's own database, returning JSON strings or simple true/false results. The cloud-backed
 * methods build a request object, send it through AuthenticationAES with a service name and path,
 * parse the reply with Newtonsoft.Json, and treat returnCode 1000 as success. The string-returning
 * methods collect their outcome in a Response object and write it with DataContractJsonSerializer
 * as UTF-8 text. BalanceQuery instead reads an encrypted balance from the local database and
 * decrypts it according to the product type in the terminal configuration, using the IssO2O
 * wrappers here. All methods share the static MerchantId and BranchNo, and IssO2OInitPos must have
 * succeeded before BalanceQuery can serve an sxposv8 terminal.
 */
using PosServer.BLL;
using PosServer.DAL;
using PosServer.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using System.Text;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        /// <summary>
        /// 会员积分明细查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string PointDetail<T>(T request)
        {
            // A zero MerchantId makes the method return null instead of a JSON body, so callers
            // must handle a null string.
            if (MerchantId == 0)
            {
                return null;
            }

            // The response reports FAILED when the cloud call fails or throws. In those cases data
            // stays empty, with no total and a null list.
            Response<MemberPointDetailResponse> rsp = new Response<MemberPointDetailResponse>();

            // data is created outside the try so that it can be attached to the response on every
            // path, including the failure paths.
            MemberPointDetailResponse data = new MemberPointDetailResponse();
            // The code starts as SUCCESS and is overwritten only on the failure branches and in
            // the catch.
            rsp.Code = Codes.SUCCESS;
            try
            {
                // The as cast yields null when the request has another type, and using it then
                // throws into the catch below.
                var req = request as Request<MemberPointDetailRequest>;
                BLL.GetReqData<MemberPointDetailRequest>(req);
                // A ShopID of only spaces is rejected the same way as an empty one.
                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
               // Paging is clamped: a pageindex of 0 or less becomes 1 and a pagesize of 0 or less
               // becomes 20. For example, pageindex -3 with pagesize 0 asks for page 1 of 20 rows.
               // The type, subtype and level filters are left null, so the request sets no filter
               // on them.
               var Scored_Data = new ScoredOrderQueryRequest()
                {
                    cardNo = req.Data.card_id,
                    pageNum = req.Data.pageindex <=0 ?1: req.Data.pageindex ,
                    pageSize = req.Data.pagesize <= 0 ? 20 : req.Data.pagesize,
                    merchantId = MerchantId,
                    operateSubType = null,
                    operateType = null,
                    levelId = null
                };
                // The payload is sent to the scored service's query path, and the raw reply text
                // comes back for parsing.
                string res = AuthenticationAES(Scored_Data, "member/scored-service", "app/scored/order/queryScoredOrder");

                // With Ignore, JSON nulls in the reply are skipped, so those properties keep their
                // default values instead of being set to null.
                JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                // A null result here is treated further down as an unreachable service.
                var reScoredOrderQueryVO = JsonConvert.DeserializeObject<ReScoredOrderQueryVO>(res, jsonSetting);//解析
                // Only a successful reply fills total_count and the list. On any other outcome
                // lstData stays null.
                if (reScoredOrderQueryVO != null && reScoredOrderQueryVO.returnCode == 1000)
                {
                    data.total_count = reScoredOrderQueryVO.total;
                    data.lstData = new List<base_t_rm_vip_acclist>();
                    // Each record becomes one row. If records is absent on a successful reply, the
                    // loop throws and the catch reports FAILED.
                    foreach (ScoredOrderQueryVO item in reScoredOrderQueryVO.records)
                        {
                            base_t_rm_vip_acclist ls = new base_t_rm_vip_acclist();
                            // card_id takes the cloud card number, and card_no takes the account
                            // id on the next line.
                            ls.card_id = SIString.TryStr(item.cardNo);
                            ls.card_no = SIString.TryStr(item.accountId.ToString());
                            ls.branch_no = SIString.TryStr(item.branchNo);
                            // A missing operator id becomes an empty string here, unlike
                            // SaveDetail, which uses "1001".
                            ls.oper_id = SIString.TryStr(item.operateId == null ? "" : item.operateId.ToString());
                            // operateTime must be a numeric string. A value that long.Parse
                            // rejects throws, and the whole query becomes FAILED instead of
                            // skipping the row.
                            ls.ope_date = GetTime(long.Parse(item.operateTime)).ToString("yyyy-MM-dd HH:mm:ss");
                            ls.flow_no = SIString.TryStr(item.operateOrderNo);
                            // The amount is scaled down by 100 before formatting, so an amount of
                            // 1250 is shown as 12.5.
                            ls.consum_amt = SIString.TryStr(SIString.TryDec(item.amount / 100d));
                            // The points value is copied without scaling.
                            ls.acc_num = SIString.TryStr(item.scored);
                            ls.memo = SIString.TryStr(item.remark);
                            ls.oper_des = SIString.TryStr(item.description);
                            data.lstData.Add(ls);
                        }
                }
               
          
                
                // Any returnCode other than 1000 is logged and answered as FAILED with the
                // cloud's message.
                if (reScoredOrderQueryVO != null && reScoredOrderQueryVO.returnCode != 1000) // "code":1000 云 代表成功
                {
                    // The log line records the card, the static BranchNo, and the cloud's code and
                    // message together.
                    GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员积分失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, reScoredOrderQueryVO.returnCode, reScoredOrderQueryVO.message));
                    rsp.Code = Codes.FAILED;
                    rsp.Message = reScoredOrderQueryVO.message;
                }
                // A null parse result gets a placeholder message saying the member service cannot
                // be reached, so the caller sees a readable reason.
                if (reScoredOrderQueryVO == null)
                {
                    reScoredOrderQueryVO = new ReScoredOrderQueryVO() { message = "云会员地址连接不上，请稍后重试！" };
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    rsp.Code = Codes.FAILED;
                    rsp.Message = reScoredOrderQueryVO.message;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as FAILED so that a JSON body is still returned.
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                rsp.Code = Codes.FAILED;
                rsp.Message = ex.Message;
            }
            // Data is attached even on failure, so clients always receive a data object, possibly
            // with no list.
            rsp.Data = data;

            // The serializer is built from the runtime type of the response, so the JSON shape
            // follows Response<MemberPointDetailResponse>.
            DataContractJsonSerializer json = new DataContractJsonSerializer(rsp.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, rsp);
                stream.Flush();
                byte[] buffer = stream.ToArray();
                // The stream holds exactly the serialized bytes, and they are decoded as UTF-8 to
                // form the returned string.
                return Encoding.UTF8.GetString(buffer, 0, (int)stream.Length);
            }
        }
        /// <summary>
        /// Maps a DataRow with the account-list column names into a base_t_rm_vip_acclist. Each
        /// named column must exist in the row's table, or the indexer throws. DateTime.Now is
        /// passed to TryDateTime as its fallback for ope_date.
        /// </summary>
        public base_t_rm_vip_acclist RowToAcclist(DataRow row)
        {
            return new base_t_rm_vip_acclist
            {
                card_id = SIString.TryStr(row["card_id"]),
                card_no = SIString.TryStr(row["card_no"]),
                branch_no = SIString.TryStr(row["branch_no"]),
                oper_id = SIString.TryStr(row["oper_id"]),
                ope_date = SIString.TryDateTime(row["ope_date"], DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"),
                flow_no = SIString.TryStr(row["flow_no"]),
                consum_amt = SIString.TryStr(row["consum_amt"]),
                acc_num = SIString.TryStr(row["acc_num"]),
                memo = SIString.TryStr(row["memo"]),
                oper_des = SIString.TryStr(row["oper_des"])
            };
      
        }

        /// <summary>
        /// 商米我0 4900 智POS会员余额的加密
        /// </summary>
        /// <param name="db_ip"></param>
        /// <param name="db_name"></param>
        /// <param name="inputAmt"></param>
        /// <param name="prodCode"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public static string MemAmountEncrypt(string db_ip, string db_name, string inputAmt, string prodCode, string conStr)
        {
            // Only the sxposv8 product, compared without regard to case, is encrypted. Every other
            // product gets an empty string. A null prodCode throws, and decimal.Parse throws when
            // inputAmt is not a number.
            if (prodCode.ToLower() == "sxposv8")
            {
                decimal amount = decimal.Parse(inputAmt);
                return IssO2O.AmountEncrypt(db_ip, db_name, amount);
            }
            return string.Empty;
        }
        /// <summary>
        /// Runs IssO2O.InitPos at most once per process, using the static obj as a has-run marker.
        /// </summary>
        public static void IssO2OInitPos(string tmp_evmetor_prod_type,string name,string dataSource, string db_name, string db_uid, string dbPwd,int pid)
        {
            // obj is set before InitPos runs. Even when initialization fails and throws, later
            // calls therefore skip it, and IssO2O.InitSucess stays false.
            if (obj == null)
            {
                obj = new object();
                // The fixed display name and IssO2O.spdid are what InitPos receives for the name
                // and id arguments.
                int initResult = IssO2O.InitPos(tmp_evmetor_prod_type,  "微商店助手", dataSource, db_name, db_uid, dbPwd, IssO2O.spdid);

                // A result of 0 marks success. 1 means failure, 2 means the trial has expired, and
                // 3 means the maximum user count was exceeded. Any other value is reported as
                // unknown together with the number.
                if (initResult == 0)
                {
                    IssO2O.InitSucess = true;
                }
                else
                {
                    string reason = "未知问题:" + initResult;
                    if (initResult == 1) reason = "失败:" + initResult;
                    else if (initResult == 2) reason = "试用到期:" + initResult;
                    else if (initResult == 3) reason = "超过最大用户数:" + initResult;

                    throw new Exception("初始化IssO2O失败，原因：" + reason);
                }
            }
        }
        /// <summary>
        /// 会员余额查询
        /// </summary>
        public string BalanceQuery<T>(T request)
        {
            // This method has no try/catch, so a missing ShopID, a missing configuration or a
            // database error propagates to the caller as an exception instead of a FAILED
            // response. It does not check MerchantId either.
            var req = request as Request<MemberBalanceQueryRequest>;
            Response<MemberBalanceQueryResponse> rsp = new Response<MemberBalanceQueryResponse>();
            MemberBalanceQueryResponse data = new MemberBalanceQueryResponse();
            // savLimitAmt stays 0 unless the query result carries a limt_amt column.
            data.savLimitAmt = 0;

            BLL.GetReqData<MemberBalanceQueryRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            // The connection string for this shop is used by the local balance procedure below and
            // passed on to MemAmountDecrypt.
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            // 获取机具配置
            var det = ConfigBll.SelectCfg(req.ShopID);
            // A shop with no terminal configuration row is reported as not activated.
            if (det == null || det.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow InfoRow = det.Rows[0];
            //机具密钥
            var modn = SIString.TryStr(InfoRow["modn"]);
            var pub_key = SIString.TryStr(InfoRow["pub_key"]);
            var tmp_evmetor_prod_type = SIString.TryStr(InfoRow["evmetor_prod_type"]);
            // Both modn and pub_key must be present for the terminal to count as activated.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            // For sxposv8, the balance can only be decrypted after IssO2OInitPos has succeeded.
            // Otherwise the reply is FAILED with no data.
            if (!IssO2O.InitSucess && tmp_evmetor_prod_type.ToLower() == "sxposv8")
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "IssO2O初始化未成功";
            }
            else
            {

                // An empty result leaves balance at its initial value, and the reply is still
                // SUCCESS.
                DataTable dt = pr_wxsf_member_balance_query(conStr, req.Data.card_id);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The configuration is read again to get the database address, instance, port
                    // and name used by the decrypt routines.
                    var det2 = ConfigBll.SelectCfg(req.ShopID);
                    // GetDataSource combines the IP, instance and port into the data source passed
                    // to the decrypt calls.
                    string dataSource = BLL.GetDataSource(det2.Rows[0]["db_ip"].ToString(), det2.Rows[0]["db_inst"].ToString(), det2.Rows[0]["db_port"].ToString());
                    // issabmyv7 uses the 2019 decrypt routine. Other products read the balance
                    // through MemAmountDecrypt.
                    if (det2 != null && det2.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                    {
                        // This product-type comparison is case-sensitive, unlike the sxposv8
                        // check, which lowercases first.
                        data.balance = SIString.TryDec(IssO2O.AmountDecrypt2019(dataSource, det2.Rows[0]["db_name"].ToString(), dt.Rows[0]["balance"].ToString()));
                        GLog.WriteLog(req.ShopID, "会员余额:" + data.balance.ToString());
                    }
                    else
                    {
                        // The product type read from the first configuration row decides how
                        // MemAmountDecrypt handles the stored value.
                        data.balance = SIString.TryDec(MemAmountDecrypt(dataSource, det2.Rows[0]["db_name"].ToString(), dt.Rows[0]["balance"].ToString(), tmp_evmetor_prod_type, conStr));
                        GLog.WriteLog(req.ShopID, "会员余额:" + data.balance.ToString());
                    }
                    // limt_amt is optional, so its presence is checked before reading.
                    if (dt.Columns.Contains("limt_amt"))
                    {
                        data.savLimitAmt = SIString.TryDec(dt.Rows[0]["limt_amt"]);
                    }
                }


                rsp.Code = Codes.SUCCESS;
                rsp.Data = data;
            }

            DataContractJsonSerializer json = new DataContractJsonSerializer(rsp.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, rsp);
                stream.Flush();
                byte[] buffer = stream.ToArray();
                return Encoding.UTF8.GetString(buffer, 0, (int)stream.Length);

            }
        }

        /// <summary>
        /// 商米我0 4900 智POS会员余额的解密
        /// </summary>
        /// <param name="db_ip"></param>
        /// <param name="db_name"></param>
        /// <param name="inputStr"></param>
        /// <param name="prodCode"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public static string MemAmountDecrypt(string db_ip, string db_name, string inputStr, string prodCode, string conStr)
        {
            // Only sxposv8, compared without regard to case, goes through IssO2O decryption. Other
            // products return the stored string unchanged.
            if (prodCode.ToLower() == "sxposv8")
            {
                decimal result = 0;
                // A stored value that parses as a number equal to zero, such as "0.00", returns
                // "0" without calling the decryptor. A value that does not parse goes to
                // decryption.
                if (decimal.TryParse(inputStr, out result))
                {
                    if (result == 0)
                    {
                        return "0";
                    }
                }
                return IssO2O.AmountDecrypt(db_ip, db_name, inputStr).ToString();
            }
            return inputStr;
        }

        /// <summary>
        /// 会员储值明细查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string SaveDetail<T>(T request)
        {
            // Mirrors PointDetail for stored-value orders. A zero MerchantId returns null instead
            // of JSON.
            if (MerchantId == 0)
            {
                return null;
            }

            // The response starts as SUCCESS, and data is shared by every path so that it can be
            // attached at the end.
            Response<MemberSaveDetailResponse> rsp = new Response<MemberSaveDetailResponse>();
            MemberSaveDetailResponse data = new MemberSaveDetailResponse();
            rsp.Code = Codes.SUCCESS;

            try
            {
                var req = request as Request<MemberSaveDetailRequest>;
                BLL.GetReqData<MemberSaveDetailRequest>(req);
                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
                // The same paging clamps apply as in PointDetail: a page of 0 or less becomes 1,
                // and a size of 0 or less becomes 20.
                var Scored_Data = new ScoredOrderQueryRequest()
                {
                    cardNo = req.Data.card_id,
                    pageNum = req.Data.pageindex <= 0 ? 1 : req.Data.pageindex,
                    pageSize = req.Data.pagesize <= 0 ? 20 : req.Data.pagesize,
                    merchantId = MerchantId,
                    operateSubType = null,
                    operateType = null,
                    levelId = null
                };


                // The query goes to the finance service's order path instead of the scored
                // service.
                string res = AuthenticationAES(Scored_Data, "member/finance-service", "app/finance/order/queryFinanceOrder");

                JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                // A null result here is handled below as an unreachable service.
                var reFinanceOrderQueryVO = JsonConvert.DeserializeObject<ReFinanceOrderQueryVO>(res, jsonSetting);//解析
                if (reFinanceOrderQueryVO != null && reFinanceOrderQueryVO.returnCode ==1000) // "code":1000 云 代表成功
                {
                    // A successful reply with no records returns null instead of a JSON body,
                    // which differs from PointDetail's empty-list reply. Records being absent
                    // would throw into the catch.
                    if (reFinanceOrderQueryVO.records.Count <= 0)
                    {
                        return null;
                    }
                    data.total_count = reFinanceOrderQueryVO.total;
                    data.lstData = new List<base_t_rm_vip_savelist>();
                    foreach (FinanceOrderQueryVO item in reFinanceOrderQueryVO.records)
                        {
                            base_t_rm_vip_savelist ls = new base_t_rm_vip_savelist();
                            
                            ls.card_id = SIString.TryStr(item.cardNo);
                            ls.card_no = SIString.TryStr(item.accountId.ToString());
                            ls.branch_no = SIString.TryStr(item.branchNo);
                            // A missing operator id is replaced with "1001" here.
                            ls.oper_id = SIString.TryStr(item.operateId == null ? "1001" : item.operateId.ToString());
                            // The timestamp string must parse as a long, or the whole query ends
                            // as FAILED.
                            ls.ope_date = GetTime(long.Parse(item.operateTime)).ToString("yyyy-MM-dd HH:mm:ss");
                            ls.flow_no = SIString.TryStr(item.operateOrderNo);
                            // consum_amt is the amount divided by 100, so 5000 becomes 50.
                            ls.consum_amt = SIString.TryStr(SIString.TryDec(item.amount/100d));
                            // acc_num is the realAmount divided by 100 in the same way, for
                            // example 4800 becomes 48.
                            ls.acc_num = SIString.TryStr(SIString.TryDec(item.realAmount/100d));
                            ls.memo = SIString.TryStr(item.remark);
                            ls.oper_des = SIString.TryStr(item.description);
                            data.lstData.Add(ls);

                        }
                }
                // A non-1000 returnCode is logged and answered as FAILED with the cloud's message.
                if (reFinanceOrderQueryVO != null && reFinanceOrderQueryVO.returnCode != 1000) // "code":1000 云 代表成功
                {
                    // This log call passes the formatted text as its first argument and null as
                    // the second, unlike PointDetail, which passes MerchantId first.
                    GLog.WriteLog(string.Format("云会员-查询会员储值失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, reFinanceOrderQueryVO.returnCode, reFinanceOrderQueryVO.message), null);
                    rsp.Code = Codes.FAILED;
                    rsp.Message = reFinanceOrderQueryVO.message;
                }
                if (reFinanceOrderQueryVO == null)
                {
                    // A null parse result is reported with the placeholder unreachable-service
                    // message.
                    reFinanceOrderQueryVO = new ReFinanceOrderQueryVO() { message = "云会员地址连接不上，请稍后重试！" };
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    rsp.Code = Codes.FAILED;
                    rsp.Message = reFinanceOrderQueryVO.message;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and answered as FAILED with the exception message.
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                // The exception message becomes the reply message.
                rsp.Code = Codes.FAILED;
                rsp.Message = ex.Message;
            }
            // Data is attached even on failure, so the reply always carries a data object.
            rsp.Data = data;


            // Serialization is the same as in PointDetail, producing UTF-8 JSON of the response's
            // runtime type.
            DataContractJsonSerializer json = new DataContractJsonSerializer(rsp.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, rsp);
                stream.Flush();
                byte[] buffer = stream.ToArray();
                return Encoding.UTF8.GetString(buffer, 0, (int)stream.Length);

            }
        }
        /// <summary>
        /// Maps a DataRow with the stored-value column names into a base_t_rm_vip_savelist. The
        /// columns must exist, and ope_date falls back to DateTime.Now when TryDateTime cannot use
        /// it.
        /// </summary>
        public base_t_rm_vip_savelist RowToSavelist(DataRow row)
        {
            return new base_t_rm_vip_savelist
            {
                card_id = SIString.TryStr(row["card_id"]),
                card_no = SIString.TryStr(row["card_no"]),
                branch_no = SIString.TryStr(row["branch_no"]),
                oper_id = SIString.TryStr(row["oper_id"]),
                ope_date = SIString.TryDateTime(row["ope_date"], DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"),
                flow_no = SIString.TryStr(row["flow_no"]),
                consum_amt = SIString.TryStr(row["consum_amt"]),
                acc_num = SIString.TryStr(row["acc_num"]),
                memo = SIString.TryStr(row["memo"]),
                oper_des = SIString.TryStr(row["oper_des"])
            };
            
        }

        /// <summary>
        /// 积分调整（加积分/减积分）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public string AddPoint<T>(T req) where T : Request<MemberAddPointRequest>
        {
            // Paths that jump to RetureRsp after setting only Message leave Code at its default
            // value.
            Response<MemberAddPointResponse> rsp = new Response<MemberAddPointResponse>();
            MemberAddPointResponse data = new MemberAddPointResponse();

            try
            {
                // The ShopID check runs after GetReqData, on whatever that call leaves in req.
                BLL.GetReqData<MemberAddPointRequest>(req);
                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }

                // conStr is used later to read the member's current points.
                string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

                // 获取机具配置
                var det = ConfigBll.SelectCfg(req.ShopID);
                if (det == null || det.Rows.Count == 0)
                {
                    throw new Exception("未激活");
                }
                DataRow InfoRow = det.Rows[0];
                //机具密钥
                var pub_key = SIString.TryStr(InfoRow["pub_key"]);
                var tmp_evmetor_prod_type = SIString.TryStr(InfoRow["evmetor_prod_type"]);
                // Only pub_key is required here. It is the key used to decrypt request_data.
                if (string.IsNullOrEmpty(pub_key))
                {
                    throw new Exception("未激活");
                }

                // The whole operation is carried inside request_data, so an empty payload is
                // rejected as FAILED.
                if (string.IsNullOrEmpty(req.Data.request_data))
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "request_data为空";
                    goto RetureRsp;
                }
                try
                {
                    // The decrypted text is split on newlines into card id, flow number and point
                    // change, with an optional fourth branch number. For example, "C01\nF9\n-50"
                    // yields card C01, flow F9 and -50 points. Fewer than three parts throw and
                    // are answered as a decryption failure.
                    string[] arr = RsaHelper.DecryptString(pub_key, req.Data.request_data).Split('\n');
                    req.Data.card_id = arr[0];
                    req.Data.flow_no = arr[1];
                    req.Data.acc_num = SIString.TryDec(arr[2]);
                    // The branch number is taken only when there are exactly four parts.
                    if (arr.Length == 4)
                    {
                        req.Data.branchno = arr[3];
                    }
                }
                catch (Exception e)
                {
                    // A decryption or split error is logged with its exception text, and the reply
                    // carries only the failure message.
                    rsp.Message = "解密失败";
                    string reason_tmp = rsp.Message + "mem charge :" + e.Message;
                    GLog.WriteLog(req.ShopID, reason_tmp);
                    goto RetureRsp;
                }

                // The current balance is fetched only to guard deductions, and it is logged
                // alongside the requested change.
                MemberPointQueryResponse memResult = GetMemberNowAccNum(conStr, req.Data.card_id, req.ShopID);
                GLog.WriteLog(req.ShopID, "积分操作，card_id:" + req.Data.card_id + " 当前剩余积分：" + memResult.now_acc_num + " 传入积分：" + req.Data.acc_num);
                // Only deductions are checked. With 30 points and a change of -50, the result
                // would be -20, so the request is refused. Additions of any size pass.
                if (req.Data.acc_num < 0 && memResult.now_acc_num + req.Data.acc_num < 0)
                {
                    rsp.Message = "会员积分不足";
                    goto RetureRsp;
                }

                try
                {

                    var Scored_Data = new ScoredOrderAddRequest();
                    Scored_Data.cardNo = req.Data.card_id; //会员卡号
                    // The order time is the moment of this call, not a time taken from the
                    // payload.
                    Scored_Data.operateTime = GetTimeStamp();//订单时间戳
                    Scored_Data.merchantId = MerchantId;
                    // A null flow number or description is sent as an empty string.
                    Scored_Data.operateOrderNo = (req.Data.flow_no == null ?"":req.Data.flow_no); //订单号 
                    Scored_Data.scored = req.Data.acc_num;  //变更积分
                    Scored_Data.description = (req.Data.oper_des == null ? "" : req.Data.oper_des); //描述
                    // The branch number from the payload takes precedence. Without one, the static
                    // BranchNo is used.
                    if (!string.IsNullOrEmpty(req.Data.branchno))
                    {
                        Scored_Data.branchNo = req.Data.branchno; //门店号
                    }
                    else
                    {
                        Scored_Data.branchNo = BranchNo; //门店号
                    }

                    // A negative change is sent as type 2, subtype 203 for a deduction. Zero or a
                    // positive change is sent as type 1, subtype 101 for an addition. The signed
                    // acc_num is sent as the scored value in both cases, and status is 2 for both.
                    if (req.Data.acc_num < 0)
                    {
                        Scored_Data.operateType = 2;
                        Scored_Data.status = 2;
                        Scored_Data.operateSubType = 203;//扣除积分
                    }
                    else
                        {
                        Scored_Data.operateType = 1;
                        Scored_Data.status = 2;
                        Scored_Data.operateSubType = 101;//增加积分
                    }
                    // The new scored order is posted to the scored service's add path.
                    string res = AuthenticationAES(Scored_Data, "member/scored-service", "app/scored/order/addScoredOrder");

                    JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    // Only returnCode and message are read from the reply. The response data
                    // object stays empty even on success.
                    var reCardInfoDTO = JsonConvert.DeserializeObject<ReVipDataInfo>(res, jsonSetting);//解析
                    if (reCardInfoDTO != null && reCardInfoDTO.returnCode == 1000) // "code":1000 云 代表成功
                    {

                    }
                    else if (reCardInfoDTO != null)
                    {
                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-会员积分操作失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, reCardInfoDTO.returnCode, reCardInfoDTO.message));
                        rsp.Message = reCardInfoDTO.message;
                        goto RetureRsp;
                    }
                    else
                    {
                        reCardInfoDTO = new ReVipDataInfo() { message = "云会员地址连接不上，请稍后重试！" };
                        GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                        rsp.Message = reCardInfoDTO.message;
                        goto RetureRsp;
                    }

                    // SUCCESS is set only after the cloud has returned 1000.
                    rsp.Code = Codes.SUCCESS;
                    rsp.Data = data;

                }
                catch (Exception e22)
                {
                    // Errors while building or sending the cloud request are logged under
                    // MerchantId and returned as FAILED.
                    GLog.WriteLog(MerchantId.ToString(), e22.Message );
                    rsp.Code = Codes.FAILED;
                    rsp.Message = e22.Message;
                    goto RetureRsp;
                }


            }
            catch (Exception ex)
            {
                // Errors before the cloud call, such as a missing ShopID or configuration, are
                // logged under ShopID and returned as FAILED.
                GLog.WriteLog(req.ShopID, "addpoint发生异常：" + ex.Message);
                rsp.Message = ex.Message;
                rsp.Code = Codes.FAILED;
            }
        // Every early exit jumps here, so there is a single place where the response is
        // serialized.
        RetureRsp:

            DataContractJsonSerializer json = new DataContractJsonSerializer(rsp.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, rsp);
                stream.Flush();
                byte[] buffer = stream.ToArray();
                return Encoding.UTF8.GetString(buffer, 0, (int)stream.Length);
            }
        }

        /// <summary>
        /// 检查会员状态
        /// </summary>
        public static bool CheckMemberStatus(string conStr, string oper_type, string card_id)
        {

            // oper_type "0" or "1" looks the card up by number in the cloud, and any other value
            // checks the member's level through CheckMemberSave. The result is true only for a
            // successful reply that carries dataInfo. Every error is logged and becomes false.
            try
            {
                JObject jObject = null;
                // Unlike the other lookups, this one does not check for a zero MerchantId first.
                jObject = JObject.FromObject(new
                {
                    merchantId = MerchantId,
                    cardNo = card_id,
                    telephone = "",
                    levelId = ""

                });
                if (oper_type == "0" || oper_type == "1")
                {
                    // conStr is not needed on this path. It is only passed on to CheckMemberSave
                    // on the other branch.
                    string res = AuthenticationAES(jObject, "basic-program/user-service", "app/memberinfo/queryMemberCardByCardNo");
                    JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    var reCardInfoDTO = JsonConvert.DeserializeObject<ReVipInfoVO>(res, jsonSetting);//解析
                    if (reCardInfoDTO != null && reCardInfoDTO.returnCode == 1000) // "code":1000 云 代表成功
                    {
                        if (reCardInfoDTO.dataInfo == null)
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (reCardInfoDTO != null)
                    {
                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员信息失败:卡号{0},门店{1},{2}{3}", card_id, BranchNo, reCardInfoDTO.returnCode, reCardInfoDTO.message));
                    }
                    if (reCardInfoDTO == null)
                    {
                        reCardInfoDTO = new ReVipInfoVO() { message = "云会员地址连接不上，请稍后重试！" };
                        GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    }
                    // Every reply that is not a success with data ends as false.
                    return false;
                }
                else
                {
                    // The stored-value check decides the result for every other oper_type.
                    return CheckMemberSave(conStr, card_id);
                }
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the parsed reply only when the card exists. It returns null when MerchantId is
        /// 0, when dataInfo is missing or when an exception occurs.
        /// </summary>
        public static ReVipInfoVO GetMemberAccount(  string card_id)
        {

            try
            {
                if (MerchantId == 0)
                {
                    return null;
                }
                    JObject jObject = null;
                    jObject = JObject.FromObject(new
                    {
                        merchantId = MerchantId,
                        cardNo = card_id,
                        telephone = "",

                    });
                        // The lookup by card number uses the same path as CheckMemberStatus, but
                        // this request object has no levelId field.
                        string res = AuthenticationAES(jObject, "basic-program/user-service", "app/memberinfo/queryMemberCardByCardNo");
                        JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        };

                        var reCardInfoDTO = JsonConvert.DeserializeObject<ReVipInfoVO>(res, jsonSetting);//解析
                        // A successful reply without dataInfo is reported as null, the same as
                        // "not found".
                        if (reCardInfoDTO != null && reCardInfoDTO.returnCode == 1000) // "code":1000 云 代表成功
                        {
                            if (reCardInfoDTO.dataInfo == null)
                            {
                                return null;
                            }
                            return reCardInfoDTO;
                        }
                        else if (reCardInfoDTO != null)
                        {
                            GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员信息失败:卡号{0},门店{1},{2}{3}", card_id, BranchNo, reCardInfoDTO.returnCode, reCardInfoDTO.message));
                        }
                        if (reCardInfoDTO == null)
                        {
                            reCardInfoDTO = new ReVipInfoVO() { message = "云会员地址连接不上，请稍后重试！" };
                            GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                        }
                        // A non-success reply is returned as is, so callers can read its
                        // returnCode and message. A null parse result is returned as the
                        // placeholder carrying the unreachable-service message.
                        return reCardInfoDTO;
                }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 增强版检查会员 ,自建用于会员开卡等业务
        /// </summary>
        public static bool CheckMemberEx(string conStr, string oper_type, string card_id, string mobile)
        {
            // oper_type picks the lookup: "0" by card number, "1" by mobile and "2" by both. Any
            // other value returns false without a call. Each lookup is true only on returnCode
            // 1000 with dataInfo present.
            try
            {
                // Without a merchant id, no cloud lookup is attempted.
                if (MerchantId ==0)
                {
                    return false;
                }
                JObject jObject = null;
                // The request carries both the card number and the mobile, and each endpoint reads
                // the fields it needs.
                jObject = JObject.FromObject(new
                {
                    merchantId = MerchantId,
                    cardNo = card_id,
                    telephone = mobile,
                    levelId = ""
                });
                if (oper_type == "0")   //查询会员卡号
                {
                    string res = AuthenticationAES(jObject, "basic-program/user-service", "app/memberinfo/queryMemberCardByCardNo");
                    JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    var reCardInfoDTO = JsonConvert.DeserializeObject<ReVipInfoVO>(res, jsonSetting);//解析
                    if (reCardInfoDTO != null && reCardInfoDTO.returnCode == 1000) // "code":1000 云 代表成功
                    {
                        if (reCardInfoDTO.dataInfo == null)
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (reCardInfoDTO != null)
                    {

                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员信息失败:卡号{0},门店{1},{2}{3}", card_id, BranchNo,reCardInfoDTO.returnCode,reCardInfoDTO.message));
                    }

                    if (reCardInfoDTO==null)
                    {
                        reCardInfoDTO = new ReVipInfoVO() { message = "云会员地址连接不上，请稍后重试！" };
                        GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    }
                    return false;
                }
                else if (oper_type == "1")  //查询绑定过的手机号
                {
                    // The mobile lookup is parsed as a list type, so a non-null dataInfo counts as
                    // found.
                    string res = AuthenticationAES(jObject, "basic-program/user-service", "app/memberinfo/queryMemberCardByMobile");
                    JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    var reCardInfoDTO = JsonConvert.DeserializeObject<ReVipInfoListVO>(res, jsonSetting);//解析
                    if (reCardInfoDTO != null && reCardInfoDTO.returnCode == 1000) // "code":1000 云 代表成功
                    {
                        if (reCardInfoDTO.dataInfo == null)
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (reCardInfoDTO != null)
                    {

                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员手机号失败:手机号{0},门店{1},{2}{3}", mobile, BranchNo, reCardInfoDTO.returnCode, reCardInfoDTO.message));
                    }
                    if (reCardInfoDTO == null)
                    {
                        reCardInfoDTO = new ReVipInfoListVO() { message = "云会员地址连接不上，请稍后重试！" };
                        GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    }
                    return false;
                 
                }
                else if (oper_type == "2")  //查询会员信息
                {
                    // This path checks that the card number and the mobile belong together.
                    string res = AuthenticationAES(jObject, "basic-program/user-service", "app/memberinfo/queryMemberCardByCardNoAndMobile");
                    JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    var reCardInfoDTO = JsonConvert.DeserializeObject<ReVipInfoVO>(res, jsonSetting);//解析
                    if (reCardInfoDTO != null && reCardInfoDTO.returnCode == 1000) // "code":1000 云 代表成功
                    {
                        if (reCardInfoDTO.dataInfo == null)
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (reCardInfoDTO != null)
                    {

                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员卡号和手机号失败:卡号{0},手机号{1},门店{2},{3}{4}", card_id, mobile, BranchNo, reCardInfoDTO.returnCode, reCardInfoDTO.message));
                    }
                    if (reCardInfoDTO == null)
                    {
                        reCardInfoDTO = new ReVipInfoVO() { message = "云会员地址连接不上，请稍后重试！" };
                        GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                    }
                    return false;
                }
                // Any oper_type other than "0", "1" or "2" falls through to false.
                return false;
            }
            catch (Exception e)
            {
                GLog.WriteLog(MerchantId.ToString(), e.Message);
                return false;
            }
        }
        /// <summary>
        /// 检查会员状态（储值）
        /// </summary>
        public static bool CheckMemberSave(string conStr, string card_id)
        {
            // Checks in the cloud whether the card has a member level. A missing merchant id, a
            // failed call or absent level data all give false.
            try
            {
                if (MerchantId == 0)
                {
                    return false;
                }
                JObject jObject = null;
                jObject = JObject.FromObject(new
                {
                    merchantId = MerchantId,
                    cardNo = card_id,


                });

                // The lookup uses the member-level path instead of the member-card path.
                string res = AuthenticationAES(jObject, "basic-program/user-service", "app/memberinfo/queryMemberLevelByCardNo");
                JsonSerializerSettings jsonSetting = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                var reCardInfoDTO = JsonConvert.DeserializeObject<ReVipTypeVO>(res, jsonSetting);//解析
                // returnCode 1000 alone is not enough: dataInfo must also be present for the
                // result to be true.
                if (reCardInfoDTO != null && reCardInfoDTO.returnCode == 1000) // "code":1000 云 代表成功
                {
                    if (reCardInfoDTO.dataInfo == null)
                    {
                        return false;
                    }
                    return true;
                }
                else if (reCardInfoDTO != null)
                {
                    GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员信息失败:卡号{0},门店{1},{2}{3}", card_id, BranchNo, reCardInfoDTO.returnCode, reCardInfoDTO.message));
                }
                if (reCardInfoDTO == null)
                {
                    reCardInfoDTO = new ReVipTypeVO() { message = "云会员地址连接不上，请稍后重试！" };
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                }
                return false;
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 判断绑定微信是否跟用户绑定的openid一致
        /// </summary>
        public static bool CheckMemberOpenid(string conStr, string card_id, string openid)
        {
            // The result is CheckVipOpenID's answer for this card and openid. conStr does not take
            // part.
            if (!CheckVipOpenID(card_id, openid))
            {
                return false;
            }
            return true;
        }
    }
}
