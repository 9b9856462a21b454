/*
 * Carries out a cloud-member stored-value top-up or deduction and returns the result as a JSON
 * string. ChargeJava decrypts the payload into order fields and runs the card checks. Inside one
 * database transaction it then claims the order number, checks password and balance, writes the
 * middle table and recomputes the encrypted balance for the configured product type. For
 * deductions it registers the order with the cloud finance service before running the processing
 * procedure. Every result goes out through SerializeResponse. UpdateWxsfSaveList runs the same
 * processing procedure with only the order keys, on a transaction the caller supplies.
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
using System.Security.Cryptography;
using System.Text;

namespace PosServer.BLL {
    #region 1.8.0 云会员充值扣次数专用

    public partial class Member_Yun {

        #region 会员储值

        /// <summary>
        /// Entry point for a stored-value request. Configuration problems throw exceptions, while
        /// validation, balance and remote-service failures come back as a serialized FAILED
        /// response. Inside the transaction, each early return first rolls back explicitly.
        /// </summary>
        public string ChargeJava<T>(T request) {
            // `as` yields null instead of throwing when T is some other request type, so the calls
            // below get a null req.
            var req = request as Request<MemberChargeJavaRequest>;
            var response = new Response<MemberChargeJavaResponse>();
            BLL.GetReqData(req);
            // A shop id made only of whitespace is rejected too, because of the Trim check. This
            // throws instead of returning a response, so the caller has to handle it.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim())) { throw new Exception("no shopid"); }
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);
            // The shop's configuration row decides whether the shop is activated and which product
            // type's balance encryption applies.
            DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0) {
                throw new Exception("未激活");
            }
            DataRow drCfg = dtCfg.Rows[0];
            string modn = SIString.TryStr(drCfg["modn"]);
            string pubKey = SIString.TryStr(drCfg["pub_key"]);
            string prodType = SIString.TryStr(drCfg["evmetor_prod_type"]);
            // Both modn and pub_key must be non-empty, or the request is refused as not activated.
            // prodType may still be empty here, and then neither balance branch below applies.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey)) {
                throw new Exception("未激活");
            }
            // Below, oper_type "1" is treated as a deduction and any other non-empty value as a
            // top-up.
            if (string.IsNullOrEmpty(req.Data.oper_type)) {
                response.Code = Codes.FAILED;
                response.Message = "oper_type为空";
            }
            else {
                // dt is the same table as dtCfg. Its first row supplies db_ip, db_inst, db_port
                // and db_name to the balance crypto calls.
                DataTable dt = dtCfg;
                if (string.IsNullOrEmpty(req.Data.request_data)) {
                    response.Code = Codes.FAILED;
                    response.Message = "request_data为空";
                }
                else {
                    // The decrypted text must hold at least six newline-separated parts, in the
                    // order given in the comment above. Fewer parts make an index throw, which the
                    // catch turns into a 解密失败 reply before any database work starts.
                    try {
                        //{ 单号 }\n
                        //{卡号}\n
                        //{金额}\n
                        //{openid}\n
                        //{微单号}\n
                        //{密码}
                        var res = DESEncrypt.Decrypt(req.Data.request_data).Split('\n');
                        // flow_no, card_id, amt, openid, wx_flow_no and card_pwd overwrite
                        // whatever the request body carried in those fields, so the rest of the
                        // method uses only the decrypted values.
                        req.Data.flow_no = res[0];
                        req.Data.card_id = res[1];
                        req.Data.amt = SIString.TryDec(res[2]);
                        req.Data.openid = res[3];
                        req.Data.wx_flow_no = res[4];
                        req.Data.card_pwd = res[5];
                    }
                    catch (Exception ex) {
                        // The exception text and any inner exception text go to the shop's log,
                        // and the client gets only the generic 解密失败 message.
                        response.Message = "解密失败";
                        var expMsg = "mem charge :" + ex.Message + (ex.InnerException == null ? "" : " inner :" + ex.InnerException.Message);
                        GLog.WriteLog(req.ShopID, expMsg);
                        return SerializeResponse(response);
                    }
                    // Only the sxposv8 product type is held back when IssO2O failed to initialize.
                    // Other types go on without this check.
                    if (!IssO2O.InitSucess && prodType.ToLower() == "sxposv8") {
                        response.Code = Codes.FAILED;
                        response.Message = "IssO2O初始化未成功";
                        return SerializeResponse(response);
                    }
                    DbUtility dbUtility = new DbUtility(conStr);
                    //检查openid对应的卡是本卡
                    if (!CheckVipOpenID(req.Data.card_id, req.Data.openid)) {
                        response.Code = Codes.FAILED;
                        response.Message = "此会员未注册或未绑定";
                        return SerializeResponse(response);
                    }
                    //检查会员卡是否启用了储值
                    if (!CheckMemberSave(conStr, req.Data.card_id)) {
                        response.Code = Codes.FAILED;
                        response.Message = "无法确定此会员卡是否启用了储值";
                        return SerializeResponse(response);
                    }
                    //检查会员卡是否可用(卡状态，储值有效期)
                    if (!CheckMemberStatus(conStr, "1", req.Data.card_id)) {
                        response.Code = Codes.FAILED;
                        response.Message = "此会员卡状态或储值有效期无效";
                        return SerializeResponse(response);
                    }
                    // From here on, every return path rolls back first, and the one success path
                    // commits at the end.
                    using (var dbTran = new Trans(dbUtility.connection)) {
                        try {
                            //使用修改单号是否已存表的方式做订单幂等，避免内存锁定
                            var precheckSql = @"if EXISTS (select 1 from sysobjects where name ='wsd_orderno_check')
                                begin
	                                insert into wsd_orderno_check values(@orderno)
                                end	
                                else
                                begin
                                return;
                                end";
                            // This claims the order before any balance is read, so a concurrent
                            // duplicate blocks or fails here. If the wsd_orderno_check table does
                            // not exist, the batch just returns and no duplicate guard applies.
                            var precheckCmd = dbUtility.GetSqlStringCommond(precheckSql);
                            // The key is flow_no followed by oper_type. For example, flow_no
                            // "A100" with oper_type "1" gives "A1001", so a top-up and a deduction
                            // with the same flow number claim different keys. A repeated key
                            // raises an error that the final catch reports as SUCCESS if its
                            // message names IX_wsd_orderno.
                            dbUtility.AddInParameter(precheckCmd, "@orderno", DbType.String, req.Data.flow_no + req.Data.oper_type);
                            //这条语句只是为了加锁
                            dbUtility.ExecuteNonQuery(precheckCmd, dbTran);

                            // The balance row is read through conStr and not through dbTran. Its
                            // pass and balance columns feed the password check and the balance
                            // arithmetic.
                            DataTable dtBal = pr_wxsf_member_balance_query(conStr, req.Data.card_id);
                            if (dtBal == null || dtBal.Rows.Count == 0) {
                                response.Code = Codes.FAILED;
                                response.Message = "无法查询此会员卡余额";
                                dbTran.RollBack();
                                return SerializeResponse(response);
                            }
                            // These stay empty or zero when prodType is neither sxposv8 nor
                            // issabmyv7. They also stay zero for a top-up on a card with no
                            // balance row, which then starts from zero.
                            var strBalance = "";
                            decimal dBalance = 0;
                            var strNewBalance = "";
                            decimal dNewBalance = 0;

                            #region 输入密码

                            DbCommand comPass;

                            // When query_type "1" returns no rows, the password check, the balance
                            // check and the middle-table write below run. When it returns rows,
                            // the code goes straight to the query_type "0" lookup.
                            comPass = dbUtility.GetStoredProcCommond("pr_wxsf_member_charge_query");
                            dbUtility.AddInParameter(comPass, "@query_type", DbType.String, "1");
                            dbUtility.AddInParameter(comPass, "@flow_no", DbType.String, req.Data.flow_no);
                            dbUtility.AddInParameter(comPass, "@oper_type", DbType.String, req.Data.oper_type);
                            dbUtility.AddInParameter(comPass, "@is_proc", DbType.String, "1");
                            // The data source string is built from the configured IP, instance and
                            // port. The encrypt and decrypt helpers need it together with db_name.
                            var dataSource = BLL.GetDataSource(dt.Rows[0]["db_ip"].ToString(), dt.Rows[0]["db_inst"].ToString(),
                                dt.Rows[0]["db_port"].ToString());
                            DataTable dtData = dbUtility.ExecuteDataTable(comPass, dbTran);
                            if (dtData == null || dtData.Rows.Count == 0) {
                                if (req.Data.oper_type == "1") {
                                    #region 密码

                                    if (dtBal == null || dtBal.Rows.Count == 0) {
                                        response.Code = Codes.FAILED;
                                        response.Message = "无法查询此会员卡余额";
                                        dbTran.RollBack();
                                        return SerializeResponse(response);
                                    }

                                    // The password is checked only when the card has a stored
                                    // password. Cards with an empty pass accept any card_pwd,
                                    // including none.
                                    var pass = SIString.TryStr(dtBal.Rows[0]["pass"]);
                                    if (!string.IsNullOrEmpty(pass)) {
                                        if (string.IsNullOrEmpty(req.Data.card_pwd)) {
                                            response.Code = Codes.FAILED;
                                            response.Message = "请输入密码";
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }

                                        if (pass != req.Data.card_pwd) {
                                            response.Code = Codes.FAILED;
                                            response.Message = "密码错误";
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }
                                    }

                                    #endregion 密码

                                    #region 余额校验

                                    decimal d;
                                    // issabmyv7 balances are decrypted with AmountDecrypt2019.
                                    // Every other product type goes through MemAmountDecrypt,
                                    // which also gets prodType and the connection string.
                                    if (dt != null && dt.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7") {
                                        d = SIString.TryDec(IssO2O.AmountDecrypt2019(dataSource, dt.Rows[0]["db_name"].ToString(),
                                            dtBal.Rows[0]["balance"].ToString()));
                                    }
                                    else {
                                        d = SIString.TryDec(MemAmountDecrypt(dataSource, dt.Rows[0]["db_name"].ToString(),
                                            dtBal.Rows[0]["balance"].ToString(), prodType, conStr));
                                    }

                                    // The amount is compared by its magnitude. For example, a
                                    // balance of 50 and an amt of 60 or -60 gives -10 and is
                                    // refused, while an amt of 50 gives 0 and passes.
                                    if (d - Math.Abs(req.Data.amt) < 0) {
                                        response.Code = Codes.FAILED;
                                        response.Message = "会员卡余额不足";
                                        dbTran.RollBack();
                                        return SerializeResponse(response);
                                    }

                                    #endregion 余额校验
                                }

                                #region 写中间表

                                var existWxReceiptAmt = false;
                                // This checks whether the middle-table procedure declares a
                                // @receipt_amt parameter. The value is passed only when it does,
                                // so the same call works against databases whose procedure lacks
                                // the parameter.
                                var sqlReceiptAmt = @"select count(1) from syscolumns where id = object_id('pr_wxsf_member_charge_write_mid') and name = '@receipt_amt'";
                                DbCommand comReceiptAmt = dbUtility.GetSqlStringCommond(sqlReceiptAmt);
                                if (SIString.TryInt(dbUtility.ExecuteScalar(comReceiptAmt, dbTran), 0) > 0) {
                                    existWxReceiptAmt = true;
                                }
                                DbCommand comWirte;

                                comWirte = dbUtility.GetStoredProcCommond("pr_wxsf_member_charge_write_mid");
                                dbUtility.AddInParameter(comWirte, "@flow_no", DbType.String, req.Data.flow_no);
                                dbUtility.AddInParameter(comWirte, "@card_id", DbType.String, req.Data.card_id);
                                dbUtility.AddInParameter(comWirte, "@oper_type", DbType.String, req.Data.oper_type);
                                dbUtility.AddInParameter(comWirte, "@amt", DbType.Decimal, req.Data.amt);
                                // A null wx_flow_no or branch_no is sent as an empty string.
                                dbUtility.AddInParameter(comWirte, "@wx_flow_no", DbType.String, req.Data.wx_flow_no == null ? "" : req.Data.wx_flow_no);
                                dbUtility.AddInParameter(comWirte, "@branch_no", DbType.String, req.Data.branch_no == null ? "" : req.Data.branch_no);
                                dbUtility.AddInParameter(comWirte, "@is_proc", DbType.String, "0");
                                if (existWxReceiptAmt) {
                                    dbUtility.AddInParameter(comWirte, "@receipt_amt", DbType.Decimal, req.Data.receipt_amt);
                                }
                                // The oper_date defaults to the server's current time. A non-empty
                                // oper_date that DateTime.TryParse accepts replaces it, and either
                                // value is sent in the same yyyy-MM-dd HH:mm:ss form.
                                var operDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                DateTime o;
                                if (!string.IsNullOrEmpty(req.Data.oper_date) && DateTime.TryParse(req.Data.oper_date, out o)) {
                                    operDate = o.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                dbUtility.AddInParameter(comWirte, "@oper_date", DbType.String, operDate);
                                // Zero or a negative affected-row count counts as a failed write
                                // and rolls everything back, including the order-number claim.
                                if (dbUtility.ExecuteNonQuery(comWirte, dbTran) <= 0) {
                                    response.Code = Codes.FAILED;
                                    response.Message = "写入中间表失败";
                                    dbTran.RollBack();
                                    return SerializeResponse(response);
                                }

                                #endregion 写中间表
                            }

                            #endregion 输入密码

                            #region 取锁定数据

                            DbCommand com;

                            // This follows the code's own comment: rows from query_type "0" mean
                            // the order is already recorded. In that case the balance update, the
                            // cloud call and the processing procedure are all skipped, and the
                            // request still commits as SUCCESS.
                            com = dbUtility.GetStoredProcCommond("pr_wxsf_member_charge_query");
                            dbUtility.AddInParameter(com, "@query_type", DbType.String, "0");
                            dbUtility.AddInParameter(com, "@flow_no", DbType.String, req.Data.flow_no);
                            dbUtility.AddInParameter(com, "@oper_type", DbType.String, req.Data.oper_type);
                            dbUtility.AddInParameter(com, "@is_proc", DbType.String, "1");

                            DataTable dt2 = dbUtility.ExecuteDataTable(com, dbTran);

                            #endregion 取锁定数据

                            //如果不存在已做记录，则新增记录
                            if (dt2 == null || dt2.Rows.Count == 0) {
                                #region 计算余额

                                // For sxposv8, the balance is decrypted and changed by amt, and
                                // the new value is encrypted again with MemAmountEncrypt. For
                                // example, a balance of 100 with a deduction of 30 gives 70, which
                                // is sent as the encrypted string and as a decimal.
                                if (prodType.ToLower() == "sxposv8") {
                                    if (req.Data.oper_type == "1") {
                                        if (dtBal == null || dtBal.Rows.Count == 0) {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法查询此会员卡余额";
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }

                                        // A deduction needs a readable balance. A decrypt failure
                                        // rolls back and reports the exception message.
                                        try {
                                            strBalance = dtBal.Rows[0]["balance"].ToString();
                                            dBalance = SIString.TryDec(MemAmountDecrypt(dataSource,
                                                dt.Rows[0]["db_name"].ToString(), strBalance, prodType, conStr));
                                        }
                                        catch (Exception ex) {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法取得会员卡余额" + ex.Message;
                                            GLog.WriteLog(req.ShopID, response.Message);
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }
                                        // The deduction subtracts amt as given, while the earlier
                                        // sufficiency check used its absolute value.
                                        dNewBalance = dBalance - req.Data.amt;
                                        strNewBalance = MemAmountEncrypt(dataSource, dt.Rows[0]["db_name"].ToString(), dNewBalance.ToString(),
                                            prodType, conStr);
                                    }
                                    else {
                                        // For a top-up, a missing balance row is only logged and
                                        // dBalance stays 0, so the new balance equals amt. A
                                        // balance that cannot be decrypted aborts the top-up.
                                        if (dtBal != null && dtBal.Rows.Count > 0) {
                                            try {
                                                strBalance = dtBal.Rows[0]["balance"].ToString();
                                                dBalance = SIString.TryDec(MemAmountDecrypt(dataSource,
                                                    dt.Rows[0]["db_name"].ToString(), strBalance, prodType, conStr));
                                            }
                                            catch {
                                                GLog.WriteLog(req.ShopID, "充值时无法解析余额,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                                response.Code = Codes.FAILED;
                                                response.Message = "无法取得会员卡余额";
                                                dbTran.RollBack();
                                                return SerializeResponse(response);
                                            }
                                        }
                                        else {
                                            GLog.WriteLog(req.ShopID, "充值时余额表没有行,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                        }
                                        dNewBalance = dBalance + req.Data.amt;
                                        strNewBalance = MemAmountEncrypt(dataSource, dt.Rows[0]["db_name"].ToString(), dNewBalance.ToString(),
                                            prodType, conStr);
                                    }
                                }
                                else if (prodType.ToLower() == "issabmyv7") {
                                    // issabmyv7 follows the same pattern, but with
                                    // AmountDecrypt2019 and AmountEncrypt2019, and the new balance
                                    // is passed as a decimal.
                                    if (req.Data.oper_type == "1") {
                                        if (dtBal == null || dtBal.Rows.Count == 0) {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法查询此会员卡余额";
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }

                                        try {
                                            strBalance = dtBal.Rows[0]["balance"].ToString();
                                            dBalance = SIString.TryDec(IssO2O.AmountDecrypt2019(
                                                dataSource, dt.Rows[0]["db_name"].ToString(), dtBal.Rows[0]["balance"].ToString()));
                                        }
                                        catch (Exception ex) {
                                            response.Code = Codes.FAILED;
                                            response.Message = "无法取得会员卡余额" + ex.Message;
                                            GLog.WriteLog(req.ShopID, response.Message);
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }

                                        dNewBalance = dBalance - req.Data.amt;
                                        strNewBalance = IssO2O.AmountEncrypt2019
                                            (dataSource, dt.Rows[0]["db_name"].ToString(), dNewBalance);
                                        // An empty encrypted string counts as a failure only when
                                        // the new balance is positive. A new balance of zero or
                                        // less goes on even when encryption returns an empty
                                        // string.
                                        if (dNewBalance > 0 && strNewBalance == "") {
                                            response.Code = Codes.FAILED;
                                            response.Message = "软锁加密失败";
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }
                                    }
                                    else {
                                        if (dtBal != null && dtBal.Rows.Count > 0) {
                                            try {
                                                strBalance = dtBal.Rows[0]["balance"].ToString();
                                                dBalance = SIString.TryDec(IssO2O.AmountDecrypt2019
                                                    (dataSource, dt.Rows[0]["db_name"].ToString(), dtBal.Rows[0]["balance"].ToString()));
                                            }
                                            catch {
                                                GLog.WriteLog(req.ShopID, "充值时无法解析余额,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                                response.Code = Codes.FAILED;
                                                response.Message = "无法取得会员卡余额";
                                                dbTran.RollBack();
                                                return SerializeResponse(response);
                                            }
                                        }
                                        else {
                                            GLog.WriteLog(req.ShopID, "充值时余额表没有行,shopid:" + req.ShopID + "cardid:" + req.Data.card_id);
                                        }

                                        // Flow numbers containing "tk" go through
                                        // pr_wxsf_member_refund_sendamount. Its scalar result
                                        // replaces amt. For example, a request for 100 that gets
                                        // 80 back raises the balance by 80, and the processing
                                        // procedure later sees the same order keys.
                                        if (req.Data.flow_no.Contains("tk")) {
                                            #region 储值撤销，验证归属静态储值金额

                                            DbCommand comWirte999;

                                            comWirte999 = dbUtility.GetStoredProcCommond("pr_wxsf_member_refund_sendamount");
                                            dbUtility.AddInParameter(comWirte999, "@flow_no", DbType.String, req.Data.flow_no);
                                            dbUtility.AddInParameter(comWirte999, "@card_id", DbType.String, req.Data.card_id);
                                            dbUtility.AddInParameter(comWirte999, "@oper_type", DbType.String, req.Data.oper_type);
                                            dbUtility.AddInParameter(comWirte999, "@amt", DbType.Decimal, req.Data.amt);
                                            req.Data.amt = SIString.TryDec(dbUtility.ExecuteScalar(comWirte999, dbTran));

                                            #endregion 储值撤销，验证归属静态储值金额
                                        }

                                        // amt here may be the value that the refund procedure just
                                        // substituted.
                                        dNewBalance = dBalance + req.Data.amt;

                                        strNewBalance = IssO2O.AmountEncrypt2019(dataSource, dt.Rows[0]["db_name"].ToString(), dNewBalance);
                                        // The same empty-ciphertext rule as for deductions applies
                                        // to the top-up result.
                                        if (dNewBalance > 0 && strNewBalance == "") {
                                            response.Code = Codes.FAILED;
                                            response.Message = "软锁加密失败";
                                            dbTran.RollBack();
                                            return SerializeResponse(response);
                                        }
                                    }
                                }

                                #endregion 计算余额

                                #region 云会员-校验微信会员账号并扣次数
                                // The comparison ignores case. Only deductions are registered with
                                // the cloud finance service, and top-ups skip straight to the
                                // processing procedure.
                                if (String.Compare(req.Data.oper_type, "1", true) == 0) {
                                    var sql = @"select amt from wxsf_member_save_list where flow_no=@flow_no";
                                    var cmd = dbUtility.GetSqlStringCommond(sql);
                                    dbUtility.AddInParameter(cmd, "@flow_no", DbType.String, req.Data.flow_no);
                                    // The amount is read back from the save list by flow_no,
                                    // multiplied by 100 and converted to a whole number. For
                                    // example, 12.34 becomes 1234, which is sent as both amount
                                    // and rechargeAmount.
                                    var amtJf = (SIString.TryDec(dbUtility.ExecuteScalar(cmd, dbTran)) * 100).TryLong();
                                    var sqlBr =
                                        "select isnull(branch_no,dbo.fn_gethq()) from wxsf_member_save_list where flow_no=@flow_no";
                                    var cmdBr = dbUtility.GetSqlStringCommond(sqlBr);
                                    dbUtility.AddInParameter(cmdBr, "@flow_no", DbType.String, req.Data.flow_no);
                                    var branchNo = SIString.TryStr(dbUtility.ExecuteScalar(cmdBr, dbTran));
                                    // operateOrderNo carries flow_no, which ties the remote
                                    // finance order to this local order. The remote call is not
                                    // part of the database transaction, so a rollback afterwards
                                    // does not undo it.
                                    var calVipAmt = AuthenticationAES(new FinanceOrderAddParam {
                                        merchantId = MerchantId,
                                        amount = amtJf,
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
                                        rechargeAmount = amtJf,
                                        status = 2,
                                    }, "member/finance-service", "app/finance/order/addFinanceOrder");
                                    // Null JSON values are skipped, so those properties keep their
                                    // defaults.
                                    var cfg = new JsonSerializerSettings() {
                                        NullValueHandling = NullValueHandling.Ignore,
                                    };
                                    ReVipDataInfo reVipDataInfo =
                                        JsonConvert.DeserializeObject<ReVipDataInfo>(calVipAmt, cfg);
                                    // 1000 is the only return code that lets the deduction
                                    // continue. Any other code rolls back and passes the remote
                                    // message to the caller. A null result, which an empty or null
                                    // response string also produces, is reported as the service
                                    // being unreachable.
                                    if (reVipDataInfo != null) {
                                        if (reVipDataInfo.returnCode != 1000) {
                                            GLog.WriteLog(Member_Yun.MerchantId.ToString(),
                                                string.Format("云会员-校验微信会员账号失败:卡号{0},门店{1},{2}{3}", req.Data.card_id,
                                                    Member_Yun.BranchNo, reVipDataInfo.returnCode,
                                                    reVipDataInfo.message));
                                            if (dbTran != null && dbTran.DbConnection != null) {
                                                dbTran.RollBack();
                                            }
                                            response.Code = Codes.FAILED;
                                            response.Message = reVipDataInfo.message;
                                            return SerializeResponse(response);
                                        }
                                    }
                                    else {
                                        reVipDataInfo = new ReVipDataInfo();
                                        reVipDataInfo.message = "云会员地址连接不上，请稍后重试！";
                                        GLog.WriteLog("云会员地址连接不上，请稍后重试！");
                                        if (dbTran != null && dbTran.DbConnection != null) {
                                            dbTran.RollBack();
                                        }
                                        response.Code = Codes.FAILED;
                                        response.Message = reVipDataInfo.message;
                                        return SerializeResponse(response);
                                    }
                                }
                                #endregion
                                
                                DbCommand com2;

                                // The processing procedure always gets the three order keys. The
                                // old and new balances are added only for sxposv8 and issabmyv7,
                                // under different parameter names for each. Other product types
                                // call it with just the keys.
                                com2 = dbUtility.GetStoredProcCommond("pr_wxsf_member_charge_proc_mid");
                                dbUtility.AddInParameter(com2, "@flow_no", DbType.String, req.Data.flow_no);
                                dbUtility.AddInParameter(com2, "@card_id", DbType.String, req.Data.card_id);
                                dbUtility.AddInParameter(com2, "@oper_type", DbType.String, req.Data.oper_type);
                                if (prodType.ToLower() == "sxposv8") {
                                    dbUtility.AddInParameter(com2, "@card_amount_old", DbType.String, strBalance);
                                    dbUtility.AddInParameter(com2, "@d_card_amount_old", DbType.Decimal, dBalance);
                                    dbUtility.AddInParameter(com2, "@card_amount_new", DbType.String, strNewBalance);
                                    dbUtility.AddInParameter(com2, "@d_card_amount_new", DbType.Decimal, dNewBalance);
                                }
                                if (dt != null && dt.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7") {
                                    dbUtility.AddInParameter(com2, "@orgi_str_residual", DbType.String, strBalance);
                                    dbUtility.AddInParameter(com2, "@orgi_residual", DbType.Decimal, dBalance);
                                    dbUtility.AddInParameter(com2, "@new_str_residual", DbType.String, strNewBalance);
                                    dbUtility.AddInParameter(com2, "@new_residual", DbType.Decimal, dNewBalance);
                                }
                                // The affected-row count is only logged with the card id and is
                                // not checked, so any result here leads to the commit.
                                var s = dbUtility.ExecuteNonQuery(com2, dbTran);
                                GLog.WriteLog(req.ShopID, "Member/Charge pr_wxsf_member_charge_proc_mid res:" +
                                        JsonConvert.SerializeObject(s) + req.Data.card_id);
                            }

                            response.Code = Codes.SUCCESS;

                            // The commit is reached after the full processing path, and also when
                            // query_type "0" found the order already recorded.
                            dbTran.Commit();
                        }
                        catch (Exception exp) {
                            if (dbTran != null && dbTran.DbConnection != null) {
                                dbTran.RollBack();
                            }
                            response.Code = Codes.FAILED;
                            response.Message = exp.Message;
                            if (exp.Message.Contains("IX_wsd_orderno")) {
                                //订单号已处理
                                response.Code = Codes.SUCCESS;
                            }
                        }
                    }
                }
            }

            // Reached for an empty oper_type or request_data, where no transaction was opened, and
            // after the transaction block ends.
            return SerializeResponse(response);
        }

        /// <summary>
        /// The response's runtime type is serialized with DataContractJsonSerializer into memory,
        /// and the bytes are decoded as UTF-8 to form the returned string.
        /// </summary>
        private static string SerializeResponse(Response<MemberChargeJavaResponse> response) {
            DataContractJsonSerializer json = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream stream = new MemoryStream()) {
                json.WriteObject(stream, response);
                stream.Flush();
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }

        #endregion 会员储值

        #region 会员卡储值

        /// <summary>
        /// Runs the middle-table processing procedure with only the order keys, on the caller's
        /// transaction, so committing or rolling back is left to the caller. It returns whether the
        /// procedure reported at least one affected row.
        /// </summary>
        public static bool UpdateWxsfSaveList(Trans tran, string conStr, string flowNo, string cardId, string operType,
            string type) {
            string sql =
                "select count(1) from syscolumns where id = object_id('pr_wxsf_member_charge_proc_mid') and name = '@sale_man'; ";
            DbUtility dbUtility = new DbUtility(conStr);
            DbCommand com = dbUtility.GetSqlStringCommond(sql);
            dbUtility.ExecuteDataSet(com, tran);


            DbCommand com2;

            com2 = dbUtility.GetStoredProcCommond("pr_wxsf_member_charge_proc_mid");
            dbUtility.AddInParameter(com2, "@flow_no", DbType.String, flowNo);
            dbUtility.AddInParameter(com2, "@card_id", DbType.String, cardId);
            dbUtility.AddInParameter(com2, "@oper_type", DbType.String, operType);
            // Zero or a negative row count is reported as false, and nothing is rolled back here.
            if (dbUtility.ExecuteNonQuery(com2, tran) <= 0) {
                return false;
            }

            return true;
        }

        #endregion 会员卡储值
    }

    #endregion 1.8.0 云会员充值扣次数专用

}
