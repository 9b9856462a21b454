using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using PosServer.Model;
using System.Data;
using PosServer.DAL;
using System.Data.SqlClient;
using System.Data.Common;

namespace PosServer.BLL
{
    [DataContract]
    [Serializable]
    public partial class Member_Yun
    {
        public static Object obj = new Object();
        /// <summary>
        /// 当前请求所属门店的会员云参数：每个线程各一份，由 BLL.GetReqData 按请求的 shopid 取出（见 UseShop）
        /// </summary>
        [ThreadStatic] public static int MerchantId;
        [ThreadStatic] public static string MerchantKey;
        [ThreadStatic] public static string PrivateSecretOffset;
        [ThreadStatic] public static string YunVipUrl;
        [ThreadStatic] public static string BranchNo;
        /// <summary>
        /// InitSystem 读到的各门店会员云参数，按 shopid 保存
        /// </summary>
        static readonly ConcurrentDictionary<string, Tuple<int, string, string, string, string>> ShopParams = new ConcurrentDictionary<string, Tuple<int, string, string, string, string>>();

        /// <summary>
        /// 取出此门店的会员云参数；没有读到的门店为 0 和空，不调用会员云
        /// </summary>
        public static void UseShop(string shopId)
        {
            Tuple<int, string, string, string, string> p;
            if (!ShopParams.TryGetValue(shopId, out p)) p = Tuple.Create(0, (string)null, (string)null, (string)null, (string)null);
            MerchantId = p.Item1;
            MerchantKey = p.Item2;
            PrivateSecretOffset = p.Item3;
            YunVipUrl = p.Item4;
            BranchNo = p.Item5;
        }
        public string Bind<T>(T request)
        {
            #region 新会员绑定

            Request<MemberBindRequest> vreq = request as Request<MemberBindRequest>;

            Response<MemberBindResponse> resp = new Response<MemberBindResponse>();
            MemberBindResponse mbInfo = null;



            #region 获取客户端请求Request数据
            PosServer.BLL.BLL.GetReqData<MemberBindRequest>(vreq);
            #endregion

            #region shopid、connstring验证

            if (string.IsNullOrEmpty(vreq.ShopID) || string.IsNullOrEmpty(vreq.ShopID.Trim()))
                throw new Exception("no shopid");
            string connstring = PosServer.BLL.BLL.GetConStr(vreq.ShopID, true, vreq.AuthCode);

            //获取门店信息
            DataTable dtCfg = ConfigBll.SelectCfg(vreq.ShopID);
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow drCfg = dtCfg.Rows[0];

            string pubKey = SIString.TryStr(drCfg["pub_key"]);
            string evmetor_prod_type = SIString.TryStr(drCfg["evmetor_prod_type"]);
            if (string.IsNullOrEmpty(pubKey))
            {
                throw new Exception("未激活");
            }

            #endregion

            PosServer.Model.base_wxsf_vip_info vip = vreq.Data;

            #region 解密request_data

            string pwd = string.Empty; //密码
            string ispwd = "0"; //密码验证
            try
            {
                if (!string.IsNullOrWhiteSpace(vreq.Data.request_data))
                {
                    string[] aray = RsaHelper.DecryptString(pubKey, vreq.Data.request_data).Split('\n');
                    vreq.Data.flow_no = aray[0];
                    vreq.Data.card_id = aray[1];
                    vreq.Data.openid = aray[2];
                    vreq.Data.mobile = aray[3];
                    pwd = aray[4];
                    ispwd = aray[5];
                }
            }
            catch (Exception ers)
            {
                resp.Message = "解密失败";
                string err = "Member Bind :" + ers.Message;
                if (ers.InnerException != null)
                {
                    err += " inner :" + ers.InnerException.Message;
                }
                GLog.WriteLog(vreq.ShopID, err);
                goto end;
            }

            #endregion

            //存储过程新增的参数
            List<string> procNewParam = new List<string>();
            string chkProcNewParamSql = @"select count(1) from syscolumns where id = object_id('pr_wxsf_member_bind_write_mid') and name = '@father_card';
                  select count(1) from syscolumns where id = object_id('pr_wxsf_member_bind_write_mid') and name = '@social_id';
                  select count(1) from syscolumns where id = object_id('pr_wxsf_member_bind_write_mid') and name = '@oper_id';
                  select count(1) from syscolumns where id = object_id('pr_wxsf_member_bind_write_mid') and name = '@vip_clsno';
                  select count(1) from syscolumns where id = object_id('pr_wxsf_member_bind_write_mid') and name = '@baby_birthday_date';
                  select count(1) from syscolumns where id = object_id('pr_wxsf_member_bind_write_mid') and name = '@baby_sex';
                  select count(1) from syscolumns where id = object_id('pr_wxsf_member_bind_write_mid') and name = '@baby_name';
                                    ";
            DbUtility dbUtilityChkParam = new DbUtility(connstring);
            DbCommand cmdChkParam = dbUtilityChkParam.GetSqlStringCommond(chkProcNewParamSql);
            DataSet reChk = dbUtilityChkParam.ExecuteDataSet(cmdChkParam);
            if (reChk != null && reChk.Tables.Count > 0 && reChk.Tables[0].Rows.Count > 0 && SIString.TryInt(reChk.Tables[0].Rows[0][0]) > 0)
            {
                procNewParam.Add("@father_card");
                string log = "pr_wxsf_member_bind_write_mid  有 @father_card 参数";
                PosServer.BLL.GLog.WriteLog(vreq.ShopID, log);
            }
            if (reChk != null && reChk.Tables.Count > 1 && reChk.Tables[1].Rows.Count > 0 && SIString.TryInt(reChk.Tables[1].Rows[0][0]) > 0)
            {
                procNewParam.Add("@social_id");
                string log = "pr_wxsf_member_bind_write_mid  有 @social_id 参数";
                PosServer.BLL.GLog.WriteLog(vreq.ShopID, log);
            }
            if (reChk != null && reChk.Tables.Count > 2 && reChk.Tables[2].Rows.Count > 0 && SIString.TryInt(reChk.Tables[2].Rows[0][0]) > 0)
            {
                procNewParam.Add("@oper_id");
                string log = "pr_wxsf_member_bind_write_mid  有 @oper_id 参数";
                PosServer.BLL.GLog.WriteLog(vreq.ShopID, log);
            }
            if (reChk != null && reChk.Tables.Count > 3 && reChk.Tables[3].Rows.Count > 0 && SIString.TryInt(reChk.Tables[3].Rows[0][0]) > 0)
            {
                procNewParam.Add("@vip_clsno");
                string log = "pr_wxsf_member_bind_write_mid  有 @vip_clsno 参数";
                PosServer.BLL.GLog.WriteLog(vreq.ShopID, log);
            }
            if (reChk != null && reChk.Tables.Count > 4 && reChk.Tables[4].Rows.Count > 0 && SIString.TryInt(reChk.Tables[4].Rows[0][0]) > 0)
            {
                procNewParam.Add("@baby_birthday_date");
                string log = "pr_wxsf_member_bind_write_mid  有 @baby_birthday_date 参数";
                PosServer.BLL.GLog.WriteLog(vreq.ShopID, log);
            }
            if (reChk != null && reChk.Tables.Count > 5 && reChk.Tables[5].Rows.Count > 0 && SIString.TryInt(reChk.Tables[5].Rows[0][0]) > 0)
            {
                procNewParam.Add("@baby_sex");
                string log = "pr_wxsf_member_bind_write_mid  有 @baby_sex 参数";
                PosServer.BLL.GLog.WriteLog(vreq.ShopID, log);
            }
            if (reChk != null && reChk.Tables.Count > 6 && reChk.Tables[6].Rows.Count > 0 && SIString.TryInt(reChk.Tables[6].Rows[0][0]) > 0)
            {
                procNewParam.Add("@baby_name");
                string log = "pr_wxsf_member_bind_write_mid  有 @baby_name 参数";
                PosServer.BLL.GLog.WriteLog(vreq.ShopID, log);
            }

            #region 数据校验
            //数据校验
            if (string.IsNullOrEmpty(vip.oper_type))
            {
                resp.Code = Codes.FAILED;
                resp.Message = "oper_type为空";
                goto end;
            }
            if (vip.oper_type.Trim() != "2" && vip.oper_type.Trim() != "3")
            {
                if (string.IsNullOrEmpty(vip.flow_no))
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "flow_no为空";
                    goto end;
                }
                if (ispwd != "1" && string.IsNullOrEmpty(vip.mobile))
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "手机号为空";
                    goto end;
                }
                if (vip.oper_type.Trim() != "1" && string.IsNullOrEmpty(vip.openid))
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "openid为空";
                    goto end;
                }
            }
            DateTime birthDate = DateTime.Now;
            DateTime.TryParse(vip.birthday, out birthDate);

            if (!String.IsNullOrEmpty(vip.oper_type) && (vip.oper_type.Trim() == "0"))
            {
                //新建绑定
                if (ispwd != "1")//验证手机号和会员卡,密码绑定不需验证
                {
                    string cardid = string.Empty;
                    string mobile = string.Empty;

                    if (string.IsNullOrEmpty(vreq.Data.card_id))
                        cardid = "";
                    else
                        cardid = vreq.Data.card_id;

                    if (string.IsNullOrEmpty(vreq.Data.mobile))
                        mobile = "";
                    else
                        mobile = vreq.Data.mobile;
                    //调用云接口验证线下(条件:会员卡账号和手机号均不为空)
                    if (!CheckMemberEx(connstring, "1", cardid, mobile))
                    {
                        resp.Code = Codes.FAILED;
                        resp.Message = "绑定失败：系统检测对应线下会员卡号手机号为空或不匹配，请联系商家完善会员卡手机号信息！";
                        goto end;
                    }
                    //调用云接口验证线下(条件1:会员卡账号为空手机号不为空,条件2,会员卡账号不为空手机号为空,条件3,均不为空)
                    if (!CheckMemberEx(connstring, "2", cardid, mobile))
                    {
                        resp.Code = Codes.FAILED;
                        resp.Message = "会员卡号与手机号不匹配！";
                        goto end;
                    }
                }
                //调用云接口校验会员卡（卡号[条件:卡号不为空，手机号为空],手机号[条件:卡号为空,手机号不为空],两者并存[条件:卡号,手机号均不为空]），状态
                if (!CheckMemberStatus(connstring, "0", vreq.Data.card_id))
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "此会员卡状态无效";
                    goto end;
                }

                if (ispwd == "1" && !CheckVipPWD(vreq.Data.card_id, pwd))
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "密码错误";
                    goto end;
                }
            }
            if (!String.IsNullOrEmpty(vip.oper_type) && (vip.oper_type.Trim() == "1"))
            {

                if (!IssO2O.InitSucess && evmetor_prod_type.ToLower() == "sxposv8")
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "MelremexO2O初始化未成功";
                    goto end;
                }
                if (CheckMemberEx(connstring, "0", vreq.Data.card_id == null ? "" : vreq.Data.card_id, vreq.Data.mobile == null ? "" : vreq.Data.mobile))//调用云接口
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "此会员ID重复！";
                    goto end;
                }
            }

            #endregion

            ToMid(connstring, vip, procNewParam);

            //wx会员类别
            string vipType = vip.type_no;
            if (string.IsNullOrEmpty(vipType))
                vipType = "wx";

            DataTable dtVipTypeCheck = GetOrCheckVipType(vipType, "0");

            if (dtVipTypeCheck == null)
            {
                vipType = "";
                dtVipTypeCheck = GetOrCheckVipType(vipType, "1");
                if (dtVipTypeCheck != null)
                {
                    if (dtVipTypeCheck.Rows.Count > 0)
                        vip.type_no = SIString.TryStr(dtVipTypeCheck.Rows[0]["type_no"]);
                    else
                    {
                        resp.Code = Codes.FAILED;
                        resp.Message = "会员等级异常，请检查默认会员等级或检查是否设置wx会员等级！";
                        goto end;
                    }
                }
                else
                {
                    resp.Code = Codes.FAILED;
                    resp.Message = "会员等级异常，请检查默认会员等级或检查是否设置wx会员等级！";
                    goto end;
                }
            }
            else
                vip.type_no = vipType;

            #region 添加或绑定会员
            try
            {
                if (Member_Yun.MerchantId == 0)
                    return null;

                string returns = "";
                RegVipOfflineParam regInfo = new RegVipOfflineParam();
                if (vreq.Data.oper_type == "1")
                {
                    //只有新增会员支持会员卡状态
                    regInfo.merchantId = Member_Yun.MerchantId;
                    regInfo.branchNo = vip.branch_no == null ? Member_Yun.BranchNo : (vip.branch_no == "" ? Member_Yun.BranchNo : vip.branch_no);
                    regInfo.cardFaceNo = vip.card_no;
                    regInfo.cardNo = vip.card_id;
                    regInfo.endDate = GetTimeStamp(SIString.TryDateTime(vip.vip_end_date));
                    regInfo.levelNo = vip.type_no;
                    if (vreq.Data.oper_type == "1")
                        regInfo.memberAccount = vip.card_id;
                    else
                        regInfo.memberAccount = null;
                    regInfo.memberBirthday = GetTimeStamp(SIString.TryDateTime(vip.birthday));
                    regInfo.memberMobile = vip.mobile;
                    regInfo.memberName = vip.vip_name;
                    regInfo.memberSex = (vip.vip_sex == "男" ? 2 : (vip.vip_sex == "女" ? 1 : 3));
                    regInfo.@operator = vip.oper_id;
                    regInfo.startDate = GetTimeStamp(SIString.TryDateTime(vip.vip_start_date));
                    regInfo.status = vip.card_status == null ? 1 : (vip.card_status == "0" ? 1 : 4);
                    regInfo.limitQuantity = 99999;
                    regInfo.birthFlag = 1;
                    if (vreq.Data.oper_type == "2" || vreq.Data.oper_type == "3")
                        regInfo.appAccount = null;
                    else
                    {
                        WXAppAccountALL acc = new WXAppAccountALL();
                        acc.appAccount = vreq.Data.openid;
                        acc.merchantId = MerchantId;
                        regInfo.appAccount = acc;
                    }
                    returns = AuthenticationAES(regInfo, "member/system-service", "app/user/member/addMemberOffline");


                }
                else if (vreq.Data.oper_type == "0")
                {
                    //绑定会员
                    WXAppVipALL wxApp = new WXAppVipALL();
                    wxApp.appAccount = vreq.Data.openid;
                    wxApp.memberCardNo = vreq.Data.card_id;
                    wxApp.merchantId = Member_Yun.MerchantId;
                    wxApp.updatedBy = vreq.Data.oper_id;
                    returns = AuthenticationAES(wxApp, "basic-program/user-service", "app/account/bindMemberCard");

                    //根据卡查找会员信息
                    //必须卡号、会员ID都不为空
                    WXAppVipInfoRq AppVipinfoRQ = new WXAppVipInfoRq();
                    AppVipinfoRQ.cardNo = vreq.Data.card_id;
                    AppVipinfoRQ.merchantId = Member_Yun.MerchantId;


                    string reportVipInfos = AuthenticationAES(AppVipinfoRQ, "basic-program/user-service", "app/memberinfo/queryCardDetailByNo");

                    var settings = new Newtonsoft.Json.JsonSerializerSettings()
                    {
                        NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                    };

                    // 将返回json数据转实体对象
                    ReVipInfoDetail mVipInfos = Newtonsoft.Json.JsonConvert.DeserializeObject<ReVipInfoDetail>(reportVipInfos, settings);

                    if (mVipInfos != null && mVipInfos.returnCode == 1000)
                    {
                        vip.card_id = mVipInfos.dataInfo.cardNo;
                        vip.vip_name = mVipInfos.dataInfo.memberName;
                        vip.vip_sex = mVipInfos.dataInfo.memberSex == 1 ? "女" : "男";
                        vip.mobile = mVipInfos.dataInfo.memberMobile;
                        vip.email = mVipInfos.dataInfo.email;
                        vip.birthday = mVipInfos.dataInfo.memberBirthday;
                        vip.card_type = mVipInfos.dataInfo.levelNo;
                    }

                    if (mVipInfos != null && mVipInfos.returnCode != 1000)
                    {
                        GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-绑定云会员失败:卡号{0},门店{1},{2}{3}", vip.card_id, BranchNo, mVipInfos.returnCode, mVipInfos.message));
                        resp.Code = Codes.FAILED;
                        resp.Message = mVipInfos.message;
                        goto end;
                    }
                }
                else
                {
                    //先根据卡号查询会员信息,获取返回信息中的memberAccount，再根据这个account查询修改，
                    //因为会员ID用的手机号，先查询会员信息的话，如果手机号被修改，也会修改不成功
                    //修改会员信息
                    ReVipInfoVO memeAcc = GetMemberAccount(vip.card_id);
                    string memberAccount = "";
                    if (memeAcc != null && memeAcc.returnCode == 1000)
                    {
                        memberAccount = memeAcc.dataInfo.memberAccount;
                    }
                    GLog.WriteLog("memAcc[" + memberAccount + "],oper_type[" + vreq.Data.oper_type + "]");

                    MemberInfoParam mm = new MemberInfoParam();
                    if (memberAccount.Length > 0)
                        mm.memberAccount = memberAccount;
                    else
                        mm.memberAccount = vip.card_id;
                    mm.merchantId = Member_Yun.MerchantId; ;
                    mm.birthFlag = 1;
                    mm.featureFlag = 2;
                    mm.memberName = vreq.Data.vip_name;
                    mm.memberSex = (vip.vip_sex == "男" ? 2 : (vip.vip_sex == "女" ? 1 : 3));
                    mm.memberMobile = vip.mobile;
                    mm.updatedBy = vip.oper_id;
                    mm.memberStatus = vip.card_status == null ? 1 : (vip.card_status == "0" ? 1 : 4);
                    returns = AuthenticationAES(mm, "basic-program/user-service", "app/memberinfo/updateMemberInfoByApp");

                    GLog.WriteLog("returns[" + returns + "]");

                }

                var settingsVP = new Newtonsoft.Json.JsonSerializerSettings()
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                };

                // 将返回json数据转实体对象
                ReVipDataInfo mAccessVip = Newtonsoft.Json.JsonConvert.DeserializeObject<ReVipDataInfo>(returns, settingsVP);


                if (mAccessVip != null && mAccessVip.returnCode == 1000)
                {
                    mbInfo = new MemberBindResponse();

                    DbUtility db = new DbUtility(connstring);

                    DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_member_bind_proc_mid");

                    db.AddInParameter(cmd, "@flow_no", DbType.String, vip.flow_no);
                    db.AddInParameter(cmd, "@card_id", DbType.String, vip.card_id);
                    db.AddInParameter(cmd, "@oper_type", DbType.String, vip.oper_type);
                    if (evmetor_prod_type.Trim().ToLower() == "sxposv8")
                    {
                        string amt = MemAmountEncrypt(drCfg["db_ip"].ToString(), drCfg["db_name"].ToString(), "0", evmetor_prod_type, connstring);
                        db.AddInParameter(cmd, "@card_amount", DbType.String, amt);
                    }
                    db.ExecuteDataTable(cmd);



                    mbInfo.card_id = vip.card_id;
                    mbInfo.vip_name = vip.vip_name;
                    mbInfo.vip_sex = vip.vip_sex;
                    mbInfo.mobile = vip.mobile;
                    mbInfo.email = vip.email;
                    mbInfo.birthday = vip.birthday;
                    mbInfo.card_type = vip.type_no;
                    DataTable dt = GetMemberInfo(connstring, "0", vreq.Data.card_id, vreq.Data.openid, "");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        mbInfo.sale_way = SIString.TryStr(dt.Rows[0]["sale_way"]);
                        if (dt.Columns.Contains("type_name"))
                        {
                            mbInfo.type_name = SIString.TryStr(dt.Rows[0]["type_name"]);
                        }
                    }
                }
                if (mAccessVip != null && mAccessVip.returnCode != 1000)
                {
                    GLog.WriteLog(MerchantId.ToString(), string.Format("云会员-注册云会员失败:卡号{0},门店{1},{2}{3}", vip.card_id, BranchNo, mAccessVip.returnCode, mAccessVip.message));
                    resp.Code = Codes.FAILED;
                    resp.Message = mAccessVip.message;
                    goto end;
                }
                if (mAccessVip == null)
                {
                    mAccessVip = new ReVipDataInfo();
                    mAccessVip.message = "云会员地址连接不上，请稍后重试！";
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！");
                    resp.Code = Codes.FAILED;
                    resp.Message = mAccessVip.message;
                    goto end;
                }
            }
            catch (Exception e1)
            {
                GLog.WriteLog(MerchantId.ToString(), e1.Message);
                resp.Code = Codes.FAILED;
                resp.Message = e1.Message;
                goto end;
            }

            #endregion

            resp.Code = Codes.SUCCESS;
            resp.Data = mbInfo;

        end:

            DataContractJsonSerializer objJsonSerializer = new DataContractJsonSerializer(resp.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                objJsonSerializer.WriteObject(stream, resp);
                stream.Flush();

                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
            #endregion
        }
        /// <summary>
        /// 会员校验密码
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool CheckVipPWD(string cardId, string pwd)
        {
            try
            {
                if (Member_Yun.MerchantId == 0)
                    return false;

                var jObject = Newtonsoft.Json.Linq.JObject.FromObject(new { merchantId = Member_Yun.MerchantId, cardNo = cardId, cardPwd = pwd });
                string r = AuthenticationAES(jObject, "basic-program/user-service", "app/memberinfo/checkCardPwd");

                var settings = new Newtonsoft.Json.JsonSerializerSettings()
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                };

                // 将返回json数据转实体对象
                ReVipDataInfo mCheckVipPWD = Newtonsoft.Json.JsonConvert.DeserializeObject<ReVipDataInfo>(r, settings);
                if (mCheckVipPWD != null && mCheckVipPWD.returnCode != 1000)
                {
                    GLog.WriteLog(Member_Yun.MerchantId.ToString(), string.Format("云会员-校验会员密码失败:卡号{0},门店{1},{2}{3}", cardId, BranchNo, mCheckVipPWD.returnCode, mCheckVipPWD.message));
                    return false;
                }
                if (mCheckVipPWD == null)
                {
                    mCheckVipPWD = new ReVipDataInfo();
                    mCheckVipPWD.message = "云会员地址连接不上，请稍后重试！";
                    GLog.WriteLog("云会员地址连接不上，请稍后重试！");
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                GLog.WriteLog(Member_Yun.MerchantId.ToString(), e.Message);
                return false;
            }
        }

        private void ToMid(string conStr, base_wxsf_vip_info vip, List<string> procNewParam)
        {
            DbUtility db = new DbUtility(conStr);

            DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_member_bind_write_mid");

            db.AddInParameter(cmd, "@flow_no", System.Data.DbType.String, vip.flow_no == null ? "" : vip.flow_no);
            db.AddInParameter(cmd, "@shopid", System.Data.DbType.String, vip.shopid == null ? "" : vip.shopid);
            db.AddInParameter(cmd, "@openid", System.Data.DbType.String, vip.openid == null ? "" : vip.openid);
            db.AddInParameter(cmd, "@branch_no", System.Data.DbType.String, vip.branch_no == null ? "" : vip.branch_no);
            db.AddInParameter(cmd, "@card_id", System.Data.DbType.String, vip.card_id == null ? "" : vip.card_id);
            db.AddInParameter(cmd, "@vip_name", System.Data.DbType.String, vip.vip_name == null ? "" : vip.vip_name);
            db.AddInParameter(cmd, "@birthday", System.Data.DbType.String, vip.birthday == null ? "" : vip.birthday);
            db.AddInParameter(cmd, "@vip_sex", System.Data.DbType.String, vip.vip_sex == null ? "" : vip.vip_sex);
            db.AddInParameter(cmd, "@card_type", System.Data.DbType.String, vip.card_type == null ? "" : vip.card_type);
            db.AddInParameter(cmd, "@type_no", System.Data.DbType.String, vip.type_no == null ? "" : vip.type_no);
            string operDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            DateTime dt = DateTime.Now;
            if (!String.IsNullOrEmpty(vip.oper_date) && DateTime.TryParse(vip.oper_date, out dt))
            {
                operDate = dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
            db.AddInParameter(cmd, "@oper_date", System.Data.DbType.String, operDate);
            db.AddInParameter(cmd, "@card_status", System.Data.DbType.String, vip.card_status == null ? "" : vip.card_status);

            db.AddInParameter(cmd, "@acc_num", System.Data.DbType.String, vip.acc_num);
            db.AddInParameter(cmd, "@dec_num", System.Data.DbType.String, vip.dec_num);
            db.AddInParameter(cmd, "@now_acc_num", System.Data.DbType.String, vip.now_acc_num);

            DataTable dttt = ConfigBll.SelectCfg(vip.shopid);
            if (dttt != null && dttt.Rows[0]["evmetor_prod_type"].ToString() == "issabmyv7")
            {
                var ds = BLL.GetDataSource(dttt.Rows[0]["db_ip"].ToString(), dttt.Rows[0]["db_inst"].ToString(), dttt.Rows[0]["db_port"].ToString());
                db.AddInParameter(cmd, "@acc_num_str", System.Data.DbType.String, IssO2O.AmountEncrypt2019(ds, dttt.Rows[0]["db_name"].ToString(), vip.acc_num));
                db.AddInParameter(cmd, "@dec_num_str", System.Data.DbType.String, IssO2O.AmountEncrypt2019(ds, dttt.Rows[0]["db_name"].ToString(), vip.dec_num));
            }

            db.AddInParameter(cmd, "@vip_pass", System.Data.DbType.String, vip.vip_pass == null ? "" : vip.vip_pass);
            db.AddInParameter(cmd, "@vip_start_date", System.Data.DbType.String, vip.vip_start_date == null ? "" : vip.vip_start_date);
            db.AddInParameter(cmd, "@vip_end_date", System.Data.DbType.String, vip.vip_end_date == null ? "" : vip.vip_end_date);
            db.AddInParameter(cmd, "@mobile", System.Data.DbType.String, vip.mobile == null ? "" : vip.mobile);
            db.AddInParameter(cmd, "@email", System.Data.DbType.String, vip.email == null ? "" : vip.email);
            db.AddInParameter(cmd, "@favourableinfo", System.Data.DbType.String, vip.favourableinfo == null ? "" : vip.favourableinfo);
            db.AddInParameter(cmd, "@vippic", System.Data.DbType.String, vip.vippic == null ? "" : vip.vippic);
            db.AddInParameter(cmd, "@subscribe", System.Data.DbType.String, vip.subscribe == null ? "" : vip.subscribe);

            db.AddInParameter(cmd, "@oper_type", System.Data.DbType.String, vip.oper_type);
            db.AddInParameter(cmd, "@is_proc", System.Data.DbType.String, "0");
            if (procNewParam.Contains("@father_card"))
            {
                db.AddInParameter(cmd, "@father_card", System.Data.DbType.String, vip.father_card == null ? "" : vip.father_card);
            }
            if (procNewParam.Contains("@social_id"))
            {
                db.AddInParameter(cmd, "@social_id", System.Data.DbType.String, vip.social_id ?? "");
            }
            if (procNewParam.Contains("@oper_id"))
            {
                db.AddInParameter(cmd, "@oper_id", System.Data.DbType.String, vip.oper_id ?? "");
                db.AddInParameter(cmd, "@vip_add", System.Data.DbType.String, vip.vip_add ?? "");
            }

            if (procNewParam.Contains("@baby_birthday_date"))
            {
                if (string.IsNullOrEmpty(vip.baby_birthday_date))
                {
                    db.AddInParameter(cmd, "@baby_birthday_date", System.Data.DbType.DateTime, DBNull.Value);
                }
                else
                {
                    DateTime.TryParse(vip.baby_birthday_date, out dt);
                    db.AddInParameter(cmd, "@baby_birthday_date", System.Data.DbType.DateTime, dt);
                }
            }
            if (procNewParam.Contains("@baby_name"))
            {
                db.AddInParameter(cmd, "@baby_name", System.Data.DbType.String, vip.baby_name ?? "");
            }
            if (procNewParam.Contains("@baby_sex"))
            {
                db.AddInParameter(cmd, "@baby_sex", System.Data.DbType.String, vip.baby_sex ?? "");
            }
            if (procNewParam.Contains("@vip_clsno"))
            {
                db.AddInParameter(cmd, "@vip_clsno", System.Data.DbType.String, vip.vip_clsno ?? "");
            }


            db.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// 获取会员优惠类别 post 返回Datatable
        /// </summary>
        /// <returns></returns>
        private DataTable GetOrCheckVipType(string typeNo, string oper_type)
        {
            try
            {
                if (Member_Yun.MerchantId == 0)
                    return null;
                DataTable dt = null;

                string returnValue = "";
                var settings = new Newtonsoft.Json.JsonSerializerSettings()
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                };
                if (oper_type == "0")
                {
                    //会员等级non_vip
                    returnValue = AuthenticationAES(Newtonsoft.Json.Linq.JObject.FromObject(new { merchantId = Member_Yun.MerchantId, levelNo = typeNo }), "basic-program/user-service", "app/memberLevel/queryDataByNo");
                }
                else if (oper_type == "1")
                {
                    //默认会员等级
                    returnValue = AuthenticationAES(Newtonsoft.Json.Linq.JObject.FromObject(new { merchantId = Member_Yun.MerchantId, levelNo = typeNo }), "basic-program/user-service", "app/memberLevel/queryDefaultLevel");
                }

                // 将返回json数据转实体对象
                ReVipTypeVO mVipType = Newtonsoft.Json.JsonConvert.DeserializeObject<ReVipTypeVO>(returnValue, settings);
                if (mVipType != null && mVipType.returnCode == 1000)
                {

                    if (mVipType.dataInfo == null)
                        return null;
                    dt = new DataTable("Datas");
                    dt.Columns.Add("sale_way", Type.GetType("System.String"));
                    dt.Columns.Add("discount", Type.GetType("System.Decimal"));
                    dt.Columns.Add("type_no", Type.GetType("System.String"));
                    DataRow drRow = dt.NewRow();
                    drRow["sale_way"] = (mVipType.dataInfo.preferentialWay == 2 ? 1 : 0).ToString();
                    drRow["discount"] = mVipType.dataInfo.preferentialDiscount / 100.00M;
                    drRow["type_no"] = mVipType.dataInfo.levelNo;
                    dt.Rows.Add(drRow);
                }

                if (mVipType != null && mVipType.returnCode != 1000)
                {
                    GLog.WriteLog(Member_Yun.MerchantId.ToString(), string.Format("云会员-查询会员优惠失败:类别{0},门店{1},{2}{3}", typeNo, Member_Yun.BranchNo, mVipType.returnCode, mVipType.message));
                }
                if (mVipType == null)
                {
                    mVipType = new ReVipTypeVO();
                    mVipType.message = "云会员地址连接不上，请稍后重试！";
                    GLog.WriteLog(Member_Yun.MerchantId.ToString(), "云会员地址连接不上，请稍后重试！");
                }
                return dt;
            }
            catch (Exception e)
            {
                GLog.WriteLog(Member_Yun.MerchantId.ToString(), e.Message + "  YunVipUrl=" + YunVipUrl + " MerchantId=" + MerchantId.ToString());
                return null;
            }
        }


        /// <summary>
        /// DataRow转MemberBindResponse
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public MemberBindResponse DataRowToIEntity(DataRow row)
        {
            return new MemberBindResponse
            {
                card_id = SIString.TryStr(row["card_id"]),
                vip_name = SIString.TryStr(row["vip_name"]),
                vip_sex = SIString.TryStr(row["vip_sex"]),
                mobile = SIString.TryStr(row["mobile"]),
                email = SIString.TryStr(row["email"]),
                birthday = SIString.TryStr(row["birthday"]),
                card_type = SIString.TryStr(row["card_type"]),

            };
        }
    }
}
