/*
 * Answers a request for one system parameter by checking the shop ID and the shop's activation
 * record, then calling a stored procedure on that shop's database and returning the outcome as a
 * JSON string. The shop's config row must carry non-empty modn and pub_key values before any
 * database work starts; otherwise an exception escapes instead of a JSON reply. The database is
 * probed for the procedure first, so a database without it gets a reply holding only a message.
 * Errors from the procedure call are logged and copied into the message, and Code is set to
 * success only when the call completes.
 */
using PosServer.DAL;
using PosServer.Model;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Dapper;
using System.Data;
namespace PosServer.BLL
{
    public class BossHelp
    {
        public static String shopid_autoupdatepr = "";//用于单独对某个shopid自动更新存储过程
        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public string GetSysParameter<T>(T req) where T : Request<BossHelpGetSysParameterRequest>
        {
            Response<BossHelpGetSysParameterResponse> response = new Response<BossHelpGetSysParameterResponse>();
            BossHelpGetSysParameterResponse resp = new BossHelpGetSysParameterResponse();
            resp.master = new SysParameter();
            BLL.GetReqData(req);

            // The null-or-empty test runs first so Trim is never called on null, and the second
            // test rejects IDs made only of whitespace.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw (new Exception("no shopid"));
            }
            String conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            DataTable cfgTb = ConfigBll.SelectCfg(req.ShopID);
            // A missing config table and an empty one are treated alike and stop the request
            // before the key check.
            if (cfgTb == null || cfgTb.Rows.Count == 0)
            {
                throw (new Exception("未激活"));
            }
            DataRow cfgRow = cfgTb.Rows[0];

            string modn = SIString.TryStr(cfgRow["modn"]);
            string pub_key = SIString.TryStr(cfgRow["pub_key"]);
            String evmetor_prod_type = SIString.TryStr(cfgRow["evmetor_prod_type"]);

            // Both values must be present; either one empty throws the same exception as a missing
            // config row.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                throw (new Exception("未激活"));
            }
            Int32 cnt = 0;// 检测是否新版本
            using (IDbConnection conn = DbUtility.CreateConnection(conStr))
            {
                // COUNT returns 0 rather than null when no object has this name, so cnt is 0
                // exactly when the procedure is absent.
                String sql = "select COUNT(*) from sysobjects where name ='pr_bosshelp_get_sys_parameter'";
                cnt = conn.ExecuteScalar<Int32>(sql);
            }
            if (cnt == 0)
            {
                response.Message = "当前线下版本不支持此功能，缺少存储过程:pr_bosshelp_get_sys_parameter";
            }
            else
            {
                try
                {
                    using (IDbConnection conn = DbUtility.CreateConnection(conStr))
                    {
                        // Dapper binds the anonymous object's property names (sys_var_id,
                        // branch_no, oper_id) to procedure parameters by name. If the procedure
                        // returns no rows, FirstOrDefault sets master to null, replacing the empty
                        // SysParameter created above.
                        resp.master = conn.Query<SysParameter>("dbo.pr_bosshelp_get_sys_parameter", new { req.Data.sys_var_id, req.Data.branch_no, req.Data.oper_id }, commandType: CommandType.StoredProcedure).FirstOrDefault();
                    }
                    response.Code = Codes.SUCCESS;
                    response.Data = resp;
                }
                catch (Exception e)
                {
                    GLog.WriteLog("GetSysParameter,pr_bosshelp_get_sys_parameter，异常:" + e.Message);
                    response.Message = "pr_bosshelp_get_sys_parameter，异常:" + e.Message;
                }
            }

            // The serializer is built from the runtime type of response, so the JSON covers
            // Response together with its Data payload.
            DataContractJsonSerializer Json = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                Json.WriteObject(stream, response);
                stream.Flush();
                // ToArray returns every written byte, and stream.Length bounds the decode to that
                // same count.
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }

        }
    }
}
