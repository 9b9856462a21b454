/*
 * Answers distribution queries for one shop by running named stored procedures on that shop's
 * database and returning the result as a JSON string. Every instance method takes the same path:
 * unpack the request with BLL.GetReqData, require a ShopID, build the connection string, and
 * require an activated config row. It then checks sysobjects for the procedure it needs, calls it
 * through DbUtility, maps the returned rows onto a response model and serializes that model with
 * DataContractJsonSerializer. CashIncome also decrypts, increases and re-encrypts a member balance
 * through IssO2O for two product types. IssO2OInitPos uses the static obj field as a process-wide
 * run-once marker.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;
using PosServer.Model;
using PosServer.DAL;
using Dapper;

namespace PosServer.BLL
{
    [Serializable]
    [DataContract]
    public class Distribution
    {
        /// <summary>
        /// Run-once marker shared by every instance and thread in the process. Within this class
        /// only IssO2OInitPos reads or sets it, and once it is non-null that method skips
        /// IssO2O.InitPos entirely.
        /// </summary>
        public static Object obj;
        /// <summary>
        /// 方案查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String PlanQuery<T>(T req) where T : Request<DistributionPlanQueryRequest>
        {
            // Builds the plan header and its product list for req.Data.plan_no. If a procedure is
            // missing, only Message is set. If no plan row is found, the result still carries Code
            // SUCCESS and an empty resData with no product list.
            var res = new Response<DistributionPlanQueryResponse>();
            var resData = new DistributionPlanQueryResponse() { };
            // Runs before any validation, so whatever it does to req happens even when the request
            // is rejected just below. Its return value, if any, is not used.
            BLL.GetReqData<DistributionPlanQueryRequest>(req);
            // Rejects null, empty and whitespace-only shop IDs. Trim is reached only for a
            // non-null ShopID because || short-circuits.
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            // Built before the activation check, so GetConStr runs even for a shop that then turns
            // out not to be activated.
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            // Activation means a config row exists for the shop and its modn and pub_key are both
            // non-empty. Both failures throw instead of returning a JSON error, so the caller
            // receives an exception.
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            // Only the first config row is read; any further rows for the same shop are ignored
            // here.
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            int existsDetailPro = 0;
            // A short-lived connection counts sysobjects rows by exact name. A count of 0 means
            // the procedure is absent, and the feature then answers with a message instead of
            // failing with a SQL error.
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_plan'";
                string sqlDetailEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_plan_detail'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
                existsDetailPro = cnDB.ExecuteScalar<int>(sqlDetailEx);
            }
            // If either procedure is missing, neither is called. If both are missing, the second
            // assignment overwrites the first, so Message names only the detail procedure. Code
            // and Data are never assigned on this path.
            if (existsPro == 0 || existsDetailPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_plan";
                }
                if (existsDetailPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_plan_detail";
                }
            }
            else
            {
                // The header call takes a single @plan_no input. Only row 0 of its result is read
                // and any extra rows are ignored.
                var dbUtility = new DbUtility(strConn);
                var dbComPlan = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_plan");
                dbUtility.AddInParameter(dbComPlan, "@plan_no", DbType.String, req.Data.plan_no);

                DataTable dtPlan = dbUtility.ExecuteDataTable(dbComPlan);
                if (dtPlan != null && dtPlan.Rows.Count > 0)
                {
                    //plan_no, plan_name, vip_level, starttime, endtime, operateman, operatetime, checker, checktime, memo
                    var drPlan = dtPlan.Rows[0];
                    // Each value goes through ToString first, so a DBNull column reaches TryStr as
                    // an empty string. A column absent from the result makes the DataRow indexer
                    // throw; only the two deduct rates below are guarded against that.
                    resData.plan_no = SIString.TryStr(drPlan["plan_no"].ToString());
                    resData.plan_name = SIString.TryStr(drPlan["plan_name"].ToString());
                    resData.vip_level = SIString.TryStr(drPlan["vip_level"].ToString());
                    resData.starttime = SIString.TryStr(drPlan["starttime"].ToString());
                    resData.endtime = SIString.TryStr(drPlan["endtime"].ToString());
                    resData.operateman = SIString.TryStr(drPlan["operateman"].ToString());
                    resData.operatetime = SIString.TryStr(drPlan["operatetime"].ToString());
                    resData.checker = SIString.TryStr(drPlan["checker"].ToString());
                    resData.checktime = SIString.TryStr(drPlan["checktime"].ToString());
                    resData.memo = SIString.TryStr(drPlan["memo"].ToString());
                    resData.distribution_type = SIString.TryStr(drPlan["distribution_type"].ToString());
                    resData.percentage_type = SIString.TryStr(drPlan["percentage_type"].ToString());
                    
                    // The deduct rates are optional columns. When the procedure does not return
                    // them, the fields keep whatever default the response object was created with,
                    // and present values are parsed as decimals.
                    if (dtPlan.Columns.Contains("deduct_rate1"))
                    {
                        resData.deduct_rate1 = SIString.TryDec(drPlan["deduct_rate1"].ToString());
                    }
                    
                    if (dtPlan.Columns.Contains("deduct_rate2"))
                    {
                        resData.deduct_rate2 = SIString.TryDec(drPlan["deduct_rate2"].ToString());
                    }

                    // The detail procedure runs only after a header row was found, through a
                    // second DbUtility on the same connection string. An unknown plan_no therefore
                    // never triggers the detail call.
                    var dbCom = new DbUtility(strConn);
                    var dbComPlanDetail = dbCom.GetStoredProcCommond("pr_wxsf_distribution_plan_detail");
                    dbCom.AddInParameter(dbComPlanDetail, "@plan_no", DbType.String, req.Data.plan_no);
                    DataTable dt = dbCom.ExecuteDataTable(dbComPlanDetail);
                    // Starts empty so a found plan always gets a list, even when the detail
                    // procedure returns no rows.
                    List<planproduct> lststr = new List<planproduct>();
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            var drp = dt.Rows[i];
                            var ppd = new planproduct();
                            ppd.no = SIString.TryStr(drp["no"].ToString());
                            ppd.name = SIString.TryStr(drp["name"].ToString());
                            ppd.percentage = SIString.TryStr(drp["percentage"].ToString());
                            // Per-product distribution_type and percentage_type override the
                            // header only when the detail result has those columns. Otherwise
                            // every product inherits the plan's values: a header distribution_type
                            // of "2" with no such column gives "2" to each product.
                            if (dt.Columns.Contains("distribution_type"))
                            {
                                ppd.distribution_type = SIString.TryStr(drp["distribution_type"].ToString());
                            }
                            else
                            {
                                ppd.distribution_type = resData.distribution_type;
                            }
                            
                            if (dt.Columns.Contains("percentage_type"))
                            {
                                ppd.percentage_type = SIString.TryStr(drp["percentage_type"].ToString());
                            }
                            else
                            {
                                ppd.percentage_type = resData.percentage_type;
                            }
                            
                            lststr.Add(ppd);
                        }
                    }
                    // Assigned only inside the header branch. A plan that is not found leaves
                    // planproducts unset rather than empty.
                    resData.planproducts = lststr;
                }

                // Success depends only on both procedures existing, not on whether a plan row was
                // returned.
                res.Code = Codes.SUCCESS;
                res.Data = resData;
            }
            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            // Serializes the whole Response, whether it holds only a Message or full Data. ToArray
            // returns exactly ms.Length bytes, so the full buffer is decoded as UTF-8 into the
            // returned string.
            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 收益查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String IncomeQuery<T>(T req) where T : Request<DistributionIncomeQueryRequest>
        {
            // Returns commission, settlement and income for req.Data.cardid, using the same guard
            // sequence as PlanQuery but with a single procedure to check.
            var res = new Response<DistributionIncomeQueryResponse>();
            var resData = new DistributionIncomeQueryResponse() { };
            BLL.GetReqData<DistributionIncomeQueryRequest>(req);
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            // Existence check for the single income procedure. Its result decides between a
            // Message-only response and the real call.
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_income'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
            }
            // On a missing procedure only Message is set and the procedure is not called.
            if (existsPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_income";
                }
            }
            else
            {
                var dbUtility = new DbUtility(strConn);
                var dbCom = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_income");
                // The card ID is the only input and is passed as a string without any validation
                // here.
                dbUtility.AddInParameter(dbCom, "@cardid", DbType.String, req.Data.cardid);

                DataTable dt = dbUtility.ExecuteDataTable(dbCom);
                // Only the first row is used. With no rows the three fields keep their defaults,
                // yet Code is still set to SUCCESS below.
                if (dt != null && dt.Rows.Count > 0)
                {
                    var dri = dt.Rows[0];
                    // All three figures stay as text exactly as the database formats them; no
                    // numeric parsing happens here.
                    resData.commission = SIString.TryStr(dri["commission"].ToString());
                    resData.settlement = SIString.TryStr(dri["settlement"].ToString());
                    resData.income = SIString.TryStr(dri["income"].ToString());
                }
                res.Code = Codes.SUCCESS;
                res.Data = resData;
            }
            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 收益记录查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String IncomeRecordQuery<T>(T req) where T : Request<DistributionIncomeRecordQueryRequest>
        {
            // Returns one page of cash-out records for a card within a time range, plus the
            // overall count and amount that the procedure reports through output parameters.
            var res = new Response<DistributionIncomeRecordQueryResponse>();
            var resData = new DistributionIncomeRecordQueryResponse() { };
            BLL.GetReqData<DistributionIncomeRecordQueryRequest>(req);
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            // Checks for the record procedure before any paging parameters are built.
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_incomerecord'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
            }
            if (existsPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_incomerecord";
                }
            }
            else
            {
                var dbUtility = new DbUtility(strConn);
                int total = 0;
                decimal totalamount = 0;
                var dbCom = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_incomerecord");
                dbUtility.AddInParameter(dbCom, "@cardid", DbType.String, req.Data.cardid);
                // Start and end times are forwarded as strings, so their format must be one the
                // procedure accepts; nothing here parses them.
                dbUtility.AddInParameter(dbCom, "@starttime", DbType.String, req.Data.starttime);
                dbUtility.AddInParameter(dbCom, "@endtime", DbType.String, req.Data.endtime);
                // Page index and size are passed through unchecked, and the procedure does the
                // paging.
                dbUtility.AddInParameter(dbCom, "@pageindex", DbType.Int32, req.Data.pageindex);
                dbUtility.AddInParameter(dbCom, "@pagesize", DbType.Int32, req.Data.pagesize);
                // Two output parameters are declared before execution. Their values are read only
                // after ExecuteDataTable returns.
                dbUtility.AddOutParameter(dbCom, "@total", DbType.Int32, Int32.MaxValue);
                dbUtility.AddOutParameter(dbCom, "@totalamount", DbType.Double, 18);

                DataTable dt = dbUtility.ExecuteDataTable(dbCom);

                var objTotal = dbUtility.GetParameter(dbCom, "@total").Value;
                var objTotalAmount = dbUtility.GetParameter(dbCom, "@totalamount").Value;

                // A null Value maps to 0. DBNull is not null, so it is passed on to TryInt and
                // TryDec instead.
                total = objTotal != null ? SIString.TryInt(objTotal) : 0;
                totalamount = objTotalAmount != null ? SIString.TryDec(objTotalAmount) : 0;

                var lstOrders = new List<IncomeRecord>() { };
                // Each row becomes one IncomeRecord. With no rows lstData is an empty list rather
                // than null.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //cash_time, cash_amount
                        var dro = dt.Rows[i];
                        // Both fields are kept as text, so cash_amount is not parsed or summed
                        // here.
                        var ort = new IncomeRecord
                        {
                            cash_time = SIString.TryStr(dro["cash_time"].ToString()),
                            cash_amount = SIString.TryStr(dro["cash_amount"].ToString()),
                        };

                        lstOrders.Add(ort);
                    }
                }

                // total and totalamount come from the output parameters, not from the rows on this
                // page. With pagesize 10 and 37 matching records, total is 37 while lstData holds
                // at most 10 items.
                resData.total = total;
                resData.totalamount = totalamount;
                resData.lstData = lstOrders;

                
                res.Code = Codes.SUCCESS;
                res.Data = resData;
            }
            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 订单状态统计
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String OrderStateQuery<T>(T req) where T : Request<DistributionOrderStateQueryRequest>
        {
            // Returns four order counts for one card as JSON, from the first row of the
            // order-count procedure.
            var res = new Response<DistributionOrderStateQueryResponse>();
            var resData = new DistributionOrderStateQueryResponse() { };
            BLL.GetReqData<DistributionOrderStateQueryRequest>(req);
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            // Same existence check as the other methods, here for the order-count procedure.
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_ordercount'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
            }
            if (existsPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_ordercount";
                }
            }
            else
            {
                var dbUtility = new DbUtility(strConn);
                var dbCom = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_ordercount");
                dbUtility.AddInParameter(dbCom, "@cardid", DbType.String, req.Data.cardid);
                DataTable dt = dbUtility.ExecuteDataTable(dbCom);
                // With no rows the four counts keep their defaults and Code is still SUCCESS.
                if (dt != null && dt.Rows.Count > 0)
                {
                    var drorder = dt.Rows[0];
                    // Counts are parsed with TryInt after ToString, so a DBNull column reaches
                    // TryInt as an empty string.
                    resData.settlement_count = SIString.TryInt(drorder["settlement_count"].ToString());
                    resData.cashing_count = SIString.TryInt(drorder["cashing_count"].ToString());
                    resData.cashed_count = SIString.TryInt(drorder["cashed_count"].ToString());
                    resData.expired_count = SIString.TryInt(drorder["expired_count"].ToString());
                }
                res.Code = Codes.SUCCESS;
                res.Data = resData;
            }
            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String OrderQuery<T>(T req) where T : Request<DistributionOrderQueryRequest>
        {
            // Returns one page of a card's orders, each with its detail lines attached, plus the
            // total order count from an output parameter. The procedure must return orders as its
            // first result set and detail lines as its second.
            var res = new Response<DistributionOrderQueryResponse>();
            var resData = new DistributionOrderQueryResponse() { };
            BLL.GetReqData<DistributionOrderQueryRequest>(req);
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_orderdetails'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
            }
            if (existsPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_orderdetails";
                }
            }
            else
            {
                var dbUtility = new DbUtility(strConn);
                int total = 0;
                var dbCom = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_orderdetails");
                dbUtility.AddInParameter(dbCom, "@cardid", DbType.String, req.Data.cardid);
                dbUtility.AddInParameter(dbCom, "@pageindex", DbType.Int32, req.Data.pageindex);
                dbUtility.AddInParameter(dbCom, "@pagesize", DbType.Int32, req.Data.pagesize);
                // The status filter is sent as a string and interpreted only by the procedure.
                dbUtility.AddInParameter(dbCom, "@status", DbType.String, req.Data.status);
                dbUtility.AddOutParameter(dbCom, "@total", DbType.Int32, Int32.MaxValue);
                
                // ExecuteDataSet is used instead of ExecuteDataTable because two result sets come
                // back: table 0 holds orders and table 1 holds item lines.
                DataSet ds = dbUtility.ExecuteDataSet(dbCom);

                //获取output paramet
                var objTotal = dbUtility.GetParameter(dbCom, "@total").Value;
                // Read after execution. A null Value gives 0, and any other value goes to TryInt.
                total = objTotal != null ? SIString.TryInt(objTotal) : 0;

                var lstOrders = new List<DistributionOrder>() { };
                // No table at all gives an empty order list. Columns other than branch_no must
                // exist, or the DataRow indexer throws.
                if (ds != null && ds.Tables.Count > 0)
                {
                    var dt = ds.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //orderno, branch_no, cardid, pay_amount, royalty_amount, state, pay_time, settlement_time, cash_time
                        var dro = dt.Rows[i];
                        var ort = new DistributionOrder
                        {
                            orderno = SIString.TryStr(dro["orderno"].ToString()),
                            cardid = SIString.TryStr(dro["cardid"].ToString()),
                            pay_amount = SIString.TryStr(dro["pay_amount"].ToString()),
                            royalty_amount = SIString.TryStr(dro["royalty_amount"].ToString()),
                            state = SIString.TryStr(dro["state"].ToString()),
                            pay_time = SIString.TryStr(dro["pay_time"].ToString()),
                            settlement_time = SIString.TryStr(dro["settlement_time"].ToString()),
                            cash_time = SIString.TryStr(dro["cash_time"].ToString()),
                        };
                        // branch_no is optional. Without the column, branchno keeps the default
                        // the object was created with.
                        if (dt.Columns.Contains("branch_no"))
                        {
                            ort.branchno = SIString.TryStr(dro["branch_no"].ToString());
                        }

                        lstOrders.Add(ort);
                    }
                }

                var lstOrderDetails = new List<DistributionOrderDetail>() { };
                // The detail table is optional. With only one result set every order ends up with
                // an empty details list.
                if (ds != null && ds.Tables.Count > 1)
                {
                    var dt = ds.Tables[1];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var drod = dt.Rows[i];
                        //orderno, branch_no, item_no, item_name, item_price, sale_price, count, item_specs
                        var odt = new DistributionOrderDetail
                        {
                            orderno = SIString.TryStr(drod["orderno"].ToString()),
                            item_no = SIString.TryStr(drod["item_no"].ToString()),
                            item_name = SIString.TryStr(drod["item_name"].ToString()),
                            item_price = SIString.TryStr(drod["item_price"].ToString()),
                            sale_price = SIString.TryStr(drod["sale_price"].ToString()),
                            count = SIString.TryInt(drod["count"].ToString()),
                            item_specs = SIString.TryStr(drod["item_specs"].ToString()),
                        };
                        // Same optional handling as for orders. This matters because details are
                        // matched on branchno as well as orderno.
                        if (dt.Columns.Contains("branch_no"))
                        {
                            odt.branchno = SIString.TryStr(drod["branch_no"].ToString());
                        }
                        lstOrderDetails.Add(odt);
                    }
                }

                // Details are attached by matching both orderno and branchno, and each order scans
                // the full detail list. Order A1 in branch 01 gets only detail rows with A1 and
                // 01, not those with A1 and 02. If branch_no exists in only one table, the match
                // works only where that value equals the other side's default.
                foreach (var item in lstOrders)
                {
                    item.details = lstOrderDetails.Where(x => x.orderno == item.orderno && x.branchno == item.branchno).ToList();
                }

                // total is the procedure's count from the output parameter, not lstOrders.Count.
                resData.total = total;
                resData.lstData = lstOrders;


                res.Code = Codes.SUCCESS;
                res.Data = resData;
            }
            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// Initializes IssO2O at most once per process. obj is set before InitPos runs, so any
        /// later call returns immediately, even if the first attempt threw. A success result sets
        /// IssO2O.InitSucess; every other result becomes an exception whose message ends with the
        /// raw result code.
        /// </summary>
        public static void IssO2OInitPos(string tmp_evmetor_prod_type, string name, string dataSource, string db_name, string db_uid, string dbPwd, int pid)
        {
            if (obj == null)
            {
                obj = new Object();
                var retVal = IssO2O.InitPos(tmp_evmetor_prod_type, "微商店助手", dataSource, db_name, db_uid, dbPwd, IssO2O.spdid);
                // Only INIT_ACCOUNT_SUCC counts as success. The method returns here without
                // throwing.
                if (retVal == (int)EnumIssPosInitResult.INIT_ACCOUNT_SUCC)
                {
                    //表示初始化成功
                    IssO2O.InitSucess = true;
                    return;
                }
                else
                {
                    // Starts with the label for an unknown code. The three known failure codes
                    // replace only the label, and every message still carries the numeric code
                    // after the colon.
                    var strRetMsg = "未知问题:" + retVal; //默认是未知问题

                    if (retVal == (int)EnumIssPosInitResult.INIT_ACCOUNT_FAIL)
                    {
                        strRetMsg = "失败:" + retVal;
                    }
                    else if (retVal == (int)EnumIssPosInitResult.INIT_ACCOUNT_EXPIRED)
                    {
                        strRetMsg = "试用到期:" + retVal;
                    }
                    else if (retVal == (int)EnumIssPosInitResult.INIT_ACCOUNT_EXCEED)
                    {
                        strRetMsg = "超过最大用户数:" + retVal;
                    }
                    // Throwing leaves obj set, so the failure is reported to this caller only.
                    throw new Exception("初始化IssO2O失败，原因：" + strRetMsg);

                }
            }
        }

        /// <summary>
        /// 收益提现
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String CashIncome<T>(T req) where T : Request<DistributionCashIncomeRequest>
        {
            // Runs the cash-out procedure for a card. For the two product types checked below, it
            // first reads the stored balance, decrypts it, adds the requested amount, re-encrypts
            // the result and passes old and new values to the procedure. Any failure in those
            // steps skips the procedure and returns Code FAILED. Other product types pass only the
            // amount.
            var res = new Response<DistributionCashIncomResponse>();
            var resData = new DistributionCashIncomResponse() { };
            BLL.GetReqData<DistributionCashIncomeRequest>(req);
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_cash'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
            }
            if (existsPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_cash";
                }
            }
            else
            {
                var dbUtility = new DbUtility(strConn);
                var dbCom = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_cash");
                // @cardid is added before branching, so every path shares it. @amount and the
                // balance parameters are added per branch and only when no failure occurred.
                dbUtility.AddInParameter(dbCom, "@cardid", DbType.String, req.Data.cardid);
                // Set by any balance step that fails. It stops the cash procedure from running and
                // leaves Data unset.
                bool failed = false;
                
                // The comparison uses ToLower, so letter case in the config value does not matter.
                // Any value other than the two checked falls to the plain branch.
                if (evmetor_prod_type.ToLower() == "issabmyv7")
                {
                    // The balance query is a separate command from the same DbUtility. Only
                    // residual_amt from its first row is used.
                    var dbComBalance = dbUtility.GetStoredProcCommond("pr_wxsf_member_balance_query");
                    dbUtility.AddInParameter(dbComBalance, "@card_id", DbType.String, req.Data.cardid);
                    DataTable dtBalance = dbUtility.ExecuteDataTable(dbComBalance);
                    // A card with no balance row fails immediately with its own message, and the
                    // decryption is never attempted.
                    if (dtBalance == null || dtBalance.Rows.Count == 0)
                    {
                        res.Code = PosServer.Model.Codes.FAILED;
                        res.Message = "无法查询此会员卡余额";
                        failed = true;
                    }
                    else
                    {
                        string orgiStrResidualAmount = "";
                        Decimal orgiResidualAmount = 0;
                        string newStrResidualAmount = "";
                        Decimal newResidualAmount = 0;

                        // The data source is assembled from the config row's db_ip, db_inst and
                        // db_port, and is passed together with db_name to the IssO2O amount
                        // routines.
                        var datasorce = BLL.GetDataSource(dtCfg.Rows[0]["db_ip"].ToString(), dtCfg.Rows[0]["db_inst"].ToString(), dtCfg.Rows[0]["db_port"].ToString());
                        try
                        {
                            // The stored text is kept unchanged so the procedure receives both the
                            // original encrypted value and its decrypted amount.
                            orgiStrResidualAmount = dtBalance.Rows[0]["residual_amt"].ToString();
                            orgiResidualAmount = SIString.TryDec(IssO2O.AmountDecrypt2019(datasorce, dtCfg.Rows[0]["db_name"].ToString(), dtBalance.Rows[0]["residual_amt"].ToString()));
                        }
                        catch (Exception ecept)
                        {
                            // Any exception from reading or decrypting the balance is logged under
                            // the shop ID and turned into a FAILED response instead of
                            // propagating.
                            res.Code = Codes.FAILED;
                            res.Message = "无法取得会员卡余额" + ecept.Message;
                            GLog.WriteLog(req.ShopID, res.Message);
                            failed = true;
                        }
                        if (!failed)
                        {
                            // Cashing out adds to the card's balance. A decrypted balance of
                            // 100.00 and an amount of "25.50" give 125.50, which is then
                            // encrypted. The amount is parsed with TryDec here but sent to the
                            // procedure as the original string.
                            newResidualAmount = orgiResidualAmount + SIString.TryDec(req.Data.amount);
                            newStrResidualAmount = IssO2O.AmountEncrypt2019(datasorce, dtCfg.Rows[0]["db_name"].ToString(), newResidualAmount);

                            // The procedure receives the raw amount, the decrypted old balance,
                            // the old stored text and the new encrypted text, so it can write the
                            // new value.
                            dbUtility.AddInParameter(dbCom, "@amount", DbType.String, req.Data.amount);
                            dbUtility.AddInParameter(dbCom, "@orgi_residual", DbType.Decimal, orgiResidualAmount);
                            dbUtility.AddInParameter(dbCom, "@orgi_str_residual", DbType.String, orgiStrResidualAmount);
                            dbUtility.AddInParameter(dbCom, "@new_str_residual", DbType.String, newStrResidualAmount);
                        }
                    }
                }

                else if (evmetor_prod_type.ToLower() == "sxebak11")
                {
                    // Same steps as the branch above. Only the IssO2O routines differ:
                    // AmountDecrypt2020 and AmountEncrypt2020 replace the 2019 pair.
                    var dbComBalance = dbUtility.GetStoredProcCommond("pr_wxsf_member_balance_query");
                    dbUtility.AddInParameter(dbComBalance, "@card_id", DbType.String, req.Data.cardid);
                    DataTable dtBalance = dbUtility.ExecuteDataTable(dbComBalance);
                    if (dtBalance == null || dtBalance.Rows.Count == 0)
                    {
                        res.Code = PosServer.Model.Codes.FAILED;
                        res.Message = "无法查询此会员卡余额";
                        failed = true;
                    }
                    else
                    {
                        string orgiStrResidualAmount = "";
                        Decimal orgiResidualAmount = 0;
                        string newStrResidualAmount = "";
                        Decimal newResidualAmount = 0;

                        var datasorce = BLL.GetDataSource(dtCfg.Rows[0]["db_ip"].ToString(), dtCfg.Rows[0]["db_inst"].ToString(), dtCfg.Rows[0]["db_port"].ToString());
                        try
                        {
                            orgiStrResidualAmount = dtBalance.Rows[0]["residual_amt"].ToString();
                            orgiResidualAmount = SIString.TryDec(IssO2O.AmountDecrypt2020(datasorce, dtCfg.Rows[0]["db_name"].ToString(), dtBalance.Rows[0]["residual_amt"].ToString()));
                        }
                        catch (Exception ecept)
                        {
                            res.Code = Codes.FAILED;
                            res.Message = "无法取得会员卡余额" + ecept.Message;
                            GLog.WriteLog(req.ShopID, res.Message);
                            failed = true;
                        }
                        if (!failed)
                        {
                            // Same arithmetic as above: the old balance plus TryDec of the
                            // requested amount.
                            newResidualAmount = orgiResidualAmount + SIString.TryDec(req.Data.amount);
                            newStrResidualAmount = IssO2O.AmountEncrypt2020(datasorce, dtCfg.Rows[0]["db_name"].ToString(), newResidualAmount);

                            dbUtility.AddInParameter(dbCom, "@amount", DbType.String, req.Data.amount);
                            dbUtility.AddInParameter(dbCom, "@orgi_residual", DbType.Decimal, orgiResidualAmount);
                            dbUtility.AddInParameter(dbCom, "@orgi_str_residual", DbType.String, orgiStrResidualAmount);
                            dbUtility.AddInParameter(dbCom, "@new_str_residual", DbType.String, newStrResidualAmount);
                        }
                    }
                }
                else
                {
                    // Other product types skip any balance handling, and the procedure receives
                    // only the card and the amount.
                    dbUtility.AddInParameter(dbCom, "@amount", DbType.String, req.Data.amount);
                }
                
                if (!failed)
                {
                    // The two output parameters are added only on the path that actually executes
                    // the procedure, each with a size of 1000.
                    dbUtility.AddOutParameter(dbCom, "@retval", DbType.String, 1000);
                    dbUtility.AddOutParameter(dbCom, "@retmessing", DbType.String, 1000);

                    // ExecuteNonQuery is used because the result comes back only through the
                    // output parameters, which are read after it returns.
                    dbUtility.ExecuteNonQuery(dbCom);

                    string retVal = SIString.TryStr(dbUtility.GetParameter(dbCom, "@retval").Value);
                    string retMsg = SIString.TryStr(dbUtility.GetParameter(dbCom, "@retmessing").Value);

                    resData.retval = retVal;
                    resData.retmessing = retMsg;
                    
                    // Code is SUCCESS whatever retval contains. The procedure's own outcome is
                    // carried only in retval and retmessing.
                    res.Code = Codes.SUCCESS;
                    res.Data = resData;
                }
                
            }

            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 我的团队
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String MyTeamQuery<T>(T req) where T : Request<DistributionMyTeamQueryRequest>
        {
            // Returns a card's team summary and one page of team members as JSON, plus a total
            // from an output parameter.
            var res = new Response<DistributionMyTeamQueryResponse>();
            var resData = new DistributionMyTeamQueryResponse() { };
            BLL.GetReqData<DistributionMyTeamQueryRequest>(req);
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_myteam'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
            }
            if (existsPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_myteam";
                }
            }
            else
            {
                var dbUtility = new DbUtility(strConn);
                int total = 0;
                var dbCom = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_myteam");
                dbUtility.AddInParameter(dbCom, "@cardid", DbType.String, req.Data.cardid);
                dbUtility.AddInParameter(dbCom, "@pageindex", DbType.Int32, req.Data.pageindex);
                dbUtility.AddInParameter(dbCom, "@pagesize", DbType.Int32, req.Data.pagesize);
                dbUtility.AddOutParameter(dbCom, "@total", DbType.Int32, Int32.MaxValue);

                // Two result sets are expected: table 0 holds the summary counts and table 1 holds
                // the member rows.
                DataSet ds = dbUtility.ExecuteDataSet(dbCom);

                //获取output paramet
                var objTotal = dbUtility.GetParameter(dbCom, "@total").Value;
                // A null Value gives 0, and any other value goes to TryInt.
                total = objTotal != null ? SIString.TryInt(objTotal) : 0;

                if (ds != null && ds.Tables.Count > 0)
                {
                    var dt = ds.Tables[0];
                    // The summary fields are filled only when table 0 has a row, and they stay as
                    // text.
                    if (dt.Rows.Count > 0)
                    {
                        resData.totalnum = SIString.TryStr(dt.Rows[0]["totalnum"].ToString());
                        resData.todaynum = SIString.TryStr(dt.Rows[0]["todaynum"].ToString());
                        resData.monthnum = SIString.TryStr(dt.Rows[0]["monthnum"].ToString());
                    }
                }

                var lstMyTeams = new List<DistributionMyTeam>() { };
                // Without a second table the member list is empty but still assigned.
                if (ds != null && ds.Tables.Count > 1)
                {
                    var dt = ds.Tables[1];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //mobile, cardid, addtime
                        var dro = dt.Rows[i];
                        var ort = new DistributionMyTeam
                        {
                            mobile = SIString.TryStr(dro["mobile"].ToString()),
                            cardid = SIString.TryStr(dro["cardid"].ToString()),
                            addtime = SIString.TryStr(dro["addtime"].ToString())
                        };

                        lstMyTeams.Add(ort);
                    }
                }

                // total comes from the output parameter, so it can exceed the number of members on
                // this page.
                resData.total = total;
                resData.lstData = lstMyTeams;


                res.Code = Codes.SUCCESS;
                res.Data = resData;
            }
            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 收益级别查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public String IncomeLevelQuery<T>(T req) where T : Request<DistributionIncomeLevelQueryRequest>
        {
            // Returns the card's higher-level card ID and level from the relationship procedure as
            // JSON.
            var res = new Response<DistributionIncomeLevelQueryResponse>();
            var resData = new DistributionIncomeLevelQueryResponse() { };
            BLL.GetReqData<DistributionIncomeLevelQueryRequest>(req);
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var strConn = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            //判断是否已经授权
            var dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr = dtCfg.Rows[0];
            var modn = SIString.TryStr(dr["modn"]);
            var pub_key = SIString.TryStr(dr["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
            if (String.IsNullOrEmpty(modn) || String.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            //检查数据库中的存储过程
            int existsPro = 0;
            // Existence check for the relationship procedure, which backs this level query.
            using (IDbConnection cnDB = DbUtility.CreateConnection(strConn))
            {
                string sqlEx = "select COUNT(*) from sysobjects where name ='pr_wxsf_distribution_relationship'";
                existsPro = cnDB.ExecuteScalar<int>(sqlEx);
            }
            if (existsPro == 0)
            {
                if (existsPro == 0)
                {
                    res.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_distribution_relationship";
                }
            }
            else
            {
                var dbUtility = new DbUtility(strConn);
                var dbCom = dbUtility.GetStoredProcCommond("pr_wxsf_distribution_relationship");
                dbUtility.AddInParameter(dbCom, "@cardid", DbType.String, req.Data.cardid);

                DataTable dt = dbUtility.ExecuteDataTable(dbCom);
                // With no row, resData stays empty, including cardid, yet Code is still SUCCESS.
                if (dt != null && dt.Rows.Count > 0)
                {
                    var dri = dt.Rows[0];
                    // cardid is echoed from the request rather than read from the result, and only
                    // when a row was found.
                    resData.cardid = req.Data.cardid;
                    resData.highercardid = SIString.TryStr(dri["highercardid"].ToString());
                    resData.level = SIString.TryStr(dri["level"].ToString());
                }
                res.Code = Codes.SUCCESS;
                res.Data = resData;
            }
            //返回
            var djson = new DataContractJsonSerializer(res.GetType());

            using (var ms = new MemoryStream())
            {
                djson.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
    }
}
