/*
 * Looks up a shop's branch records through the stored procedure pr_wxsf_branch_get and returns
 * them as a JSON response string. GetBranch validates the request, resolves the connection string
 * from the shop ID, maps each result row with RowToBranch, and sets a success or failure code.
 * BranchExportByUserId reaches the same query through a user ID and returns the raw DataTable.
 * Both paths end in GetBranchDt.
 */
using Newtonsoft.Json;
using PosServer.DAL;
using PosServer.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PosServer.BLL
{
    public class Branch
    {
        #region 门店基本信息
        /// <summary>
        /// 门店基本信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string GetBranch<T>(T request)
        {
            // The as-cast yields null when request is any other type than
            // Request<BranchGetBranchRequest>.
            Request<BranchGetBranchRequest> reqAction = request as Request<BranchGetBranchRequest>;
            Response<BranchGetBranchResponse> response = new Response<BranchGetBranchResponse>();
            BranchGetBranchResponse resData = new BranchGetBranchResponse();
            resData.lstData = new List<base_t_branch_info>();
            BLL.GetReqData(reqAction);
            // The second test rejects whitespace-only values, for example "  " trims to "" and
            // throws.
            if (string.IsNullOrEmpty(reqAction.ShopID) || string.IsNullOrEmpty(reqAction.ShopID.Trim()))
            {
                throw new Exception("no shopid!");
            }
            if (string.IsNullOrEmpty(reqAction.Data.oper_type) || string.IsNullOrEmpty(reqAction.Data.oper_type.Trim())) 
            {
                throw new Exception("oper_type为空!");
            }
            // The flag passed as true is the vali argument for the connection-string lookup.
            DataTable dtBranch = this.GetDtBranch(reqAction.ShopID, reqAction.Data.oper_type, reqAction.Data.branch_no, true, reqAction.AuthCode);
            // A null or empty table gives FAILED, but resData with an empty lstData is still
            // attached and serialized.
            if (dtBranch != null && dtBranch.Rows.Count > 0)
            {
                foreach (DataRow row in dtBranch.Rows)
                {
                    base_t_branch_info pingpai = this.RowToBranch(row);
                    resData.lstData.Add(pingpai);
                }
                response.Code = Codes.SUCCESS;
            }
            else
            {
                response.Code = Codes.FAILED;
                response.Message = "没有此门店";
            }
            response.Data = resData;
            // The response is written with DataContractJsonSerializer, although Newtonsoft.Json is
            // imported.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, response);
                stream.Flush();
                // The stream's bytes are decoded as UTF-8 and returned whole, since stream.Length
                // equals the array length.
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length); ;
            }
        }
        /// <summary>
        /// 一行数据转门店基本信息
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public base_t_branch_info RowToBranch(DataRow row)
        {
            // Each named column must exist in the row, otherwise the DataRow indexer throws
            // ArgumentException.
            base_t_branch_info branch = new base_t_branch_info()
            {
                branch_no = SIString.TryStr(row["branch_no"]),
                branch_name = SIString.TryStr(row["branch_name"]),
                provice = SIString.TryStr(row["provice"]),
                city = SIString.TryStr(row["city"]),
                branch_address = SIString.TryStr(row["branch_address"]),
                tel = SIString.TryStr(row["tel"])
            };
            return branch;
        }
        public DataTable GetDtBranch(string shopid, string oper_type, string branch_no, bool vali, string authCode)
        {
            string strConn = BLL.GetConStr(shopid, vali, authCode);
            return this.GetBranchDt(strConn, oper_type, branch_no);
        }
        /// <summary>
        /// Differs from GetDtBranch only in resolving the connection string from a user ID through
        /// MyShop.
        /// </summary>
        public DataTable BranchExportByUserId(string UserId, string oper_type, string branch_no, bool vali, string authCode)
        {
            string strConn = MyShop.GetConStrByUserId(UserId, vali, authCode);
            return this.GetBranchDt(strConn, oper_type, branch_no);
        }
        //不区分平台session
        public DataTable GetBranchDt(string conStr,string oper_type,string branch_no)
        {
            DbUtility db = new DbUtility(conStr);
            DbCommand dbc = db.GetStoredProcCommond("pr_wxsf_branch_get");
            // Null arguments become empty strings so that both procedure parameters always receive
            // a value.
            db.AddInParameter(dbc, "@oper_type", DbType.String, oper_type == null ? "" : oper_type);
            db.AddInParameter(dbc, "@branch_no", DbType.String, branch_no == null ? "" : branch_no);
            return db.ExecuteDataTable(dbc);
        }
        #endregion

    }
}
