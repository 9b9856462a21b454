/*
 * Holds production and test address pairs for a remote shop service, plus shared settings and
 * helpers the server uses for shop requests and shop databases. GetReqData decrypts an incoming
 * payload into shop ID, auth code and expiry, checks them, and only then selects the shop through
 * Member_Yun.UseShop. GetConStr turns a shop's stored configuration row into a SQL Server
 * connection string, optionally checking activation and the auth code first, and GetDataSource
 * builds the same server address on its own. Isso2oInit opens a shop database, reads its session
 * ID and passes it with the connection details to IssO2O.InitPos, picked by product type, and
 * records success in IssO2O.InitSucess. The other helpers build a newline-joined registration
 * payload, make random codes, and probe a database for a stored procedure or its session ID.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace PosServer.BLL
{
    /// <summary>
    /// Every member is static, so the addresses and flags below are process-wide, and because none
    /// is readonly any caller can reassign them.
    /// </summary>
    public class BLL
    {
        //正式
        public static string _reg_url = "http://api.posvendor.example/api/services/app/ShopInfoService/RegShop?request_data=";
        //刷新绑定
        public static string _refurbishBindinfo_url = "http://api.posvendor.example/api/services/app/ShopInfoService/BindInfoShop?request_data=";
        //取消绑定
        public static string _cannelBindInfoShop_url = "http://api.posvendor.example/api/services/app/ShopInfoService/CannelBindInfoShop?request_data=";
        //获取绑定终端信息
        public static string _ObtainShopInfo_url = "http://api.posvendor.example/api/services/app/ShopInfoService/ObtainShopInfo?request_data=";
        //回收公众号
        public static string _recoveShop_url = "http://api.posvendor.example/api/services/app/ShopInfoService/RecoveShop?request_data=";
        //获取配置
        public static string _GetAdminInfo_url = "http://api.posvendor.example/api/services/app/ShopInfoService/PGetAdminInfo?request_data=";
        //更新配置
        public static string _UpdateAdminInfo_url = "http://api.posvendor.example/api/services/app/ShopInfoService/PUpdateAdminInfo?request_data=";
        /// <summary>
        /// Each _test_ field mirrors the production field with the same suffix, differing only in
        /// host, so a new endpoint needs both entries kept in step.
        /// </summary>
        public static string _test_reg_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/RegShop?request_data=";
        //刷新绑定
        public static string _test_refurbishBindinfo_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/BindInfoShop?request_data=";
        //取消绑定
        public static string _test_cannelBindInfoShop_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/CannelBindInfoShop?request_data=";
        //获取绑定终端信息
        public static string _test_ObtainShopInfo_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/ObtainShopInfo?request_data=";
        //回收公众号
        public static string _test_recoveShop_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/RecoveShop?request_data=";
        //获取配置
        public static string _test_GetAdminInfo_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/PGetAdminInfo?request_data=";
        //更新配置
        public static string _test_UpdateAdminInfo_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/PUpdateAdminInfo?request_data=";

        #region 线下换肤 start

        /// <summary>
        /// Unlike the request_data addresses above, these end with no query string, so they are
        /// complete addresses rather than prefixes for an appended payload.
        /// </summary>
        public static string _test_Offline_GetPr_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/Offline_GetPr";
        public static string _Offline_GetPr_url = "http://api.posvendor.example/api/services/app/ShopInfoService/Offline_GetPr";

        public static string _test_Offline_GetIndex_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/Offline_GetIndex";
        public static string _Offline_GetIndex_url = "http://api.posvendor.example/api/services/app/ShopInfoService/Offline_GetIndex";
        #endregion  线下换肤 end   

        #region 检查更新 start

        //检查app更新
        public static string _test_GetNewVersions_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/NewVersion?code=";
        //检查app更新
        public static string _GetNewVersions_url = "http://api.posvendor.example/api/services/app/ShopInfoService/NewVersion?code=";
        //检查app更新
        public static string _shopinfoclientver_url = "http://api.posvendor.example/api/services/app/ShopInfoService/shopinfoclientver";
        //检查app更新
        public static string _test_shopinfoclientver_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/shopinfoclientver";
        #endregion  检查更新 end   
        #region 微信测试推送 start
        //微信消息推送
        public static string _SendTempleteMessage_url = "http://api.posvendor.example/api/services/app/WxghService/SendTempleteMessage";
        //微信消息推送
        public static string _test_SendTempleteMessage_url = "http://test-api.posvendor.example/api/services/app/WxghService/SendTempleteMessage";
        #endregion
        #region 获取最新请求接口
        /// <summary>
        /// As with the other request_data addresses, the encrypted payload is concatenated directly
        /// after the trailing '=' sign.
        /// </summary>
        public static string _CheckAuthcode_url = "http://api.posvendor.example/api/services/app/ShopInfoService/CheckAuthcode?request_data=";
        public static string _test_CheckAuthcode_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/CheckAuthcode?request_data=";
        #endregion

        #region 更新查询
        //获取更新语句
        public static string _Pr_Update_url = "http://api.posvendor.example/api/services/app/ShopInfoService/Pr_Update";
        //获取更新语句
        public static string _test_Pr_Update_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/Pr_Update";
        #endregion
        #region 在线自动注册相关
        //在线自动注册
        public static string _OfflineAutoRegShop_url = "http://api.posvendor.example/api/services/app/ShopInfoService/OfflineAutoRegShop?request_data=";
        //在线自动注册
        public static string _test_OfflineAutoRegShop_url = "http://test-api.posvendor.example/api/services/app/ShopInfoService/OfflineAutoRegShop?request_data=";
        #endregion        

        public static string _appName = "云店老板助手自动注册程序";

        //是否正式,测试 为1, 正式为0
        public static string _isTest = "0"; 
        /// <summary>
        /// GetRegData joins its fields with sp, while GetReqData splits on a literal '\n' of its
        /// own, so changing sp alone would make the two formats disagree.
        /// </summary>
        public static string sp = "\n";
        public static char csp = '\n';
        public static int httpTimeout = 10;

        public static string RegEditStartItemKeyName = "BossHelper_autouregServer";
        public static string helperExeName = "BossHelper_autouregServer.exe";

        /// <summary>
        /// 获取请求数据
        /// </summary>
        public static void GetReqData<T>(Model.Request<T> request)
        {
            // A null or empty payload is rejected before any decryption is attempted.
            if (string.IsNullOrEmpty(request.request_data))
            {
                throw new Exception("no request_data");
            }
            // The decrypted text is read as lines in a fixed order: shop ID, then auth code, then
            // an expiry timestamp.
            string businessObject = DESEncrypt.Decrypt(request.request_data);
            // With fewer than three lines, the indexing below throws IndexOutOfRangeException
            // instead of one of the messages in this method.
            string[] businessObjectLine = businessObject.Split(new char[] {'\n'});
            request.ShopID = businessObjectLine[0];
            request.AuthCode = businessObjectLine[1];
            request.TimeOut = businessObjectLine[2];
            // DateTime.Parse follows the current culture and throws FormatException on text it
            // cannot read.
            DateTime tDate = DateTime.Parse(request.TimeOut);
            // The expiry is compared with the local clock, which is why the message asks the user
            // to correct the Windows time. Because this check runs before the emptiness checks, an
            // expired payload reports a timeout even when ShopID is empty.
            if (tDate < DateTime.Now)
            {
                throw new Exception("TIME OUT.请先校正WINDOWS时间");
            }
            if (string.IsNullOrEmpty(request.ShopID))
            {
                throw new Exception("no ShopID");
            }
            if (string.IsNullOrEmpty(request.AuthCode))
            {
                throw new Exception("no AuthCode");
            }
            // The shop is selected only after every check has passed, so a rejected request never
            // switches the active shop.
            Member_Yun.UseShop(request.ShopID);
        }

        public static bool wxsf_testurl = false;

        /// <summary>
        /// Only the first configuration row is used if the shop ID matches several. With vali
        /// false, authCode is ignored and only the row lookup can fail.
        /// </summary>
        public static string GetConStr(string shopId, bool vali, string authCode)
        {
            DataTable dt = ConfigBll.SelectCfg(shopId);
            if (dt == null || dt.Rows.Count == 0)
            {
                // The machine name is included so the error shows which installation lacks the
                // configuration.
                throw new Exception("此shopid在助手中没有找到相应配置:" + shopId + ".计算机名：" + Environment.MachineName);
            }
            DataRow dr = dt.Rows[0];

            if (vali)
            {
                if (string.IsNullOrEmpty(authCode))
                {
                    throw new Exception("未提供授权码");
                }
                // Only the exact value "0" after trimming counts as inactive, so an empty or any
                // other value passes.
                if (dr["active"].ToString().Trim() == "0")
                {
                    throw new Exception("本地未激活");
                }
                // The comparison trims and upper-cases both sides, so "ab12 " matches "AB12". A
                // mismatch is logged with the shop ID before the exception is thrown.
                if (dr["auth_code"].ToString().Trim().ToUpper() != authCode.Trim().ToUpper())
                {
                    GLog.WriteLog("线上authCode与本地authCode不一致, shopid:" + shopId);
                    throw new Exception("授权码错误");
                }
            }
            string dbpwd = string.Empty;
            // The stored password is encrypted. An empty column stays empty, and the builder then
            // sets no password.
            if (!string.IsNullOrEmpty(dr["db_pwd"].ToString()))
            {
                dbpwd = AppContext.DESDecrypt(dr["db_pwd"].ToString());
            }
            // The product type column is passed as AppName, so the connection's ApplicationName
            // becomes that type followed by "_O2O".
            string connStr = GetConStr(dr["db_ip"].ToString(), dr["db_inst"].ToString(), dr["db_port"].ToString(), dr["db_name"].ToString(), dr["db_uid"].ToString(), dbpwd, dr["evmetor_prod_type"].ToString());
            return connStr;
        }

        /// <summary>
        /// AppName is ignored here, so the result is the same as the three-argument overload.
        /// </summary>
        public static string GetConStr(string shopId, bool vali, string authCode,string AppName)
        {
            string con = BLL.GetConStr(shopId, vali, authCode);            

            return con;
        }

        /// <summary>
        /// The server address is built from the IP, then "\instance" unless the instance is empty
        /// or "mssqlserver" in any case, then ",port" unless the port is empty or the default 1433.
        /// For example, "srv", "INST" and "1500" give "srv\INST,1500", while "srv", "MSSQLSERVER"
        /// and "1433" give plain "srv".
        /// </summary>
        public static string GetConStr(string db_ip, string db_inst, string db_port, string db_name, string db_uid, string db_pwd, string AppName)
        {
            string ss = "";
            ss += db_ip;
            if (!string.IsNullOrEmpty(db_inst) && db_inst.Trim().ToLower() != "mssqlserver")
                ss = ss + "\\" + db_inst;
            if (!string.IsNullOrEmpty(db_port) && db_port.Trim() != "1433")
                ss = ss + "," + db_port;

            System.Data.SqlClient.SqlConnectionStringBuilder scsb = new System.Data.SqlClient.SqlConnectionStringBuilder();
            scsb.DataSource = ss;
            scsb.InitialCatalog = db_name;
            scsb.UserID = db_uid;
            if (!string.IsNullOrEmpty(db_pwd))
            {
                scsb.Password = db_pwd;
            }
            // SqlConnectionStringBuilder measures ConnectTimeout in seconds, so opening fails
            // after 10 seconds.
            scsb.ConnectTimeout = 10;
            scsb.ApplicationName = AppName + "_O2O";
            string connStr = scsb.ConnectionString;
            return connStr;
        }

        /// <summary>
        /// 随机吗生成方式
        /// </summary>
        public static string CheckRandomCode(int len)
        {
            // The alphabet has 36 symbols: ten digits followed by 26 uppercase letters.
            char[] arrChar = new char[]{
            '0','1','2','3','4','5','6','7','8','9',
            'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
            string num = "";

            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < len; i++)
                {
                    // Each character uses four fresh random bytes read as a uint and reduced
                    // modulo 36. For example, a value of 100 gives 100 % 36 = 28, which selects
                    // 'S'. A len of zero or less returns an empty string.
                    rng.GetBytes(buffer);
                    uint value = BitConverter.ToUInt32(buffer, 0);
                    num += arrChar[value % (uint)arrChar.Length].ToString();

                }
            }

            return num;
        }


        /// <summary>
        /// 得到数据源
        /// </summary>
        public static string GetDataSource(string dbIp, string dbInst, string dbPort)
        {
            // This repeats the data-source rules in GetConStr, so changes to instance or port
            // handling must be made in both places.
            string ss = "";
            ss += dbIp;
            if (!string.IsNullOrEmpty(dbInst) && dbInst.Trim().ToLower() != "mssqlserver")
                ss = ss + "\\" + dbInst;
            if (!string.IsNullOrEmpty(dbPort) && dbPort.Trim() != "1433")
                ss = ss + "," + dbPort;
            return ss;
        }

        /// <summary>
        /// Nine fields are joined with sp, in the order uid, password, auth code, IP, port, expiry,
        /// dog number and product name, followed by a constant "1". A field that contains '\n'
        /// would shift every later field when split.
        /// </summary>
        public static string GetRegData(string wsdUid, string wsdPwd, string authCode, string myip, string port, string dogNO, string evmetorProdName)
        {
            string maturityTime;
            DateTime tmpdt = DateTime.Now;
            // The expiry is set 49 seconds after the local time, so 10:00:00 becomes "…10:00:49"
            // in 24-hour yyyy-MM-dd HH:mm:ss form.
            tmpdt = tmpdt.AddSeconds(49);
            maturityTime = tmpdt.ToString("yyyy-MM-dd HH:mm:ss");

            string prod_info = wsdUid + sp + wsdPwd + sp + authCode + sp + myip + sp + port + sp + maturityTime + sp + dogNO + sp + evmetorProdName + sp + "1";

            return prod_info;
        }

        public static bool CheckProductProc(string connStr)
        {
            try
            {
                // Only stored procedures (type 'P') with this exact name are counted in
                // sysobjects.
                string sql = string.Format("select count(1) from sysobjects where name ='pr_wxsf_member_bind_proc_mid' and type='P' ");

                using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(connStr))
                {
                    sqlConnection.Open();
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, sqlConnection))
                    {
                        object obj = cmd.ExecuteScalar();
                        // count(1) always returns a row, so "0" means the procedure is absent and
                        // any other count means it exists.
                        if (obj.ToString() == "0")
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection and query failures are logged and also return false, so callers
                // cannot tell a missing procedure from an unreachable database.
                GLog.WriteLog("CheckProductProc ex：" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取连接spid
        /// </summary>
        public static int GetSqlSpid(string connStr)
        {
            // -1 is the result both when the query returns nothing and when any exception occurs.
            int spid = -1;
            try
            {
                string sql = string.Format("select @@spid as ID ");

                using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(connStr))
                {
                    sqlConnection.Open();
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, sqlConnection))
                    {
                        object obj = cmd.ExecuteScalar();
                        if (obj == null || obj.ToString() == string.Empty)
                        {
                            return -1;
                        }
                        return Convert.ToInt32(obj);
                    }
                }
            }
            catch (Exception)
            {
                return spid;
            }
        }

        public static bool Isso2oInit(DataRow dr)
        {
            // The server address is built separately because InitPos takes it in pieces together
            // with the name, user and decrypted password, not as a connection string.
            string dataSource = GetDataSource(dr["db_ip"].ToString(), dr["db_inst"].ToString(), dr["db_port"].ToString());
            string con = GetConStr(dr["db_ip"].ToString(), dr["db_inst"].ToString(), dr["db_port"].ToString(), dr["db_name"].ToString(), dr["db_uid"].ToString(), AppContext.DESDecrypt(dr["db_pwd"].ToString()), dr["evmetor_prod_type"].ToString());
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(con);

            // The connection stays open until InitPos returns, so the session ID passed to it
            // belongs to a session that is live during the call.
            conn.Open();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select @@spid as ID", conn);
            object spidobj = cmd.ExecuteScalar();
            if (spidobj == null || spidobj.ToString() == string.Empty)
            {
                IssO2O.spdid = -1;
            }
            IssO2O.spdid = Convert.ToInt32(spidobj);
            GLog.WriteLog("spid:" + IssO2O.spdid.ToString());
            int initresult = 0;
            // Four product type values each select a different first argument for InitPos.
            // Matching is exact and case-sensitive on the untrimmed column.
            if (dr["evmetor_prod_type"].ToString() == "e店通10")
            {
                initresult = IssO2O.InitPos("storev9", "老板助手3.0", dataSource, dr["db_name"].ToString(), dr["db_uid"].ToString(), AppContext.DESDecrypt(dr["db_pwd"].ToString()), IssO2O.spdid);
            }
            else if (dr["evmetor_prod_type"].ToString() == "商云X")
            {
                initresult = IssO2O.InitPos("hbposv10", "老板助手3.0", dataSource, dr["db_name"].ToString(), dr["db_uid"].ToString(), AppContext.DESDecrypt(dr["db_pwd"].ToString()), IssO2O.spdid);
            }
            else if (dr["evmetor_prod_type"].ToString() == "商云8")
            {
                initresult = IssO2O.InitPos("hbposv8", "老板助手3.0", dataSource, dr["db_name"].ToString(), dr["db_uid"].ToString(), AppContext.DESDecrypt(dr["db_pwd"].ToString()), IssO2O.spdid);
            }
            else if (dr["evmetor_prod_type"].ToString() == "奥凯百慧V10")
            {
                initresult = IssO2O.InitPos("okbh10", "老板助手3.0", dataSource, dr["db_name"].ToString(), dr["db_uid"].ToString(), AppContext.DESDecrypt(dr["db_pwd"].ToString()), IssO2O.spdid);
            }
            else
            {
                // Any other product type skips InitPos entirely and is reported as a successful
                // initialisation.
                conn.Close();
                IssO2O.InitSucess = true;
                return true;
            }
            conn.Close();
            // A zero from InitPos is the only result that sets IssO2O.InitSucess, and a failure
            // leaves that flag unchanged.
            if (initresult == 0)
            {
                IssO2O.InitSucess = true;
                return true;
            }
            else
            {
                // Codes 1, 2 and 3 map to general failure, trial expired and too many users. Any
                // other nonzero code is logged as unknown with its number, for example "未知问题:5".
                string reason = "未知问题:" + initresult.ToString();
                if (initresult == 1) { reason = "失败:" + initresult.ToString(); }
                else if (initresult == 2) { reason = "试用到期:" + initresult.ToString(); }
                else if (initresult == 3) { reason = "超过最大用户数:" + initresult.ToString(); }

                string ss = "初始化IssO2O失败，原因：" + reason;
                GLog.WriteLog(ss);
                return false;
            }

        }
    }
}
