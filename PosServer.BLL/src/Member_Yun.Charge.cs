/*
 * Handles a stored-value card recharge or spend for a cloud member, and also maps a member data
 * row to a registration response. Charge reads the shop's config row, decrypts the RSA-packed
 * payload into the order fields, and runs member checks before it opens one local transaction.
 * Inside that transaction it records the order key, writes an intermediate row when no flow record
 * exists yet, and recomputes the encrypted balance. It then posts a finance order to the cloud
 * member service and marks the local order. Every exit, success or failure, jumps to the
 * ReturnJson label, which serializes the Response object into a UTF-8 JSON string.
 */
using Dapper;
using Newtonsoft.Json;
using PosServer.DAL;
using PosServer.Model;

using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
namespace PosServer.BLL
{
    ///<summary>
    ///会员接口(对接云会员)
    ///</summary>
    public partial class Member_Yun  
    {
        /// <summary>
        /// DataRow转换IEntity1
        /// </summary>
        /// <param name="row"></param>
        public MemberRegResponse DataRowToIEntity1(System.Data.DataRow row)
        {
            // Builds the response straight from the row's columns; the phone comes from vip_tel
            // and the email from vip_email, so the row must carry these exact column names or the
            // indexer throws.
            return new MemberRegResponse
            {
                card_id = row["card_id"].TryStr(),
                vip_name = row["vip_name"].TryStr(),
                vip_sex = row["vip_sex"].TryStr(),
                mobile =  row["vip_tel"].TryStr(),
                email = row["vip_email"].TryStr(),
                birthday = row["birthday"].TryStr()
            };
        }

        /// <summary>
        /// 会员储值
        /// </summary>
        /// <param name="request">Request中T需是 base_wxsf_member_save_list</param>
        /// <returns></returns>
        public String Charge<T>(T request)
        {
            // T is used only through this cast, and everything below reads req, so callers must
            // pass a Request<MemberChargeRequest>.
            var req = request as Request<MemberChargeRequest>;
            // Each early exit below sets Code and Message on this object and then jumps to
            // ReturnJson, so this object is the only thing the caller ever receives.
            var response = new Response<MemberChargeResponse>();
            BLL.GetReqData(req);

            // A blank or whitespace-only ShopID throws here instead of returning JSON, because
            // this runs before any of the goto-based error handling.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            //返回数据源
            var servConStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            // The first config row supplies pub_key, the product type and the db_ip, db_inst,
            // db_port and db_name values used later to reach the balance encryption routines.
            DataTable dt_cfg = ConfigBll.SelectCfg(req.ShopID);
            if (dt_cfg == null || dt_cfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var drAuth = dt_cfg.Rows[0];
            var pub_key = drAuth["pub_key"].TryStr();
            var evmetor_prod_type = drAuth["evmetor_prod_type"].TryStr();//收银系统版本
            // An empty public key is treated the same as having no config row: the shop counts as
            // not activated and the method throws.
            if (string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }
            // dt is the same table as dt_cfg; only its first row is read when the data source is
            // built.
            DataTable dt = dt_cfg;
            // Both oper_type and request_data must be present before decryption is tried;
            // oper_type "1" is handled below as a spend and "0" as a recharge.
            if (string.IsNullOrEmpty(req.Data.oper_type))
            {
                response.Code = Codes.FAILED;
                response.Message = "oper_type为空";
                goto ReturnJson;
            }

            if (string.IsNullOrEmpty(req.Data.request_data))
            {
                response.Code = Codes.FAILED;
                response.Message = "request_data为空";
                goto ReturnJson;
            }

            try
            {
                // The decrypted text is split on newlines into six fields in a fixed order:
                // flow_no, card_id, amt, openid, wx_flow_no, card_pwd. For example, a third line
                // of "50.00" sets amt to 50.00. A payload with fewer than six lines throws on
                // indexing, and the catch below handles that.
                string[] request_data_list = RsaHelper.DecryptString(pub_key, req.Data.request_data).Split('\n');
                req.Data.flow_no = request_data_list[0];
                req.Data.card_id = request_data_list[1];
                req.Data.amt = request_data_list[2].TryDec();
                req.Data.openid = request_data_list[3];
                req.Data.wx_flow_no = request_data_list[4];
                req.Data.card_pwd = request_data_list[5];
            }
            catch (Exception rsaEx)
            {
                // This catch sets only the Message; the log entry joins the exception message with
                // any inner exception message under the shop id.
                response.Message = "解密失败";
                var erMsg = "mem charge :" + rsaEx.Message;
                if (rsaEx.InnerException != null) erMsg = erMsg + " inner :" + rsaEx.InnerException.Message;
                GLog.WriteLog(req.ShopID, erMsg);
                goto ReturnJson;
            }

            // The IssO2O initialization flag is checked only when the product type is sxposv8
            // (compared case-insensitively); other product types go ahead even if that
            // initialization failed.
            if ((IssO2O.InitSucess == false) && evmetor_prod_type.ToLower() == "sxposv8")//初始化未成功
            {
                response.Code = Codes.FAILED;
                response.Message = "IssO2O初始化未成功";
                goto ReturnJson;
            }
            // The connection of this DbUtility is the one the transaction below is opened on, so
            // every command that takes servTran must come from servDb.
            var servDb = new DbUtility(servConStr);
            //检查输入参数
            if (!CheckVipOpenID(req.Data.card_id, req.Data.openid))
            {
                response.Code = Codes.FAILED;
                response.Message = "此会员未注册或未绑定";
                goto ReturnJson;
            }
            if (!CheckMemberSave(servConStr, req.Data.card_id))
            {
                response.Code = Codes.FAILED;
                response.Message = "无法确定此会员卡是否启用了储值";
                goto ReturnJson;
            }
            if (!CheckMemberStatus(servConStr, "1", req.Data.card_id))
            {
                response.Code = Codes.FAILED;
                response.Message = "此会员卡状态或储值有效期无效";
                goto ReturnJson;
            }

            #region 本地订单处理

            // All writes below share servTran. Every failure path rolls it back before jumping
            // out, and it is committed only at the end or after a cloud success whose local status
            // update failed.
            using (var servTran = new Trans(servDb.connection))
            {
                try
                {
                    // If the table wsd_orderno_check exists, the order key is inserted into it; if
                    // not, the batch returns without doing anything. The catch at the bottom
                    // reports SUCCESS for any exception whose message contains IX_wsd_orderno.
                    string normCheck = "if EXISTS (select 1 from sysobjects where name ='wsd_orderno_check')\r\n" +
                                            "                                begin\r\n" +
                                            "\t                                insert into wsd_orderno_check values(@orderno)\r\n" +
                                            "                                end\t\r\n" +
                                            "                                else\r\n" +
                                            "                                begin\r\n" +
                                            "                                return;\r\n" +
                                            "                                end";
                    DbCommand servNormCheck = servDb.GetSqlStringCommond(normCheck);
                    // The key is flow_no followed by oper_type; for example, flow "F001" gives
                    // "F0010" for a recharge and "F0011" for a spend, so the two operations on one
                    // flow number get different keys.
                    servDb.AddInParameter(servNormCheck, "@orderno", DbType.String, req.Data.flow_no + req.Data.oper_type);
                    servDb.ExecuteNonQuery(servNormCheck, servTran);

                    // The balance row is read once here and reused by the spend sufficiency check
                    // and by both balance recomputation branches; an empty result stops the whole
                    // operation.
                    DataTable dt_balance = pr_wxsf_member_balance_query(servConStr, req.Data.card_id);
                    if (dt_balance == null || dt_balance.Rows.Count == 0)
                    {
                        response.Code = Codes.FAILED;
                        response.Message = "无法查询此会员卡余额";
                        servTran.RollBack();
                        goto ReturnJson;
                    }
                    string strBalance = "";
                    Decimal de_Balance = 0;
                    String enBalance = "";
                    Decimal de_enBalance = 0;

                    //先查询是否已经充值，防止重复充值

                    DataTable dt_query = null;

                    // Query type "1" looks for an existing flow record for this flow number and
                    // operation; when it finds rows, the sufficiency check and the intermediate
                    // write are skipped.
                    DbCommand commsqlquery = servDb.GetStoredProcCommond("pr_wxsf_member_charge_query");
                    servDb.AddInParameter(commsqlquery, "@query_type", DbType.String, "1");
                    servDb.AddInParameter(commsqlquery, "@flow_no", DbType.String, req.Data.flow_no);
                    servDb.AddInParameter(commsqlquery, "@oper_type", DbType.String, req.Data.oper_type);
                    servDb.AddInParameter(commsqlquery, "@is_proc", DbType.String, "1");

                    dt_query = servDb.ExecuteDataTable(commsqlquery, servTran);

                    // The server address comes from the config's db_ip, db_inst and db_port, and
                    // the decrypt and encrypt routines receive it together with db_name.
                    string dataSource = BLL.GetDataSource(dt.Rows[0]["db_ip"].ToString(), dt.Rows[0]["db_inst"].ToString(), dt.Rows[0]["db_port"].ToString());
                    //若无流水记录
                    if (dt_query == null || dt_query.Rows.Count == 0)
                    {
                        //if消费时余额不足,直接返回
                        if (req.Data.oper_type == "1")
                        {
                            if (dt_balance == null || dt_balance.Rows.Count == 0)
                            {
                                response.Code = Codes.FAILED;
                                response.Message = "无法查询此会员卡余额";
                                servTran.RollBack();
                                goto ReturnJson;
                            }
                            // The card password is checked only for spends (oper_type "1"), and
                            // only after the balance row has been confirmed.
                            if (!CheckVipPWD(req.Data.card_id, req.Data.card_pwd))
                            {
                                response.Code = Codes.FAILED;
                                response.Message = "密码错误";
                                servTran.RollBack();
                                goto ReturnJson;
                            }
                            Decimal balance = 0;
                            // Here issabmyv7 is compared exactly as stored, while sxposv8
                            // elsewhere is compared after ToLower, so differently cased values
                            // choose different decrypt routines in different places.
                            if (dt_cfg != null && dt_cfg.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                            {
                                balance = IssO2O.AmountDecrypt2019(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), dt_balance.Rows[0]["balance"].ToString()).TryDec();
                            }
                            else
                            {
                                balance = MemAmountDecrypt(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), dt_balance.Rows[0]["balance"].ToString(), evmetor_prod_type, servConStr).TryDec();
                            }

                            // The absolute value of the amount is used, so a spend of -50 against
                            // a balance of 30 is still rejected (30 - 50 < 0).
                            if (balance - Math.Abs(req.Data.amt) < 0)
                            {
                                response.Code = Codes.FAILED;
                                response.Message = "会员卡余额不足";
                                servTran.RollBack();
                                goto ReturnJson;
                            }
                        }

                        bool hasReceiptAmt = false;
                        // Counts the @receipt_amt parameter of the intermediate-write procedure in
                        // syscolumns, so the receipt amount is passed only when the procedure
                        // declares it.
                        String sql = "select count(1) from syscolumns where id = object_id('pr_wxsf_member_charge_write_mid') and name = '@receipt_amt'";
                        DbCommand command = servDb.GetSqlStringCommond(sql);
                        // A null or non-numeric scalar falls back to 0, which leaves the receipt
                        // amount out.
                        var result = PosServer.BLL.SIString.TryInt(servDb.ExecuteScalar(command, servTran),0);
                        if(result>0)
                        {
                            hasReceiptAmt = true;
                        }

                        DbCommand comm = null;
                        comm = servDb.GetStoredProcCommond("pr_wxsf_member_charge_write_mid");
                        servDb.AddInParameter(comm, "@flow_no", DbType.String, req.Data.flow_no);
                        servDb.AddInParameter(comm, "@card_id", DbType.String, req.Data.card_id);
                        servDb.AddInParameter(comm, "@oper_type", DbType.String, req.Data.oper_type);
                        servDb.AddInParameter(comm, "@amt", DbType.Decimal, req.Data.amt);
                        // Null wx_flow_no and branch_no values are passed as empty strings rather
                        // than as nulls.
                        servDb.AddInParameter(comm, "@wx_flow_no", DbType.String, (req.Data.wx_flow_no == null) ? "" : req.Data.wx_flow_no);
                        servDb.AddInParameter(comm, "@branch_no", DbType.String, (req.Data.branch_no == null) ? "" : req.Data.branch_no);
                        servDb.AddInParameter(comm, "@is_proc", DbType.String, "0");
                        if(hasReceiptAmt)
                        {
                            servDb.AddInParameter(comm, "@receipt_amt", DbType.Decimal, req.Data.receipt_amt);
                        }

                        // The operation time defaults to now. A non-empty oper_date that
                        // DateTime.TryParse accepts replaces it, and either value is sent in
                        // yyyy-MM-dd HH:mm:ss form.
                        String operDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        DateTime operDate2 = DateTime.Now;
                        if(!string.IsNullOrEmpty(req.Data.oper_date) && DateTime.TryParse(req.Data.oper_date,out operDate2))
                        {
                            operDate = operDate2.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        servDb.AddInParameter(comm, "@oper_date", DbType.String, operDate);
                        // Zero or fewer affected rows counts as a failed intermediate write and
                        // rolls back the order key insert as well.
                        if (servDb.ExecuteNonQuery(comm, servTran) <= 0)
                        {
                            response.Code = Codes.FAILED;
                            response.Message = "写入中间表失败";
                            servTran.RollBack();
                            goto ReturnJson;
                        }
                    }
                    // Query type "0" is run whether or not the write above happened. If it returns
                    // rows, the balance step and the cloud post are skipped entirely, and the
                    // method commits and reports SUCCESS.
                    DbCommand commsql = servDb.GetStoredProcCommond("pr_wxsf_member_charge_query");
                    servDb.AddInParameter(commsql, "@query_type", DbType.String, "0");
                    servDb.AddInParameter(commsql, "@flow_no", DbType.String, req.Data.flow_no);
                    servDb.AddInParameter(commsql, "@oper_type", DbType.String, req.Data.oper_type);
                    servDb.AddInParameter(commsql, "@is_proc", DbType.String, "1");
                    DataTable dt1 = servDb.ExecuteDataTable(commsql, servTran);

                    //交易记录写入中间表后，需要更新余额表，同时要写入云平台
                    if (dt1 == null || dt1.Rows.Count == 0)
                    {
                        // The product type decides how the balance is encrypted. sxposv8 uses
                        // MemAmountDecrypt/Encrypt, and issabmyv7 uses the 2019 routines. Any other
                        // type skips the balance step and goes straight to the cloud post.
                        if (evmetor_prod_type.ToLower()== "sxposv8")
                        {
                            // For a spend, the new balance is the decrypted balance minus amt (not
                            // its absolute value); for example, 100 - 30 gives 70, which is then
                            // encrypted.
                            if (req.Data.oper_type == "1")
                            {
                                if (dt_balance == null || dt_balance.Rows.Count == 0)
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "无法查询此会员卡余额";
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }
                                try
                                {
                                    strBalance = dt_balance.Rows[0]["balance"].ToString();
                                    de_Balance = MemAmountDecrypt(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), strBalance, evmetor_prod_type, servConStr).TryDec();
                                }
                                catch (Exception ex)
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "无法取得会员卡余额" + ex.Message;
                                    GLog.WriteLog(req.ShopID, response.Message);
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }
                                de_enBalance = de_Balance - req.Data.amt;
                                enBalance = MemAmountEncrypt(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), de_enBalance.ToString(), evmetor_prod_type, servConStr);
                                // An empty encryption result is rejected only when the new balance
                                // is positive; a zero or negative balance with an empty result
                                // passes.
                                if (de_enBalance > 0 && enBalance == "")
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "软锁加密失败";
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }
                            }
                            else
                            {
                                //增加判断,应对余额可以为负数的需求
                                if (dt_balance != null && dt_balance.Rows.Count > 0)
                                {
                                    // For a recharge, a balance that cannot be decrypted stops the
                                    // operation, but a missing balance row is only logged.
                                    try
                                    {
                                        strBalance = dt_balance.Rows[0]["balance"].ToString();
                                        de_Balance = MemAmountDecrypt(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), strBalance, evmetor_prod_type, servConStr).TryDec();
                                    }
                                    catch
                                    {

                                        GLog.WriteLog(req.ShopID, "充值时无法解析余额,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                        response.Code = Codes.FAILED;
                                        response.Message = "无法取得会员卡余额";
                                        servTran.RollBack();
                                        goto ReturnJson;
                                    }

                                }
                                else
                                {
                                    // When the balance row is missing, de_Balance stays 0, so the
                                    // new balance equals the recharge amount; for example, 0 + 50
                                    // gives 50.
                                    GLog.WriteLog(req.ShopID, "充值时余额表没有行,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                }

                                de_enBalance = de_Balance + req.Data.amt;
                                enBalance = MemAmountEncrypt(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), de_enBalance.ToString(), evmetor_prod_type, servConStr);
                                if (de_enBalance > 0 && enBalance == "")
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "软锁加密失败";
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }
                            }
                        }
                        else if (evmetor_prod_type.ToLower()== "issabmyv7")
                        {
                            // The issabmyv7 branch works the same way as sxposv8 but decrypts with
                            // the 2019 routine and passes the decimal balance straight to
                            // AmountEncrypt2019.
                            if (req.Data.oper_type == "1")
                            {
                                if (dt_balance == null || dt_balance.Rows.Count == 0)
                                {

                                    response.Code = Codes.FAILED;
                                    response.Message = "无法查询此会员卡余额";
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }

                                try
                                {
                                    strBalance = dt_balance.Rows[0]["balance"].ToString();
                                    de_Balance = IssO2O.AmountDecrypt2019(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), dt_balance.Rows[0]["balance"].ToString()).TryDec();
                                }
                                catch (Exception ex)
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "无法取得会员卡余额" + ex.Message;
                                    GLog.WriteLog(req.ShopID, response.Message);
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }
                                de_enBalance = de_Balance - req.Data.amt;
                                enBalance = IssO2O.AmountEncrypt2019(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), de_enBalance);
                                if (de_enBalance > 0 && enBalance == "")
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "软锁加密失败";
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }

                            }
                            else
                            {

                                if (dt_balance != null && dt_balance.Rows.Count > 0)
                                {
                                    try
                                    {
                                        strBalance = dt_balance.Rows[0]["balance"].ToString();
                                        de_Balance = IssO2O.AmountDecrypt2019(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), dt_balance.Rows[0]["balance"].ToString()).TryDec();
                                    }
                                    catch
                                    {
                                         
                                        GLog.WriteLog(req.ShopID, "充值时无法解析余额,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                        response.Code = Codes.FAILED;
                                        response.Message = "无法取得会员卡余额";
                                        servTran.RollBack();
                                        goto ReturnJson;
                                    }

                                }
                                else
                                {
                                    GLog.WriteLog(req.ShopID, "充值时余额表没有行,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                }
                                // For a recharge whose flow number contains "tk", amt is replaced
                                // by the scalar returned by the refund procedure. That replaced
                                // amount feeds both the new balance and the cent amount sent to
                                // the cloud below.
                                if(req.Data.flow_no.Contains("tk"))//退款
                                {
                                    DbCommand command = servDb.GetStoredProcCommond("pr_wxsf_member_refund_sendamount");
                                    servDb.AddInParameter(command, "@flow_no", DbType.String, req.Data.flow_no);
                                    servDb.AddInParameter(command, "@card_id", DbType.String, req.Data.card_id);
                                    servDb.AddInParameter(command, "@oper_type", DbType.String, req.Data.oper_type);
                                    servDb.AddInParameter(command, "@amt", DbType.Decimal,req.Data.amt);
                                    req.Data.amt = (servDb.ExecuteScalar(command, servTran)).TryDec();
                                }
                                de_enBalance = de_Balance + req.Data.amt;
                                enBalance = IssO2O.AmountEncrypt2019(dataSource, dt_cfg.Rows[0]["db_name"].ToString(), de_enBalance);
                                if (de_enBalance > 0 && enBalance == "")
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "软锁加密失败";
                                    servTran.RollBack();
                                    goto ReturnJson;
                                }
                            }
                        }

                        #region  检测是否是退款流水
                        // A flow counts as a refund only if its last three characters are "-tk"
                        // (any case) and oper_type is "0". A flow_no shorter than three characters
                        // makes Substring throw, and the outer catch then fails the operation.
                        Member_Yun.ReVipDataInfo reVipDataInfo = null;
                        if (req.Data.flow_no.Substring(req.Data.flow_no.Length - 3, 3).ToLower() == "-tk" && req.Data.oper_type == "0")
                        {

                            // Amounts go to the cloud in hundredths, so 12.34 becomes 1234; both
                            // amount and rechargeAmount carry this value.
                            long amount = (req.Data.amt * 100).TryLong();
                            var branchNo = req.Data.branch_no.TryStr();
                            // When the request has no branch number, the BranchNo member is used
                            // for the refund; the add-order path below does not use this fallback.
                            if (string.IsNullOrEmpty(branchNo)) branchNo = BranchNo;
                            // The refund points back to the order whose number is flow_no without
                            // its last eight characters; for example, "ABCDEFGHIJ-tk" (13
                            // characters) refers to "ABCDE", so flow_no must be at least eight
                            // characters long.
                            var parm = new FinanceOrderRefundParam
                            {
                                amount = amount,
                                branchNo = branchNo,
                                cardNo = req.Data.card_id,
                                description = "储值卡退款",
                                merchantId = MerchantId,
                                operateSubType = 302,
                                operateType = 3,
                                rechargeAmount = amount,
                                operateOrderNo = req.Data.flow_no,
                                refundOrderNo = req.Data.flow_no.Substring(0,req.Data.flow_no.Length-8),
                            };

                            string msg = "";
                            // The reply text is deserialized into ReVipDataInfo with nulls
                            // ignored; an empty reply gives a null object, which the checks below
                            // treat as a connection failure.
                            msg = AuthenticationAES(parm, "member/finance-service", "app/finance/order/refundFinanceOrder");
                            Newtonsoft.Json.JsonSerializerSettings setting1 = new Newtonsoft.Json.JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                            reVipDataInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<Member_Yun.ReVipDataInfo>(msg, setting1);

                        }
                        else
                        {
                            // addParam is built only for oper_type "0" or "1"; any other value
                            // leaves it null when it is posted.
                            Member_Yun.FinanceOrderAddParam addParam = null;
                            long amount = (req.Data.amt * 100).TryLong();
                            var branchNo = req.Data.branch_no.TryStr();
                            // The recharge and spend orders carry the same amount, card, flow
                            // number and timestamp, and differ only in description,
                            // limitQuantityFlag, operateType, operateSubType and payWay.
                            if (req.Data.oper_type == "0")
                            {
                                addParam = new FinanceOrderAddParam
                                {
                                    merchantId = MerchantId,
                                    amount = amount,
                                    branchNo = branchNo,
                                    cardNo = req.Data.card_id,
                                    description = "储值卡充值",
                                    limitQuantityFlag = 0,
                                    operateOrderNo = req.Data.flow_no,
                                    operateSubType = 101,
                                    operateTime = GetTimeStamp(),
                                    operateType = 1,
                                    payWay = 3,
                                    pettyAmount = 0,
                                    rebateAmount = 0,
                                    rechargeAmount = amount,
                                    status = 2,
                                };
                            }
                            else if (req.Data.oper_type == "1")
                            {
                                addParam = new FinanceOrderAddParam
                                {
                                    merchantId = MerchantId,
                                    amount = amount,
                                    branchNo = branchNo,
                                    cardNo = req.Data.card_id,
                                    description = "储值卡消费",
                                    limitQuantityFlag = 1,
                                    operateOrderNo = req.Data.flow_no,
                                    operateSubType = 201,
                                    operateTime = GetTimeStamp(),
                                    operateType = 2,
                                    payWay = 5,
                                    pettyAmount = 0,
                                    rebateAmount = 0,
                                    rechargeAmount = amount,
                                    status = 2,
                                };
                            }
                            string msg = "";

                            // The recharge and spend orders go to the add-order path of the same
                            // finance service that the refund path uses.
                            msg = AuthenticationAES(addParam, "member/finance-service", "app/finance/order/addFinanceOrder");
                            Newtonsoft.Json.JsonSerializerSettings setting1 = new Newtonsoft.Json.JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                            reVipDataInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<Member_Yun.ReVipDataInfo>(msg, setting1);
                        }
                        #endregion
                        

                        // The cloud post has already succeeded at this point. If the local status
                        // update then fails, the local transaction is still committed so the
                        // order number check row stays and a retry does not post again.
                        if (reVipDataInfo != null && reVipDataInfo.returnCode == 1000)
                        {
                            //流水、卡号、
                            if (!UpdateWxsfSaveList(servTran, servConStr, req.Data.flow_no, req.Data.card_id, req.Data.oper_type, "0"))
                            {
                                // The log line names the BranchNo member, not the request's branch
                                // number, and adds the cloud return code and message.
                                if (req.Data.oper_type == "1")
                                {
                                    GLog.WriteLog(req.ShopID, string.Format("云会员-微信储值卡消费更新微商店订单状态失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, reVipDataInfo.returnCode, reVipDataInfo.message));
                                }
                                else
                                {
                                    GLog.WriteLog(req.ShopID, string.Format("云会员-微信储值卡充值更新微商店订单状态失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, reVipDataInfo.returnCode, reVipDataInfo.message));
                                }
                                if (servTran != null && servTran.DbConnection != null) servTran.Commit();
                                // The transaction is committed, yet the caller still gets FAILED
                                // with a message saying the local status update failed.
                                response.Code = Codes.FAILED;
                                if (req.Data.oper_type == "1")
                                {
                                    response.Message = "云会员-微信储值卡消费更新微商店订单状态失败";
                                }
                                else
                                {
                                    response.Message = "云会员-微信储值卡充值更新微商店订单状态失败";
                                }
                                goto ReturnJson;
                            }
                        }
                        // Any cloud return code other than 1000 rolls back every local write, and
                        // the cloud's own message is passed to the caller.
                        if (reVipDataInfo != null && reVipDataInfo.returnCode != 1000)
                        {
                            if (req.Data.oper_type == "1")
                            {
                                GLog.WriteLog(req.ShopID, string.Format("云会员-微信储值卡消费失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, reVipDataInfo.returnCode, reVipDataInfo.message));
                            }
                            else
                            {
                                GLog.WriteLog(req.ShopID, string.Format("云会员-微信储值卡充值失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, reVipDataInfo.returnCode, reVipDataInfo.message));
                            }
                            if (servTran != null && servTran.DbConnection != null) servTran.RollBack();
                            response.Code = Codes.FAILED;
                            response.Message = reVipDataInfo.message;
                            goto ReturnJson;
                        }
                        // No parsed reply is treated as the cloud being unreachable: the operation
                        // rolls back and the caller is told to retry later.
                        if (reVipDataInfo == null)
                        {
                            reVipDataInfo = new ReVipDataInfo();
                            reVipDataInfo.message = "云会员地址连接不上，请稍后重试！";
                                GLog.WriteLog(req.ShopID, "云会员地址连接不上，请稍后重试！");
                            if (servTran != null && servTran.DbConnection != null) servTran.RollBack();
                            response.Code = Codes.FAILED;
                            response.Message = reVipDataInfo.message;
                            goto ReturnJson;
                            
                        }
                    }
                    // This point is reached either after a cloud success whose local status update
                    // worked, or when query type "0" already found rows.
                    response.Code = Codes.SUCCESS;
                    servTran.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception inside the transaction rolls it back and is logged with the
                    // card and flow number. A message containing IX_wsd_orderno is still reported
                    // as SUCCESS, so a repeated order key does not count as a failure.
                    if (servTran != null && servTran.DbConnection != null) servTran.RollBack();
                    response.Code = Codes.FAILED;
                    response.Message = ex.Message;
                    if (ex.Message.Contains("IX_wsd_orderno"))
                    {
                        response.Code = Codes.SUCCESS;
                    }
                    GLog.WriteLog(req.ShopID, "charge shopid=" + req.ShopID + " cardid=" + req.Data.card_id + " flowno=" + req.Data.flow_no + " ex:" + ex.Message);
                    goto ReturnJson;
                }
            }

            #endregion

        // Every path joins here, including the pre-transaction failures and those inside the
        // transaction.
        ReturnJson:

            DataContractJsonSerializer serReturn = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream msReturn = new MemoryStream())
            {
                serReturn.WriteObject(msReturn, response);
                msReturn.Flush();
                // The serialized bytes are taken from the whole stream and decoded as UTF-8 to
                // form the JSON string that is returned.
                return Encoding.UTF8.GetString(msReturn.ToArray(), 0, (int)msReturn.Length);
            }
        }
	}	
}
