using Dapper;
using Newtonsoft.Json;
using PosServer.BLL;
using PosServer.DAL;
using PosServer.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        public string GetChargeSend<T>(T request)
        {
            var reqObj = request as Request<MemberGetChargeSendRequest>;
            var response = new Response<MemberGetChargeSendResponse>();
            var o = new MemberGetChargeSendResponse();
            var lstData = new List<ChargeSend>();
            try
            {
                BLL.GetReqData(reqObj);
                if (string.IsNullOrEmpty(reqObj.ShopID) || string.IsNullOrEmpty(reqObj.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
                else
                {
                    string strConn = BLL.GetConStr(reqObj.ShopID, true, reqObj.AuthCode);
                    DataTable dtCfg = ConfigBll.SelectCfg(reqObj.ShopID);
                    if (dtCfg == null || dtCfg.Rows.Count == 0)
                    {
                        throw new Exception("未激活");
                    }
                    DataRow dr = dtCfg.Rows[0];
                    string modn = SIString.TryStr(dr["modn"]);
                    string pubKey = SIString.TryStr(dr["pub_key"]);
                    string evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
                    if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                    {
                        throw new Exception("未激活");
                    }

                    int count = 0;
                    using (var conn = DbUtility.CreateConnection(strConn))
                    {
                        string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_get_charge_send_list'";
                        count = conn.ExecuteScalar<int>(sql);
                    }

                    if (count == 0)
                    {
                        response.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_get_charge_send_list";
                        response.Code = Codes.FAILED;
                    }
                    else
                    {
                        DbUtility dbUtility = new DbUtility(strConn);

                        DbCommand dbCommand;
                        dbCommand = dbUtility.GetStoredProcCommond("pr_wxsf_get_charge_send_list");
                        dbUtility.AddInParameter(dbCommand, "@card_id", DbType.String, reqObj.Data.card_id ?? "");
                        dbUtility.AddInParameter(dbCommand, "@pageindex", DbType.String, reqObj.Data.pageindex);
                        dbUtility.AddInParameter(dbCommand, "@pagesize", DbType.String, reqObj.Data.pagesize);
                        DataTable dtReturn = dbUtility.ExecuteDataTable(dbCommand);
                        if (dtReturn != null && dtReturn.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtReturn.Rows.Count; i++)
                            {
                                DataRow item = dtReturn.Rows[i];
                                ChargeSend charge = new ChargeSend();
                                charge.acc_num = SIString.TryDec(item["acc_num"]);//余额
                                charge.begin_date = SIString.TryStr(item["begin_date"] != DBNull.Value ? Convert.ToDateTime(item["begin_date"]).ToString("yyyy-MM-dd HH:mm:ss") : "");//开始时间
                                charge.end_date = SIString.TryStr(item["end_date"] != DBNull.Value ? Convert.ToDateTime(item["end_date"]).ToString("yyyy-MM-dd HH:mm:ss") : "");//结束时间
                                charge.card_id = SIString.TryStr(item["card_id"]);//会员id
                                charge.dec_num = SIString.TryDec(item["dec_num"]);//充值赠送金额
                                charge.memo = SIString.TryStr(item["memo"]);//备注
                                charge.now_acc_num = SIString.TryDec(item["now_acc_num"]);//当前余额
                                charge.valid_flag = SIString.TryStr(item["valid_flag"]);//有效标志
                                charge.vmplan_no = SIString.TryStr(item["vmplan_no"]);//充值计划编号
                                lstData.Add(charge);
                            }
                            o.lstData = lstData;
                        }

                        response.Code = Codes.SUCCESS;
                        response.Data = o;
                        response.Message = "";
                    }
                }
            }
            catch (Exception ex)
            {
                response.Code = Codes.FAILED;
                response.Message = "异常：" + ex.Message;
                GLog.WriteLog(reqObj.ShopID, $"-->获取赠送金额{reqObj.Data.card_id} 异常：" + ex.Message + "\n");
            }
            DataContractJsonSerializer serialize = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream memoryStream = new MemoryStream())
            {
                serialize.WriteObject(memoryStream, response);
                memoryStream.Flush();
                return Encoding.UTF8.GetString(memoryStream.ToArray(), 0, (int)memoryStream.Length);
            }
        }

        public string GetChargeSendSum<T>(T request)
        {
            var reqObj = request as Request<MemberGetChargeSendSumRequest>;
            var response = new Response<MemberGetChargeSendSumResponse>();
            var o = new MemberGetChargeSendSumResponse();
            try
            {
                BLL.GetReqData(reqObj);
                if (string.IsNullOrEmpty(reqObj.ShopID) || string.IsNullOrEmpty(reqObj.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }
                else
                {
                    string strConn = BLL.GetConStr(reqObj.ShopID, true, reqObj.AuthCode);
                    DataTable dtCfg = ConfigBll.SelectCfg(reqObj.ShopID);
                    if (dtCfg == null || dtCfg.Rows.Count == 0)
                    {
                        throw new Exception("未激活");
                    }
                    DataRow dr = dtCfg.Rows[0];
                    string modn = SIString.TryStr(dr["modn"]);
                    string pubKey = SIString.TryStr(dr["pub_key"]);
                    string evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
                    if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                    {
                        throw new Exception("未激活");
                    }

                    int count = 0;
                    using (var conn = DbUtility.CreateConnection(strConn))
                    {
                        string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_get_charge_sendsum'";
                        count = conn.ExecuteScalar<int>(sql);
                    }

                    if (count == 0)
                    {
                        response.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_get_charge_sendsum";
                        response.Code = Codes.FAILED;
                    }
                    else
                    {
                        DbUtility dbUtility = new DbUtility(strConn);

                        DbCommand dbCommand;
                        dbCommand = dbUtility.GetStoredProcCommond("pr_wxsf_get_charge_sendsum");
                        dbUtility.AddInParameter(dbCommand, "@card_id", DbType.String, reqObj.Data.card_id ?? "");
                        DataTable dtReturn = dbUtility.ExecuteDataTable(dbCommand);
                        if (dtReturn != null && dtReturn.Rows.Count > 0)
                        {
                            o.send_sum = SIString.TryDec(dtReturn.Rows[0][0]);//返回本次消费的充值赠送金额的总和
                        }

                        response.Code = Codes.SUCCESS;
                        response.Data = o;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Code = Codes.FAILED;
                response.Message = "异常：" + ex.Message;
                GLog.WriteLog(reqObj.ShopID, $"-->获取可用赠送金额总额{reqObj.Data.card_id} 异常：" + ex.Message + "\n");
            }
            DataContractJsonSerializer serialize = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream memoryStream = new MemoryStream())
            {
                serialize.WriteObject(memoryStream, response);
                memoryStream.Flush();
                return Encoding.UTF8.GetString(memoryStream.ToArray(), 0, (int)memoryStream.Length);
            }
        }

        public string AllSalemanSaletask<T>(T request)
        {
            var reqObj = request as Request<MemberAllSalemanSaletaskRequest>;
            var response = new Response<MemberAllSalemanSaletaskResponse>();
            var o = new MemberAllSalemanSaletaskResponse();

            BLL.GetReqData(reqObj);
            if (string.IsNullOrEmpty(reqObj.ShopID) || string.IsNullOrEmpty(reqObj.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            else
            {
                string strConn = BLL.GetConStr(reqObj.ShopID, true, reqObj.AuthCode);
                DataTable dtCfg = ConfigBll.SelectCfg(reqObj.ShopID);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    throw new Exception("未激活");
                }
                DataRow dr = dtCfg.Rows[0];
                string modn = SIString.TryStr(dr["modn"]);
                string pubKey = SIString.TryStr(dr["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                {
                    throw new Exception("未激活");
                }

                int count = 0;
                using (var conn = DbUtility.CreateConnection(strConn))
                {
                    string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_market_saletask'";
                    count = conn.ExecuteScalar<int>(sql);
                }

                if (count == 0)
                {
                    response.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_market_saletask";
                }
                else
                {
                    try
                    {
                        // Dapper操作
                        using (var conn = DbUtility.CreateConnection(strConn))
                        {
                            o.lstData = conn.Query<SalemanSaletaskitem>("dbo.pr_wxsf_market_saletask", new { pageIndex = reqObj.Data.pageIndex, pageSize = reqObj.Data.pageSize, branchNoList = reqObj.Data.branchNoList }, commandTimeout: 10, commandType: CommandType.StoredProcedure).ToList();
                        }
                        response.Code = Codes.SUCCESS;
                        response.Data = o;
                    }
                    catch (Exception ex)
                    {
                        response.Code = Codes.FAILED;
                        response.Message = ex.Message;
                    }
                }
            }

            DataContractJsonSerializer serialize = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream memoryStream = new MemoryStream())
            {
                serialize.WriteObject(memoryStream, response);
                memoryStream.Flush();
                return Encoding.UTF8.GetString(memoryStream.ToArray(), 0, (int)memoryStream.Length);
            }
        }
        public string SalemanSaletask<T>(T request)
        {
            var reqObj = request as Request<MemberSalemanSaletaskRequest>;
            var response = new Response<MemberSalemanSaletaskResponse>();
            var o = new MemberSalemanSaletaskResponse();

            BLL.GetReqData(reqObj);
            if (string.IsNullOrEmpty(reqObj.ShopID) || string.IsNullOrEmpty(reqObj.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            else
            {
                string strConn = BLL.GetConStr(reqObj.ShopID, true, reqObj.AuthCode);
                DataTable dtCfg = ConfigBll.SelectCfg(reqObj.ShopID);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    throw new Exception("未激活");
                }
                DataRow dr = dtCfg.Rows[0];
                string modn = SIString.TryStr(dr["modn"]);
                string pubKey = SIString.TryStr(dr["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                {
                    throw new Exception("未激活");
                }

                int count = 0;
                using (var conn = DbUtility.CreateConnection(strConn))
                {
                    string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_market_saleman_saletask'";
                    count = conn.ExecuteScalar<int>(sql);
                }

                if (count == 0)
                {
                    response.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_market_saleman_saletask";
                }
                else
                {
                    try
                    {
                        // Dapper操作
                        using (var conn = DbUtility.CreateConnection(strConn))
                        {
                            o = conn.QueryFirstOrDefault<MemberSalemanSaletaskResponse>("dbo.pr_wxsf_market_saleman_saletask", new { saleman_id = reqObj.Data.SaleManId }, commandTimeout: 10, commandType: CommandType.StoredProcedure);
                        }
                        response.Code = Codes.SUCCESS;
                        response.Data = o;
                    }
                    catch (Exception ex)
                    {
                        response.Code = Codes.FAILED;
                        response.Message = ex.Message;
                    }
                }
            }

            DataContractJsonSerializer serialize = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream memoryStream = new MemoryStream())
            {
                serialize.WriteObject(memoryStream, response);
                memoryStream.Flush();
                return Encoding.UTF8.GetString(memoryStream.ToArray(), 0, (int)memoryStream.Length);
            }
        }

        public string TeturnOffVoucher<T>(T request)
        {
            var reqObj = request as Request<MemberTeturnOffVoucherRequest>;
            var response = new Response<MemberTeturnOffVoucherResponse>();
            var o = new MemberTeturnOffVoucherResponse();

            BLL.GetReqData(reqObj);
            if (string.IsNullOrEmpty(reqObj.ShopID) || string.IsNullOrEmpty(reqObj.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            else
            {
                string strConn = BLL.GetConStr(reqObj.ShopID, true, reqObj.AuthCode);
                DataTable dtCfg = ConfigBll.SelectCfg(reqObj.ShopID);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    throw new Exception("未激活");
                }
                DataRow dr = dtCfg.Rows[0];
                string modn = SIString.TryStr(dr["modn"]);
                string pubKey = SIString.TryStr(dr["pub_key"]);
                string evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
                {
                    throw new Exception("未激活");
                }

                int count = 0;
                using (var conn = DbUtility.CreateConnection(strConn))
                {
                    string sql = "select COUNT(*) from sysobjects where name ='pr_wxsf_orderback_return_giftcert'";
                    count = conn.ExecuteScalar<int>(sql);
                }

                if (count == 0)
                {
                    response.Message = "当前线下版本不支持此功能，缺少存储过程pr_wxsf_orderback_return_giftcert";
                }
                else
                {
                    try
                    {
                        // Dapper操作
                        using (var conn = DbUtility.CreateConnection(strConn))
                        {
                            o = conn.QueryFirstOrDefault<MemberTeturnOffVoucherResponse>("dbo.pr_wxsf_orderback_return_giftcert", new { orderno = reqObj.Data.orderno, giftcert_no = reqObj.Data.giftcert_no }, commandTimeout: 10, commandType: CommandType.StoredProcedure);
                        }
                        response.Code = SIString.TryInt(o.code);
                        response.Message = o.message;
                    }
                    catch (Exception ex)
                    {
                        response.Code = Codes.FAILED;
                        response.Message = ex.Message;
                    }
                }
            }

            DataContractJsonSerializer serialize = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream memoryStream = new MemoryStream())
            {
                serialize.WriteObject(memoryStream, response);
                memoryStream.Flush();
                return Encoding.UTF8.GetString(memoryStream.ToArray(), 0, (int)memoryStream.Length);
            }
        }

        public String cstext()
        {
            return "";
        }



        #region MemberYunMethod
        public static string AuthenticationAES(object obj, string serverUrl, string url)
        {
            try
            {
                #region 参数缓存读取
                int MerchantId1 = Member_Yun.MerchantId;
                string MerchantKey1 = Member_Yun.MerchantKey;
                string PrivateSecretOffset1 = Member_Yun.PrivateSecretOffset;
                string EvmetorYunVipUrl = Member_Yun.YunVipUrl;
                JsonSerializerSettings setting = new JsonSerializerSettings();
                setting.NullValueHandling = NullValueHandling.Ignore;
                string keyNew = MerchantKey1;//秘钥
                string PrivateSecretOffset = PrivateSecretOffset1;//偏移量
                #endregion
                if (MerchantId1 != 0 && !string.IsNullOrEmpty(keyNew) && !string.IsNullOrEmpty(PrivateSecretOffset) && !string.IsNullOrEmpty(EvmetorYunVipUrl))
                {
                    var set = new AesInfoDTO();
                    string aesData = EncodeAES(JsonConvert.SerializeObject(new CommDataVip
                    {
                        branchNo = Member_Yun.BranchNo,
                        dataPermissionFlag = 1,
                        dataBranchNoArr = "",
                        appSoftwareNo = "sxposflag10",
                        paramData = obj,
                    }, Formatting.Indented, setting), keyNew, PrivateSecretOffset);
                    set.merchantId = MerchantId1;
                    set.data = aesData;
                    string strReturn = Post(JsonConvert.SerializeObject(set), $"{EvmetorYunVipUrl}/{serverUrl}/{url}");
                    return strReturn;
                }
                return null;
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                return null;
            }
        }
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="text"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string EncodeAES(string text, string key, string iv)
        {
            RijndaelManaged rijndaelManaged = new RijndaelManaged()
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128
            };
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            rijndaelManaged.Key = keyBytes;
            rijndaelManaged.IV = Encoding.UTF8.GetBytes(iv);
            ICryptoTransform cTransform = rijndaelManaged.CreateEncryptor();
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="text"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string DecodeAES(string text, string key, string iv)
        {
            RijndaelManaged rijndaelManaged = new RijndaelManaged()
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128
            };
            byte[] encryptedData = Convert.FromBase64String(text);
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            rijndaelManaged.Key = keyBytes;
            rijndaelManaged.IV = Encoding.UTF8.GetBytes(iv);
            ICryptoTransform transform = rijndaelManaged.CreateDecryptor();
            byte[] outArray = transform.TransformFinalBlock(encryptedData, 0, encryptedData.Length);
            string result = Encoding.UTF8.GetString(outArray);
            return result;
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="encryptedValue"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string DESDecrypt(string encryptedValue, string key)
        {
            if (string.IsNullOrEmpty(encryptedValue)) return "";
            try
            {
                key = key + "12345678";
                var iv = key + "12345678";
                key = key.Substring(0, 8);
                iv = iv.Substring(0, 8);
                var serviceProvider = new DESCryptoServiceProvider
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    IV = Encoding.UTF8.GetBytes(iv)
                };
                var transform = serviceProvider.CreateDecryptor();
                var inputBuffer = Convert.FromBase64String(encryptedValue);
                var mStream = new MemoryStream();  //返回字节数组
                var cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write);
                cStream.Write(inputBuffer, 0, inputBuffer.Length);
                cStream.FlushFinalBlock();
                cStream.Close();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                // ignored
            }

            return "";
        }

        public static string Post(string data, string serviceUrl)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl);
                Byte[] bs = Encoding.GetEncoding("UTF-8").GetBytes(data);
                request.Method = "POST";
                request.ContentLength = bs.Length;//每次都会变，如果用常量的话就是第一次请求所使用的长度，量大后会报错400
                request.ContentType = "application/json;charset=UTF-8";
                request.MaximumAutomaticRedirections = 1;
                request.AllowAutoRedirect = true;
                //获取POST内容请求流
                Stream reqstream = request.GetRequestStream();
                //POST输出指数据
                reqstream.Write(bs, 0, bs.Length);
                //关闭缓冲区
                reqstream.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                string strback = sr.ReadToEnd();
                sr.Close();
                response.Close();
                return strback;
            }
            catch (Exception ex)
            {
                GLog.WriteLog("POST", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Get请求
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string Get(string uri)
        {
            try
            {
                string url = string.Format("{0}/{1}", "https://storeapi.example/member/system-service", uri);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
                string strback = sr.ReadToEnd();
                sr.Close();
                response.Close();
                return strback;
            }
            catch (Exception ex)
            {
                GLog.WriteLog("GET", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 时间戳转为C#格式时间
        /// </summary>
        /// <param name="TimeStamp">Unix时间戳格式</param>
        /// <returns>C#格式时间</returns>
        public static DateTime GetTime(long TimeStamp)
        {
            try
            {
                DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
                return dateTimeStart.AddTicks(TimeStamp * 10000);
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), "日期" + TimeStamp.ToString() + "转换失败，错误原因：" + ex.Message);
                return DateTime.Now;
            }
        }

        public void InitSystem(string UserId)
        {
            DataTable dt = ConfigBll.SelectCfg(UserId);
            if (dt == null || dt.Rows.Count == 0)
            {
                throw new Exception("此shopid在助手中没有找到相应配置:" + UserId + ".计算机名：" + Environment.MachineName);
            }
            DataRow dr = dt.Rows[0];
            string decPass = string.Empty;
            if (!string.IsNullOrEmpty(dr["db_pwd"].ToString()))
            {
                decPass = AppContext.DESDecrypt(dr["db_pwd"].ToString());
            }
            DbUtility dbUtility = new DbUtility(BLL.GetConStr(dr["db_ip"].ToString(), dr["db_inst"].ToString(), dr["db_port"].ToString(), dr["db_name"].ToString(), dr["db_uid"].ToString(), decPass, dr["evmetor_prod_type"].ToString()));

            #region 参数缓存读取
            string sql = "select sys_var_value from t_sys_system where sys_var_id = '{0}'";
            var sql1 = string.Format(sql, "merchantId");
            DbCommand sqlCommond = dbUtility.GetSqlStringCommond(sql1);
            var result = dbUtility.ExecuteScalar(sqlCommond);
            MerchantId = SIString.TryInt(result);

            sql1 = string.Format(sql, "merchantKey_third");
            sqlCommond = dbUtility.GetSqlStringCommond(sql1);
            result = dbUtility.ExecuteScalar(sqlCommond);
            MerchantKey = IssO2O.KeyDecrypt2019(dr["db_ip"].ToString() + dr["db_inst"].ToString() + dr["db_port"].ToString(), dr["db_name"].ToString(),
                SIString.TryStr(result));

            sql1 = string.Format(sql, "privateSecretOffset_third");
            sqlCommond = dbUtility.GetSqlStringCommond(sql1);
            result = dbUtility.ExecuteScalar(sqlCommond);
            PrivateSecretOffset = IssO2O.KeyDecrypt2019(dr["db_ip"].ToString() + dr["db_inst"].ToString() + dr["db_port"].ToString(), dr["db_name"].ToString(),
                SIString.TryStr(result));


            sql1 = string.Format(sql, "VipUrl");
            sqlCommond = dbUtility.GetSqlStringCommond(sql1);
            result = dbUtility.ExecuteScalar(sqlCommond);
            YunVipUrl = SIString.TryStr(result);
            if (string.IsNullOrEmpty(YunVipUrl))//如果没有设置，则默认为真环境
            {
                YunVipUrl = "http://dev.example";
            }
            else
            {
                YunVipUrl = DESDecrypt(YunVipUrl, "");
            }

            sql1 = string.Format(sql, "g_branch_no");
            sqlCommond = dbUtility.GetSqlStringCommond(sql1);
            result = dbUtility.ExecuteScalar(sqlCommond);
            BranchNo = SIString.TryStr(result);
            #endregion
            ShopParams[UserId] = Tuple.Create(MerchantId, MerchantKey, PrivateSecretOffset, YunVipUrl, BranchNo);
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetTimeStamp(DateTime? dateTime = null)
        {
            var time = DateTime.Now;
            if (dateTime != null && dateTime.HasValue)
            {
                time = dateTime.Value;
            }
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            long timeStamp = (time.Ticks - dateTimeStart.Ticks) / 10000;
            return timeStamp.ToString();
        }
        #endregion

        #region YunVip
        //接收实体
        public class AesInfoDTO
        {
            public long merchantId { get; set; }
            public string data { get; set; }
        }
        //请求参数
        public class CommDataVip
        {
            public string branchNo { set; get; }    //组织编号
            public string appSoftwareNo { set; get; }//客户端应用软件编号
            public int dataPermissionFlag { set; get; }//数据权限标识 0:表示数据仅属于当前组织 1:标识数据属于当前组织阶层中的所有组织
            public string dataBranchNoArr { set; get; }//指定字符串数组类型数据的组织列表
            public object paramData { set; get; }

        }
        //返回参数
        public class ReYunVipBaseDto
        {
            public int returnCode { get; set; }
            public string message { get; set; }
        }
        public class ReVipDataInfo : ReYunVipBaseDto
        {
            public object dataInfo { get; set; }
        }
        public class ReVipDiscontVO : ReVipDataInfo
        {
            public VipDiscontVO dataInfo { get; set; }
        }
        //返回参数
        public class VipDiscontVO
        {
            /**销售方式编号
             * 1 计划内促销
             * 2 日常促销
             * 3 楼层活动促销
             * 4 会员优惠
             * 5 让利
             * 6 满一飞返
             * 7 品牌折扣
             * 10 推荐折检
             * 11 会员专享价
             * 12 满赠
             * 16 活动专享价
             * 18 电子优惠卷
             * 27 超级返券
             * 28 累计赠送
             * 29 组合商品
             * 30 商品套装
             * 31 买商品送商品
             * 32 积分加鸡蛋
             * 33 综合券
             * 34 兑换券
             * 35 子券
             * 36 营销激励
             * 37 线下券购卷送卷
             */
            public string sale_way { set; get; }
            public decimal discont { set; get; }//折扣比例, 0.50 即5折
            public string type_name { set; get; }//卡类名称

        }

        public class ReVipInfoListVO : ReVipDataInfo
        {
            public List<VipInfoVO> dataInfo { get; set; }
        }
        public class ReVipInfoVO : ReVipDataInfo
        {
            public VipInfoVO dataInfo { get; set; }
        }
        public class VipInfoVO
        {
            /** 卡号*/
            public string cardNo { set; get; }
            /** 卡面号*/
            public string cardFaceNo { set; get; }
            /** 办卡门店编号    */
            public string branchNo { set; get; }
            /** 办卡门店名称    */
            public string branchName { set; get; }
            /** 办卡门店Id    */
            public long branchId { set; get; }
            /** 是否绑定实体卡1：是；0：否；    */
            public int bindRealCard { set; get; }
            /** 会员虚卡办理人    */
            public string createdBy { set; get; }

            public string createdTime { set; get; }
            /** 逻辑删除标记 1:删除 0未删除	*/
            public int deleted { set; get; }

            /** 会员记录唯一编号	*/
            public long id { set; get; }
            /** 截至日期	*/
            public string endDate { set; get; }
            /** 级别编号	*/
            public long levelId { set; get; }
            /** 级别名称	*/
            public string levelName { set; get; }
            /** 级别编号	*/
            public string levelNo { set; get; }
            /** 会员手机号	*/
            public string memberAccount { set; get; }

            /** 操作人id	*/
            public string operateId { set; get; }
            /** 操作日期	*/
            public string operateDate { set; get; }
            /** 父卡号	*/
            public string parentCardNo { set; get; }
            /** 密码	*/
            public string password { set; get; }
            /** 推荐人	*/
            public string recommendId { set; get; }
            /** 备注	*/
            public string remark { set; get; }
            /** 加密盐	*/
            public string salt { set; get; }
            /** 起始日期	*/
            public string startDate { set; get; }
            /** 修改人	*/
            public string updatedBy { set; get; }
            /** 修改时间	*/
            public string updatedTime { set; get; }
            /** 限制申请条数	*/
            public int limitQuantity { set; get; }
            /** 会员金额	*/
            public int memberFee { set; get; }
            /** 会员ID	*/
            public long memberId { set; get; }
            /** 会员来源	*/
            public int memberSource { set; get; }
            /** 商户ID	*/
            public long merchantId { set; get; }
            /** 父卡ID	*/
            public long parentCardId { set; get; }
            /** 会员卡状态；0: 正常；1: 挂失 2: 过期；3: 停用；	*/
            public int status { set; get; }
        }
        public class ReVipInfoDetail : ReYunVipBaseDto
        {
            public VipInfoDto dataInfo { get; set; }
        }
        public partial class VipInfoDto
        {

            /**
             * 是否绑定实体卡
             */
            public int bindRealCard { get; set; }

            /**
             * 出生日期类型（0-阳历，1-阴历）
             */
            public int birthFlag { get; set; }

            /**
             * 籍贯地
             */
            public string birthPlace { get; set; }

            /**
             * 血型
             */
            public string bloodType { get; set; }

            /**
             * 办卡门店ID
             */
            public long branchId { get; set; }

            /**
             * 办卡门店名称
             */
            public string branchName { get; set; }

            /**
             * 办卡门店编号
             */
            public string branchNo { get; set; }

            /**
             * 卡面号
             */
            public string cardFaceNo { get; set; }

            /**
             * 卡号
             */
            public string cardNo { get; set; }

            /**
             * 证件信息
             */
            public string certNo { get; set; }

            /**
             * 证件类型
             */
            public int certType { get; set; }

            /**
             * 工作单位
             */
            public string company { get; set; }

            /**
             * 单位电话
             */
            public string companyTel { get; set; }

            /**
             * 创建人
             */
            public string createdBy { get; set; }

            /**
             * 创建时间
             */
            public string createdTime { get; set; }

            /**
             * 学历
             */
            public string degree { get; set; }

            /**
             * 是否逻辑删除
             */
            public int deleted { get; set; }

            /**
             * 职务
             */
            public string duty { get; set; }

            /**
             * 邮箱
             */
            public string email { get; set; }

            /**
             * 截至日期
             */
            public string endDate { get; set; }
        }
        #endregion
    }
}
