/*
 * Answers shop-scoped member and salesperson queries. Each public method casts its generic request
 * to one specific Request type and resolves the shop's connection string. It then confirms the
 * shop's first config row has non-empty modn and pub_key values, calls one stored procedure
 * through Dapper, and returns the Response as a JSON string. The methods share no instance state:
 * data flows from the request into procedure parameters and back into the response's Data.
 * MyVipQuery and BabyAgeStruct first look up their procedure in sysobjects and reply with a
 * message instead of calling it when it is absent. Setup failures throw, except in VipBindSaleman,
 * which turns any exception into a FAILED response.
 */
using Dapper;
using Newtonsoft.Json;
using PosServer.DAL;
using PosServer.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PosServer.BLL
{
    /// <summary>
    /// 会员管理  （云）
    /// </summary>
    public partial class Member_Yun
    {

        /// <summary>
        /// Lists a shop's members matching the filter fields in Data, one entry per card_id, with
        /// every code_name of that card joined into one string. A missing shop id or an inactive
        /// shop throws instead of returning a FAILED response.
        /// </summary>
        public string MyVipQuery<T>(T request)
        {

            #region 公共参数获取

            // A request of any other type yields null here, and the later reads of model then
            // fail, so callers must pass exactly Request<MemberMyVipQueryRequest>.
            var model = request as Request<MemberMyVipQueryRequest>;
            var myResponse = new Response<MemberMyVipQueryResponse>();
            var myBLLResponse = new MemberMyVipQueryResponse();
            // lstData starts as an empty list, so the early FAILED reply for a missing procedure
            // still serializes an empty array rather than null.
            myBLLResponse.lstData = new List<base_my_vip_info>();

            BLL.GetReqData(model);

            // Rejects a null, empty or all-whitespace shop id before any database work; Trim is
            // only reached when ShopID is non-null because of the short-circuit.
            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
            DataTable Act = ConfigBll.SelectCfg(model.ShopID);
            // The shop counts as activated only when its config has at least one row and that
            // first row's modn and pub_key are both non-empty; later rows are never read.
            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            DbUtility db = new DbUtility(constr);
            int pr_vip_info_condition_new_pro = 0;
            // A separate short-lived connection counts sysobjects rows named after the procedure,
            // so a shop database without it gets a readable FAILED message instead of a database
            // error from the call below.
            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                string resultSql = "select COUNT(*) from sysobjects where name ='pr_vip_info_condition_new'";
                pr_vip_info_condition_new_pro = conn.ExecuteScalar<int>(resultSql);
            }
            if (pr_vip_info_condition_new_pro == 0)
            {
                myResponse.Code = Codes.FAILED;
                myResponse.Message = "当前线下版本不支持此功能，缺少存储过程pr_vip_info_condition_new";
                myResponse.Data = myBLLResponse;
                return JsonConvert.SerializeObject(myResponse);
            }
            List<base_my_vip_info> list_ext = null;
            GLog.WriteLog(model.ShopID, "开始获取我的会员信息");

            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                // Every filter field in Data is passed through as a same-named procedure
                // parameter, including paging values, with a 10-second command timeout.
                list_ext = conn.Query<base_my_vip_info>(
                    "dbo.pr_vip_info_condition_new",
                    new
                    {
                        card_id = model.Data.card_id,
                        sale_num = model.Data.sale_num,
                        sale_num0 = model.Data.sale_num0,
                        sale_num1 = model.Data.sale_num1,
                        sale_num2 = model.Data.sale_num2,
                        sale_num3 = model.Data.sale_num3,
                        sale_num4 = model.Data.sale_num4,
                        sale_num5 = model.Data.sale_num5,
                        baby_age = model.Data.baby_age,
                        min_baby_age = model.Data.min_baby_age,
                        max_baby_age = model.Data.max_baby_age,
                        baby_month = model.Data.baby_month,
                        min_baby_month = model.Data.min_baby_month,
                        max_baby_month = model.Data.max_baby_month,
                        baby_birth = model.Data.baby_birth,
                        min_baby_birthday = model.Data.min_baby_birthday,
                        max_baby_birthday = model.Data.max_baby_birthday,
                        openid_wx = model.Data.openid_wx,
                        sale_man = model.Data.sale_man,
                        pageindex = model.Data.pageindex,
                        pagesize = model.Data.pagesize
                    }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }

            // Collapses rows that share a card_id: scalar fields come from the first row of the
            // group and code_name values are comma-joined in row order, e.g. two rows for card A
            // with code_name x and y become one entry with code_name "x,y". Groups keep the order
            // in which each card_id first appears.
            List<base_my_vip_info> list = list_ext.GroupBy(a => a.card_id).Select(x => new base_my_vip_info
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
                code_name = string.Join(",", x.Select(t => t.code_name)),
            }).ToList();
            myBLLResponse.lstData = list;
            // cnt is the number of distinct cards after grouping, not the number of rows the
            // procedure returned, so the logged count can be lower than the raw result size.
            var cnt = 0;
            if (myBLLResponse.lstData != null && myBLLResponse.lstData.Count > 0)
            {
                cnt = myBLLResponse.lstData.Count;
            }

            GLog.WriteLog(model.ShopID, "我的会员数据条数:" + cnt.ToString());
            myResponse.Code = Codes.SUCCESS;
            myResponse.Data = myBLLResponse;
            return JsonConvert.SerializeObject(myResponse);
        }

        /// <summary>
        /// Looks up the oper_id tied to a member card through a stored procedure. Unlike its
        /// siblings, it catches every exception, including a missing shop id, and returns it as a
        /// FAILED response whose Message is the exception text.
        /// </summary>
        public string VipBindSaleman<T>(T request)
        {
            var myResponse = new Response<MemberVipBindSalemanResponse>();
            try
            {

                #region 公共参数获取

                var model = request as Request<MemberVipBindSalemanRequest>;
                var myBLLResponse = new MemberVipBindSalemanResponse();

                BLL.GetReqData(model);

                if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
                string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
                DataTable Act = ConfigBll.SelectCfg(model.ShopID);
                // An inactive shop returns a FAILED response here rather than throwing, and Data
                // is left unset.
                if (Act == null || Act.Rows.Count == 0)
                {
                    myResponse.Code = Codes.FAILED;
                    myResponse.Message = "未激活";
                    return JsonConvert.SerializeObject(myResponse);
                }
                DataRow dr_tmp = Act.Rows[0];
                string mod, p_key;
                mod = SIString.TryStr(dr_tmp["modn"]);
                p_key = SIString.TryStr(dr_tmp["pub_key"]);
                string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
                if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
                {
                    myResponse.Code = Codes.FAILED;
                    myResponse.Message = "未激活";
                    return JsonConvert.SerializeObject(myResponse);
                }
                #endregion

                using (IDbConnection conn = DbUtility.CreateConnection(constr))
                {
                    // ExecuteScalar reads the first column of the first row, so oper_id is null
                    // when the procedure returns no row; the timeout here is 180 seconds rather
                    // than the 10 used elsewhere.
                    myBLLResponse.oper_id = conn.ExecuteScalar<string>(
                        "dbo.pr_wxsf_vip_get_operid",
                        new
                        {
                            card_id = model.Data.card_id
                        }, commandTimeout: 180, commandType: CommandType.StoredProcedure);
                }
                // SUCCESS is reported whatever oper_id came back, including null or empty, so
                // callers must inspect Data.oper_id themselves.
                myResponse.Code = Codes.SUCCESS;
                if (myBLLResponse == null)
                {
                    myResponse.Data = null;
                }
                else
                {
                    if (myBLLResponse.oper_id == "1001" || string.IsNullOrEmpty(myBLLResponse.oper_id))
                    {
                        myResponse.Data = myBLLResponse;
                    }
                    else
                    {
                        myResponse.Data = myBLLResponse;
                    }
                }
                return JsonConvert.SerializeObject(myResponse);

            }
            catch (Exception ex)
            {
                myResponse.Code = Codes.FAILED;
                myResponse.Message = ex.Message;
                return JsonConvert.SerializeObject(myResponse);
            }
        }

        /// <summary>
        /// Returns salesperson award rows for the from/to range and oper_id in Data, straight from
        /// the procedure with no further shaping.
        /// </summary>
        public string SalemanAwardQuery<T>(T request)
        {

            #region 公共参数获取

            var model = request as Request<MemberSalemanAwardQueryRequest>;
            var myResponse = new Response<MemberSalemanAwardQueryResponse>();
            var myBLLResponse = new MemberSalemanAwardQueryResponse();

            BLL.GetReqData(model);

            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
            DataTable Act = ConfigBll.SelectCfg(model.ShopID);
            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            GLog.WriteLog(model.ShopID, "开始获取营销员奖励的相关信息");

            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                // Procedure rows map onto base_saleman_award by column name, and the whole result
                // is materialized before the connection is disposed.
                myBLLResponse.lstData = conn.Query<base_saleman_award>(
                    "dbo.pr_wxsf_vip_award_query",
                    new
                    {
                        from = model.Data.from,
                        to = model.Data.to,
                        oper_id = model.Data.oper_id
                    }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }

            myResponse.Code = Codes.SUCCESS;
            myResponse.Data = myBLLResponse;
            return JsonConvert.SerializeObject(myResponse);

        }

        /// <summary>
        /// Returns baby-age breakdown rows for a salesperson and range. It is the one method here
        /// serialized with DataContractJsonSerializer instead of Json.NET, so the output follows
        /// data-contract JSON rules, for example DateTime as "/Date(...)/".
        /// </summary>
        public string BabyAgeStruct<T>(T request)
        {

            #region 公共参数获取

            var model = request as Request<MemberBabyAgeStructRequest>;
            var myResponse = new Response<MemberBabyAgeStructResponse>();
            var myBLLResponse = new MemberBabyAgeStructResponse();

            BLL.GetReqData(model);

            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
            DataTable Act = ConfigBll.SelectCfg(model.ShopID);
            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }
            #endregion
            int pr_vip_structure_age_query_pro = 0;
            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                string resultSql = "select COUNT(*) from sysobjects where name ='pr_vip_structure_age_query'";
                pr_vip_structure_age_query_pro = conn.ExecuteScalar<int>(resultSql);
            }
            // When the procedure is missing, only Message is set: Code keeps whatever value the
            // Response type starts with and Data stays unset, unlike MyVipQuery, which sets FAILED
            // explicitly.
            if (pr_vip_structure_age_query_pro == 0)
            {
                myResponse.Message = "当前线下版本不支持此功能，缺少存储过程pr_vip_structure_age_query";
            }
            else
            {
                GLog.WriteLog(model.ShopID, "开始获取会员宝宝年龄结构的相关信息");

                using (IDbConnection conn = DbUtility.CreateConnection(constr))
                {
                    // temp_table and m_flag pass through unchanged to the procedure, which decides
                    // how they are used.
                    myBLLResponse.lstData = conn.Query<base_vip_baby_age_struct>(
                        "dbo.pr_vip_structure_age_query",
                        new
                        {
                            from = model.Data.from,
                            to = model.Data.to,
                            sale_man = model.Data.sale_man,
                            m_flag = model.Data.m_flag,
                            temp_table = model.Data.temp_table
                        }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
                }
                myResponse.Code = Codes.SUCCESS;
                myResponse.Data = myBLLResponse;

            }
            // The serializer is built for the runtime type of myResponse, so the generic
            // Response<MemberBabyAgeStructResponse> contract is what gets written.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(myResponse.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, myResponse);
                ms.Flush();
                // Reads the written bytes back as UTF-8, which is the encoding
                // DataContractJsonSerializer emits by default.
                return System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }


        }

        /// <summary>
        /// Lists the members behind one cell of the baby-age breakdown (sale_man, cond_type,
        /// temp_table), merged per card_id the same way as MyVipQuery. There is no sysobjects check
        /// before this procedure call.
        /// </summary>
        public string VipBabyAgeStructDetail<T>(T request)
        {

            #region 公共参数获取

            var model = request as Request<MemberVipBabyAgeStructDetailRequest>;
            var myResponse = new Response<MemberVipBabyAgeStructDetailResponse>();
            var myBLLResponse = new MemberVipBabyAgeStructDetailResponse();

            BLL.GetReqData(model);

            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
            DataTable Act = ConfigBll.SelectCfg(model.ShopID);
            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }

            #endregion


            List<base_my_vip_info> list_ext = null;

            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                list_ext = conn.Query<base_my_vip_info>(
                    "dbo.pr_vip_structure_age_query_detail",
                    new
                    {
                        sale_man = model.Data.sale_man,
                        cond_type = model.Data.cond_type,
                        temp_table = model.Data.temp_table,
                    }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }

            // Same per-card merge as in MyVipQuery: the first row of each card_id supplies the
            // fields and code_name values are comma-joined. An empty procedure result gives an
            // empty list, never null.
            List<base_my_vip_info> list = list_ext.GroupBy(a => a.card_id).Select(x => new base_my_vip_info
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
                code_name = string.Join(",", x.Select(t => t.code_name)),
            }).ToList();
            myBLLResponse.lstData = list;

            myResponse.Code = Codes.SUCCESS;
            myResponse.Data = myBLLResponse;
            
            return JsonConvert.SerializeObject(myResponse);
        }

        /// <summary>
        /// Returns the communication tasks for the salesperson in Data.sale_id as a list, with the
        /// usual shop and activation checks before the call.
        /// </summary>
        public string SalemanTalkTask<T>(T request)
        {

            #region 公共参数获取

            var model = request as Request<MemberSalemanTalkTaskRequest>;
            var myResponse = new Response<MemberSalemanTalkTaskResponse>();
            var myBLLResponse = new MemberSalemanTalkTaskResponse();

            BLL.GetReqData(model);

            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
            DataTable Act = ConfigBll.SelectCfg(model.ShopID);

            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            GLog.WriteLog(model.ShopID, "开始获取营销员沟通任务的相关信息");

            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                myBLLResponse.lstData = conn.Query<base_saleman_talk_task>(
                    "dbo.pr_wxsf_saleman_task",
                    new
                    {
                        sale_id =model.Data.sale_id
                    }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }

            myResponse.Code = Codes.SUCCESS;
            myResponse.Data = myBLLResponse;

            return JsonConvert.SerializeObject(myResponse);
        }

        /// <summary>
        /// Returns one goal-task record for an operator, range and oper_type; lstData holds a
        /// single object despite its name.
        /// </summary>
        public string SalemanGoalTask<T>(T request)
        {

            #region 公共参数获取

            var model = request as Request<MemberSalemanGoalTaskRequest>;
            var myResponse = new Response<MemberSalemanGoalTaskResponse>();
            var myBLLResponse = new MemberSalemanGoalTaskResponse();

            BLL.GetReqData(model);

            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
            DataTable Act = ConfigBll.SelectCfg(model.ShopID);
            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }

            #endregion

            GLog.WriteLog(model.ShopID, "开始获取营销员目标任务的相关信息");

            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                // The full result is materialized by ToList, then only the first row is kept; with
                // no rows, lstData gets the default value of base_saleman_goal_task.
                myBLLResponse.lstData = conn.Query<base_saleman_goal_task>(
                    "dbo.pr_wxsf_vip_goal_mission",
                    new
                    {
                        oper_id = model.Data.oper_id,
                        from = model.Data.from,
                        to = model.Data.to,
                        oper_type = model.Data.oper_type
                    }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList().FirstOrDefault();
            }

            myResponse.Code = Codes.SUCCESS;
            myResponse.Data = myBLLResponse;

            return JsonConvert.SerializeObject(myResponse);
        }

        /// <summary>
        /// Returns the members attached to a task sheet for a salesperson, plus a talk_update flag
        /// telling the caller which register procedure signature the shop database supports.
        /// </summary>
        public string VipOfSaleman<T>(T request)
        {

            #region 公共参数获取

            var model = request as Request<MemberVipOfSalemanRequest>;
            var myResponse = new Response<MemberVipOfSalemanResponse>();
            var myBLLResponse = new MemberVipOfSalemanResponse();

            BLL.GetReqData(model);

            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);
            DataTable Act = ConfigBll.SelectCfg(model.ShopID);
            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }
            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                // For a stored procedure, syscolumns rows are its parameters, so this counts
                // whether pr_wxsf_saleman_task_register declares a parameter named @d_sheet_no.
                string cheksql = @"select count(1) from syscolumns where id = object_id('pr_wxsf_saleman_task_register') and name = '@d_sheet_no';";

                DbUtility db = new DbUtility(constr);
                DbCommand dbcmd = db.GetSqlStringCommond(cheksql);
                DataSet d = db.ExecuteDataSet(dbcmd);
                // The flag is "1" only when the query returned a row whose first value converts
                // through SIString.TryInt to more than zero; no table, no row or a zero count all
                // give "0".
                if (d != null && d.Tables.Count > 0 && d.Tables[0].Rows.Count > 0
                    && SIString.TryInt(d.Tables[0].Rows[0][0]) > 0)
                {
                    myBLLResponse.talk_update = "1";
                }
                else
                {
                    myBLLResponse.talk_update = "0";
                }
            }

            #endregion

            GLog.WriteLog(model.ShopID, "开始获取会员概况的相关信息");

            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                // The task's member rows map onto base_vip_in_saleman and are returned as they
                // are, with no merging by card.
                myBLLResponse.lstData = conn.Query<base_vip_in_saleman>(
                    "dbo.pr_wxsf_saleman_task_vip",
                    new
                    {
                        sheet_no = model.Data.sheet_no,
                        sale_id = model.Data.sale_id
                    }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }

            myResponse.Code = Codes.SUCCESS;
            myResponse.Data = myBLLResponse;
            return JsonConvert.SerializeObject(myResponse);

        }

        /// <summary>
        /// Returns task-register records for a plan number and card id. It runs the same shop and
        /// activation checks as the other queries, outside any region block.
        /// </summary>
        public string SalemanGetTaskRegister<T>(T request)
        {
            var model = request as Request<MemberSalemanGetTaskRegisterRequest>;
            var myResponse = new Response<MemberSaleManTaskRegisterQueryResponse>();
            var myBLLResponse = new MemberSaleManTaskRegisterQueryResponse();


            BLL.GetReqData(model);

            if (string.IsNullOrEmpty(model.ShopID) || string.IsNullOrEmpty(model.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string constr = BLL.GetConStr(model.ShopID, true, model.AuthCode);

            DataTable Act = ConfigBll.SelectCfg(model.ShopID);

            if (Act == null || Act.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr_tmp = Act.Rows[0];
            string mod, p_key;
            mod = SIString.TryStr(dr_tmp["modn"]);
            p_key = SIString.TryStr(dr_tmp["pub_key"]);
            string skeyone = SIString.TryStr(dr_tmp["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(mod) || string.IsNullOrEmpty(p_key))
            {
                throw new Exception("未激活");
            }

            DbUtility db = new DbUtility(constr);
            using (IDbConnection conn = DbUtility.CreateConnection(constr))
            {
                // Rows map onto t_task_register by column name with a 10-second timeout; an empty
                // result yields an empty list in lstData.
                myBLLResponse.lstData = conn.Query<t_task_register>(
                    "dbo.pr_wxsf_saleman_getlist_register",
                    new
                    {
                        plan_no = model.Data.plan_no,
                        card_id = model.Data.card_id
                    }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
            }

            myResponse.Code = Codes.SUCCESS;
            myResponse.Data = myBLLResponse;

            return JsonConvert.SerializeObject(myResponse);
        }

    }
}
