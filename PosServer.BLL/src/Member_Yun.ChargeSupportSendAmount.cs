/*
 * Handles three member requests for one shop: a stored-value charge or consumption that can carry
 * gift items, a check of whether a charge flow has already been processed, and a points lookup
 * through the cloud member service. The charge path first resolves the shop's connection string
 * and config row. It then decrypts the request_data payload with the shop's pub_key and checks the
 * card's openid binding through CheckVipOpenID, followed by its stored-value flag and its status.
 * After that it runs a chain of stored procedures inside one transaction: an order guard, gift
 * items, a balance read, a deduction check, a middle-table write and the balance update. Balances
 * are read and written as encrypted text, and the codec is chosen by the config's
 * evmetor_prod_type. Results come back as Response objects serialized to UTF-8 JSON, while a
 * missing ShopID is thrown as an exception instead.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Cryptography;
using PosServer.DAL;
using PosServer.Model;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        /// <summary>
        /// 充值(储值赠送)   
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string ChargeSupportSendAmount<T>(T request)
        {
            // The as-cast yields null when T is not Request<MemberChargeSupportSendAmountRequest>,
            // and the first dereference of req then throws a NullReferenceException instead of
            // producing a JSON error.
            Request<MemberChargeSupportSendAmountRequest> req = request as Request<MemberChargeSupportSendAmountRequest>;

            Response<MemberChargeSupportSendAmountResponse> response = new Response<MemberChargeSupportSendAmountResponse>();


           

            BLL.GetReqData<MemberChargeSupportSendAmountRequest>(req);

            // A ShopID that is null, empty or only whitespace raises an exception to the caller
            // rather than a FAILED response.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }

            // conStr is the shop database that every later DbUtility command and Dapper call runs
            // against.
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            // Only the first config row is used, both for pub_key and evmetor_prod_type here and
            // later for db_ip, db_inst, db_port and db_name when balances are decrypted and
            // encrypted.
            DataTable dtable = ConfigBll.SelectCfg(req.ShopID);
            if (dtable == null || dtable.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow drow = dtable.Rows[0];
            string pub_key = SIString.TryStr(drow["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(drow["evmetor_prod_type"]);
            // A config row without a pub_key is treated the same as a shop with no config at all,
            // and both cases throw.
            if (string.IsNullOrEmpty(pub_key))
            {
                throw new Exception("未激活");
            }

            //门店授权-end

            DataTable dt = dtable;

            //请求数据非空
            if (string.IsNullOrEmpty(req.Data.oper_type))
            {
                response.Code = Codes.FAILED;
                response.Message = "oper_type为空";
            }
            else
            {
                if (string.IsNullOrEmpty(req.Data.request_data))
                {
                    response.Code = Codes.FAILED;
                    response.Message = "request_data为空";
                }
                else
                {

                    //对request_data字段进行解密，然后解析
                    try
                    {
                        // The decrypted text must hold six newline-separated fields in this fixed
                        // order: flow_no, card_id, amt, openid, wx_flow_no, card_pwd. For example,
                        // "F001\nC123\n50.00\nO1\nW1\n888" gives flow_no F001, card_id C123 and
                        // amt 50.00. A payload with fewer fields throws IndexOutOfRangeException,
                        // which lands in the catch below.
                        string dStr = RsaHelper.DecryptString(pub_key, req.Data.request_data);
                        string[] dArr = dStr.Split('\n');
                        req.Data.flow_no = dArr[0];
                        req.Data.card_id = dArr[1];
                        req.Data.amt = SIString.TryDec(dArr[2]);
                        req.Data.openid = dArr[3];
                        req.Data.wx_flow_no = dArr[4];
                        req.Data.card_pwd = dArr[5];
                    }
                    catch (Exception ex)
                    {
                        // Decryption or split errors are logged with any inner message, and
                        // control jumps straight to serialization without opening a transaction.
                        response.Message = "解密失败";
                        string l_error = "mem charge :" + ex.Message;
                        if (ex.InnerException != null)
                        {
                            l_error = l_error + " inner :" + ex.InnerException.Message;
                        }
                        GLog.WriteLog(req.ShopID, l_error);
                        goto Response;

                    }


                   

                    // The IssO2O initialization flag blocks only shops whose product type is
                    // sxposv8; other product types continue even when it is false.
                    if (IssO2O.InitSucess == false && evmetor_prod_type.ToLower() == "sxposv8")
                    {
                        response.Code = Codes.FAILED;
                        response.Message = "IssO2O初始化未成功";
                        goto Response;
                    }
                    DbUtility issCommon = new DbUtility(conStr);


                    //指定的会员卡和openID是否已经成功登记
                    bool openIDChk = CheckVipOpenID(req.Data.card_id, req.Data.openid);
                    // CheckVipOpenID asks the cloud member service whether card_id and openid are
                    // registered together, and it returns false on any error or on a missing
                    // MerchantId. The stored-value flag check and the status check follow, and all
                    // three run before any transaction is opened.
                    if (!openIDChk)
                    {
                        response.Code = Codes.FAILED;
                        response.Message = "此会员未注册或未绑定";
                        goto Response;
                    }


                    //检查此会员卡是否启用了储值的功能
                    if (!CheckMemberSave(conStr, req.Data.card_id))
                    {
                        response.Code = Codes.FAILED;
                        response.Message = "无法确定此会员卡是否启用了储值";
                        goto Response;
                    }

                    //检查会员卡是否是有效状态
                    if (!CheckMemberStatus(conStr, "1", req.Data.card_id))
                    {
                        response.Code = Codes.FAILED;
                        response.Message = "此会员卡状态或储值有效期无效";
                        goto Response;
                    }

                    // Every DbUtility command that is given trans runs in this single transaction
                    // on issCommon.connection. Each failure branch below rolls it back before
                    // jumping to Response.
                    using (Trans trans = new Trans(issCommon.connection))
                    {
                        try
                        {
                            //订单号做保存，如果有IX_wsd_orderno，就不用执行了
                            string sql42 = @"if EXISTS (select 1 from sysobjects where name ='wsd_orderno_check')
                                begin
	                                insert into wsd_orderno_check values(@orderno)
                                end	
                                else
                                begin
                                return;
                                end";
                            // The insert runs only if a wsd_orderno_check table exists, and its
                            // key is flow_no concatenated with oper_type. For example, F001 and
                            // "1" give F0011. The catch at the end of this try turns an exception
                            // naming IX_wsd_orderno into SUCCESS.
                            DbCommand cmd42 = issCommon.GetSqlStringCommond(sql42);
                            issCommon.AddInParameter(cmd42, "@orderno", System.Data.DbType.String, req.Data.flow_no + req.Data.oper_type);
                            issCommon.ExecuteNonQuery(cmd42, trans);

                            //更新或者删除明细
                            string cmdMyTextDelInsert = @"pr_wxsf_gift_certificate_item_del";


                            // Gift-item procedures run through Dapper on a separate connection
                            // opened from conStr and are not passed trans. Existing items for this
                            // flow_no are removed first and then re-written from sale_flows, so a
                            // repeated call leaves one set of items.
                            using (IDbConnection cnn = DbUtility.CreateConnection(conStr))
                            {
                                cnn.Execute(cmdMyTextDelInsert, new { param_ref_no = req.Data.flow_no }, commandTimeout: 30, commandType: CommandType.StoredProcedure);

                                //如果充值包含协议充送，则要记录使用的协议充送，增加协议充送数量及金额
                                if (req.Data.sale_flows != null && req.Data.sale_flows.Count > 0)
                                {
                                    // Each sale_flows entry is written with its item_no, qty and
                                    // amount under the same flow_no reference.
                                    foreach (base_gift_certificate_use_item useitem in req.Data.sale_flows)
                                    {
                                        cnn.Execute("pr_wxsf_gift_certificate_item_write", new { param_ref_no = req.Data.flow_no, param_item_no = useitem.item_no, param_qty = useitem.qty, param_amount = useitem.amount }, commandTimeout: 30, commandType: CommandType.StoredProcedure);
                                    }

                                }
                            }

                            //根据卡号查询出当前储值余额
                            var pwd_balance = pr_wxsf_member_balance_query(conStr, req.Data.card_id);

                            // pwd_balance supplies the current encrypted balance and the stored
                            // pass column. It is read once here and reused by the password check
                            // and the balance arithmetic further on.
                            if (pwd_balance == null || pwd_balance.Rows.Count == 0)
                            {
                                response.Code = Codes.FAILED;
                                response.Message = "无法查询此会员卡余额";
                                trans.RollBack();
                                goto Response;
                            }

                            //判断是否扣款成功，如果返回的行数大于0就行
                            DbCommand cmd3 = null;
                            // The procedure's parameter list is probed in syscolumns, and @amt is
                            // passed only when pr_wxsf_member_chk_savelist declares it. This way
                            // the call matches whichever signature the shop database has.
                            bool isAmtParam = false;
                            string sqlAmt = @"select count(1) from syscolumns where id = object_id('pr_wxsf_member_chk_savelist') and name = '@amt'";
                            cmd3 = issCommon.GetSqlStringCommond(sqlAmt);
                            var amtParamCnt = SIString.TryInt(issCommon.ExecuteScalar(cmd3, trans));
                            if (amtParamCnt > 0)
                            {
                                isAmtParam = true;
                            }
                            //检查扣款
                            cmd3 = issCommon.GetStoredProcCommond("pr_wxsf_member_chk_savelist");
                            issCommon.AddInParameter(cmd3, "@card_id", DbType.String, req.Data.card_id);
                            issCommon.AddInParameter(cmd3, "@flow_no", DbType.String, req.Data.flow_no);
                            if (isAmtParam)
                            {
                                issCommon.AddInParameter(cmd3, "@amt", DbType.Decimal, req.Data.amt);
                            }

                            //当为O2O的时候
                            string source = BLL.GetDataSource(dbIp: dt.Rows[0]["db_ip"].ToString(), dbInst: dt.Rows[0]["db_inst"].ToString(), dbPort: dt.Rows[0]["db_port"].ToString());
                            // source is built from the config row's db_ip, db_inst and db_port.
                            // For issabmyv7 shops the current balance is decrypted with
                            // AmountDecrypt2019 and sent as @residual_amt, so the procedure can
                            // compare it against the charge.
                            if (dt != null && dt.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                            {
                                issCommon.AddInParameter(cmd3, "@residual_amt", DbType.String, IssO2O.AmountDecrypt2019(source, dt.Rows[0]["db_name"].ToString(), pwd_balance.Rows[0]["balance"].ToString()));
                            }
                            var dtMemBalance = issCommon.ExecuteDataTable(cmd3, trans);

                            // The deduction check fails when the procedure returns no row or its
                            // first cell is the string "0". Any other value lets the flow
                            // continue, and the returned table is kept because its optional newamt
                            // column is used later.
                            if (dtMemBalance == null || dtMemBalance.Rows.Count == 0 || dtMemBalance.Rows[0][0].ToString() == "0")
                            {
                                response.Code = Codes.FAILED;
                                response.Message = "此会员卡余额不足，请充值";
                                trans.RollBack();
                                goto Response;
                            }

                            // The string variables hold encrypted balance text and the decimals
                            // hold plain amounts. For product types other than sxposv8 and
                            // issabmyv7 they stay "" and 0.
                            string newBalance = "";
                            decimal newBalance_D = 0.00M;
                            string oldBalance = "";
                            decimal oldBalance_D = 0.00M;

                            //微收中间表。。。sqlmite以此为条件判断是否储值是否成功
                            DbCommand cmd4 = issCommon.GetStoredProcCommond("pr_wxsf_member_charge_query");
                            issCommon.AddInParameter(cmd4, "@query_type", DbType.String, "1");
                            issCommon.AddInParameter(cmd4, "@flow_no", DbType.String, req.Data.flow_no);
                            issCommon.AddInParameter(cmd4, "@oper_type", DbType.String, req.Data.oper_type);
                            issCommon.AddInParameter(cmd4, "@is_proc", DbType.String, "1");
                            // query_type "1" looks for this flow_no and oper_type in the middle
                            // table. An empty result means the flow has not been recorded yet, so
                            // the password check and the middle-table write run. A found row skips
                            // both.
                            var dt4 = issCommon.ExecuteDataTable(cmd4, trans);
                            //存储过程已经是执行后的记录了
                            if (dt4 == null || dt4.Rows.Count == 0)//未执行，先记储值中间表，写入中间表再执行
                            {
                                //如果是消费的话核对密码
                                if (req.Data.oper_type == "1")
                                {
                                    if (pwd_balance == null || pwd_balance.Rows.Count == 0)
                                    {
                                        response.Code = Codes.FAILED;
                                        response.Message = "无法查询此会员卡余额";
                                        trans.RollBack();
                                        goto Response;
                                    }

                                    //在会员消费的时候核对密码
                                    string vipPass = SIString.TryStr(pwd_balance.Rows[0]["pass"]);
                                    // The password is required only for consumption (oper_type
                                    // "1") and only when the card has a non-empty stored pass. It
                                    // is compared as an exact string against card_pwd, the sixth
                                    // decrypted field.
                                    if (!string.IsNullOrEmpty(vipPass))
                                    {
                                        if (string.IsNullOrEmpty(req.Data.card_pwd))
                                        {
                                            response.Code = Codes.FAILED;
                                            response.Message = "请输入密码";
                                            trans.RollBack();
                                            goto Response;
                                        }
                                        else
                                        {
                                            if (vipPass != req.Data.card_pwd)
                                            {
                                                response.Code = Codes.FAILED;
                                                response.Message = "密码错误";
                                                trans.RollBack();
                                                goto Response;
                                            }

                                        }
                                    }
                                }
                                //如果是消费的话核对密码---end

                                DbCommand cmd4_write = null;
                                // This is the same signature probe as for @amt: @receipt_amt is
                                // added only when pr_wxsf_member_charge_write_mid declares it.
                                bool isReceiptAmtParam = false;
                                string sqlReceipt = @"select count(1) from syscolumns where id = object_id('pr_wxsf_member_charge_write_mid') and name = '@receipt_amt'";
                                cmd4_write = issCommon.GetSqlStringCommond(sqlReceipt);
                                var amtReceiptCnt = SIString.TryInt(issCommon.ExecuteScalar(cmd4_write, trans));
                                if (amtReceiptCnt > 0)
                                {
                                    isReceiptAmtParam = true;
                                }

                                cmd4_write = issCommon.GetStoredProcCommond("pr_wxsf_member_charge_write_mid");

                                issCommon.AddInParameter(cmd4_write, "@flow_no", DbType.String, req.Data.flow_no);
                                issCommon.AddInParameter(cmd4_write, "@card_id", DbType.String, req.Data.card_id);
                                issCommon.AddInParameter(cmd4_write, "@oper_type", DbType.String, req.Data.oper_type);
                                issCommon.AddInParameter(cmd4_write, "@amt", DbType.Decimal, req.Data.amt);
                                // wx_flow_no and branch_no are sent as empty strings when null.
                                // branch_no, receipt_amt and oper_date come from req.Data as
                                // received and not from the decrypted payload.
                                issCommon.AddInParameter(cmd4_write, "@wx_flow_no", DbType.String, req.Data.wx_flow_no == null ? "" : req.Data.wx_flow_no);
                                issCommon.AddInParameter(cmd4_write, "@branch_no", DbType.String, req.Data.branch_no == null ? "" : req.Data.branch_no);
                                // The row is written with is_proc "0", meaning unprocessed. The
                                // later query with is_proc "1" finds only flows that
                                // pr_wxsf_member_charge_proc_mid has completed.
                                issCommon.AddInParameter(cmd4_write, "@is_proc", DbType.String, "0");
                                if (isReceiptAmtParam)
                                {
                                    issCommon.AddInParameter(cmd4_write, "@receipt_amt", DbType.Decimal, req.Data.receipt_amt);
                                }
                                // oper_date defaults to the current local time in yyyy-MM-dd
                                // HH:mm:ss. A parsable req.Data.oper_date replaces it in the same
                                // format, and an unparsable one is ignored.
                                string oper_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                DateTime checkDate = DateTime.Now;
                                if (!string.IsNullOrEmpty(req.Data.oper_date) && DateTime.TryParse(req.Data.oper_date, out checkDate))
                                {
                                    oper_date = checkDate.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                issCommon.AddInParameter(cmd4_write, "@oper_date", DbType.String, oper_date);
                                // A write that affects zero rows (or a negative count) is treated
                                // as failure, and the transaction is rolled back.
                                if (issCommon.ExecuteNonQuery(cmd4_write, trans) <= 0)
                                {
                                    response.Code = Codes.FAILED;
                                    response.Message = "写入中间表失败";
                                    trans.RollBack();
                                    goto Response;
                                }
                            }

                            // query_type "0" with is_proc "1" asks whether this flow was already
                            // processed. If a row comes back, the balance update is skipped and
                            // the method still reports SUCCESS, so repeating a finished flow
                            // changes nothing.
                            DbCommand cmd5 = issCommon.GetStoredProcCommond("pr_wxsf_member_charge_query");
                            issCommon.AddInParameter(cmd5, "@query_type", DbType.String, "0");
                            issCommon.AddInParameter(cmd5, "@flow_no", DbType.String, req.Data.flow_no);
                            issCommon.AddInParameter(cmd5, "@oper_type", DbType.String, req.Data.oper_type);
                            issCommon.AddInParameter(cmd5, "@is_proc", DbType.String, "1");
                            var dt5 = issCommon.ExecuteDataTable(cmd5, trans);
                            //如果为空执行，再判断原来的会员卡余额
                            if (dt5 == null || dt5.Rows.Count == 0)
                            {


                                // sxposv8 shops use MemAmountDecrypt and MemAmountEncrypt with
                                // source, db_name, the product type and conStr.
                                if (evmetor_prod_type.ToLower() == "sxposv8")
                                {

                                    if (req.Data.oper_type == "1")
                                    {
                                        //产生消费的帐务

                                        //消费卡金额小于零，无效。小于零的情况已经在消费之前返回错误了这里就不再判断了

                                        if (pwd_balance == null || pwd_balance.Rows.Count == 0)
                                        {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法查询此会员卡余额";
                                            trans.RollBack();
                                            goto Response;
                                        }


                                        try
                                        {
                                            // The decrypt failure message includes the exception
                                            // text and is also written to the shop log.
                                            oldBalance = pwd_balance.Rows[0]["balance"].ToString();
                                            oldBalance_D = SIString.TryDec(MemAmountDecrypt(source, dt.Rows[0]["db_name"].ToString(), oldBalance, evmetor_prod_type, conStr));
                                        }
                                        catch (Exception ex)
                                        {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法取得会员卡余额" + ex.Message;
                                            trans.RollBack();

                                            GLog.WriteLog(req.ShopID, response.Message);
                                            goto Response;
                                        }
                                        // For consumption the plain amount is subtracted before
                                        // re-encrypting. For example, an old balance of 100.00 and
                                        // an amt of 30.00 give 70.00, which is encrypted into
                                        // newBalance.
                                        newBalance_D = oldBalance_D - req.Data.amt;
                                        newBalance = MemAmountEncrypt(source, dt.Rows[0]["db_name"].ToString(), newBalance_D.ToString(), evmetor_prod_type, conStr);

                                        //产生储值帐务
                                    }
                                    else
                                    {

                                        // For a recharge, a missing balance row is only logged and
                                        // oldBalance_D stays 0. An amt of 50.00 then produces a
                                        // new balance of 50.00, whereas a row that cannot be
                                        // decrypted aborts the request.
                                        if (pwd_balance != null && pwd_balance.Rows.Count > 0)
                                        {

                                            try
                                            {
                                                oldBalance = pwd_balance.Rows[0]["balance"].ToString();
                                                oldBalance_D = SIString.TryDec(MemAmountDecrypt(source, dt.Rows[0]["db_name"].ToString(), oldBalance, evmetor_prod_type, conStr));
                                            }
                                            catch
                                            {
                                                GLog.WriteLog(req.ShopID, "充值时无法解析余额,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                                response.Code = Codes.FAILED;
                                                response.Message = "无法取得会员卡余额";
                                                trans.RollBack();
                                                goto Response;
                                            }

                                        }
                                        else
                                        {
                                            GLog.WriteLog(req.ShopID, "充值时余额表没有行,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                        }

                                        newBalance_D = oldBalance_D + req.Data.amt;
                                        newBalance = MemAmountEncrypt(source, dt.Rows[0]["db_name"].ToString(), newBalance_D.ToString(), evmetor_prod_type, conStr);

                                    }
                                }
                                else if (evmetor_prod_type.ToLower() == "issabmyv7")
                                {

                                    // issabmyv7 shops use the IssO2O AmountDecrypt2019 and
                                    // AmountEncrypt2019 codec instead.
                                    if (req.Data.oper_type == "1")
                                    {
                                        //产生消费的帐务


                                        if (pwd_balance == null || pwd_balance.Rows.Count == 0)
                                        {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法查询此会员卡余额";
                                            trans.RollBack();
                                            goto Response;
                                        }

                                        try
                                        {
                                            oldBalance = pwd_balance.Rows[0]["balance"].ToString();
                                            oldBalance_D = SIString.TryDec(IssO2O.AmountDecrypt2019(source, dt.Rows[0]["db_name"].ToString(), pwd_balance.Rows[0]["balance"].ToString()));
                                        }
                                        catch (Exception ex)
                                        {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法取得会员卡余额" + ex.Message;
                                            GLog.WriteLog(req.ShopID, response.Message);
                                            trans.RollBack();
                                            goto Response;
                                        }
                                        //如果回写参数包含增送金额，单独增加
                                        if (dtMemBalance.Columns.Contains("newamt"))
                                        {
                                            newBalance_D = oldBalance_D - SIString.TryDec(dtMemBalance.Rows[0]["newamt"]);
                                            newBalance = IssO2O.AmountEncrypt2019(source, dt.Rows[0]["db_name"].ToString(), newBalance_D);
                                            // An empty encrypted string counts as failure only
                                            // while the new balance is positive. A zero or
                                            // negative result with empty text passes through.
                                            if (newBalance_D > 0 && newBalance == "")
                                            {
                                                response.Code = Codes.FAILED;
                                                response.Message = "软锁加密失败";
                                                trans.RollBack();
                                                goto Response;
                                            }
                                        }
                                        else
                                        {
                                            newBalance_D = oldBalance_D - req.Data.amt;
                                            newBalance = IssO2O.AmountEncrypt2019(source, dt.Rows[0]["db_name"].ToString(), newBalance_D);
                                            if (newBalance_D > 0 && newBalance == "")
                                            {
                                                response.Code = Codes.FAILED;
                                                response.Message = "软锁加密失败";
                                                trans.RollBack();
                                                goto Response;
                                            }
                                        }


                                        //产生储值帐务
                                    }
                                    else
                                    {



                                        if (pwd_balance != null && pwd_balance.Rows.Count > 0)
                                        {

                                            try
                                            {
                                                oldBalance = pwd_balance.Rows[0]["balance"].ToString();
                                                oldBalance_D = SIString.TryDec(IssO2O.AmountDecrypt2019(source, dt.Rows[0]["db_name"].ToString(), pwd_balance.Rows[0]["balance"].ToString()));
                                            }
                                            catch
                                            {
                                                GLog.WriteLog(req.ShopID, "充值时无法解析余额,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                                response.Code = Codes.FAILED;
                                                response.Message = "无法取得会员卡余额";
                                                trans.RollBack();
                                                goto Response;
                                            }

                                        }
                                        else
                                        {
                                            GLog.WriteLog(req.ShopID, "充值时余额表没有行,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                        }

                                        // A flow_no containing "tk" first calls
                                        // pr_wxsf_member_refund_sendamount, and its scalar result,
                                        // converted by TryDec, replaces req.Data.amt. The value
                                        // added to the balance is therefore what the procedure
                                        // returns, not the decrypted amount.
                                        if (req.Data.flow_no.Contains("tk"))
                                        {
                                            DbCommand cmdRet = issCommon.GetStoredProcCommond("pr_wxsf_member_refund_sendamount");
                                            issCommon.AddInParameter(cmdRet, "@flow_no", DbType.String, req.Data.flow_no);
                                            issCommon.AddInParameter(cmdRet, "@card_id", DbType.String, req.Data.card_id);
                                            issCommon.AddInParameter(cmdRet, "@oper_type", DbType.String, req.Data.oper_type);
                                            issCommon.AddInParameter(cmdRet, "@amt", DbType.Decimal, req.Data.amt);
                                            req.Data.amt = SIString.TryDec(issCommon.ExecuteScalar(cmdRet, trans));
                                        }

                                        // The recharge adds amt to the old plain balance and
                                        // re-encrypts it, using the same empty-text rule as the
                                        // consumption branch.
                                        newBalance_D = oldBalance_D + req.Data.amt;
                                        newBalance = IssO2O.AmountEncrypt2019(source, dt.Rows[0]["db_name"].ToString(), newBalance_D);
                                        if (newBalance_D > 0 && newBalance == "")
                                        {
                                            response.Code = Codes.FAILED;
                                            response.Message = "软锁加密失败";
                                            trans.RollBack();
                                            goto Response;
                                        }
                                    }
                                }

                                //会员中间表执行写入，并更新会员卡数据
                                DbCommand cmd6 = issCommon.GetStoredProcCommond("pr_wxsf_member_charge_proc_mid");
                                // The balance-update procedure receives old and new balances as
                                // both encrypted text and plain decimals. The parameter names
                                // differ by product type, and other product types send only
                                // flow_no, card_id and oper_type.
                                issCommon.AddInParameter(cmd6, "@flow_no", DbType.String, req.Data.flow_no);
                                issCommon.AddInParameter(cmd6, "@card_id", DbType.String, req.Data.card_id);
                                issCommon.AddInParameter(cmd6, "@oper_type", DbType.String, req.Data.oper_type);
                                if (evmetor_prod_type.ToLower() == "sxposv8")
                                {
                                    issCommon.AddInParameter(cmd6, "@card_amount_old", DbType.String, oldBalance);
                                    issCommon.AddInParameter(cmd6, "@d_card_amount_old", DbType.Decimal, oldBalance_D);
                                    issCommon.AddInParameter(cmd6, "@card_amount_new", DbType.String, newBalance);
                                    issCommon.AddInParameter(cmd6, "@d_card_amount_new", DbType.Decimal, newBalance_D);
                                }
                                // This comparison uses the raw config value, case-sensitively,
                                // while the sxposv8 test above lowercases it.
                                if (dt != null && dt.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
                                {
                                    issCommon.AddInParameter(cmd6, "@orgi_str_residual", DbType.String, oldBalance);
                                    issCommon.AddInParameter(cmd6, "@orgi_residual", DbType.Decimal, oldBalance_D);
                                    issCommon.AddInParameter(cmd6, "@new_str_residual", DbType.String, newBalance);
                                    issCommon.AddInParameter(cmd6, "@new_residual", DbType.Decimal, newBalance_D);

                                }

                                issCommon.ExecuteNonQuery(cmd6, trans);

                            }
                            // SUCCESS is set and the transaction committed both after a fresh
                            // update and when the flow was found already processed.
                            response.Code = Codes.SUCCESS;
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any exception inside the transaction rolls back when the connection
                            // is still present, logs shop, card and flow_no, and returns the
                            // exception message as the response text.
                            if (trans != null && trans.DbConnection != null)
                            {
                                trans.RollBack();
                            }
                            response.Code = Codes.FAILED;
                            response.Message = ex.Message;
                            GLog.WriteLog(req.ShopID, "supportsend charge shopid=" + req.ShopID + " cardid=" + req.Data.card_id + " flowno=" + req.Data.flow_no + " ex:" + ex.Message);

                            // An exception whose message names IX_wsd_orderno is answered with
                            // SUCCESS after the rollback, so the order key guarded by that name is
                            // reported as already handled.
                            if (ex.Message.Contains("IX_wsd_orderno")) response.Code = Codes.SUCCESS;
                            goto Response;

                        }
                    }
                }
            }

        // Every non-throwing path of ChargeSupportSendAmount reaches this label. This method
        // assigns no Data, so only Code and Message carry the outcome.
        Response:

            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());
            // The response is written as JSON into memory, and the buffer's bytes up to the stream
            // length are decoded as UTF-8 to form the returned string.
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, response);
                stream.Flush();
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }

        }

        /// <summary>
        /// 云会员校验微信会员账号调用
        /// /// </summary>
        /// <param name="cardId"></param>
        /// <param name="openID"></param>
        /// <returns></returns>
        public static bool CheckVipOpenID(string cardId, string openID)
        {
            // The check returns true only when the cloud service answers with returnCode 1000. A
            // zero MerchantId, a null deserialization result, any other code and any exception all
            // return false after logging.
            try
            {
                if (MerchantId == 0)
                {
                    return false;
                }

                //数据加密
                var jsonObj = JObject.FromObject(new { merchantId = MerchantId, cardNo = cardId, openID = openID });
                // The payload carries merchantId, cardNo and openID and is sent to the
                // user-service queryCardAccount path through AuthenticationAES. Only the
                // deserialized returnCode and message are used.
                string responseStr = AuthenticationAES(jsonObj, "basic-program/user-service", "app/account/queryCardAccount");
                JsonSerializerSettings toJson = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                var resultEncryText = JsonConvert.DeserializeObject<ReVipDataInfo>(responseStr, toJson);
                if (resultEncryText != null)
                {
                    //resultCode成功：1000；失败：2000
                    if (resultEncryText.returnCode != 1000)
                    {
                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-校验微信会员账号失败:卡号{0},门店{1},{2}{3}", cardId, BranchNo, resultEncryText.returnCode, resultEncryText.message));
                        return false;
                    }
                }
                else
                {
                    // A null result is logged as an unreachable cloud member address.
                    resultEncryText = new ReVipDataInfo { message = "云会员地址连接不上，请稍后重试！" };
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
                return false;
            }
        }

       

        /// <summary>
        /// 查询会员储值或消费充值记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string ChargeQuery<T>(T request)
        {
            // ChargeQuery reports only whether a processed record exists for flow_no and
            // oper_type, using the same pr_wxsf_member_charge_query call as the charge path. It
            // runs without a transaction and without the pub_key activation check.
            Request<MemberChargeQueryRequest> req = request as Request<MemberChargeQueryRequest>;

            Response<MemberChargeQueryResponse> response = new Response<MemberChargeQueryResponse>();


            BLL.GetReqData<MemberChargeQueryRequest>(req);
            // As in the charge path, a blank ShopID throws instead of returning JSON.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            if (string.IsNullOrEmpty(req.Data.oper_type))
            {
                response.Code = Codes.FAILED;
                response.Message = "oper_type为空";
            }
            else
            {
                DbUtility issCommon = new DbUtility(conStr);
                DbCommand cmd5 = issCommon.GetStoredProcCommond("pr_wxsf_member_charge_query");
                issCommon.AddInParameter(cmd5, "@query_type", DbType.String, "0");
                issCommon.AddInParameter(cmd5, "@flow_no", DbType.String, req.Data.flow_no);
                issCommon.AddInParameter(cmd5, "@oper_type", DbType.String, req.Data.oper_type);
                issCommon.AddInParameter(cmd5, "@is_proc", DbType.String, "1");
                var dt5 = issCommon.ExecuteDataTable(cmd5);
                // A processed row yields SUCCESS, and no row yields FAILED with no message and no
                // Data.
                if (dt5 != null && dt5.Rows.Count > 0)
                {
                    response.Code = Codes.SUCCESS;
                }
                else
                {
                    response.Code = Codes.FAILED;

                }
            
            }


            //序列化
            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, response);
                stream.Flush();
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }

        }

        /// <summary>
        /// 查询会员卡积分 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string PointQuery<T>(T request)
        {
            // With no MerchantId configured, the method returns null instead of a JSON string.
            if (MerchantId == 0)
            {
                return null;
            }
            Response<MemberPointQueryResponse> jsonReq = new Response<MemberPointQueryResponse>();
            MemberPointQueryResponse rsp = new MemberPointQueryResponse();
            // Everything from the cast onward sits in one try block, so a wrong request type, a
            // blank ShopID or a service error is only logged.
            try
            {
                Request<MemberPointQueryRequest> req = request as Request<MemberPointQueryRequest>;

                //公共请求参数
                BLL.GetReqData<MemberPointQueryRequest>(req);

                if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                {
                    throw new Exception("no shopid");
                }

                var jsonObj = JObject.FromObject(new { merchantId = MerchantId, cardNo = req.Data.card_id });
                // The card's points account is fetched from the scored-service path by merchantId
                // and cardNo.
                string responseStr = AuthenticationAES(jsonObj, "member/scored-service", "app/scored/account/queryScoredAccountByCardNo");
                JsonSerializerSettings toJson = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                var resultEncryText = JsonConvert.DeserializeObject<ReScoredAccountVO>(responseStr, toJson);
                if (resultEncryText != null)
                {
                    if (resultEncryText.returnCode == 1000)
                    {
                        //会员积分
                        if (resultEncryText.dataInfo == null)
                        {
                            rsp.now_acc_num = 0;//当前剩余积分
                            rsp.acc_num = 0;//累计积分
                            rsp.dec_num = 0;//消耗、已兑换积分
                        }
                        else
                        {
                            // surplusScore maps to now_acc_num, accruedScore to acc_num and
                            // haveUsedScore to dec_num.
                            rsp.now_acc_num = resultEncryText.dataInfo.surplusScore;//当前剩余积分
                            rsp.acc_num = resultEncryText.dataInfo.accruedScore;    //累计积分
                            rsp.dec_num = resultEncryText.dataInfo.haveUsedScore;   //消耗、已兑换积分
                        }
                    }
                    //resultCode成功：1000；失败：2000
                    if (resultEncryText.returnCode != 1000)
                    {
                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-查询会员积分失败:卡号{0},门店{1},{2}{3}", req.Data.card_id, BranchNo, resultEncryText.returnCode, resultEncryText.message));
                    }
                }
                else
                {
                    resultEncryText = new ReScoredAccountVO { message = "云会员地址连接不上，请稍后重试！" };
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！");
                }
            }
            catch (Exception ex)
            {
                GLog.WriteLog(MerchantId.ToString(), ex.Message);
            }

            // Code is set to SUCCESS on every path that reaches here, including failures caught
            // above. A caller can tell a failed lookup apart only by the point values.
            jsonReq.Code = Codes.SUCCESS;
            jsonReq.Data = rsp;
            DataContractJsonSerializer json = new DataContractJsonSerializer(jsonReq.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, jsonReq);
                stream.Flush();
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }

    }
}
