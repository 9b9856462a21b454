/*
 * Handles member requests for one shop: unbinding a member through the cloud member service,
 * changing a member's mobile, and reading sales flows, flow details, member areas, member status,
 * salesman rankings, salesman plans and member sale rankings from the shop's own database. Each
 * method casts its generic request to its own Request type, gets a connection string from ShopID
 * and AuthCode, and reads the shop's first config row. A missing shop id or config row throws
 * instead of producing a response. Most work is done by stored procedures called through DbUtility
 * or Dapper; UnBind instead decrypts an RSA payload with the shop's pub_key, checks it against the
 * database, and calls the cloud service. Each method returns its Response serialized as a JSON
 * string.
 */
using PosServer.Model;       
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using Newtonsoft.Json;
using PosServer.DAL;
using System.Data.Common;
using Dapper;
using Newtonsoft.Json.Linq;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        /// <summary>
        /// 解绑
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string UnBind<T>(T request)
        {
            // The as-cast yields null for any other request type, so callers must pass a
            // Request<MemberUnBindRequest>; every later access goes through p.
            var p = request as Request<MemberUnBindRequest>;
            var res = new Response<MemberUnBindResponse>();
            var result = new MemberUnBindResponse();
            // Runs before ShopID is checked, so the checks below see the request as this call
            // leaves it.
            BLL.GetReqData(p);
            // A null, empty or whitespace-only ShopID is thrown to the caller as an exception
            // rather than returned as a JSON failure.
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new System.Exception("no shopid");
            }
            // The connection string for this shop's database; the member checks below receive it
            // to query that database.
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            // Only the first config row is read; no table, no rows, or an empty pub_key all mean
            // not activated and throw.
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new System.Exception("未激活");
            }
            var row = dt.Rows[0];
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(key))
            {
                throw new System.Exception("未激活");
            }

            // An empty payload fails at once and no decryption is tried.
            if (string.IsNullOrEmpty(p.Data.request_data))
            {
                res.Code = Codes.FAILED; res.Message = "T.request_data为空";
            }
            else
            {
                //验证信息
                bool decrypted = true;
                // Any exception in this block, from decryption or from indexing the split result,
                // is logged and turns into a decryption failure instead of propagating.
                try
                {
                    // pub_key from the shop config is the key used to decrypt request_data.
                    string str1 = RsaHelper.DecryptString(key, p.Data.request_data);
                    // The decrypted text must hold at least seven newline-separated fields in
                    // fixed order: card id, card check flag, openid, openid check flag, mobile,
                    // mobile check flag, clear mobile. For example "A01\n1\nX9\n0\nM\n0\nC" sets
                    // card_id to A01 with only the card check on. Fewer than seven lines makes the
                    // index throw, which the catch reports as a decryption failure.
                    string[] strvv = str1.Split('\n');
                    p.Data.card_id = strvv[0];
                    p.Data.valid_cardid = strvv[1];
                    p.Data.openid = strvv[2];
                    p.Data.valid_openid = strvv[3];
                    p.Data.mobile = strvv[4];
                    p.Data.valid_mobile = strvv[5];
                    p.Data.clear_mobile = strvv[6];
                    // The card id and check flags are written to the shop log only in debug mode.
                    if (AppContext.IsDebug)
                    {
                        GLog.WriteLog(p.ShopID, String.Format("card_id:{0},valid_open_id:{1},valid_mobile:{2} ", p.Data.card_id, p.Data.valid_openid, p.Data.valid_mobile));
                    }
                }
                catch (Exception ex)
                {
                    // The client gets a fixed message, while the log line carries the outer
                    // exception text and, when present, the inner one.
                    res.Message = "解密失败";
                    string sg = "mem charge :" + ex.Message;
                    if (ex.InnerException != null)
                    {
                        sg += " inner :" + ex.InnerException.Message;
                    }
                    GLog.WriteLog(p.ShopID, sg);
                    decrypted = false;
                }
                // The checks run in order card, openid, mobile, and the first that fails sets its
                // message and skips the unbind call. A check runs only when its flag is exactly
                // "1"; an empty, "0" or other value skips it, so a payload with all flags "0" goes
                // straight to the unbind.
                if (decrypted)
                {
                    // CheckMemberEx gets the flag "0" here and "2" in the mobile check, with the
                    // same card id and mobile in both calls.
                    if (!string.IsNullOrEmpty(p.Data.valid_cardid) && p.Data.valid_cardid == "1" && !CheckMemberEx(trueConStr, "0", p.Data.card_id, p.Data.mobile))
                    {
                        res.Code = Codes.FAILED; res.Message = "card_id 不存在";
                    }
                    else if (!string.IsNullOrEmpty(p.Data.valid_openid) && p.Data.valid_openid == "1" && !CheckMemberOpenid(trueConStr, p.Data.card_id, p.Data.openid))
                    {
                        res.Code = Codes.FAILED; res.Message = "card_id 和 openid不匹配";
                    }
                    else if (!string.IsNullOrEmpty(p.Data.valid_mobile) && p.Data.valid_mobile == "1" && !CheckMemberEx(trueConStr, "2", p.Data.card_id, p.Data.mobile))
                    {
                        res.Code = Codes.FAILED; res.Message = "card_id 和 mobile不匹配";
                    }
                    else
                    {
                        // The payload sends MerchantId, the card id as vipCode and the openid.
                        // AuthenticationAES sends it with the service and path strings and returns
                        // the reply as a JSON string. Any exception from that call or from parsing
                        // is logged under MerchantId, and its message becomes the response message
                        // with Code FAILED.
                        try
                        {
                            //解绑
                            string reqJson = AuthenticationAES(JObject.FromObject(new
                            {
                                merchantId = MerchantId,
                                vipCode = p.Data.card_id,
                                openId = p.Data.openid
                            }), "basic-program/user-service", "app/account/unbindAppAccount");
                            // Null values in the reply are skipped while parsing, so the model
                            // keeps its default values for those fields.
                            JsonSerializerSettings settings = new JsonSerializerSettings
                            {
                                NullValueHandling = NullValueHandling.Ignore
                            };
                            // Three outcomes follow: a reply whose returnCode is not 1000, no
                            // reply (the parse yields null), or returnCode 1000, which is the only
                            // path that sets SUCCESS.
                            var reModel = JsonConvert.DeserializeObject<ReVipDataInfo>(reqJson, settings);
                            //云会员--会员解绑操作--log日志
                            if (reModel != null && reModel.returnCode != 1000)
                            {
                                // The log line records the card id, branch, and the service's code
                                // and message, and the service's own message goes back to the
                                // client.
                                GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-会员解绑操作失败:卡号{0},门店{1},{2}{3}", p.Data.card_id, Member_Yun.BranchNo, reModel.returnCode, reModel.message));
                                res.Message = reModel.message;
                            }
                            else if (reModel == null)
                            {
                                // A null parse result is treated as the cloud address being
                                // unreachable, and a fixed retry message is returned and logged.
                                reModel = new ReVipDataInfo();
                                reModel.message = "云会员地址连接不上，请稍后重试！";
                                GLog.WriteLog("云会员地址连接不上，请稍后重试！", null);
                                res.Message = reModel.message;
                            }
                            else
                            {
                                res.Code = Codes.SUCCESS;
                                // result is returned as constructed; nothing in this method
                                // assigns its fields.
                                res.Data = result;
                            }
                        }
                        catch (Exception es)
                        {
                            GLog.WriteLog(MerchantId.ToString(), es.Message);
                            res.Code = Codes.FAILED; res.Message = es.Message;
                        }
                    }
                }
            }

            // The serializer is built for the runtime type so the concrete Data payload is
            // written. The stream's bytes are then decoded as UTF-8 into the returned string.
            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }




        /// <summary>
        /// 更新vip手机号
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string UpdateVipMobile<T>(T request)
        {
            // The request must be a Request<MemberUpdateVipMobileRequest>; any other type gives
            // null here.
            var p = request as Request<MemberUpdateVipMobileRequest>;
            var res = new Response<MemberUpdateVipMobileResponse>();
            var result = new MemberUpdateVipMobileResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new System.Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            // As in UnBind, the first config row decides activation, but here both modn and
            // pub_key must be non-empty or the call throws.
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new System.Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new System.Exception("未激活");
            }

            // DbUtility is built on this shop's connection string, so the update runs in the
            // shop's database.
            DbUtility du = new DbUtility(trueConStr);
            //调用产品线的存储过程
            DbCommand cmdComm = du.GetStoredProcCommond("pr_wxsf_vip_mobile_update");
            // card_id and mobile come straight from the request, without decryption, and are sent
            // as string parameters to pr_wxsf_vip_mobile_update, which does the update and reports
            // the outcome as a scalar.
            du.AddInParameter(cmdComm, "@card_id", DbType.String, p.Data.card_id);
            du.AddInParameter(cmdComm, "@mobile", DbType.String, p.Data.mobile);
            object rs = du.ExecuteScalar(cmdComm);
            // Only a scalar whose text is exactly "1" counts as success. Any other value, for
            // example "0", returns FAILED with a generic message.
            if (rs.ToString() != "1")
            {
                res.Code = Codes.FAILED; res.Message = "失败";
            }
            else
            {
                res.Code = Codes.SUCCESS;
                res.Data = result;
            }

            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }


        #region 会员交易查询
        /// <summary>
        /// Pages through a member's sales flows between from and to with
        /// pr_wxsf_saleflow_jc_query_new. It first checks that the procedure exists, maps rows to
        /// base_jc_query, allows the query 30 seconds, and has no try block, so a query error
        /// propagates to the caller.
        /// </summary>
        public string GetJc<T>(T request)
        {
            Request<MemberGetJcRequest> p = request as Request<MemberGetJcRequest>;
            Response<MemberGetJcResponse> res = new Response<MemberGetJcResponse>();
            MemberGetJcResponse result = new MemberGetJcResponse();
            BLL.GetReqData(p);
            // The shop id and config checks match the other methods in this class: a blank id or
            // missing modn or pub_key throws.
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            int count = 0;
            //查询存储过程是否存在
            using (IDbConnection a = DbUtility.CreateConnection(trueConStr))
            {
                // sysobjects lists the database's objects by name, so a count of zero means this
                // shop's database has no such procedure. The check uses its own short-lived
                // connection before the real call.
                string sql1 = "select COUNT(*) from sysobjects where name ='pr_wxsf_saleflow_jc_query_new'";
                count = a.ExecuteScalar<int>(sql1);
            }
            // A missing procedure gives a FAILED response naming it, so older shop databases get a
            // message instead of an error.
            if (count == 0)
            {
                res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_saleflow_jc_query_new";
                res.Code = Codes.FAILED;
            }
            else
            {
                using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
                {
                    // Dapper binds each anonymous property to the procedure parameter of the same
                    // name, for example from to @from and pageindex to @pageindex. ToList reads
                    // every row while the connection is still open.
                    result.lstData = cnn.Query<base_jc_query>("dbo.pr_wxsf_saleflow_jc_query_new", new
                    {
                        from = p.Data.from,
                        to = p.Data.to,
                        card_id = p.Data.card_id,
                        oper_id = p.Data.oper_id,
                        pageindex = p.Data.pageindex,
                        pagesize = p.Data.pagesize
                    }, commandTimeout: 30, commandType: CommandType.StoredProcedure).ToList();
                }
                res.Code = Codes.SUCCESS;
                res.Data = result;
            }
            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }
        #endregion

        #region 会员交易查询2
        /// <summary>
        /// Runs the same procedure with the same parameters as GetJc but maps rows to
        /// base_jc_query_2, allows 10 seconds, and turns query exceptions into FAILED responses
        /// carrying the exception message.
        /// </summary>
        public string GetJcquery<T>(T request)
        {
            Request<MemberGetJcqueryRequest> p = request as Request<MemberGetJcqueryRequest>;
            Response<MemberGetJcqueryResponse> res = new Response<MemberGetJcqueryResponse>();
            MemberGetJcqueryResponse result = new MemberGetJcqueryResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            int count = 0;
            //查询存储过程是否存在
            using (IDbConnection a = DbUtility.CreateConnection(trueConStr))
            {
                // The existence check names the same procedure as GetJc, so both methods depend on
                // it being present.
                string sql1 = "select COUNT(*) from sysobjects where name ='pr_wxsf_saleflow_jc_query_new'";
                count = a.ExecuteScalar<int>(sql1);
            }
            if (count == 0)
            {
                res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_saleflow_jc_query_new";
            }
            else
            {
                // Exceptions from opening the connection or running the procedure go into the
                // response instead of being thrown; the earlier config and existence checks are
                // outside this block.
                try
                {
                    using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
                    {
                        result.lstData = cnn.Query<base_jc_query_2>("dbo.pr_wxsf_saleflow_jc_query_new", new
                        {
                            from = p.Data.from,//开始日期
                            to = p.Data.to,//结束日期
                            card_id = p.Data.card_id,
                            oper_id = p.Data.oper_id,
                            pageindex = p.Data.pageindex,//索引
                            pagesize = p.Data.pagesize//每页条数
                        }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
                    }
                    res.Code = Codes.SUCCESS;
                    res.Data = result;
                }
                catch (Exception ex)
                {
                    res.Code = Codes.FAILED; res.Message = ex.Message;
                }
            }

            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }
        #endregion

        #region  交易查询详情query
        /// <summary>
        /// 交易查询详情query
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string GetJcDetailquery<T>(T request)
        {
            // Reads the lines of one sales flow: flow_no and item_no go to
            // pr_wxsf_saleflow_jc_detail_query, whose existence is checked first, and rows map to
            // base_jc_detail_query. Query errors become FAILED responses with the exception
            // message.
            Request<MemberGetJcDetailqueryRequest> p = request as Request<MemberGetJcDetailqueryRequest>;
            Response<MemberGetJcDetailqueryResponse> res = new Response<MemberGetJcDetailqueryResponse>();
            MemberGetJcDetailqueryResponse result = new MemberGetJcDetailqueryResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            int count = 0;
            //查询存储过程是否存在
            using (IDbConnection a = DbUtility.CreateConnection(trueConStr))
            {
                // A zero count here means the detail procedure is absent, and only a message
                // naming it is set.
                string sql1 = "select COUNT(*) from sysobjects where name ='pr_wxsf_saleflow_jc_detail_query'";
                count = a.ExecuteScalar<int>(sql1);
            }
            if (count == 0)
            {
                res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_saleflow_jc_detail_query";
            }
            else
            {
                try
                {
                    // The 10 second timeout applies to the procedure call; a slower query surfaces
                    // as an exception caught below.
                    using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
                    {
                        result.lstData = cnn.Query<base_jc_detail_query>("dbo.pr_wxsf_saleflow_jc_detail_query", new
                        {
                            flow_no = p.Data.flow_no,//售货流水
                            item_no = p.Data.item_no//商品条码
                        }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
                    }
                    res.Code = Codes.SUCCESS;
                    res.Data = result;
                }
                catch (Exception ex)
                {
                    res.Code = Codes.FAILED; res.Message = ex.Message;
                }
            }

            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }
        #endregion

        #region  会员分类树查询
        /// <summary>
        /// 会员分类树查询
        /// </summary>
        /// <returns></returns>
        public string GetVipClsno<T>(T request)
        {
            // Lists member areas with pr_wxsf_vip_area. There is no existence check and no try
            // block, so a missing procedure or a query error reaches the caller as an exception.
            Request<MemberGetVipClsnoRequest> p = request as Request<MemberGetVipClsnoRequest>;
            Response<MemberGetVipClsnoResponse> res = new Response<MemberGetVipClsnoResponse>();
            MemberGetVipClsnoResponse result = new MemberGetVipClsnoResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
            {
                // The empty anonymous object sends no parameters, so the procedure's full result
                // is returned as base_rm_vip_area rows.
                result.lstData = cnn.Query<base_rm_vip_area>("dbo.pr_wxsf_vip_area", new { }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }
            res.Code = Codes.SUCCESS;
            res.Data = result;
            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }
        #endregion

        #region  会员管理状态查询
        /// <summary>
        /// 会员管理状态查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string GetVipIsTrue<T>(T request)
        {
            // Reads one member's status with pr_wxsf_vip_status_query for the given card_id and
            // returns it as ls_status.
            Request<MemberGetVipIsTrueRequest> p = request as Request<MemberGetVipIsTrueRequest>;
            Response<MemberGetVipIsTrueResponse> res = new Response<MemberGetVipIsTrueResponse>();
            MemberGetVipIsTrueResponse result = new MemberGetVipIsTrueResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
            {
                // ExecuteScalar<string> takes the first column of the first row, or null when the
                // procedure returns no rows, so ls_status can be null while Code is still SUCCESS.
                // This call allows 180 seconds, far longer than the other queries.
                result.ls_status = cnn.ExecuteScalar<string>("dbo.pr_wxsf_vip_status_query", new
                {
                    card_id = p.Data.card_id
                }, commandTimeout: 180, commandType: CommandType.StoredProcedure);
            }
            res.Code = Codes.SUCCESS;
            res.Data = result;
            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }
        #endregion

        #region 营销员的会员销售排行
        /// <summary>
        /// 营销员的会员销售排行
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string GetSalemanRanking<T>(T request)
        {
            // Ranks salesmen by member sales with pr_wxsf_vip_salesman_rankings, passing from, to
            // and sel unchanged. There is no existence check or try block, so a query error
            // propagates.
            Request<MemberGetSalemanRankingRequest> p = request as Request<MemberGetSalemanRankingRequest>;
            Response<MemberGetSalemanRankingResponse> res = new Response<MemberGetSalemanRankingResponse>();
            MemberGetSalemanRankingResponse result = new MemberGetSalemanRankingResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
            {
                // Rows map to base_rm_saleman_ranking and are read in full before the connection
                // closes.
                result.lstData = cnn.Query<base_rm_saleman_ranking>("dbo.pr_wxsf_vip_salesman_rankings", new
                {
                    from = p.Data.from,//开始日期
                    to = p.Data.to,//结束日期
                    sel = p.Data.sel
                }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }
            res.Code = Codes.SUCCESS;
            res.Data = result;
            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }
        #endregion

        #region 营销员的任务目标数
        /// <summary>
        /// Reads salesman targets for a date range with pr_wxsf_vip_saleman_plan, filtered by
        /// oper_id and oper_type, and logs the start and the row count to the shop log.
        /// </summary>
        public string GetSalemanPlan<T>(T request)
        {
            Request<MemberGetSalemanPlanRequest> p = request as Request<MemberGetSalemanPlanRequest>;
            Response<MemberGetSalemanPlanResponse> res = new Response<MemberGetSalemanPlanResponse>();
            MemberGetSalemanPlanResponse result = new MemberGetSalemanPlanResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            // The log entries before and after the query show how far a request got if the
            // procedure call throws.
            GLog.WriteLog(p.ShopID, "开始获取-营销员的任务目标数");
            using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
            {
                result.lstData = cnn.Query<base_saleman_plan>("dbo.pr_wxsf_vip_saleman_plan", new
                {
                    from = p.Data.from,//开始日期
                    to = p.Data.to,//结束日期
                    oper_id = p.Data.oper_id,//营销
                    oper_type = p.Data.oper_type//0营销员
                }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }
            // The count stays 0 when the list is null or empty, so the log line always has a
            // number.
            int iordercount1 = 0;
            if (result.lstData != null && result.lstData.Count > 0)
            {
                iordercount1 = result.lstData.Count;
            }
            GLog.WriteLog(p.ShopID, "营销员的任务目标数据条数:" + iordercount1.ToString());
            res.Code = Codes.SUCCESS;
            res.Data = result;
            DataContractJsonSerializer dcj = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream me = new MemoryStream())
            {
                dcj.WriteObject(me, res);
                me.Flush();
                return System.Text.Encoding.UTF8.GetString(me.ToArray(), 0, (int)me.Length);
            }
        }
        #endregion

        #region 营销员的会员销售排行
        /// <summary>
        /// 营销员的会员销售排行
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string GetVipSaleRanking<T>(T request)
        {
            // Ranks members linked to a salesman or guide with pr_wxsf_vip_rank_info_new, paged by
            // pageindex and pagesize. Unlike the other methods it returns early and serializes
            // with Json.NET instead of DataContractJsonSerializer.
            Request<MemberGetVipSaleRankingRequest> p = request as Request<MemberGetVipSaleRankingRequest>;
            Response<MemberGetVipSaleRankingResponse> res = new Response<MemberGetVipSaleRankingResponse>();
            MemberGetVipSaleRankingResponse result = new MemberGetVipSaleRankingResponse();
            BLL.GetReqData(p);
            if (string.IsNullOrEmpty(p.ShopID) || string.IsNullOrEmpty(p.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string trueConStr = BLL.GetConStr(p.ShopID, true, p.AuthCode);
            var dt = ConfigBll.SelectCfg(p.ShopID);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var row = dt.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string key = SIString.TryStr(row["pub_key"]);
            string FProType = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            int count = 0;
            //查询存储过程是否存在
            using (IDbConnection a = DbUtility.CreateConnection(trueConStr))
            {
                // The check must find pr_wxsf_vip_rank_info_new before the query below runs.
                string sql1 = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_rank_info_new'";
                count = a.ExecuteScalar<int>(sql1);
            }
            if (count == 0)
            {
                res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_vip_rank_info_new";
                res.Code = Codes.FAILED;
                // Returns at once with FAILED, serialized by Json.NET, so the missing-procedure
                // response never reaches the success path.
                return JsonConvert.SerializeObject(res);
            }
            GLog.WriteLog(p.ShopID, "开始获取营销员下关联的会员销售排行");
            using (IDbConnection cnn = DbUtility.CreateConnection(trueConStr))
            {
                // Dates go in as begin_date and end_date rather than from and to, matching this
                // procedure's parameter names. No try block surrounds the call, so query errors
                // propagate.
                result.lstData = cnn.Query<base_vip_sale_ranking>("dbo.pr_wxsf_vip_rank_info_new", new
                {
                    begin_date = p.Data.begin_date,//开始时间
                    end_date = p.Data.end_date,//结束时间
                    oper_id = p.Data.oper_id,// 工号
                    oper_type = p.Data.oper_type,// 0是营销员 1是导购员
                    card_id = p.Data.card_id,//会员卡号
                    pageindex = p.Data.pageindex, //当前页码
                    pagesize = p.Data.pagesize //每页数量
                }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }
            // As in GetSalemanPlan, the row count is 0 for a null or empty list before it is
            // logged.
            int iordercount1 = 0;
            if (result.lstData != null && result.lstData.Count > 0)
            {
                iordercount1 = result.lstData.Count;
            }
            GLog.WriteLog(p.ShopID, "营销员关联的会员销售排行数据条数:" + iordercount1.ToString());
            res.Code = Codes.SUCCESS;
            res.Data = result;
            // Success is also serialized with Json.NET, so both paths of this method share that
            // output format.
            return JsonConvert.SerializeObject(res);
        }
        #endregion
    }
}
