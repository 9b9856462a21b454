/*
 * Exposes smart-store member operations for the POS server: writing and reading member labels,
 * recording visits, logging gift certificates, switching a salesperson link, and reading gift-bag
 * sale counts, card tags and branch sales progress. Each public method follows the same pipeline.
 * It fills the request through BLL.GetReqData, rejects a blank ShopID, and resolves the shop's
 * main connection string. It then requires a config row whose modn and pub_key are non-empty, runs
 * one or more stored procedures on that database, and serializes a Response wrapper to a UTF-8
 * JSON string. Several methods first probe the shop database's catalog (sysobjects or syscolumns)
 * and then change the parameters or skip the call, depending on what is deployed. No state is kept
 * between calls; each method opens its own connections.
 */
using System;
using System.Linq;
using System.Text;
using PosServer.Model;
using Dapper;

using System.Data;
using System.Data.Common;
using System.Runtime.Serialization.Json;
using System.IO;
using PosServer.DAL;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        #region 智慧店会员标签
        #region 会员标签写入
        /// <summary>
        /// 会员标签写入
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string WriteLabel<T>(T request)
        {
            // The as-cast yields null when the caller passes anything other than
            // Request<MemberWriteLabelRequest>, and the method then ends in an exception rather
            // than returning a JSON reply.
            Request<MemberWriteLabelRequest> req = request as Request<MemberWriteLabelRequest>;
            Response<MemberWriteLabelResponse> response = new Response<MemberWriteLabelResponse>();
            MemberWriteLabelResponse temp = new MemberWriteLabelResponse();

            // GetReqData runs before any field of req is read, so ShopID, AuthCode and Data are
            // checked only after it has processed the request.
            BLL.GetReqData(req);

            #region 授权校验
            // Checking the trimmed value as well rejects whitespace-only ids such as "  ", not
            // just null or "".
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            // The connection string is resolved before the activation check, so a failure inside
            // GetConStr surfaces before the "未激活" errors below.
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            // Only the first config row is consulted; any further rows returned for the shop are
            // ignored.
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            // Both modn and pub_key must be non-empty for the shop to count as activated.
            // evmetor_prod_type is read but not used by the code in this file.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion
            // One connection serves every label in the list, and Dapper opens it as needed for
            // each Execute.
            using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
            {
                // Each label is written by its own procedure call with no surrounding transaction,
                // so if one call throws, the labels already written stay in the database. An empty
                // list performs no calls and still reports success.
                foreach (base_vip_label temp1 in req.Data.lstData)
                {
                    // Dapper maps the anonymous object's properties to @card_id and @tag_name,
                    // with a 30-second command timeout and no transaction.
                    conn.Execute("dbo.pr_wxsf_vip_write_lable", new { card_id = temp1.card_id, tag_name = temp1.tag_name }, null, 30, CommandType.StoredProcedure);
                }
            }

            // SUCCESS is set only after every write has returned; any exception above propagates
            // to the caller instead of producing an error-coded reply.
            response.Code = Codes.SUCCESS;

            // The response payload is a freshly constructed MemberWriteLabelResponse that the
            // method never fills, so the JSON carries only the code and an empty data object.
            response.Data = temp;

            // The serializer is built from the runtime type of the wrapper, so the
            // Response<MemberWriteLabelResponse> data contract decides the JSON field names.
            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, response);
                ms.Flush();
                // For a MemoryStream, ToArray returns exactly Length bytes, so the whole written
                // JSON is decoded as UTF-8.
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 会员标签查询
        /// <summary>
        /// 会员标签查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string GetLabel<T>(T request)
        {
            Request<MemberGetLabelRequest> req = request as Request<MemberGetLabelRequest>;
            Response<MemberGetLabelResponse> response = new Response<MemberGetLabelResponse>();
            MemberGetLabelResponse temp = new MemberGetLabelResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion
            using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
            {
                // The query is buffered and has a 10-second timeout. ToList materializes every
                // label row for the card before the connection is disposed, and a card with no
                // labels yields an empty list, not null.
                temp.lstData = conn.Query<base_vip_label>("dbo.pr_wxsf_vip_get_lable", new { card_id = req.Data.card_id }, null, true, 10, CommandType.StoredProcedure).ToList();
            }

            response.Code = Codes.SUCCESS;

            response.Data = temp;

            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 会员拜访记录
        /// <summary>
        /// 会员拜访记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string WriteVisit<T>(T request)
        {
            Request<MemberWriteVisitRequest> req = request as Request<MemberWriteVisitRequest>;
            Response<MemberWriteVisitResponse> response = new Response<MemberWriteVisitResponse>();
            MemberWriteVisitResponse temp = new MemberWriteVisitResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            // A single DbUtility instance serves both the catalog probe and the procedure call
            // below.
            DbUtility sh = new DbUtility(mainConnectionString);

            #region 可兼容存储过程信息
            // For a stored procedure, syscolumns lists its declared parameters, with the @
            // included in their names. A count above zero therefore means the deployed
            // pr_wxsf_vip_write_visit accepts @visit_subjectno.
            string check_sql = @"
                  select count(1) from syscolumns where id = object_id('pr_wxsf_vip_write_visit') and name = '@visit_subjectno';
                                    ";
            DbCommand check_cmd = sh.GetSqlStringCommond(check_sql);
            DataSet check_ds = sh.ExecuteDataSet(check_cmd);

            // The command is built before the parameters are added. The @visit_subjectno parameter
            // is attached later only if the probe found it, because passing an undeclared
            // parameter to a SQL Server procedure makes the call fail.
            DbCommand dc = sh.GetStoredProcCommond("pr_wxsf_vip_write_visit");

            //可兼容以下参数为空的情况
            sh.AddInParameter(dc, "@card_id", DbType.String, req.Data.card_id);
            // Optional text fields fall back to "" so the procedure never receives null for them.
            // card_id and visit_date are passed exactly as received.
            sh.AddInParameter(dc, "@visit_typeno", DbType.String, req.Data.visit_typeno ?? "");
            sh.AddInParameter(dc, "@visit_type", DbType.String, req.Data.visit_type ?? "");
            sh.AddInParameter(dc, "@visit_way", DbType.String, req.Data.visit_way ?? "");

            sh.AddInParameter(dc, "@satisfaction", DbType.String, req.Data.satisfaction ?? "");
            sh.AddInParameter(dc, "@visit_content", DbType.String, req.Data.visit_content ?? "");
            sh.AddInParameter(dc, "@visit_oper_id", DbType.String, req.Data.visit_oper_id ?? "");
            sh.AddInParameter(dc, "@visit_date", DbType.String, req.Data.visit_date);

            sh.AddInParameter(dc, "@branch_no", DbType.String, req.Data.branch_no ?? "");
            sh.AddInParameter(dc, "@visit_subject", DbType.String, req.Data.visit_subject ?? "");
            sh.AddInParameter(dc, "@visit_status", DbType.String, req.Data.visit_status ?? "");

            // Every guard must hold before the value is read: a null DataSet, no tables, no rows,
            // or a count of 0 all leave the parameter off. For example, a database whose procedure
            // lacks @visit_subjectno returns 0, and the visit is written without it.
            if (check_ds != null && check_ds.Tables.Count > 0 && check_ds.Tables[0].Rows.Count > 0 && SIString.TryInt(check_ds.Tables[0].Rows[0][0]) > 0)
            {
                sh.AddInParameter(dc, "@visit_subjectno", DbType.String, req.Data.visit_subjectno ?? "");
            }

            // The visit is written by a single non-query call; its row count is not examined, and
            // success is reported whenever the call does not throw.
            sh.ExecuteNonQuery(dc);
            #endregion

            response.Code = Codes.SUCCESS;
            response.Data = temp;

            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 会员-赠送礼卡流水
        /// <summary>
        /// 会员-赠送礼卡流水
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string SendGiftCertLog<T>(T request)
        {
            Request<MemberSendGiftCertLogRequest> req = request as Request<MemberSendGiftCertLogRequest>;
            Response<MemberSendGiftCertLogResponse> response = new Response<MemberSendGiftCertLogResponse>();
            MemberSendGiftCertLogResponse temp = new MemberSendGiftCertLogResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            // Each certificate entry gets its own DbUtility and command, and it is executed
            // immediately. Entries are therefore independent: a failure stops the loop, but
            // earlier entries remain logged. A null lstData throws before any write.
            foreach (base_send_gift_certificate_log temp1 in req.Data.lstData)
            {
                DbUtility sh = new DbUtility(mainConnectionString);
                DbCommand dc = sh.GetStoredProcCommond("pr_wxsf_vip_write_certificate_log");

                sh.AddInParameter(dc, "@giftcert_no", DbType.String, temp1.giftcert_no);
                // The gift amount is sent as a decimal, while the three dates go over as strings,
                // so their format is whatever the request carries.
                sh.AddInParameter(dc, "@gift_money", DbType.Decimal, temp1.gift_money);
                // oper_id and memo default to "" when absent. giftcert_no and card_id are passed
                // unchanged.
                sh.AddInParameter(dc, "@oper_id", DbType.String, temp1.oper_id ?? "");
                sh.AddInParameter(dc, "@oper_date", DbType.String, temp1.oper_date);
                sh.AddInParameter(dc, "@begin_date", DbType.String, temp1.begin_date);
                sh.AddInParameter(dc, "@end_date", DbType.String, temp1.end_date);
                sh.AddInParameter(dc, "@card_id", DbType.String, temp1.card_id);
                sh.AddInParameter(dc, "@memo", DbType.String, temp1.memo ?? "");

                sh.ExecuteNonQuery(dc);
            }

            response.Code = Codes.SUCCESS;
            response.Data = temp;

            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 分销人员关系切换
        /// <summary>
        /// 分销人员关系切换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string SalemanUpdate<T>(T request)
        {
            Request<MemberSalemanUpdateRequest> req = request as Request<MemberSalemanUpdateRequest>;
            Response<MemberSalemanUpdateResponse> response = new Response<MemberSalemanUpdateResponse>();
            MemberSalemanUpdateResponse temp = new MemberSalemanUpdateResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            DbUtility sh = new DbUtility(mainConnectionString);

            #region 可兼容存储过程信息
            // The procedure command is created before the catalog probe; only its parameter list
            // depends on the probe's result.
            DbCommand dc = sh.GetStoredProcCommond("pr_wxsf_vip_saleman_update");

            bool is_type = false;
            // This uses the same syscolumns probe as WriteVisit, here detecting whether the
            // deployed pr_wxsf_vip_saleman_update declares an @type parameter.
            string check_sql = @"select count(1) from syscolumns where id = object_id('pr_wxsf_vip_saleman_update') and name='@type';
 
"; 
            DbCommand check_cmd = sh.GetSqlStringCommond(check_sql);
            DataSet check_ds = sh.ExecuteDataSet(check_cmd);

            // is_type becomes true only when the probe returns a row whose first column converts
            // to a number above zero. Every other outcome leaves @type out.
            if (check_ds != null && check_ds.Tables.Count > 0 && check_ds.Tables[0].Rows.Count > 0 && SIString.TryInt(check_ds.Tables[0].Rows[0][0]) > 0)
            {
                is_type = true;
            }

            sh.AddInParameter(dc, "@oper_id", DbType.String, req.Data.oper_id);
            sh.AddInParameter(dc, "@card_id", DbType.String, req.Data.card_id);

            // Against a procedure without @type, the request's type value is dropped silently and
            // the update runs on oper_id and card_id alone.
            if (is_type)
            {
                sh.AddInParameter(dc, "@type", DbType.String, req.Data.type);
            }
       
            sh.ExecuteNonQuery(dc);
            #endregion

            response.Code = Codes.SUCCESS;
            response.Data = temp;

            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, response);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 礼包销售数查询
        /// <summary>
        /// 礼包销售数查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public string BagSaleQtyQuery<T>(T req) where T : Request<MemberBagSaleQtyQueryRequest>
        {
            // The generic constraint types req directly, so unlike the label and visit methods, no
            // cast is needed and a mismatched type fails at compile time.
            Response<MemberBagSaleQtyQueryResponse> responseentity = new Response<MemberBagSaleQtyQueryResponse>();
            MemberBagSaleQtyQueryResponse temp = new MemberBagSaleQtyQueryResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            #region 判断线下版本是否已升级可支持
            // sysobjects is matched by name alone, regardless of schema or object type, so any
            // object named pr_gift_bag_sale_checknum counts as present.
            int sp_count = 0;
            using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_gift_bag_sale_checknum'";
                sp_count = conn.ExecuteScalar<int>(sql);
            }
            #endregion

            // If the procedure is missing, lstData stays null, yet the reply below is still marked
            // SUCCESS. Callers cannot tell an unsupported database from an empty result by the
            // code.
            if (sp_count == 0)
            {
                temp.lstData = null;
            }
            else
            {
                #region 执行业务逻辑
                // A second connection is opened here; the probe's connection was disposed when its
                // using block ended.
                using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
                {

                    // The request's card_id is sent as the procedure's vip_no. ToList followed by
                    // FirstOrDefault keeps only the first returned row, so lstData holds a single
                    // base_bag_sale_checknum, or null when the procedure returns nothing.
                    temp.lstData = (conn.Query<base_bag_sale_checknum>("dbo.pr_gift_bag_sale_checknum", new { bag_no = req.Data.bag_no, vip_no = req.Data.card_id }, null, true, 10, CommandType.StoredProcedure).ToList()).FirstOrDefault();
                }
                #endregion
            }

            // SUCCESS is assigned on both branches, including the case where the procedure was not
            // found.
            responseentity.Code = Codes.SUCCESS;

            responseentity.Data = temp;

            DataContractJsonSerializer json = new DataContractJsonSerializer(responseentity.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, responseentity);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 获取会员卡打标标签
        /// <summary>
        /// 获取会员卡打标标签
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public string GetVipTag<T>(T req) where T : Request<MemberGetVipTagRequest>
        {
            Response<MemberGetVipTagResponse> responseentity = new Response<MemberGetVipTagResponse>();
            MemberGetVipTagResponse temp = new MemberGetVipTagResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            #region 判断线下版本是否已升级可支持
            int sp_count = 0;
            // This probe follows the same presence check as BagSaleQtyQuery, but a missing
            // procedure is reported differently below.
            using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_vip_tag'";
                sp_count = conn.ExecuteScalar<int>(sql);
            }
            #endregion

            if (sp_count == 0)
            {
                // On this path, neither Code nor Data is assigned. The JSON carries this
                // explanatory message plus whatever defaults Response starts with, rather than a
                // SUCCESS code.
                responseentity.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_vip_tag";
            }
            else
            {
                #region 执行业务逻辑
                using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
                {
                    // An empty anonymous object means the procedure receives no parameters. It
                    // runs buffered with a 10-second timeout, and the card tag rows it returns all
                    // become lstData.
                    temp.lstData = conn.Query<base_vip_custom_tag>("dbo.pr_wxsf_vip_tag", new { }, null, true, 10, CommandType.StoredProcedure).ToList();
                }
                #endregion

                // Code and Data are set only when the procedure exists, so SUCCESS always arrives
                // with a populated, possibly empty, tag list.
                responseentity.Code = Codes.SUCCESS;

                responseentity.Data = temp;
            }

            DataContractJsonSerializer json = new DataContractJsonSerializer(responseentity.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, responseentity);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 门店销售进度-销售额达成率
        /// <summary>
        /// 门店销售进度-销售额达成率
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public string BranchSaleCompletionRate<T>(T req) where T : Request<MemberBranchSaleCompletionRateRequest>
        {
            Response<MemberBranchSaleCompletionRateResponse> responseentity = new Response<MemberBranchSaleCompletionRateResponse>();
            MemberBranchSaleCompletionRateResponse temp = new MemberBranchSaleCompletionRateResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            #region 判断线下版本是否已升级可支持
            int sp_count = 0;
            // The presence check targets pr_wxsf_branch_saleobj; when it is absent, the reply
            // holds only the message below and skips the query.
            using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_branch_saleobj'";
                sp_count = conn.ExecuteScalar<int>(sql);
            }
            #endregion

            if (sp_count == 0)
            {
                responseentity.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_branch_saleobj";
            }
            else
            {
                #region 执行业务逻辑
                using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
                {
                    // today and branch_nolist are forwarded exactly as given; any parsing of the
                    // branch list or date is left to the procedure. Every returned row becomes one
                    // entry in lstData.
                    temp.lstData = conn.Query<base_wxsf_branch_saleinfo>("dbo.pr_wxsf_branch_saleobj", new { today = req.Data.today, branch_nolist = req.Data.branch_nolist }, null, true, 10, CommandType.StoredProcedure).ToList();
                }
                #endregion

                // As in GetVipTag, SUCCESS and the data are set only on the branch where the
                // procedure exists.
                responseentity.Code = Codes.SUCCESS;

                responseentity.Data = temp;
            }

            DataContractJsonSerializer json = new DataContractJsonSerializer(responseentity.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, responseentity);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion

        #region 门店销售进度-会员销售达成率
        /// <summary>
        /// 门店销售进度-会员销售达成率
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public string BranchLachineCompletionRate<T>(T req) where T : Request<MemberBranchLachineCompletionRateRequest>
        {
            Response<MemberBranchLachineCompletionRateResponse> responseentity = new Response<MemberBranchLachineCompletionRateResponse>();
            MemberBranchLachineCompletionRateResponse temp = new MemberBranchLachineCompletionRateResponse();

            BLL.GetReqData(req);

            #region 授权校验
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string mainConnectionString = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            //获取配置信息-关键数据私钥 modn pub_key
            DataTable dtConfig = ConfigBll.SelectCfg(req.ShopID);
            if (dtConfig == null || dtConfig.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow dr1 = dtConfig.Rows[0];
            string modn = SIString.TryStr(dr1["modn"]);
            string pub_key = SIString.TryStr(dr1["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(dr1["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            #endregion

            #region 判断线下版本是否已升级可支持
            int sp_count = 0;
            // The presence check targets pr_wxsf_branch_vipobj, which follows the same branching
            // as BranchSaleCompletionRate but uses a different procedure and row type.
            using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
            {
                string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_branch_vipobj'";
                sp_count = conn.ExecuteScalar<int>(sql);
            }
            #endregion

            if (sp_count == 0)
            {
                // The missing-procedure message names pr_wxsf_branch_vipobj, so a caller can tell
                // which object the shop database lacks.
                responseentity.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_branch_vipobj";
            }
            else
            {
                #region 执行业务逻辑
                using (IDbConnection conn = DbUtility.CreateConnection(mainConnectionString))
                {
                    // Member-sales progress rows come back per the procedure's own grouping and
                    // are mapped onto base_wxsf_branch_vipobj by column name, using the same today
                    // and branch_nolist inputs as the sales-amount query.
                    temp.lstData = conn.Query<base_wxsf_branch_vipobj>("dbo.pr_wxsf_branch_vipobj", new { today = req.Data.today, branch_nolist = req.Data.branch_nolist }, null, true, 10, CommandType.StoredProcedure).ToList();
                }
                #endregion

                responseentity.Code = Codes.SUCCESS;

                responseentity.Data = temp;
            }

            DataContractJsonSerializer json = new DataContractJsonSerializer(responseentity.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                json.WriteObject(ms, responseentity);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        #endregion
        #endregion
    }
}
