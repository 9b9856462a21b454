/*
 * Handles member and salesperson service requests for a shop. Each generic method casts its
 * request to a typed Request, passes it through BLL.GetReqData and resolves the shop's connection
 * string. It stops unless the shop's first config row has non-empty modn and pub_key. The methods
 * then call stored procedures, through DbUtility commands or Dapper calls on a new connection, and
 * return the Response as a JSON string. Most use DataContractJsonSerializer and let exceptions
 * escape, while the award and gold-task queries use Newtonsoft and turn any exception into a
 * FAILED response. In the points, balance and salesperson-customer queries, amounts for the
 * issabmyv7 product type are decrypted through IssO2O.AmountDecrypt2019 before they are returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using Dapper;
using Newtonsoft.Json;
using PosServer.Model;
using PosServer.DAL;
using System.IO;

namespace PosServer.BLL
{
    //远云会员登录后
    public partial class Member_Yun
    {
        #region 条码服务：VipWriteEvaluate 写评价
        /// <summary>
        /// 写评价
        /// 2016年8月6日
        /// </summary>
        public string VipWriteEvaluate<T>(T request)
        {
            // The as-cast gives null for any other request type. master supplies the header
            // parameters, and lstData gives one entry for each item procedure call below.
            var req = request as Request<MemberVipWriteEvaluateRequest>;
            var rep = new Response<MemberVipWriteEvaluateResponse>();
            MemberVipWriteEvaluateResponse rData = new MemberVipWriteEvaluateResponse();

            var reqData = req.Data.master;
            var lstReqData = req.Data.lstData;

            BLL.GetReqData(req);

            // This check is outside the try block, so a null, empty or whitespace-only ShopID
            // reaches the caller as an exception rather than as a FAILED response.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            // The connection string is built from ShopID and AuthCode, and every procedure call
            // below runs against it.
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            // Activation check: the shop's config must have at least one row, and its first row
            // must carry non-empty modn and pub_key. Otherwise the 未激活 exception is thrown before
            // any write is attempted.
            DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
            if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
            {
                throw new Exception("未激活");
            }
            DataRow iDr = dtIsStart.Rows[0];
            string modn = SIString.TryStr(iDr["modn"]);
            string pubkey = SIString.TryStr(iDr["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);
            if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
            {
                throw new Exception("未激活");
            }

            // failed records whether the catch ran, so SUCCESS is set only when the whole write,
            // commit included, completed.
            bool failed = false;
            DbUtility db = new DbUtility(conStr);
            // The header procedure and every item procedure share transaction t, so the evaluation
            // and its item scores are committed together by the single Commit at the end of the
            // try.
            using (Trans t = new Trans(db.connection))
            {
                try
                {
                    var cmd = db.GetStoredProcCommond("pr_wxsf_write_vip_evaluate");

                    // Every parameter is sent as DbType.String, with a null field replaced by an
                    // empty string, so scores and the date travel as text.
                    db.AddInParameter(cmd, "@shopid", DbType.String, reqData.shopid == null ? "" : reqData.shopid);
                    db.AddInParameter(cmd, "@openid", DbType.String, reqData.openid == null ? "" : reqData.openid);
                    db.AddInParameter(cmd, "@orderno", DbType.String, reqData.orderno == null ? "" : reqData.orderno);
                    db.AddInParameter(cmd, "@adultscontent", DbType.String, reqData.adultscontent == null ? "" : reqData.adultscontent);
                    db.AddInParameter(cmd, "@branch_no", DbType.String, reqData.branch_no == null ? "" : reqData.branch_no);
                    db.AddInParameter(cmd, "@oper_date", DbType.String, reqData.oper_date == null ? "" : reqData.oper_date);
                    db.AddInParameter(cmd, "@score_env", DbType.String, reqData.score_env == null ? "" : reqData.score_env);
                    db.AddInParameter(cmd, "@score_sve", DbType.String, reqData.score_sve == null ? "" : reqData.score_sve);
                    // @card_id is filled from oper_man, both here and for each item below.
                    db.AddInParameter(cmd, "@card_id", DbType.String, reqData.oper_man == null ? "" : reqData.oper_man);

                    db.ExecuteNonQuery(cmd, t);

                    // One item procedure call runs per entry, each on a new command inside the
                    // same transaction. An exception in any of them skips the Commit and goes to
                    // the catch, and a null lstData also throws here and ends in the catch.
                    foreach (base_vip_sale_evaluate_item item in lstReqData)
                    {
                        var cmd2 = db.GetStoredProcCommond("pr_wxsf_write_vip_evaluate_item");

                        db.AddInParameter(cmd2, "@shopid", DbType.String, item.shopid == null ? "" : item.shopid);
                        db.AddInParameter(cmd2, "@openid", DbType.String, item.openid == null ? "" : item.openid);
                        db.AddInParameter(cmd2, "@orderno", DbType.String, item.orderno == null ? "" : item.orderno);
                        db.AddInParameter(cmd2, "@item_no", DbType.String, item.item_no == null ? "" : item.item_no);
                        db.AddInParameter(cmd2, "@branch_no", DbType.String, item.branch_no == null ? "" : item.branch_no);
                        db.AddInParameter(cmd2, "@score", DbType.String, item.score == null ? "" : item.score);
                        db.AddInParameter(cmd2, "@adults_item", DbType.String, item.adultscontent == null ? "" : item.adultscontent);
                        db.AddInParameter(cmd2, "@oper_date", DbType.String, item.oper_date == null ? "" : item.oper_date);
                        db.AddInParameter(cmd2, "@card_id", DbType.String, item.oper_man == null ? "" : item.oper_man);

                        db.ExecuteNonQuery(cmd2, t);
                    }

                    // Reached only after the header and all item calls returned. With an empty
                    // item list, the header alone is committed.
                    t.Commit();
                }
                catch (Exception)
                {
                    // Any exception from the procedures or the commit is swallowed here, so the
                    // caller receives a FAILED code instead of the exception.
                    rep.Code = Codes.FAILED;
                    failed = true;
                    if (t != null && t.DbConnection != null)
                    {
                        // The message is set only while the transaction still holds a connection.
                        rep.Message = "写评价失败";
                    }
                }
            }

            if (!failed)
                rep.Code = Codes.SUCCESS;

            // The response is written as JSON into memory, and the bytes are decoded as UTF-8 to
            // form the returned string. Data is not set in this method, so only Code and Message
            // carry information.
            var ser = new DataContractJsonSerializer(rep.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rep);
                ms.Flush();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
        #endregion

        #region 条码服务：YestodayAwardBySaleman 当天奖励
        /// <summary>
        /// 当天奖励
        /// 2016年8月18日
        /// </summary>
        public string YestodayAwardBySaleman<T>(T request)
        {
            // rep is created outside the try so that the catch can still fill and return it. Every
            // failure, a missing ShopID included, comes back as FAILED with the exception message
            // instead of being thrown.
            var rep = new Response<MemberYestodayAwardBySalemanResponse>();
            try
            {

                // The cast is inside the try, so a request of another type yields a null req and
                // ends in the catch as FAILED.
                var req = request as Request<MemberYestodayAwardBySalemanRequest>;

                MemberYestodayAwardBySalemanResponse rData = new MemberYestodayAwardBySalemanResponse();

                BLL.GetReqData(req);

                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                    throw new Exception("no shopid");
                string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

                DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
                // Here a missing config row, or an empty modn or pub_key, returns FAILED with 未激活
                // as JSON rather than throwing.
                if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
                {
                    rep.Code = Model.Codes.FAILED;
                    rep.Message = "未激活";
                    return JsonConvert.SerializeObject(rep);
                }
                DataRow iDr = dtIsStart.Rows[0];
                string modn = SIString.TryStr(iDr["modn"]);
                string pubkey = SIString.TryStr(iDr["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);


                if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
                {
                    rep.Code = Model.Codes.FAILED;
                    rep.Message = "未激活";
                    return JsonConvert.SerializeObject(rep);
                }

                // The using block disposes the new connection after the call. Dapper maps the
                // anonymous object's property names to procedure parameters: begin_date goes to
                // input_date_1, end_date to input_date_2 and oper_id to user_id. The first column
                // of the first row is read as a string into cur_amount, with a 180-second timeout.
                using (IDbConnection conn = DbUtility.CreateConnection(conStr))
                {
                    rData.cur_amount = conn.ExecuteScalar<string>("dbo.pr_wxsf_vip_yesterday_award",
                                                                     new { input_date_1 = req.Data.begin_date, input_date_2 = req.Data.end_date, user_id = req.Data.oper_id },
                                                                     commandType: CommandType.StoredProcedure, commandTimeout: 180);
                }

                rep.Code = Codes.SUCCESS;
                if (rData == null)
                {
                    rep.Data = default(MemberYestodayAwardBySalemanResponse);
                }
                else
                {
                    rep.Data = rData;
                }

                return JsonConvert.SerializeObject(rep);
            }
            catch (Exception ex)
            {
                // The exception's own message is what the caller sees in the response.
                rep.Code = Codes.FAILED;
                rep.Message = ex.Message;
                return JsonConvert.SerializeObject(rep);
            }
        }
        #endregion

        #region 条码服务：GetGoldTaskYyt 获取金币任务
        /// <summary>
        /// 获取金币任务
        /// 2016年8月18日
        /// </summary>
        public string GetGoldTaskYyt<T>(T request)
        {
            // Uses the same error handling as the award query: config, connection and procedure
            // failures all become a FAILED response carrying the exception message.
            var rep = new Response<MemberGetGoldTaskYytResponse>();
            try
            {
                var req = request as Request<MemberGetGoldTaskYytRequest>;

                MemberGetGoldTaskYytResponse rData = new MemberGetGoldTaskYytResponse();

                BLL.GetReqData(req);

                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                    throw new Exception("no shopid");
                string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

                DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
                if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
                {
                    rep.Code = Model.Codes.FAILED;
                    rep.Message = "未激活";
                    return JsonConvert.SerializeObject(rep);
                }
                DataRow iDr = dtIsStart.Rows[0];
                string modn = SIString.TryStr(iDr["modn"]);
                string pubkey = SIString.TryStr(iDr["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);


                if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
                {
                    rep.Code = Model.Codes.FAILED;
                    rep.Message = "未激活";
                    return JsonConvert.SerializeObject(rep);
                }

                // from and to become input_date_1 and input_date_2, oper_id becomes user_id, and
                // deduct_type keeps its name. Each returned row maps by column name onto
                // base_gold_task_yyt. Exceeding the 10-second timeout throws, and the catch turns
                // that into FAILED.
                using (IDbConnection conn = DbUtility.CreateConnection(conStr))
                {
                    rData.lstData = conn.Query<base_gold_task_yyt>("dbo.pr_wxsf_saleman_check_schedule",
                                                         new { input_date_1 = req.Data.from, input_date_2 = req.Data.to, user_id = req.Data.oper_id, deduct_type = req.Data.deduct_type },
                                                         commandType: CommandType.StoredProcedure, commandTimeout: 10).ToList();
                }

                rep.Code = Codes.SUCCESS;
                if (rData == null)
                {
                    rep.Data = default(MemberGetGoldTaskYytResponse);
                }
                else
                {
                    rep.Data = rData;
                }

                return JsonConvert.SerializeObject(rep);
            }
            catch (Exception ex)
            {
                rep.Code = Codes.FAILED;
                rep.Message = ex.Message;
                return JsonConvert.SerializeObject(rep);
            }
        }
        #endregion

        #region 条码服务：VisitTypeQuery 拜访类型查询
        /// <summary>
        /// 拜访类型查询
        /// 2016年8月18日
        /// </summary>
        public string VisitTypeQuery<T>(T request)
        {
            // Unlike the award and gold-task methods, failures here propagate as exceptions; only
            // a successful query produces a JSON string.
            var req = request as Request<MemberVisitTypeQueryRequest>;
            var rep = new Response<MemberVisitTypeQueryResponse>();
            MemberVisitTypeQueryResponse rData = new MemberVisitTypeQueryResponse();

            BLL.GetReqData(req);

            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
            if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
            {
                throw new Exception("未激活");
            }
            DataRow iDr = dtIsStart.Rows[0];
            string modn = SIString.TryStr(iDr["modn"]);
            string pubkey = SIString.TryStr(iDr["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);
            if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
            {
                throw new Exception("未激活");
            }

            // The procedure takes no parameters, so an empty anonymous object is passed, and every
            // row it returns becomes a base_visit_type_query entry.
            using (IDbConnection conn = DbUtility.CreateConnection(conStr))
            {
                rData.lstData = conn.Query<base_visit_type_query>("dbo.pr_wxsf_visit_type_query",
                                                     new { },
                                                     commandType: CommandType.StoredProcedure, commandTimeout: 10).ToList();
            }


            rep.Code = Codes.SUCCESS;
            rep.Data = rData;

            var ser = new DataContractJsonSerializer(rep.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rep);
                ms.Flush();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
        #endregion

        #region 条码服务：GiftCertCanUse 询本单可用礼券
        /// <summary>
        /// 询本单可用礼券
        /// 2016-9-7
        /// </summary>
        public string GiftCertCanUse<T>(T request)
        {
            var req = request as Request<MemberGiftCertCanUseRequest>;
            var rep = new Response<MemberGiftCertCanUseResponse>();
            MemberGiftCertCanUseResponse rData = new MemberGiftCertCanUseResponse();

            BLL.GetReqData(req);

            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
            if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
            {
                throw new Exception("未激活");
            }
            DataRow iDr = dtIsStart.Rows[0];
            string modn = SIString.TryStr(iDr["modn"]);
            string pubkey = SIString.TryStr(iDr["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);
            if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
            {
                throw new Exception("未激活");
            }

            // The delete, the writes and the query share one connection, and no transaction is
            // opened here. The delete keyed by flow_no runs first, then one write per sale line,
            // then the query, so the query runs after this call's lines have been written.
            using (IDbConnection conn = DbUtility.CreateConnection(conStr))
            {
                conn.Execute("pr_wxsf_gift_certificate_item_del", new { flow_no = req.Data.flow_no }, commandType: CommandType.StoredProcedure, commandTimeout: 30);
                // With a null or empty sale_flows, only the delete and the query run.
                if ((req.Data.sale_flows != null) && (req.Data.sale_flows.Count > 0))
                {
                    foreach (base_gift_certificate_use_item item in req.Data.sale_flows)
                    {
                        // Each line is written with the request's flow_no plus the line's own
                        // item_no, qty and amount.
                        conn.Execute("pr_wxsf_gift_certificate_item_write", new { flow_no = req.Data.flow_no, item_no = item.item_no, qty = item.qty, amount = item.amount },
                            commandType: CommandType.StoredProcedure, commandTimeout: 30);
                    }
                }

                // For this query a null flow_no or branch_no is replaced by an empty string, while
                // the delete and the writes above receive flow_no as given.
                rData.lstData = conn.Query<base_gift_certificate>("dbo.pr_wxsf_gift_certificate_ordercan",
                                                     new { card_id = req.Data.card_id, flow_no = req.Data.flow_no ?? "", branch_no = req.Data.branch_no ?? "" },
                                                     commandType: CommandType.StoredProcedure, commandTimeout: 30).ToList();
            }

            // The request keys and the result count are logged for the shop, and a null list is
            // logged as count 0.
            GLog.WriteLog(req.ShopID, "GiftCertCanUse,card_id: " + req.Data.card_id + "，flow_no:" + req.Data.flow_no + "，branch_no:" + req.Data.branch_no);
            if (rData.lstData != null)
            {
                GLog.WriteLog(req.ShopID, "GiftCertCanUse,本单可用礼券 count:" + rData.lstData.Count.ToString());
            }
            else
            {
                GLog.WriteLog(req.ShopID, "GiftCertCanUse,本单可用礼券 count:0");
            }

            rep.Code = Codes.SUCCESS;
            rep.Data = rData;

            var ser = new DataContractJsonSerializer(rep.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rep);
                ms.Flush();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
        #endregion

        #region 条码服务：GetRights 查会员权益
        /// <summary>
        /// 查会员权益
        /// 2016年6月3日
        /// </summary>
        public string GetRights<T>(T request)
        {
            var req = request as Request<MemberGetRightsRequest>;
            var rep = new Response<MemberGetRightsResponse>();
            MemberGetRightsResponse rData = new MemberGetRightsResponse();

            BLL.GetReqData(req);

            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
            if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
            {
                throw new Exception("未激活");
            }
            DataRow iDr = dtIsStart.Rows[0];
            string modn = SIString.TryStr(iDr["modn"]);
            string pubkey = SIString.TryStr(iDr["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);
            if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
            {
                throw new Exception("未激活");
            }

            // oper_type selects what is filled. "0" adds the member type name and jf_info,
            // anything other than "1" adds points and balance, and "2" adds sale history,
            // preferences and baby data. Certificates are queried unless the sxposv8 check returns
            // early. For example, "1" returns only certificates, while "2" returns everything
            // except the type name and jf_info.
            if (req.Data.oper_type == "0")
            {
                // GetMemberInfo is asked for kind "0" for the type name and kind "3" for jf_info.
                // Each field is set only when the table has a row and the named column; otherwise
                // it keeps its default.
                var tmpdt = GetMemberInfo(conStr, "0", req.Data.card_id, "", "");
                if ((tmpdt != null) && (tmpdt.Rows.Count > 0) && (tmpdt.Columns.Contains("type_name")))
                {
                    rData.vip_type_name = SIString.TryStr(tmpdt.Rows[0]["type_name"]);
                }

                tmpdt = GetMemberInfo(conStr, "3", req.Data.card_id, "", "");
                if ((tmpdt != null) && (tmpdt.Rows.Count > 0) && (tmpdt.Columns.Contains("jf_info")))
                {
                    rData.jf_info = SIString.TryStr(tmpdt.Rows[0]["jf_info"]);
                }
            }

            if (req.Data.oper_type != "1")
            {
                DbUtility db = new DbUtility(conStr);
                // Points come from the first row of this procedure; with no row, now_acc_num keeps
                // its default.
                var cmd = db.GetStoredProcCommond("pr_wxsf_member_point_query");

                db.AddInParameter(cmd, "@card_id", DbType.String, req.Data.card_id);

                var dt = db.ExecuteDataTable(cmd);
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    DataRow dr = dt.Rows[0];
                    DataTable config = ConfigBll.SelectCfg(req.ShopID);
                    // The config is read again and its product type is compared as stored, case
                    // included. For issabmyv7, the accumulated and deducted totals are decrypted
                    // against the database located from db_ip, db_inst, db_port and db_name, then
                    // subtracted: acc 150 and dec 40 give now_acc_num 110.
                    if (config!=null && config.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                    {
                        string datasource = BLL.GetDataSource(config.Rows[0]["db_ip"].ToString(), config.Rows[0]["db_inst"].ToString(), config.Rows[0]["db_port"].ToString());
                        decimal acc = SIString.TryDec(IssO2O.AmountDecrypt2019(datasource, config.Rows[0]["db_name"].ToString(), dr["acc_num_str"].ToString()));
                        decimal dec = SIString.TryDec(IssO2O.AmountDecrypt2019(datasource, config.Rows[0]["db_name"].ToString(), dr["dec_num_str"].ToString()));
                        
                        rData.now_acc_num = acc - dec;
                    }
                    else
                    {
                        // Other product types take now_acc_num directly from the row as a decimal.
                        rData.now_acc_num = SIString.TryDec(dr["now_acc_num"].ToString());
                    }
                }
                // For sxposv8, matched case-insensitively, a false IssO2O.InitSucess ends the call
                // with FAILED and no Data. The check comes after the points lookup but before the
                // balance, certificates and every later query.
                if (!IssO2O.InitSucess && (evmetor_prod_type.ToLower() == "sxposv8"))
                {
                    rep.Code = Codes.FAILED;
                    rep.Message = "IssO2O初始化未成功";

                    var failSer = new DataContractJsonSerializer(rep.GetType());
                    using (MemoryStream failMs = new MemoryStream())
                    {
                        failSer.WriteObject(failMs, rep);
                        failMs.Flush();
                        return System.Text.Encoding.UTF8.GetString(failMs.ToArray(), 0, (int)failMs.Length);
                    }
                }
                // The balance is decrypted with the 2019 routine for issabmyv7. Other product types
                // decrypt it through MemAmountDecrypt, which also receives the product type and
                // connection string.
                var dtBalance = pr_wxsf_member_balance_query(conStr, req.Data.card_id);
                // Only the first balance row is used; with no rows, balance keeps its default. The
                // resulting amount is logged for the shop in both branches.
                if ((dtBalance != null) && (dtBalance.Rows.Count > 0))
                {
                    DataTable config = ConfigBll.SelectCfg(req.ShopID);
                    string datasource = BLL.GetDataSource(config.Rows[0]["db_ip"].ToString(), config.Rows[0]["db_inst"].ToString(), config.Rows[0]["db_port"].ToString());
                    if (config!=null&& config.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                    {
                        rData.balance = SIString.TryDec(IssO2O.AmountDecrypt2019(datasource, config.Rows[0]["db_name"].ToString(), dtBalance.Rows[0]["balance"].ToString()));
                        GLog.WriteLog(req.ShopID, "会员余额:" + rData.balance.ToString());
                    }
                    else
                    {
                        rData.balance = SIString.TryDec(MemAmountDecrypt(datasource, config.Rows[0]["db_name"].ToString(), dtBalance.Rows[0]["balance"].ToString(), evmetor_prod_type, conStr));
                        GLog.WriteLog(req.ShopID, "会员余额:" + rData.balance.ToString());
                    }
                }
            }

            // Gift certificates are queried on a new connection whatever oper_type is, as long as
            // the call reaches this point.
            using (IDbConnection conn = DbUtility.CreateConnection(conStr))
            {
                rData.lstData = conn.Query<base_gift_certificate>("dbo.pr_wxsf_gift_certificate_query",
                                                     new { card_id = req.Data.card_id },
                                                     commandType: CommandType.StoredProcedure, commandTimeout: 10).ToList();
            }

            GLog.WriteLog(req.ShopID, "get rights,card_id: " + req.Data.card_id);
            if (rData.lstData != null)
            {
                GLog.WriteLog(req.ShopID, "get rights,礼券 count:" + rData.lstData.Count.ToString());
            }
            else
            {
                GLog.WriteLog(req.ShopID, "get rights,礼券 count:0");
            }

            // oper_type "2" adds the sale history and the preference list, each on its own
            // connection, and the baby fields from GetMemberInfo kind "4". Each baby field is
            // copied only if its column is present.
            if (req.Data.oper_type == "2")
            {
                using (IDbConnection conn = DbUtility.CreateConnection(conStr))
                {
                    rData.lstSaleflow = conn.Query<base_t_rm_saleflow>("dbo.pr_wxsf_vip_saledetail_query",
                                                         new { card_id = req.Data.card_id },
                                                         commandType: CommandType.StoredProcedure, commandTimeout: 10).ToList();
                }

                using (IDbConnection conn = DbUtility.CreateConnection(conStr))
                {
                    rData.lstFav = conn.Query<base_fav_item>("dbo.pr_wxsf_vip_preference_query",
                                                         new { card_id = req.Data.card_id },
                                                         commandType: CommandType.StoredProcedure, commandTimeout: 10).ToList();
                }

                var tmpdt = GetMemberInfo(conStr, "4", req.Data.card_id, "", "");
                if ((tmpdt != null) && (tmpdt.Rows.Count > 0))
                {
                    if (tmpdt.Columns.Contains("baby_name"))
                    {
                        rData.baby_name = SIString.TryStr(tmpdt.Rows[0]["baby_name"]);
                    }

                    if (tmpdt.Columns.Contains("baby_sex"))
                    {
                        rData.baby_sex = SIString.TryStr(tmpdt.Rows[0]["baby_sex"]);
                    }

                    if (tmpdt.Columns.Contains("baby_birthday_date"))
                    {
                        rData.baby_birthday_date = SIString.TryDateTime(tmpdt.Rows[0]["baby_birthday_date"]);
                    }
                }
            }

            rep.Code = Codes.SUCCESS;
            rep.Data = rData;

            var ser = new DataContractJsonSerializer(rep.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rep);
                ms.Flush();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
        #endregion

        #region 条码服务：GetBySaleman 根据导购员获取客户
        /// <summary>
        /// 根据导购员获取客户
        /// 2016年8月17日
        /// </summary>
        public string GetBySaleman<T>(T request)
        {
            var req = request as Request<MemberGetBySalemanRequest>;
            var rep = new Response<MemberGetBySalemanResponse>();
            MemberGetBySalemanResponse rData = new MemberGetBySalemanResponse();

            BLL.GetReqData(req);

            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
            if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
            {
                throw new Exception("未激活");
            }
            DataRow iDr = dtIsStart.Rows[0];
            string modn = SIString.TryStr(iDr["modn"]);
            string pubkey = SIString.TryStr(iDr["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);
            if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
            {
                throw new Exception("未激活");
            }
            // The optional filters mobile, vip_name and card_id are sent as empty strings when
            // null, while saleman_id is passed as given.
            using (IDbConnection conn = DbUtility.CreateConnection(conStr))
            {
                rData.lstData = conn.Query<base_wxsf_vip_info>("dbo.pr_wxsf_saleman_vip_query",
                                                     new { saleman_id = req.Data.saleman_id, mobile = req.Data.mobile ?? "", vip_name = req.Data.vip_name ?? "", card_id = req.Data.card_id ?? "" },
                                                     commandType: CommandType.StoredProcedure, commandTimeout: 10).ToList();
            }
            // For issabmyv7, each customer's acc_num_str and dec_num_str are decrypted in place
            // and now_acc_num is set to their difference, so 200 and 75 give 125. For other
            // product types, the rows keep the values Dapper mapped from the procedure.
            DataTable config = ConfigBll.SelectCfg(req.ShopID);
            if (config!=null && config.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
            {
                string datasource = BLL.GetDataSource(config.Rows[0]["db_ip"].ToString(), config.Rows[0]["db_inst"].ToString(), config.Rows[0]["db_port"].ToString());
                rData.lstData.ForEach(a => { a.acc_num = SIString.TryDec(IssO2O.AmountDecrypt2019(datasource,config.Rows[0]["db_name"].ToString(),a.acc_num_str));
                                         a.dec_num=SIString.TryDec(IssO2O.AmountDecrypt2019(datasource,config.Rows[0]["db_name"].ToString(),a.dec_num_str));
                                         a.now_acc_num=a.acc_num-a.dec_num;
                
                });
            }

            rep.Code = Codes.SUCCESS;
            rep.Data = rData;

            var ser = new DataContractJsonSerializer(rep.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rep);
                ms.Flush();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
        #endregion

        #region 条码服务：GetSaleman 取导购员
        /// <summary>
        /// 取导购员
        /// 2016年8月16日
        /// </summary>
        public string GetSaleman<T>(T request)
        {
            var req = request as Request<MemberGetSalemanRequest>;
            var rep = new Response<MemberGetSalemanResponse>();
            MemberGetSalemanResponse rData = new MemberGetSalemanResponse();

            BLL.GetReqData(req);

            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable dtIsStart = ConfigBll.SelectCfg(req.ShopID);
            if ((dtIsStart == null) || (dtIsStart.Rows.Count == 0))
            {
                throw new Exception("未激活");
            }
            DataRow iDr = dtIsStart.Rows[0];
            string modn = SIString.TryStr(iDr["modn"]);
            string pubkey = SIString.TryStr(iDr["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(iDr["evmetor_prod_type"]);
            if ((string.IsNullOrEmpty(modn)) || (string.IsNullOrEmpty(pubkey)))
            {
                throw new Exception("未激活");
            }
            // oper_type is passed unchanged and a null saleman_id becomes an empty string; the
            // procedure decides which salespeople come back.
            using (IDbConnection conn = DbUtility.CreateConnection(conStr))
            {
                rData.lstData = conn.Query<base_t_rm_saleman>("dbo.pr_wxsf_saleman_info",
                                                     new { oper_type = req.Data.oper_type, saleman_id = req.Data.saleman_id ?? "" },
                                                     commandType: CommandType.StoredProcedure, commandTimeout: 10).ToList();
            }

            rep.Code = Codes.SUCCESS;
            rep.Data = rData;

            // Serialized like the other throwing methods: DataContract JSON is written to memory
            // and decoded as UTF-8.
            var ser = new DataContractJsonSerializer(rep.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rep);
                ms.Flush();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
        #endregion
    }
}
