/*
 * Seven request handlers on Member_Yun cover a saleman task registration and several read-only
 * queries over member evaluations. Every handler does the same steps first. It casts the generic
 * request to its own Request type and passes it to BLL.GetReqData. It rejects a blank ShopID,
 * looks up the shop's connection string, and then requires a config row with non-empty modn and
 * pub_key before it touches the shop database. Each handler then runs one stored procedure and
 * returns its Response as a JSON string. Three handlers fold the flat rows into one header per
 * flow_no, each with its list of items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;

using Dapper;
using Newtonsoft.Json;

using PosServer.DAL;
using PosServer.Model;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        public string SalemanExecuteTask<T>(T request)
        {
            // If request is not a Request<MemberSalemanExecuteTaskRequest>, the as cast gives
            // null, and the later ShopID access on reqdata throws a NullReferenceException instead
            // of the "no shopid" exception.
            var reqdata = request as Request<MemberSalemanExecuteTaskRequest>;
            var rsp = new Response<MemberSalemanExecuteTaskResponse>();
            var ret = new MemberSalemanExecuteTaskResponse();
            BLL.GetReqData<MemberSalemanExecuteTaskRequest>(reqdata);
            // The Trim check also rejects whitespace-only ids, such as "  ", which pass
            // IsNullOrEmpty but trim to an empty string.
            if (string.IsNullOrEmpty(reqdata.ShopID) || string.IsNullOrEmpty(reqdata.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            // The connection string is resolved before the activation check, so a lookup failure
            // here comes before any "未激活" exception.
            var str_conn = BLL.GetConStr(reqdata.ShopID, true, reqdata.AuthCode);
            var dt_cfg = ConfigBll.SelectCfg(reqdata.ShopID);
            // With no config row for the shop, the request is rejected as not activated.
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            // Only the first config row is read, even if SelectCfg returns more than one.
            var dr_cfg = dt_cfg.Rows[0];
            string modn = SIString.TryStr(dr_cfg["modn"]);
            string pub = SIString.TryStr(dr_cfg["pub_key"]);
            string sProd = SIString.TryStr(dr_cfg["evmetor_prod_type"]);
            // Both modn and pub_key must be non-empty; if either is missing or empty, the shop
            // counts as not activated, just as when it has no config row.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub))
            {
                throw new Exception("未激活");
            }

            // This single helper instance runs both the parameter probe and the stored procedure
            // call below.
            DbUtility dbhelper = new DbUtility(str_conn);

            // Stays false unless the probe below finds the parameter, so a failed or empty probe
            // means @d_sheet_no is never sent.
            bool bolMeiHas = false;//是否存在单号字段
            // SQL Server lists stored procedure parameters in syscolumns under the procedure's
            // object id, with their @ names. A count above 0 therefore means the procedure accepts
            // @d_sheet_no.
            string cmdText2 = "select count(1) from syscolumns where id = object_id('pr_wxsf_saleman_task_register') and name = '@d_sheet_no';";

            DbCommand cmd2 = dbhelper.GetSqlStringCommond(cmdText2);
            DataSet ds2 = dbhelper.ExecuteDataSet(cmd2);

            // Each level is guarded in turn: a null DataSet, no tables, or no rows all leave the
            // flag false rather than throwing.
            if (ds2 != null && ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0 && SIString.TryInt(ds2.Tables[0].Rows[0][0]) > 0)
            {
                bolMeiHas = true;
            }

            // The procedure command is built only after the probe, because the probe result
            // decides which parameters it gets.
            DbCommand cmd = dbhelper.GetStoredProcCommond("pr_wxsf_saleman_task_register");

            // Every parameter is sent as DbType.String, including Call_date and Status, so any
            // conversion of these values happens inside the procedure.
            dbhelper.AddInParameter(cmd, "@Sale_id", DbType.String, reqdata.Data.Sale_id);
            dbhelper.AddInParameter(cmd, "@branch_no", DbType.String, reqdata.Data.branch_no);
            dbhelper.AddInParameter(cmd, "@Call_date", DbType.String, reqdata.Data.Call_date);
            dbhelper.AddInParameter(cmd, "@Call_type", DbType.String, reqdata.Data.Call_type);
            dbhelper.AddInParameter(cmd, "@Card_id", DbType.String, reqdata.Data.Card_id);
            dbhelper.AddInParameter(cmd, "@ret_content", DbType.String, reqdata.Data.ret_content);
            dbhelper.AddInParameter(cmd, "@voucher_no", DbType.String, reqdata.Data.voucher_no);
            dbhelper.AddInParameter(cmd, "@Status", DbType.String, reqdata.Data.Status);
            // @d_sheet_no is added only when the request carries a sheet_no and the procedure
            // declares that parameter. SQL Server rejects a call that passes a parameter the
            // procedure does not declare. For example, a request with sheet_no set, sent to a
            // procedure without that parameter, still succeeds, but the sheet number is dropped.
            if (!string.IsNullOrEmpty(reqdata.Data.sheet_no) && bolMeiHas)
            {
                dbhelper.AddInParameter(cmd, "@d_sheet_no", DbType.String, reqdata.Data.sheet_no);
            }

            // Convert.ToInt32 turns a null scalar into 0, so a procedure that returns no value
            // counts as a failed registration. A returned 0, or a negative number, also counts as
            // failure.
            if (Convert.ToInt32(dbhelper.ExecuteScalar(cmd)) < 1)
            {
                // On failure only Code and Message are set; rsp.Data is never assigned in this
                // method, on either path.
                rsp.Code = Codes.FAILED;
                rsp.Message = "填写登记任务失败";
            }
            else
            {
                rsp.Code = Codes.SUCCESS;
            }

            // This handler serializes with DataContractJsonSerializer over the runtime response
            // type, whereas the other handlers use Json.NET. Field names and formatting in its
            // output can therefore differ from theirs.
            DataContractJsonSerializer json = new DataContractJsonSerializer(rsp.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, rsp);
                stream.Flush();
                // ToArray returns the whole written buffer, and its length matches stream.Length,
                // so the full JSON payload is decoded as UTF-8.
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }

        /// <summary>
        /// Returns receipts that are awaiting evaluation for a date range, flow_no and card_id,
        /// taken from pr_wxsf_vip_sale_evaluate. Receipts that share a flow_no are merged into one
        /// header with a list of items.
        /// </summary>
        public string VipEvaluateWait<T>(T request)
        {
            var reqdata = request as Request<MemberVipEvaluateWaitRequest>;
            var rsp = new Response<MemberVipEvaluateWaitResponse>();
            var ret = new MemberVipEvaluateWaitResponse();
            BLL.GetReqData<MemberVipEvaluateWaitRequest>(reqdata);
            if (string.IsNullOrEmpty(reqdata.ShopID) || string.IsNullOrEmpty(reqdata.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var str_conn = BLL.GetConStr(reqdata.ShopID, true, reqdata.AuthCode);
            var dt_cfg = ConfigBll.SelectCfg(reqdata.ShopID);
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr_cfg = dt_cfg.Rows[0];
            string modn = SIString.TryStr(dr_cfg["modn"]);
            string pub = SIString.TryStr(dr_cfg["pub_key"]);
            string sProd = SIString.TryStr(dr_cfg["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub))
            {
                throw new Exception("未激活");
            }

            // This log line is written only after activation passes, so rejected requests leave no
            // entry here.
            GLog.WriteLog(reqdata.ShopID, "开始获取会员待评价的相关信息");

            // lstParam receives the grouped headers; lst holds the raw procedure rows and is
            // replaced by the query result.
            List<base_vip_valuate> lstParam = new List<base_vip_valuate>();
            List<base_vip_valuate> lst = new List<base_vip_valuate>();

            // The connection is disposed when the using block ends. Dapper opens a closed
            // connection for the query and closes it again. The command timeout is 10 seconds.
            using (IDbConnection dbCon = DbUtility.CreateConnection(str_conn))
            {
                //获取当前查询时间段内会员待评价的相关信息
                lst = dbCon.Query<base_vip_valuate>("dbo.pr_wxsf_vip_sale_evaluate",
                                                            new
                                                            {
                                                                @begin_date = reqdata.Data.begin_date,
                                                                @end_date = reqdata.Data.end_date,
                                                                @flow_no = reqdata.Data.flow_no,
                                                                @card_id = reqdata.Data.card_id
                                                            },
                                                            commandTimeout: 10,
                                                            commandType: CommandType.StoredProcedure).ToList();
            }
            //包装结构，将服务商品按小票号进行分组
            foreach (var data in lst.GroupBy(a => a.flow_no))
            {
                // GroupBy keeps the order in which each flow_no first appears, and the header
                // fields come from the first row of each group. For example, rows with flow_no A,
                // B, A give two headers: A, holding items one and three, then B.
                base_vip_valuate vip = new base_vip_valuate();
                vip.flow_no = data.First().flow_no;
                vip.gift_info = data.First().gift_info;
                vip.oper_date = data.First().oper_date;
                vip.sale_man = data.First().sale_man;
                vip.sale_name = data.First().sale_name;
                vip.branch_name = data.First().branch_name;
                vip.branch_no = data.First().branch_no;
                vip.sale_qnty = data.First().sale_qnty;
                vip.sell_way = data.First().sell_way;
                vip.flow_flag = data.First().flow_flag;
                // order_no is copied into the header here, so the pending list carries it for each
                // receipt.
                vip.order_no = data.First().order_no;
                // Each row in the group adds one item, with only item_no and item_name copied. A
                // receipt row that repeats an item therefore produces a duplicate item entry.
                List<base_saleman_item_evaluate> saleMans = new List<base_saleman_item_evaluate>();
                foreach (var lstVip in data)
                {
                    base_saleman_item_evaluate saleman = new base_saleman_item_evaluate();
                    saleman.item_no = lstVip.item_no;
                    saleman.item_name = lstVip.item_name;
                    saleMans.Add(saleman);
                }
                vip.itemList = saleMans;
                lstParam.Add(vip);
                
            }
            // An empty query result gives an empty lstData and still returns SUCCESS. Query
            // exceptions are not caught, so they reach the caller instead of a FAILED code.
            ret.lstData = lstParam;
            rsp.Code = Codes.SUCCESS;
            rsp.Data = ret;
            return JsonConvert.SerializeObject(rsp);
        }

        /// <summary>
        /// Returns receipts that have already been evaluated, taken from pr_wxsf_evaluate_query,
        /// and groups them by flow_no like VipEvaluateWait. The list roles are swapped: lstParam
        /// holds the raw rows and lst receives the grouped headers.
        /// </summary>
        public string VipEvaluateAlready<T>(T request)
        {
            var reqdata = request as Request<MemberVipEvaluateAlreadyRequest>;
            var rsp = new Response<MemberVipEvaluateAlreadyResponse>();
            var ret = new MemberVipEvaluateAlreadyResponse();
            BLL.GetReqData<MemberVipEvaluateAlreadyRequest>(reqdata);
            if (string.IsNullOrEmpty(reqdata.ShopID) || string.IsNullOrEmpty(reqdata.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var str_conn = BLL.GetConStr(reqdata.ShopID, true, reqdata.AuthCode);
            var dt_cfg = ConfigBll.SelectCfg(reqdata.ShopID);
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr_cfg = dt_cfg.Rows[0];
            string modn = SIString.TryStr(dr_cfg["modn"]);
            string pub = SIString.TryStr(dr_cfg["pub_key"]);
            string sProd = SIString.TryStr(dr_cfg["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub))
            {
                throw new Exception("未激活");
            }

            // The log line follows the activation check and runs before the database is touched.
            GLog.WriteLog(reqdata.ShopID, "开始获取会员已评价的相关信息");

            List<base_vip_valuate> lstParam = new List<base_vip_valuate>();
            List<base_vip_valuate> lst = new List<base_vip_valuate>();

            using (IDbConnection dbCon = DbUtility.CreateConnection(str_conn))
            {
                //获取当前查询时间段内会员已评价的相关信息
                lstParam = dbCon.Query<base_vip_valuate>("dbo.pr_wxsf_evaluate_query",
                                                            new
                                                            {
                                                                @begin_date = reqdata.Data.begin_date,
                                                                @end_date = reqdata.Data.end_date,
                                                                @flow_no = reqdata.Data.flow_no,
                                                                @card_id = reqdata.Data.card_id
                                                            },
                                                            commandTimeout: 10,
                                                            commandType: CommandType.StoredProcedure).ToList();
            }
            //包装结构，将小票号为key，已评价的主表相关的信息做成一个集合作为v
            foreach (var data in lstParam.GroupBy(a => a.flow_no))
            {
                // The header is copied from the group's first row, but order_no is not copied.
                // That field keeps its default in this response, unlike the pending-evaluation
                // response.
                base_vip_valuate vip = new base_vip_valuate();
                vip.flow_no = data.First().flow_no;
                vip.gift_info = data.First().gift_info;
                vip.oper_date = data.First().oper_date;
                vip.sale_man = data.First().sale_man;
                vip.sale_name = data.First().sale_name;
                vip.branch_name = data.First().branch_name;
                vip.branch_no = data.First().branch_no;
                vip.sale_qnty = data.First().sale_qnty;
                vip.sell_way = data.First().sell_way;
                vip.flow_flag = data.First().flow_flag;
                // The item list is built from every row of the receipt in the procedure's row
                // order, with only item_no and item_name kept.
                List<base_saleman_item_evaluate> saleMans = new List<base_saleman_item_evaluate>();
                foreach (var lstVip in data)
                {
                    base_saleman_item_evaluate saleman = new base_saleman_item_evaluate();
                    saleman.item_no = lstVip.item_no;
                    saleman.item_name = lstVip.item_name;
                    saleMans.Add(saleman);
                }
                vip.itemList = saleMans;
                lst.Add(vip);
                
            }

            // lst, not lstParam, becomes the payload, so the raw ungrouped rows are never
            // returned.
            ret.lstData = lst;
            rsp.Code = Codes.SUCCESS;
            rsp.Data = ret;
            return JsonConvert.SerializeObject(rsp);
            
        }

        /// <summary>
        /// Returns the service and environment evaluation detail rows for one flow_no and card_id
        /// pair from pr_wxsf_evaluate_env_detail. The rows are passed through ungrouped.
        /// </summary>
        public string VipEvaluateByServiceDetail<T>(T request)
        {
            var reqdata = request as Request<MemberVipEvaluateByServiceDetailRequest>;
            var rsp = new Response<MemberVipEvaluateByServiceDetailResponse>();
            var ret = new MemberVipEvaluateByServiceDetailResponse();
            BLL.GetReqData<MemberVipEvaluateByServiceDetailRequest>(reqdata);
            if (string.IsNullOrEmpty(reqdata.ShopID) || string.IsNullOrEmpty(reqdata.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var str_conn = BLL.GetConStr(reqdata.ShopID, true, reqdata.AuthCode);
            var dt_cfg = ConfigBll.SelectCfg(reqdata.ShopID);
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr_cfg = dt_cfg.Rows[0];
            string modn = SIString.TryStr(dr_cfg["modn"]);
            string pub = SIString.TryStr(dr_cfg["pub_key"]);
            string sProd = SIString.TryStr(dr_cfg["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub))
            {
                throw new Exception("未激活");
            }

            GLog.WriteLog(reqdata.ShopID, "开始获取会员对服务和环境评价的相关信息");

            // No date range is sent here; the flow_no and card_id pair alone filters the rows.
            using (IDbConnection dbCon = DbUtility.CreateConnection(str_conn))
            {
                //获取会员对服务和环境评价的明细信息
                ret.lstData = dbCon.Query<base_vip_evaluate_detail>("dbo.pr_wxsf_evaluate_env_detail",
                                                            new
                                                            {
                                                                @flow_no = reqdata.Data.flow_no,
                                                                @card_id = reqdata.Data.card_id,
                                                            },
                                                            commandTimeout: 10,
                                                            commandType: CommandType.StoredProcedure).ToList();
            }
            // Code is set only after the query returns. A timeout or a procedure error propagates
            // as an exception instead of producing a FAILED response.
            rsp.Code = Codes.SUCCESS;
            rsp.Data = ret;
            return JsonConvert.SerializeObject(rsp);
        }

        /// <summary>
        /// Same flow as VipEvaluateByServiceDetail, but it reads the item evaluation detail rows
        /// from pr_wxsf_evaluate_item_detail, using the same flow_no and card_id pair.
        /// </summary>
        public string VipEvaluateByItemDetail<T>(T request)
        {
            var reqdata = request as Request<MemberVipEvaluateByItemDetailRequest>;
            var rsp = new Response<MemberVipEvaluateByItemDetailResponse>();
            var ret = new MemberVipEvaluateByItemDetailResponse();
            BLL.GetReqData<MemberVipEvaluateByItemDetailRequest>(reqdata);
            if (string.IsNullOrEmpty(reqdata.ShopID) || string.IsNullOrEmpty(reqdata.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var str_conn = BLL.GetConStr(reqdata.ShopID, true, reqdata.AuthCode);
            var dt_cfg = ConfigBll.SelectCfg(reqdata.ShopID);
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr_cfg = dt_cfg.Rows[0];
            string modn = SIString.TryStr(dr_cfg["modn"]);
            string pub = SIString.TryStr(dr_cfg["pub_key"]);
            string sProd = SIString.TryStr(dr_cfg["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub))
            {
                throw new Exception("未激活");
            }

            // This log message differs from the service-detail handler's, which lets the two calls
            // be told apart in the shop's log.
            GLog.WriteLog(reqdata.ShopID, "开始获取会员对商品评价的相关信息");

            using (IDbConnection dbCon = DbUtility.CreateConnection(str_conn))
            {
                //获取会员对商品评价的明细信息
                ret.lstData = dbCon.Query<base_vip_evaluate_detail>("dbo.pr_wxsf_evaluate_item_detail",
                                                            new
                                                            {
                                                                @flow_no = reqdata.Data.flow_no,
                                                                @card_id = reqdata.Data.card_id,
                                                            },
                                                            commandTimeout: 10,
                                                            commandType: CommandType.StoredProcedure).ToList();
            }
            // An empty result is returned as an empty list with SUCCESS.
            rsp.Code = Codes.SUCCESS;
            rsp.Data = ret;
            return JsonConvert.SerializeObject(rsp);
        }

        /// <summary>
        /// Lets a saleman view evaluated service and environment records through
        /// pr_wxsf_eva_saleman_query. It adds an oper_id filter to the date range, flow_no and
        /// card_id, and groups rows by flow_no. Unlike the member-side grouping, each item keeps
        /// its own salesperson and flow_no.
        /// </summary>
        public string SalemanLookSerEvaluate<T>(T request)
        {
            var reqdata = request as Request<MemberSalemanLookSerEvaluateRequest>;
            var rsp = new Response<MemberSalemanLookSerEvaluateResponse>();
            var ret = new MemberSalemanLookSerEvaluateResponse();
            BLL.GetReqData<MemberSalemanLookSerEvaluateRequest>(reqdata);
            if (string.IsNullOrEmpty(reqdata.ShopID) || string.IsNullOrEmpty(reqdata.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var str_conn = BLL.GetConStr(reqdata.ShopID, true, reqdata.AuthCode);
            var dt_cfg = ConfigBll.SelectCfg(reqdata.ShopID);
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr_cfg = dt_cfg.Rows[0];
            string modn = SIString.TryStr(dr_cfg["modn"]);
            string pub = SIString.TryStr(dr_cfg["pub_key"]);
            string sProd = SIString.TryStr(dr_cfg["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub))
            {
                throw new Exception("未激活");
            }

            GLog.WriteLog(reqdata.ShopID, "开始获取会员已评价的环境和服务的相关信息");

            // lstParam holds the raw procedure rows; lst collects one grouped record per flow_no.
            List<base_saleman_look_evaluate_ser> lstParam = new List<base_saleman_look_evaluate_ser>();
            List<base_saleman_look_evaluate_ser> lst = new List<base_saleman_look_evaluate_ser>();

            using (IDbConnection dbCon = DbUtility.CreateConnection(str_conn))
            {
                //获取当前查询时间段内会员已评价的相关信息
                lstParam = dbCon.Query<base_saleman_look_evaluate_ser>("dbo.pr_wxsf_eva_saleman_query",
                                                            new
                                                            {
                                                                @begin_date = reqdata.Data.begin_date,
                                                                @end_date = reqdata.Data.end_date,
                                                                @flow_no = reqdata.Data.flow_no,
                                                                @card_id = reqdata.Data.card_id,
                                                                @oper_id = reqdata.Data.oper_id,
                                                            },
                                                            commandTimeout: 10,
                                                            commandType: CommandType.StoredProcedure).ToList();
            }
            //包装结构，将小票号为key，已评价的主表相关的信息做成一个集合作为v
            foreach (var data in lstParam.GroupBy(a => a.flow_no))
            {
                // Items are built before the header. Each item copies sale_man and sale_name from
                // its own row, so a receipt served by two salespeople keeps both, item by item.
                List<base_saleman_item_evaluate> lstItem = new List<base_saleman_item_evaluate>();
                foreach (var lstVip in data)
                {
                    base_saleman_item_evaluate saleman = new base_saleman_item_evaluate();
                    saleman.item_no = lstVip.item_no;
                    saleman.item_name = lstVip.item_name;
                    saleman.sale_man = lstVip.sale_man;
                    saleman.sale_name = lstVip.sale_name;
                    saleman.flow_no = lstVip.flow_no;
                    lstItem.Add(saleman);
                }
                // The header's scores, comment text, member name, mobile and operator come from
                // the group's first row only. If the rows of one receipt differed in these fields,
                // the later values would be dropped.
                base_saleman_look_evaluate_ser valuate = new base_saleman_look_evaluate_ser();
                valuate.flow_no = data.First().flow_no;
                valuate.branch_no = data.First().branch_no;
                valuate.branch_name = data.First().branch_name;
                valuate.adultscontent = data.First().adultscontent;
                valuate.oper_date = data.First().oper_date;
                valuate.oper_id = data.First().oper_id;
                valuate.sale_manname = data.First().sale_manname;
                valuate.score_env = data.First().score_env;
                valuate.score_sve = data.First().score_sve;
                valuate.order_date = data.First().order_date;
                valuate.oper_man = data.First().oper_man;
                valuate.vip_name = data.First().vip_name;
                valuate.mobile = data.First().mobile;
                // The grouped record's item list replaces the single item fields of the first row
                // as the carrier of per-item detail.
                valuate.item_saleman = lstItem;
                lst.Add(valuate);
            }

            // One record per distinct flow_no, in the order each flow_no first appears in the
            // procedure's rows.
            ret.lstData = lst;
            rsp.Code = Codes.SUCCESS;
            rsp.Data = ret;
            return JsonConvert.SerializeObject(rsp);
        }

        /// <summary>
        /// Returns item evaluations for a saleman from pr_wxsf_eva_saleman_itemquery. It uses the
        /// same five filters as SalemanLookSerEvaluate, but the rows are mapped to the same row
        /// type and returned flat, without grouping by flow_no.
        /// </summary>
        public string SalemanLookItemEvaluate<T>(T request)
        {
            var reqdata = request as Request<MemberSalemanLookItemEvaluateRequest>;
            var rsp = new Response<MemberSalemanLookItemEvaluateResponse>();
            var ret = new MemberSalemanLookItemEvaluateResponse();
            BLL.GetReqData<MemberSalemanLookItemEvaluateRequest>(reqdata);
            if (string.IsNullOrEmpty(reqdata.ShopID) || string.IsNullOrEmpty(reqdata.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            var str_conn = BLL.GetConStr(reqdata.ShopID, true, reqdata.AuthCode);
            var dt_cfg = ConfigBll.SelectCfg(reqdata.ShopID);
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var dr_cfg = dt_cfg.Rows[0];
            string modn = SIString.TryStr(dr_cfg["modn"]);
            string pub = SIString.TryStr(dr_cfg["pub_key"]);
            string sProd = SIString.TryStr(dr_cfg["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub))
            {
                throw new Exception("未激活");
            }

            // The log line is written once per call, before the query runs.
            GLog.WriteLog(reqdata.ShopID, "开始获取会员已评价的商品的相关信息");

            using (IDbConnection dbCon = DbUtility.CreateConnection(str_conn))
            {
                //获取当前查询时间段内会员已评价的相关信息
                ret.lstData = dbCon.Query<base_saleman_look_evaluate_ser>("dbo.pr_wxsf_eva_saleman_itemquery",
                                                            new
                                                            {
                                                                @begin_date = reqdata.Data.begin_date,
                                                                @end_date = reqdata.Data.end_date,
                                                                @flow_no = reqdata.Data.flow_no,
                                                                @card_id = reqdata.Data.card_id,
                                                                @oper_id = reqdata.Data.oper_id,
                                                            },
                                                            commandTimeout: 10,
                                                            commandType: CommandType.StoredProcedure).ToList();
            }
            // SUCCESS is set even when no rows match; only an exception from the query or an
            // earlier check stops a response from being returned.
            rsp.Code = Codes.SUCCESS;
            rsp.Data = ret;
            return JsonConvert.SerializeObject(rsp);
        }
        


    }
}
