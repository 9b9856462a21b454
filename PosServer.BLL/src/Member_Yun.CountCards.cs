/*
 * These methods answer POS member requests against one shop's offline SQL Server database and
 * return each outcome as a JSON string. Every method follows the same sequence. It fills the
 * request through BLL.GetReqData and rejects a blank shop id. It then requires a config row with
 * non-empty modn and pub_key, builds the shop's connection string, and confirms in sysobjects that
 * the needed stored procedure exists before calling it. The procedure's rows or scalar are mapped
 * into a Response<T>, which DataContractJsonSerializer turns into UTF-8 JSON. The five query
 * methods let exceptions reach the caller. JiciCharge, UpdateSaleman and IsValid catch them, log
 * through GLog and still return a serialized FAILED response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using PosServer.DAL;

using System.Runtime.Serialization.Json;
using PosServer.Model;
using System.IO;
using Dapper;
using PosServer.BLL;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        /// <summary>
        /// 查询指定门店所有品牌的营业额覆盖率等销售相关信息
        /// </summary>
        public string BranchSaleDetail<T>(T req) where T : Request<MemberBranchSaleDetailRequest>
        {
            // result is the object serialized at the end. resData is attached to it only on the
            // branch where the procedure exists and has run.
            Response<MemberBranchSaleDetailResponse> result = new Response<MemberBranchSaleDetailResponse>();
            MemberBranchSaleDetailResponse resData = new MemberBranchSaleDetailResponse();

            // This runs before ShopID is inspected, so the shop-id check sees the request as
            // GetReqData leaves it.
            BLL.GetReqData<MemberBranchSaleDetailRequest>(req);
            // A shop id that is null, empty or whitespace only is rejected. The Trim test catches
            // a value such as "   ", which IsNullOrEmpty alone would let through.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }

            // In this method the connection string is built before the activation checks, so a
            // shop that is not activated still reaches GetConStr.
            string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //校验是否激活
            DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
            // A missing table or an empty one means the shop has no config, so it is treated as
            // not activated. The method throws instead of returning JSON.
            if (dt1 == null || dt1.Rows.Count == 0)
            {
                //未激活时不允许操作
                throw new Exception("未激活");
            }
            DataRow row = dt1.Rows[0];
            // Only the first config row is read; evmetor_prod_type is read but not used in this
            // method.
            string modn = SIString.TryStr(row["modn"]);
            string pubKey = SIString.TryStr(row["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
            // Activation also needs both modn and pub_key to be non-empty. A config row with
            // either one blank throws the same not-activated exception.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
            { throw new Exception("未激活"); }

            // cnt is the number of sysobjects rows with the procedure's name. Zero means this
            // shop's database does not have pr_wxsf_branch_saleinfo.
            int cnt = 0;
            using (IDbConnection conn = DbUtility.CreateConnection(connectString))
            {
                // The existence check opens its own connection, which the using block disposes
                // before the procedure call opens a second one.
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_branch_saleinfo'";
                cnt = conn.ExecuteScalar<int>(sql);
            }
            // When the procedure is missing, only Message is set. No exception is thrown, so the
            // caller still gets JSON, with Code and Data as the Response constructor leaves them.
            if (cnt == 0)
            {
                result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_branch_saleinfo";
            }
            else
            {
                using (IDbConnection conn = DbUtility.CreateConnection(connectString))
                {
                    // Dapper maps each result row to base_wxsf_branch_sale_detail by column name.
                    // today and branch_nolist are passed through unchanged. With a 10-second
                    // command timeout, a slower procedure raises an exception that leaves this
                    // method, since nothing here catches it.
                    resData.lstData = conn.Query<base_wxsf_branch_sale_detail>("dbo.pr_wxsf_branch_saleinfo",
                       new
                       {
                           @today = req.Data.today,
                           @branch_nolist = req.Data.branch_nolist
                       },
                       commandTimeout: 10,
                       commandType: CommandType.StoredProcedure).ToList();

                }

                // SUCCESS is set only after the query has returned, so any exception thrown
                // earlier never produces a success response.
                result.Code = Codes.SUCCESS;
                result.Data = resData;
            }

            // The serializer is built from result's runtime type, so the closed generic
            // Response<MemberBranchSaleDetailResponse> contract decides the JSON shape.
            DataContractJsonSerializer s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                // WriteObject emits UTF-8 JSON bytes. ToArray copies the whole buffer and Length
                // is its byte count, so the full payload is decoded back into a string.
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }
        /// <summary>
        /// 计次项目查询
        /// </summary>
        public string JiciQuery<T>(T request)
        {
            // Callers must pass a Request<MemberJiciQueryRequest>, because the as cast gives null
            // for any other type and the later member accesses depend on req.
            Request<MemberJiciQueryRequest> req = request as Request<MemberJiciQueryRequest>;
            Response<MemberJiciQueryResponse> result = new Response<MemberJiciQueryResponse>();
            MemberJiciQueryResponse resData = new MemberJiciQueryResponse();
            // lstData starts as an empty list, so a successful call that finds no rows serializes
            // an empty array rather than null.
            resData.lstData = new List<CodeInfo>();
            BLL.GetReqData<MemberJiciQueryRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            //校验是否激活
            DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
            if (dt1 == null || dt1.Rows.Count == 0)
            {
                //未激活时不允许操作
                throw new Exception("未激活");
            }
            // As in the other methods, only the first config row decides activation.
            DataRow row = dt1.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string pubKey = SIString.TryStr(row["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
            { throw new Exception("未激活"); }


            // Here the connection string is built after the activation checks, so a shop that is
            // not activated never reaches GetConStr.
            string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            int cnt = 0;
            using (IDbConnection conn = DbUtility.CreateConnection(connectString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_stored'";
                cnt = conn.ExecuteScalar<int>(sql);
            }
            // A missing pr_wxsf_vip_stored yields a message-only response instead of a thrown
            // exception.
            if (cnt == 0)
            {
                result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_vip_stored";
            }
            else
            {

                // Unlike BranchSaleDetail, this path builds the command with DbUtility helpers and
                // reads a DataTable instead of mapping with Dapper.
                DbUtility helper = new DbUtility(connectString);
                var cmd = helper.GetStoredProcCommond("pr_wxsf_vip_stored");
                // code_id is the only input the procedure receives, and it is sent as a string
                // parameter.
                helper.AddInParameter(cmd, "@code_id", DbType.String, req.Data.code_id);
                DataTable dt = helper.ExecuteDataTable(cmd);
                // A null table or one with no rows leaves lstData empty, yet the response still
                // reports SUCCESS.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var prow = dt.Rows[i];
                        CodeInfo card = new CodeInfo();
                        // The DataRow string indexer throws ArgumentException if the procedure's
                        // result has no column with that name. Only code_id and code_name are
                        // copied into each CodeInfo.
                        card.code_id = SIString.TryStr(prow["code_id"]);
                        card.code_name = SIString.TryStr(prow["code_name"]);
                        resData.lstData.Add(card);
                    }
                }
                result.Code = Codes.SUCCESS;
                result.Data = resData;

            }
            DataContractJsonSerializer s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }
        /// <summary>
        /// 计次项目某一类型明细查询
        /// </summary>
        public string JiciDetailQuery<T>(T request)
        {
            // Callers must pass a Request<MemberJiciDetailQueryRequest>, because the as cast gives
            // null for any other type.
            Request<MemberJiciDetailQueryRequest> req = request as Request<MemberJiciDetailQueryRequest>;
            Response<MemberJiciDetailQueryResponse> result = new Response<MemberJiciDetailQueryResponse>();
            MemberJiciDetailQueryResponse resData = new MemberJiciDetailQueryResponse();
            // The list starts empty so that a call with no rows still serializes an array.
            resData.lstData = new List<ProjectInfo>();
            BLL.GetReqData<MemberJiciDetailQueryRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            //校验是否激活
            DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
            if (dt1 == null || dt1.Rows.Count == 0)
            {
                //未激活时不允许操作
                throw new Exception("未激活");
            }
            DataRow row = dt1.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string pubKey = SIString.TryStr(row["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
            { throw new Exception("未激活"); }


            // The connection string comes after activation, the same order as in JiciQuery.
            string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            int cnt = 0;
            using (IDbConnection conn = DbUtility.CreateConnection(connectString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_stored_scheme'";
                cnt = conn.ExecuteScalar<int>(sql);
            }
            if (cnt == 0)
            {
                // When pr_wxsf_vip_stored_scheme is missing, the response carries only this
                // message.
                result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_vip_stored_scheme";
            }
            else
            {

                DbUtility helper = new DbUtility(connectString);
                var cmd = helper.GetStoredProcCommond("pr_wxsf_vip_stored_scheme");
                // The procedure is filtered by both server_id and server_no, each sent as a
                // string.
                helper.AddInParameter(cmd, "@server_id", DbType.String, req.Data.server_id);
                helper.AddInParameter(cmd, "@server_no", DbType.String, req.Data.server_no);
                DataTable dt = helper.ExecuteDataTable(cmd);
                // No rows leaves lstData empty while still reporting SUCCESS.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var prow = dt.Rows[i];
                        ProjectInfo project = new ProjectInfo();
                        // Each row becomes one ProjectInfo. Every column read below must exist in
                        // the procedure's result, or the DataRow indexer throws and the exception
                        // escapes this method.
                        project.server_id = SIString.TryStr(prow["server_id"]);
                        project.code_name = SIString.TryStr(prow["code_name"]);
                        project.server_no = SIString.TryStr(prow["server_no"]);
                        project.server_name = SIString.TryStr(prow["server_name"]);
                        // Amounts are converted with TryDec, while the counts, valid_days and
                        // stored_flag go through TryInt.
                        project.consum_amt = SIString.TryDec(prow["consum_amt"], 0);
                        project.consum_count = SIString.TryInt(prow["consum_count"]);
                        project.valid_days = SIString.TryInt(prow["valid_days"]);
                        project.stored_flag = SIString.TryInt(prow["stored_flag"]);
                        project.branch_name = SIString.TryStr(prow["branch_name"]);
                        resData.lstData.Add(project);
                    }
                }
                result.Code = Codes.SUCCESS;
                result.Data = resData;

            }
            DataContractJsonSerializer s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }
        /// <summary>
        /// 个人计次项目查询
        /// </summary>
        public string MyJiciQuery<T>(T request)
        {
            // Callers must pass a Request<MemberMyJiciQueryRequest>, because the as cast gives
            // null for any other type.
            Request<MemberMyJiciQueryRequest> req = request as Request<MemberMyJiciQueryRequest>;
            Response<MemberMyJiciQueryResponse> result = new Response<MemberMyJiciQueryResponse>();
            MemberMyJiciQueryResponse resData = new MemberMyJiciQueryResponse();
            // The list starts empty so that a card with no projects returns an empty array.
            resData.lstData = new List<MyProjectInfo>();
            BLL.GetReqData<MemberMyJiciQueryRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            //校验是否激活
            DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
            if (dt1 == null || dt1.Rows.Count == 0)
            {
                //未激活时不允许操作
                throw new Exception("未激活");
            }
            DataRow row = dt1.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string pubKey = SIString.TryStr(row["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
            { throw new Exception("未激活"); }


            // The connection string is built only after the shop has passed both activation
            // checks.
            string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            int cnt = 0;
            using (IDbConnection conn = DbUtility.CreateConnection(connectString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_stored_query'";
                cnt = conn.ExecuteScalar<int>(sql);
            }
            if (cnt == 0)
            {
                // When pr_wxsf_vip_stored_query is missing, the response carries only this
                // message.
                result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_vip_stored_query";
            }
            else
            {

                DbUtility helper = new DbUtility(connectString);
                var cmd = helper.GetStoredProcCommond("pr_wxsf_vip_stored_query");
                // The query is scoped to one card and one service through card_id, server_id and
                // server_no.
                helper.AddInParameter(cmd, "@card_id", DbType.String, req.Data.card_id);
                helper.AddInParameter(cmd, "@server_id", DbType.String, req.Data.server_id);
                helper.AddInParameter(cmd, "@server_no", DbType.String, req.Data.server_no);
                DataTable dt = helper.ExecuteDataTable(cmd);
                // No rows leaves lstData empty while still reporting SUCCESS.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var prow = dt.Rows[i];
                        MyProjectInfo project = new MyProjectInfo();
                        project.code_name = SIString.TryStr(prow["code_name"]);
                        project.server_no = SIString.TryStr(prow["server_no"]);
                        project.server_name = SIString.TryStr(prow["server_name"]);
                        // tot_num and ret_num are read as decimals. stored_flag is read as an
                        // integer.
                        project.tot_num = SIString.TryDec(prow["tot_num"]);
                        project.ret_num = SIString.TryDec(prow["ret_num"]);
                        project.stored_flag = SIString.TryInt(prow["stored_flag"]);
                        project.branch_name = SIString.TryStr(prow["branch_name"]);
                        project.volid_date = SIString.TryStr(prow["volid_date"]);
                        project.sheet_no = SIString.TryStr(prow["sheet_no"]);
                        // ret_flag defaults to 0 and is read only when the result has a ret_flag
                        // column, so a procedure without that column still maps. Every other
                        // column here is read unconditionally.
                        project.ret_flag = 0;
                        if (dt.Columns.Contains("ret_flag"))
                        {
                            project.ret_flag = SIString.TryInt(prow["ret_flag"]);
                        }
                        resData.lstData.Add(project);
                    }
                }
                result.Code = Codes.SUCCESS;
                result.Data = resData;

            }
            DataContractJsonSerializer s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }
        /// <summary>
        /// 个人计次项目明细查询
        /// </summary>
        public string MyJiciDetailQuery<T>(T request)
        {
            // Callers must pass a Request<MemberMyJiciDetailQueryRequest>, because the as cast
            // gives null for any other type.
            Request<MemberMyJiciDetailQueryRequest> req = request as Request<MemberMyJiciDetailQueryRequest>;
            Response<MemberMyJiciDetailQueryResponse> result = new Response<MemberMyJiciDetailQueryResponse>();
            MemberMyJiciDetailQueryResponse resData = new MemberMyJiciDetailQueryResponse();
            // The list starts empty so that a query with no detail rows still returns an array.
            resData.lstData = new List<MyProjectDetailInfo>();
            BLL.GetReqData<MemberMyJiciDetailQueryRequest>(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            //校验是否激活
            DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
            if (dt1 == null || dt1.Rows.Count == 0)
            {
                //未激活时不允许操作
                throw new Exception("未激活");
            }
            DataRow row = dt1.Rows[0];
            string modn = SIString.TryStr(row["modn"]);
            string pubKey = SIString.TryStr(row["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
            { throw new Exception("未激活"); }


            // The connection string is built only after the shop has passed both activation
            // checks.
            string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            int cnt = 0;
            using (IDbConnection conn = DbUtility.CreateConnection(connectString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_stored_limit_query'";
                cnt = conn.ExecuteScalar<int>(sql);
            }
            if (cnt == 0)
            {
                // When pr_wxsf_vip_stored_limit_query is missing, the response carries only this
                // message.
                result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_vip_stored_limit_query";
            }
            else
            {

                DbUtility helper = new DbUtility(connectString);
                var cmd = helper.GetStoredProcCommond("pr_wxsf_vip_stored_limit_query");
                // Unlike MyJiciQuery, this call also passes sheet_no, narrowing the detail to one
                // sheet of the card's project.
                helper.AddInParameter(cmd, "@card_id", DbType.String, req.Data.card_id);
                helper.AddInParameter(cmd, "@sheet_no", DbType.String, req.Data.sheet_no);
                helper.AddInParameter(cmd, "@server_id", DbType.String, req.Data.server_id);
                helper.AddInParameter(cmd, "@server_no", DbType.String, req.Data.server_no);
                DataTable dt = helper.ExecuteDataTable(cmd);
                // No rows leaves lstData empty while still reporting SUCCESS.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var prow = dt.Rows[i];
                        MyProjectDetailInfo project = new MyProjectDetailInfo();
                        // Each row becomes one MyProjectDetailInfo. The counts are read as
                        // decimals, and oper_date and volid_date are kept as strings exactly as
                        // TryStr returns them.
                        project.code_name = SIString.TryStr(prow["code_name"]);
                        project.server_no = SIString.TryStr(prow["server_no"]);
                        project.server_name = SIString.TryStr(prow["server_name"]);
                        project.consum_count = SIString.TryDec(prow["consum_count"]);
                        project.sale_num = SIString.TryDec(prow["sale_num"]);
                        project.ret_num = SIString.TryDec(prow["ret_num"]);
                        project.stored_flag = SIString.TryInt(prow["stored_flag"]);
                        project.branch_name = SIString.TryStr(prow["branch_name"]);
                        project.oper_date = SIString.TryStr(prow["oper_date"]);
                        project.volid_date = SIString.TryStr(prow["volid_date"]);
                        project.memo = SIString.TryStr(prow["memo"]);
                        resData.lstData.Add(project);
                    }
                }
                result.Code = Codes.SUCCESS;
                result.Data = resData;

            }
            DataContractJsonSerializer s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }
        /// <summary>
        /// 计次充值写入
        /// </summary>
        public string JiciCharge<T>(T request)
        {
            // Callers must pass a Request<MemberJiciChargeRequest>, because the as cast gives null
            // for any other type.
            Request<MemberJiciChargeRequest> req = request as Request<MemberJiciChargeRequest>;
            Response<MemberJiciChargeResponse> result = new Response<MemberJiciChargeResponse>();
            MemberJiciChargeResponse resData = new MemberJiciChargeResponse();
            // s is declared outside the try so that the serialization after the try and catch runs
            // on both the normal path and the failure path.
            DataContractJsonSerializer s;
            // Everything from request parsing to the write sits inside the try. The no-shopid and
            // not-activated exceptions therefore become a FAILED JSON response here instead of
            // reaching the caller.
            try
            {
                BLL.GetReqData<MemberJiciChargeRequest>(req);
                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
                //校验是否激活
                DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    //未激活时不允许操作
                    throw new Exception("未激活");
                }
                DataRow row = dt1.Rows[0];
                string modn = SIString.TryStr(row["modn"]);
                string pubKey = SIString.TryStr(row["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                { throw new Exception("未激活"); }


                // The connection string is built only after activation has been confirmed.
                string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);
                int cnt = 0;
                using (IDbConnection conn = DbUtility.CreateConnection(connectString))
                {
                    string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_write_vip_stored'";
                    cnt = conn.ExecuteScalar<int>(sql);
                }
                if (cnt == 0)
                {
                    // When pr_wxsf_write_vip_stored is missing, only Message is set, and the
                    // duplicate check and write are skipped.
                    result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_write_vip_stored";
                }
                else
                {
                    // s_no counts rows in t_rm_vip_stored whose memo1 already holds this wx_no.
                    // Any count above zero marks the order as written before.
                    int s_no = 0;
                    using (IDbConnection conn = DbUtility.CreateConnection(connectString))
                    {
                        string sql = "select count(1) from t_rm_vip_stored where memo1 = @wx_no";
                        // wx_no goes in as a Dapper parameter from the anonymous object, not
                        // spliced into the SQL text.
                        s_no = conn.ExecuteScalar<int>(sql, new { wx_no = req.Data.wx_no });
                    }
                    // This makes the charge idempotent per wx_no. A repeated request with the same
                    // wx_no reports SUCCESS with an already-written message and never calls the
                    // write procedure again, and Data is left unset on this branch.
                    if (s_no > 0)
                    {
                        result.Code = Codes.SUCCESS;
                        result.Message = "该单已写入线下";
                    }
                    else
                    {
                        DbUtility helper = new DbUtility(connectString);
                        var cmd = helper.GetStoredProcCommond("pr_wxsf_write_vip_stored");
                        helper.AddInParameter(cmd, "@card_id", DbType.String, req.Data.card_id);
                        helper.AddInParameter(cmd, "@wx_no", DbType.String, req.Data.wx_no);
                        helper.AddInParameter(cmd, "@server_id", DbType.String, req.Data.server_id);
                        helper.AddInParameter(cmd, "@server_no", DbType.String, req.Data.server_no);
                        helper.AddInParameter(cmd, "@branch_no", DbType.String, req.Data.branch_no);
                        // ExecuteNonQuery's result decides the outcome. For example, 0 gives
                        // FAILED with a write-failed message, while 1 or 3 gives SUCCESS.
                        int i = helper.ExecuteNonQuery(cmd);
                        if (i < 1)
                        {
                            result.Code = Codes.FAILED;
                            result.Message = "写入失败";
                        }
                        else
                        {
                            result.Code = Codes.SUCCESS;
                            result.Message = "写入成功";
                        }
                        // resData is attached whether the write succeeded or failed, so both
                        // outcomes serialize a Data object.
                        result.Data = resData;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends here with FAILED and the raw exception
                // message, so the caller always gets JSON.
                result.Code = Codes.FAILED;
                result.Message = ex.Message;
                // The log entry is keyed by shop id and prefixed with the local time, so failed
                // writes can be traced per shop.
                GLog.WriteLog(req.ShopID, DateTime.Now.ToString() + "-->计次充值线下写入异常：" + ex.Message + "\n");
                result.Data = resData;
            }
            s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }

        //更新营销员openid
        public string UpdateSaleman<T>(T request)
        {
            // Callers must pass a Request<MemberUpdateSalemanRequest>, because the as cast gives
            // null for any other type.
            Request<MemberUpdateSalemanRequest> req = request as Request<MemberUpdateSalemanRequest>;
            Response<MemberUpdateSalemanResponse> result = new Response<MemberUpdateSalemanResponse>();
            MemberUpdateSalemanResponse resData = new MemberUpdateSalemanResponse();
            // s is declared outside the try so that one serialization block serves both the
            // success path and the exception path.
            DataContractJsonSerializer s;
            try
            {
                BLL.GetReqData<MemberUpdateSalemanRequest>(req);
                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
                // Here the connection string is built before the activation checks, the same order
                // as in BranchSaleDetail.
                string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);
                //校验是否激活
                DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    //未激活时不允许操作
                    throw new Exception("未激活");
                }
                DataRow row = dt1.Rows[0];
                string modn = SIString.TryStr(row["modn"]);
                string pubKey = SIString.TryStr(row["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                { throw new Exception("未激活"); }


                int cnt = 0;
                using (IDbConnection conn = DbUtility.CreateConnection(connectString))
                {
                    string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_write_saleman_openid'";
                    cnt = conn.ExecuteScalar<int>(sql);
                }
                if (cnt == 0)
                {
                    // A missing pr_wxsf_write_saleman_openid sets only Message and leaves Code as
                    // constructed.
                    result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_write_saleman_openid";
                }
                else
                {
                    DbUtility helper = new DbUtility(connectString);
                    var cmd = helper.GetStoredProcCommond("pr_wxsf_write_saleman_openid");
                    // The procedure receives the operator id and the openid to associate with it.
                    helper.AddInParameter(cmd, "@oper_id", DbType.String, req.Data.oper_id);
                    helper.AddInParameter(cmd, "@openid", DbType.String, req.Data.openid);
                    // ExecuteScalar's single value, converted by TryStr, decides the outcome.
                    string res = SIString.TryStr(helper.ExecuteScalar(cmd));
                    // Only the exact string "Y" counts as success. Any other returned text, such
                    // as "N" or "y", is reported as FAILED.
                    if (res == "Y")
                    {
                        result.Code = Codes.SUCCESS;
                        result.Message = "更新成功";
                    }
                    else
                    {
                        result.Code = Codes.FAILED;
                        result.Message = "更新失败";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions become FAILED with the message prefixed. Data is never set anywhere
                // in this method.
                result.Code = Codes.FAILED;
                result.Message = "异常：" + ex.Message;
                GLog.WriteLog(req.ShopID, "-->更新营销员openid异常：" + ex.Message + "\n");
            }
            s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }

        /// <summary>
        /// 检测会员是否过期
        /// </summary>
        public string IsValid<T>(T request)
        {
            // Callers must pass a Request<MemberIsValidRequest>, because the as cast gives null
            // for any other type.
            Request<MemberIsValidRequest> req = request as Request<MemberIsValidRequest>;
            Response<MemberIsValidResponse> result = new Response<MemberIsValidResponse>();
            MemberIsValidResponse resData = new MemberIsValidResponse();
            DataContractJsonSerializer s;
            try
            {
                BLL.GetReqData<MemberIsValidRequest>(req);
                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
                // The connection string is built before activation, as in UpdateSaleman.
                string connectString = BLL.GetConStr(req.ShopID, true, req.AuthCode);
                //校验是否激活
                DataTable dt1 = ConfigBll.SelectCfg(req.ShopID);
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    //未激活时不允许操作
                    throw new Exception("未激活");
                }
                DataRow row = dt1.Rows[0];
                string modn = SIString.TryStr(row["modn"]);
                string pubKey = SIString.TryStr(row["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                { throw new Exception("未激活"); }


                int cnt = 0;
                using (IDbConnection conn = DbUtility.CreateConnection(connectString))
                {
                    string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_get_member_isvalid'";
                    cnt = conn.ExecuteScalar<int>(sql);
                }
                if (cnt == 0)
                {
                    result.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_get_member_isvalid";
                    // Unlike the other methods, a missing procedure here also sets Code to FAILED
                    // explicitly, so callers do not need to read Message to detect it.
                    result.Code = Codes.FAILED;
                }
                else
                {
                    DbUtility helper = new DbUtility(connectString);
                    var cmd = helper.GetStoredProcCommond("pr_wxsf_get_member_isvalid");
                    // A null card_id is sent as an empty string, so the parameter always carries a
                    // value.
                    helper.AddInParameter(cmd, "@card_id", DbType.String, req.Data.card_id ?? "");
                    string res = SIString.TryStr(helper.ExecuteScalar(cmd));
                    // SUCCESS only means the check ran. Whether the member has expired is carried
                    // in resData.code.
                    result.Code = Codes.SUCCESS;
                    // Only an exact "1" maps to code "1", not expired. Any other value, such as
                    // "0" or "", maps to code "0", expired.
                    if (res == "1")
                    {
                        resData.code = "1";
                        result.Message = "会员未过期";
                    }
                    else
                    {
                        resData.code = "0";
                        result.Message = "会员过期";
                    }
                    result.Data = resData;
                }
            }
            catch (Exception ex)
            {
                // Exceptions become FAILED with a prefixed message. Data stays unset on this path.
                result.Code = Codes.FAILED;
                result.Message = "异常：" + ex.Message;
                // The log line includes the card id so that a failed expiry check can be matched
                // to the member.
                GLog.WriteLog(req.ShopID, "-->检测会员" + req.Data.card_id + "是否过期异常：" + ex.Message + "\n");
            }
            // The response is serialized on every path that reaches this point, including after a
            // caught exception.
            s = new DataContractJsonSerializer(result.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                s.WriteObject(stream, result);
                stream.Flush();
                return System.Text.Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }
    }
}
