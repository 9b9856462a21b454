/*
 * Serves member analysis queries for a shop. Each public method casts its request to its own
 * Request<...> type and runs the same gate: request preparation, a non-blank ShopID, a shop
 * connection string, and a config row whose modn and pub_key are non-empty. It then calls one
 * stored procedure on the shop database through Dapper and returns a Response serialized to JSON.
 * Some methods first probe the database catalog for the procedure or one of its parameters and
 * either return a failure or choose a call shape. GetVipSaleFlow nests line items under each flow
 * number, and VipStructDetail merges rows per card; every method opens and disposes its own
 * connections and uses no fields of the class.
 */
using Dapper;
using PosServer.DAL;
using PosServer.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
namespace PosServer.BLL
{
    public partial class Member_Yun
    {

        /// <summary>
        /// 宝宝生日排行
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string BabybirthdayRanking<T>(T request)
        {
            // Callers must pass a Request<MemberBabybirthdayRankingRequest>, because the as cast
            // gives null for any other type and the lines below read members of data without a
            // null check.
            var data = (request as Request<MemberBabybirthdayRankingRequest>);
            Response<MemberBabybirthdayRankingResponse> response = new Response<MemberBabybirthdayRankingResponse>();
            var respData = new MemberBabybirthdayRankingResponse();
            // GetReqData runs before ShopID is checked, so the check sees whatever state
            // GetReqData leaves in data.
            BLL.GetReqData(data);

            // Null, empty and all-whitespace ShopID values are rejected. For example, "  " trims
            // to an empty string and throws before any database work.
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            // Every connection this method opens uses this one connection string, built from the
            // ShopID and AuthCode.
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            // With no config row the method throws before touching the shop database, so an
            // unactivated shop gets an exception rather than a JSON response.
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            // Only the first config row is read, even if the table holds several.
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            // Both modn and pub_key must be non-empty. If either is empty, the method throws the
            // same exception as when the row is missing.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }

            int exec = 0;
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {
                // This sysobjects count is a catalog probe. A result of 0 means the shop database
                // has no object with this name, so the procedure call is skipped; any positive
                // count lets the call go ahead.
                String sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_baby_birthday_ranking_new'";
                exec = sqlcon.ExecuteScalar<int>(sql);
            }
            if (exec == 0)
            {
                // On this path only Message is set. Code is not assigned and Data stays null, and
                // the method still falls through to serialization below.
                response.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_baby_birthday_ranking_new";
            }
            else
            {
                using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
                {
                    // Dapper arguments: no transaction, buffered results, a 10-second command
                    // timeout, and stored-procedure execution. The anonymous object's property
                    // names become the procedure's parameter names, and pageindex and pagesize are
                    // passed without defaults.
                    respData.lstData = sqlcon.Query<base_vip_babybirthday_ranking>("dbo.pr_wxsf_baby_birthday_ranking_new", new { oper_id = data.Data.oper_id
                                , pageindex=data.Data.pageindex, pagesize=data.Data.pagesize
                    }, null, true, 10, CommandType.StoredProcedure).ToList();
                }

                response.Code = Codes.SUCCESS;
                response.Data = respData;
            }

            // This method serializes with DataContractJsonSerializer on the response's runtime
            // type, while the other methods use Newtonsoft. Its JSON shape therefore follows
            // DataContractJsonSerializer's rules.
            DataContractJsonSerializer j = new DataContractJsonSerializer(response.GetType());
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                j.WriteObject(ms, response);
                ms.Flush();
                // The serializer writes UTF-8 by default, so decoding bytes 0 to Length as UTF-8
                // rebuilds the JSON text.
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 会员计次查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string VipMeteringQuery<T>(T request)
        {
            // The cast must produce a Request<MemberVipMeteringQueryRequest>. The gate below
            // repeats the one in BabybirthdayRanking step for step.
            var data = (request as Request<MemberVipMeteringQueryRequest>);
            Response<MemberVipMeteringQueryResponse> response = new Response<MemberVipMeteringQueryResponse>();
            var respData = new MemberVipMeteringQueryResponse();
            BLL.GetReqData(data);

            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }

            int exec = 0;
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {
                String sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_metering_query_new'";
                exec = sqlcon.ExecuteScalar<int>(sql);
            }
            // When the probe finds no procedure, this method returns early with Code FAILED and
            // the message, serialized by Newtonsoft, and never reaches the query.
            if (exec == 0)
            {
                response.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_vip_metering_query_new";
                response.Code = Codes.FAILED;
                return Newtonsoft.Json.JsonConvert.SerializeObject(response);
            }


            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {
                // Besides operator and paging values, this call passes card_id to narrow the
                // metering rows to one card.
                respData.lstData = sqlcon.Query<base_vip_metering>("dbo.pr_wxsf_vip_metering_query_new", new { card_id = data.Data.card_id,oper_id = data.Data.oper_id
                                , pageindex=data.Data.pageindex, pagesize=data.Data.pagesize
                }, null, true, 10, CommandType.StoredProcedure).ToList();
            }

            // total is the number of rows on the returned page, not a grand total. For example, a
            // page of 10 logs 10, and no rows logs 0.
            int total = 0;
            if(respData.lstData != null && respData.lstData.Count > 0)
            {
                total = respData.lstData.Count;
            }

            GLog.WriteLog(data.ShopID,"会员计次信息条数:" + total.ToString());


            // SUCCESS is set even when the procedure returns no rows, leaving an empty lstData.
            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;
        }

        /// <summary>
        /// 会员课程查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string VipCourse<T>(T request)
        {

            // The same gate runs as in the other methods, but there is no catalog probe, so a
            // missing pr_wxsf_vip_course surfaces as an exception from the Query call.
            var data = (request as Request<MemberVipCourseRequest>);
            Response<MemberVipCourseResponse> response = new Response<MemberVipCourseResponse>();
            var respData = new MemberVipCourseResponse();
            BLL.GetReqData(data);
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }

            GLog.WriteLog(data.ShopID,"开始获取会员的相关信息");
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {

                // The date range, operator, operator type and card are passed straight through
                // with no defaults or validation, so the procedure alone decides how nulls are
                // treated.
                respData.lstData = sqlcon.Query<base_vip_course>("dbo.pr_wxsf_vip_course", new
                {
                    begin_date = data.Data.begin_date,
                    end_date = data.Data.end_date,
                    oper_id = data.Data.oper_id,
                    oper_type = data.Data.oper_type,
                    card_id = data.Data.card_id
                }, null, true, 10, CommandType.StoredProcedure).ToList();
            }


            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;
        }


        /// <summary>
        /// 会员消费明细查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string VipSaleDetailQuery<T>(T request)
        {

            // The cast must produce a Request<MemberVipSaleDetailQueryRequest>, and the gate that
            // follows matches the other methods.
            var data = (request as Request<MemberVipSaleDetailQueryRequest>);
            Response<MemberVipSaleDetailQueryResponse> response = new Response<MemberVipSaleDetailQueryResponse>();
            var respData = new MemberVipSaleDetailQueryResponse();
            BLL.GetReqData(data);
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }

            GLog.WriteLog(data.ShopID,"开始获取会员消费的相关信息");

            int exec = 0;
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {
                // This probes syscolumns, which also lists procedure parameters with their @
                // prefix, for an @pageindex parameter on pr_wxsf_vip_sale_detail. SQL Server
                // rejects a call that supplies a parameter the procedure does not declare, so the
                // result picks one of the two call shapes below.
                string sql = @"select count(1) from syscolumns where id = object_id('pr_wxsf_vip_sale_detail') and name = '@pageindex';";
                exec = sqlcon.ExecuteScalar<int>(sql);
            }
            if (exec > 0) //分页
            {
                using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
                {
                    // pageindex and pagesise are nullable, and a missing value falls back to page
                    // 1 and size 10. For example, a request with neither set gets the first 10
                    // rows. The procedure's pagesize parameter is filled from the pagesise field.
                    respData.lstData = sqlcon.Query<base_vip_sale_detail>("dbo.pr_wxsf_vip_sale_detail", new
                    {
                        begin_date = data.Data.begin_date,
                        end_date = data.Data.end_date,
                        oper_id = data.Data.oper_id,
                        oper_type = data.Data.oper_type,
                        card_id = data.Data.card_id,
                        pageindex = data.Data.pageindex ?? 1,
                        pagesize = data.Data.pagesise ?? 10
                    }, null, true, 10, CommandType.StoredProcedure).ToList();
                }
            }
            else
            {
                using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
                {
                    // If the procedure has no paging parameter, it is called with only the filters
                    // and returns every matching row.
                    respData.lstData = sqlcon.Query<base_vip_sale_detail>("dbo.pr_wxsf_vip_sale_detail", new
                    {
                        begin_date = data.Data.begin_date,
                        end_date = data.Data.end_date,
                        oper_id = data.Data.oper_id,
                        oper_type = data.Data.oper_type,
                        card_id = data.Data.card_id
                    }, null, true, 10, CommandType.StoredProcedure).ToList();
                }
            }

            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;
        }

        /// <summary>
        /// 会员消费统计查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string VipSaleSituationQuery<T>(T request)
        {

            // The same gate and no catalog probe apply, so a missing pr_wxsf_vip_sale_cls throws
            // from the Query call.
            var data = (request as Request<MemberVipSaleSituationQueryRequest>);
            Response<MemberVipSaleSituationQueryResponse> response = new Response<MemberVipSaleSituationQueryResponse>();
            var respData = new MemberVipSaleSituationQueryResponse();
            BLL.GetReqData(data);
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }

            GLog.WriteLog(data.ShopID,"开始获取会员消费的相关信息");
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {

                // Only the operator, operator type and card are sent; no date range takes part in
                // this query.
                respData.lstData = sqlcon.Query<base_vip_sale_cls>("dbo.pr_wxsf_vip_sale_cls", new
                {
                    oper_id = data.Data.oper_id,
                    oper_type = data.Data.oper_type,
                    card_id = data.Data.card_id
                }, null, true, 10, CommandType.StoredProcedure).ToList();
            }

            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;
        }


        /// <summary>
        /// Runs the shared gate and then calls pr_vip_saleman_report without a catalog probe, so a
        /// shop database lacking that procedure makes this method throw.
        /// </summary>
        public string VipStruct<T>(T request)
        {
            var data = (request as Request<MemberVipStructRequest>);
            Response<MemberVipStructResponse> response = new Response<MemberVipStructResponse>();
            var respData = new MemberVipStructResponse();
            BLL.GetReqData(data);
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }

            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {

                // The filters are the salesperson and new_vipdate values from the request, passed
                // through unchanged.
                respData.lstData = sqlcon.Query<base_vip_struct>("dbo.pr_vip_saleman_report", new
                {
                    sale_man = data.Data.sale_man,
                    new_vipdate = data.Data.new_vipdate
                }, null, true, 10, CommandType.StoredProcedure).ToList();
            }


            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;
        }


        /// <summary>
        /// Returns a member's sales as one entry per flow number, each carrying its line items. The
        /// stored procedure returns one flat row per line item with the sale header repeated.
        /// </summary>
        public string GetVipSaleFlow<T>(T request)
        {
            var data = (request as Request<MemberGetVipSaleFlowRequest>);
            Response<MemberGetVipSaleFlowResponse> response = new Response<MemberGetVipSaleFlowResponse>();
            var respData = new MemberGetVipSaleFlowResponse();
            BLL.GetReqData(data);
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            GLog.WriteLog(data.ShopID, "开始获取会员线下消费的相关信息");

            // oldlist receives the flat procedure rows, and newlist receives the nested entries
            // built from them.
            List<base_vip_sale_flow> oldlist = new List<base_vip_sale_flow>();
            List<base_vip_sale_flow> newlist = new List<base_vip_sale_flow>();
            int exec = 0;
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {
                // If the probe finds no procedure, the method returns a FAILED response below
                // before running any query.
                String sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_sale_flow'";
                exec = sqlcon.ExecuteScalar<int>(sql);
            }
            if (exec == 0)
            {
                response.Code = Codes.FAILED;
                response.Message = "线下版本不支持，请升级！";
                return Newtonsoft.Json.JsonConvert.SerializeObject(response);
            }


            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {
                // Each returned row is one line item of a sale, and every item of the same sale
                // repeats the header columns.
                oldlist = sqlcon.Query<base_vip_sale_flow>("dbo.pr_wxsf_vip_sale_flow", new
                {
                    begin_date = data.Data.begin_date,
                    end_date = data.Data.end_date,
                    card_id = data.Data.card_id,

                }, null, true, 10, CommandType.StoredProcedure).ToList();
            }

            // Rows are grouped by flow_no, and LINQ's GroupBy keeps the order in which each
            // flow_no first appears. Header fields come from the first row of each group. For
            // example, rows A-item1, A-item2, B-item1 become A with two details, then B with one.
            foreach (var group in oldlist.GroupBy (a=>a.flow_no))
            {
                base_vip_sale_flow o = new base_vip_sale_flow();
                o.flow_no = group.First().flow_no;
                o.branch_name = group.First().branch_name;
                o.total_num = group.First().total_num;
                o.real_amt = group.First().real_amt;
                o.discount_amt = group.First().discount_amt;
                o.sale_date = group.First().sale_date;

                // Each row in the group becomes one detail holding price, item name, quantity and
                // sell_way. Rows are added in the order the procedure returned them.
                List<base_vip_saleflow_detail> subitem = new List<base_vip_saleflow_detail>();
                foreach (var t in group)
                {
                    base_vip_saleflow_detail d = new base_vip_saleflow_detail();
                    d.sale_price = t.sale_price;
                    d.item_name = t.item_name;
                    d.sale_qty = t.sale_qty;
                    d.sell_way = t.sell_way;
                    subitem.Add(d);
                }

                o.lstDetail = subitem;
                newlist.Add(o);
            }

            // If the procedure returned no rows, newlist is empty and the response is still
            // SUCCESS with an empty list.
            respData.lstData = newlist;
            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;
        }

        /// <summary>
        /// Lists members for one structure code, salesperson and new_vipdate. Rows that share a
        /// card_id are merged into one member entry.
        /// </summary>
        public string VipStructDetail<T>(T request)
        {
            var data = (request as Request<MemberVipStructDetailRequest>);
            Response<MemberVipStructDetailResponse> response = new Response<MemberVipStructDetailResponse>();
            var respData = new MemberVipStructDetailResponse();
            BLL.GetReqData(data);
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            // oldlist is assigned by the query below before it is grouped, so the grouping always
            // sees a list.
            List<base_my_vip_info> oldlist = null;
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {

                // The procedure can return several rows per card, one for each code_name, with the
                // other member columns repeated.
                oldlist = sqlcon.Query<base_my_vip_info>("dbo.pr_vip_sturcture_detail", new
                {
                    code_id = data.Data.code_id,
                    new_vipdate = data.Data.new_vipdate,
                    sale_man = data.Data.sale_man
                }, null, true, 10, CommandType.StoredProcedure).ToList();
            }

            // Rows are grouped by card_id, and member fields are taken from the first row of each
            // group. The code names are joined with commas in row order. For example, two rows for
            // one card with code names x and y give one entry whose code_name is "x,y".
            List<base_my_vip_info> newlist = oldlist.GroupBy(a => a.card_id).Select(x =>
            new base_my_vip_info()
            {
                card_id = x.First().card_id,
                mobile = x.First().mobile,
                vip_name = x.First().vip_name,
                vip_sex = x.First().vip_sex,
                oper_date_gi = x.First().oper_date_gi,
                saledate_last = x.First().saledate_last,
                baby_sex = x.First().baby_sex,
                b_age = x.First().b_age,
                openid = x.First().openid,
                sale_count = x.First().sale_count,
                sale_amt = x.First().sale_amt,
                code_name = string.Join(",", x.Select(t => t.code_name))
            })
                .ToList();

            // The output holds one entry per distinct card_id, in the order each card first
            // appears in the procedure's rows.
            respData.lstData = newlist;
            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;

        }

        /// <summary>
        /// Runs the shared gate and then calls pr_wxsf_statics_data for the operator without a
        /// catalog probe, so a missing procedure throws from the Query call.
        /// </summary>
        public string VipMonthCompare<T>(T request)
        {
            var data = (request as Request<MemberVipMonthCompareRequest>);
            Response<MemberVipMonthCompareResponse> response = new Response<MemberVipMonthCompareResponse>();
            var respData = new MemberVipMonthCompareResponse();
            BLL.GetReqData(data);
            if (string.IsNullOrEmpty(data.ShopID) || string.IsNullOrEmpty(data.ShopID.Trim())) { throw new Exception("no shopid"); }
            var conStr = BLL.GetConStr(data.ShopID, true, data.AuthCode);

            var dt = ConfigBll.SelectCfg(data.ShopID);
            if (dt == null || dt.Rows.Count == 0)//未激活
            {
                throw new Exception("未激活");
            }
            var cfg = dt.Rows[0];

            var modn = SIString.TryStr(cfg["modn"]);
            var key = SIString.TryStr(cfg["pub_key"]);
            var evmetor_prod_type = SIString.TryStr(cfg["evmetor_prod_type"]);

            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(key))
            {
                throw new Exception("未激活");
            }
            using (IDbConnection sqlcon = DbUtility.CreateConnection(conStr))
            {

                // Only oper_id and oper_type are sent, and the rows are returned as-is with no
                // grouping or paging.
                respData.lstData = sqlcon.Query<base_vip_month_comparecs>("dbo.pr_wxsf_statics_data", new
                {
                   oper_id=data.Data.oper_id
                   ,oper_type=data.Data.oper_type
                }, null, true, 10, CommandType.StoredProcedure).ToList();
            }

            response.Code = Codes.SUCCESS;
            response.Data = respData;

            string resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return resultJson;

        }

    }
}
