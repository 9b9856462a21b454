/*
 * Handles shop requests that arrive as typed request objects and answers each with a
 * JSON-serialized Response. Each instance method calls BLL.GetReqData on the request, rejects a
 * blank ShopID, and resolves a connection string. Active uses GetConStrByUserId without an
 * auth-code check and then marks the shop's config active. Test and ChkFun use BLL.GetConStr with
 * the request's AuthCode, then query the shop database for versions, connectivity or feature
 * support. The static helpers write a named system parameter through the pr_wxsf_sys_param stored
 * procedure.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using PosServer.Model;
using PosServer.DAL;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Data.Common;


namespace PosServer.BLL
{
    [DataContract]
    [Serializable]
    public class MyShop
    {

        public string Active<T>(T request)
        {
            // The `as` cast yields null when T is not Request<MyShopActiveRequest>, so callers
            // must pass exactly that type.
            Request<MyShopActiveRequest> shopActiveRequest = request as Request<MyShopActiveRequest>;
            Response<MyShopActiveResponse> shopActiveResponse = new Response<MyShopActiveResponse>();
            MyShopActiveResponse shopActiveData = new MyShopActiveResponse();

            BLL.GetReqData(shopActiveRequest);

            // The second test also rejects a ShopID made only of whitespace.
            if (string.IsNullOrEmpty(shopActiveRequest.ShopID) || string.IsNullOrEmpty(shopActiveRequest.ShopID.Trim()))
            {
                throw new Exception("no shopid!");
            }

            string data = DESEncrypt.Decrypt(shopActiveRequest.Data.request_data);
            // The decrypted payload must hold at least four newline-separated lines. Fewer makes
            // the pa indexing below throw IndexOutOfRangeException before anything is saved.
            string[] pa = data.Split('\n');

            wxsfcfg wxsfcfg = new wxsfcfg();

            wxsfcfg.shop_user_id = pa[0];
            wxsfcfg.shop_id = pa[1];
            wxsfcfg.modn = pa[2];
            wxsfcfg.pub_key = pa[3];

            // Passing false skips the auth-code checks, so activation needs only a configured user
            // row, not an existing auth code.
            string con = GetConStrByUserId(wxsfcfg.shop_user_id, false, "");

            DbUtility db = new DbUtility(con);
            // Running a trivial query against the shop database makes any connection failure throw
            // here, before the config is marked active.
            string sql = "select getdate()";
            DbCommand cmd = db.GetSqlStringCommond(sql);
            DataTable dt = db.ExecuteDataTable(cmd);

            // This overwrites the shop_id taken from the payload, so the request's ShopID is the
            // value stored.
            wxsfcfg.shop_id = shopActiveRequest.ShopID;
            wxsfcfg.active = "1";
            ConfigBll.UpdateCfgAuthCode(wxsfcfg);


            shopActiveResponse.Code = Codes.SUCCESS;
            shopActiveResponse.Data = shopActiveData;



            DataContractJsonSerializer ser = new DataContractJsonSerializer(shopActiveResponse.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, shopActiveResponse);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// Builds a connection string from the first config row for shopUserId and throws if there
        /// is none. When vali is true, authCode must be non-empty and the stored auth_code must be
        /// non-blank. The two must also match after trimming and ignoring case, for example stored
        /// "ab12 " matches supplied "AB12".
        /// </summary>
        public static string GetConStrByUserId(string shopUserId, bool vali, string authCode)
        {
            DataTable dt = ConfigBll.SelectByUserId(shopUserId);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("此用户没有配置:" + shopUserId + "." + Environment.MachineName);
            }

            DataRow dr = dt.Rows[0];
            if (vali)
            {
                if (string.IsNullOrEmpty(authCode))
                {
                    throw new Exception("未提供授权码");
                }
                if (dr["auth_code"].ToString().Trim() == string.Empty)
                {
                    throw new Exception("本地未激活");
                }
                if (dr["auth_code"].ToString().Trim().ToUpper() != authCode.Trim().ToUpper())
                {
                    if (AppContext.IsDebug)
                    {
                        GLog.WriteLog("线上authCode与本地authCode不一致");
                    }
                    throw new Exception("授权码错误");
                }
            }

            string password = string.Empty;
            // An empty db_pwd stays an empty password. Only a non-empty one is passed to DES
            // decryption.
            if (!string.IsNullOrEmpty(dr["db_pwd"].ToString()))
            {
                password = AppContext.DESDecrypt(dr["db_pwd"].ToString());
            }

            return BLL.GetConStr(dr["db_ip"].ToString(), dr["db_inst"].ToString(), dr["db_port"].ToString(), dr["db_name"].ToString(), dr["db_uid"].ToString(), password, dr["evmetor_prod_type"].ToString());
        }

        public string Test<T>(T request)
        {
            Request<MyShopTestRequest> reqData = request as Request<MyShopTestRequest>;
            Response<MyShopTestResponse> rsp = new Response<MyShopTestResponse>();
            rsp.Data = new MyShopTestResponse();
            GLog.WriteLog("MyShop-Test-GetReqData start");

            BLL.GetReqData(reqData);

            GLog.WriteLog("MyShop-Test-GetReqData end");


            if (string.IsNullOrEmpty(reqData.ShopID) || string.IsNullOrEmpty(reqData.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            GLog.WriteLog("MyShop-Test-GetConStr start");
            // Passing true makes the auth-code check mandatory for this call.
            string conStr = BLL.GetConStr(reqData.ShopID, true, reqData.AuthCode);
            GLog.WriteLog("MyShop-Test-GetConStr end");

            // A failure while reading the helper executable's file version is logged and rethrown,
            // so Test then returns no JSON at all.
            try
            {
                string appPath = AppDomain.CurrentDomain.BaseDirectory;
                string filePath = Path.Combine(appPath, BLL.helperExeName);
                System.Diagnostics.FileVersionInfo v = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
                rsp.Data.helper_ver = v.FileVersion;
            }
            catch (Exception exp)
            {
                GLog.WriteLog("获取助手版本时异常：" + exp.Message);
                throw exp;
            }

            // Product version lookup is optional. Its errors are only logged, and prod_ver and
            // prod_name then stay at their defaults.
            try
            {
                GLog.WriteLog("获取产品版本");
                DbUtility db = new DbUtility(conStr);
                // The count checks sysobjects for a stored procedure (type 'P') with this name, so
                // databases without it skip the lookup instead of failing on the call.
                DbCommand cmd = db.GetSqlStringCommond("select count(1) from sysobjects where name ='pr_wxsf_get_prod_ver' and type='P'");
                object scf = db.ExecuteScalar(cmd);
                if (SIString.TryInt(scf) >= 1)
                {
                    GLog.WriteLog("有pr_wxsf_get_prod_ver");
                    DbCommand dr = db.GetStoredProcCommond("pr_wxsf_get_prod_ver");
                    DataTable dt = db.ExecuteDataTable(dr);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        rsp.Data.prod_ver = SIString.TryStr(dt.Rows[0]["prod_ver"]);
                        rsp.Data.prod_name = SIString.TryStr(dt.Rows[0]["prod_name"]);
                    }
                }
            }
            catch (Exception ep)
            {
                GLog.WriteLog("获取产品版本时出错：" + ep.Message);
            }


            // The connectivity result goes into the response rather than throwing: Code becomes
            // FAILED and Message carries the exception text.
            string sql = "select 1";
            try
            {
                GLog.WriteLog("测试数据库是否可连通");
                DbUtility db = new DbUtility(conStr);
                DbCommand cmd = db.GetSqlStringCommond(sql);
                db.ExecuteNonQuery(cmd);

                rsp.Code = Codes.SUCCESS;
            }
            catch (Exception ex)
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "连接失败：" + ex.Message;
            }

            DataContractJsonSerializer ser = new DataContractJsonSerializer(rsp.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rsp);
                ms.Flush();
                // The bytes are decoded as UTF-8, which matches the encoding
                // DataContractJsonSerializer writes by default.
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// The generic constraint lets req be used directly, with no cast.
        /// </summary>
        public string ChkFun<T>(T req) where T : Request<MyShopChkFunRequest>
        {
            Response<MyShopChkFunResponse> rsp = new Response<MyShopChkFunResponse>();
            MyShopChkFunResponse data = new MyShopChkFunResponse();

            BLL.GetReqData<MyShopChkFunRequest>(req);


            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }

            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            data.fun_key = req.Data.fun_key;


            try
            {
                DbUtility db = new DbUtility(conStr);
                DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_get_prod_fun");
                // A null fun_key is sent to the procedure as "0".
                db.AddInParameter(cmd, "@fun_key", DbType.String, req.Data.fun_key == null ? "0" : req.Data.fun_key);
                object fun_support = db.ExecuteScalar(cmd);
                // Only a scalar whose string form is exactly "1" sets fun_support to 1. Any other
                // value, or null, leaves it unchanged.
                if (SIString.TryStr(fun_support) == "1")
                {
                    data.fun_support = 1;
                }
                GLog.WriteLog(string.Format("fun_support:{0}", data.fun_support));
            }
            catch (Exception ex)
            {
                // Database errors do not change the outcome code. The error text is copied to both
                // rsp.Message and data.msg, and Code is still set to SUCCESS below.
                rsp.Message = ex.Message;
                data.msg = ex.Message;
                GLog.WriteLog(string.Format("Message:{0}", ex.Message));
            }


            rsp.Code = Codes.SUCCESS;
            rsp.Data = data;
            DataContractJsonSerializer ser = new DataContractJsonSerializer(rsp.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, rsp);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        public static void SetShopId(string conStr, string ShopID)
        {
            // Stores ShopID under the "wx_shopid" parameter, using oper_type "0".
            pr_wxsf_sys_param(conStr, "0", "wx_shopid", "店铺ID", ShopID);
        }

        /// <summary>
        /// Passes all four values as string parameters to the stored procedure of the same name.
        /// Nothing is read back, and any database error propagates to the caller.
        /// </summary>
        public static void pr_wxsf_sys_param(string conStr, string oper_type, string sys_var_id, string sys_var_name, string sys_var_value)
        {
            DbUtility db = new DbUtility(conStr);
            DbCommand dr = db.GetStoredProcCommond("pr_wxsf_sys_param");
            db.AddInParameter(dr, "@oper_type", DbType.String, oper_type);
            db.AddInParameter(dr, "@sys_var_id", DbType.String, sys_var_id);
            db.AddInParameter(dr, "@sys_var_name", DbType.String, sys_var_name);
            db.AddInParameter(dr, "@sys_var_value", DbType.String, sys_var_value);
            db.ExecuteNonQuery(dr);
        }
    }
}
