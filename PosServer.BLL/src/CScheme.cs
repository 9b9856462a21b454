/*
 * Wraps a promotion engine for a POS server. InitParamSalesScheme adjusts the init parameters,
 * creates the shared promManager and checks its JSON reply. SalesCalculate prices one sale row and
 * SalesAccount prices a whole receipt: each copies rows into PubConsole.t_rm_saleflow objects,
 * sends them to the engine as JSON, and writes the returned prices back onto the caller's rows.
 * GetSpecPrice asks the same engine for one item's special price, so all three need
 * InitParamSalesScheme to have run first. Barcode length and two t_sys_system settings, each read
 * over a new connection, drive extra price fixes around the engine calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using PubConsole;

namespace PosServer.BLL
{
    /// <summary>
    /// 促销方案
    /// </summary>
    public class CScheme
    {
        /// <summary>
        /// Null until InitParamSalesScheme runs, and replaced on every call to it. SalesCalculate,
        /// SalesAccount and GetSpecPrice all call through it, so calling them before init throws a
        /// NullReferenceException.
        /// </summary>
        public PromManager promManager = null;
        /// <summary>
        /// 初始化促销方案实例
        /// </summary>
        public bool InitParamSalesScheme(InitParamClass param, string shopID)
        {
            // Any exception here, including a Substring on a branch number that is too short, is
            // logged and turns into a false result.
            try
            {
                string str = string.Empty;
                string retString = string.Empty;
                // Default product id. It is kept when the product name matches none of the groups
                // below. The groups test different names, so at most one of them applies.
                param.ProductId = "33";
                // The caller's param object is changed in place, and the password is passed
                // through StrEncrypt before it is serialized.
                param.LogPass = PubConsole.GFunc.StrEncrypt(param.LogPass);
                if (param.ProductName == "storev9")//魅视
                {                    
                    param.zbBranchNo = "000";
                    // Keeps the first 3 characters of BranchNo. A shorter value throws and the
                    // method returns false. StockNo is then cut from the already shortened
                    // BranchNo.
                    param.BranchNo = param.BranchNo.Substring(0, 3);
                    param.StockNo = param.BranchNo.Substring(0, 3);
                }
                if (param.ProductName == "hbposepro"                 
                    || param.ProductName == "eShop5"
                    || param.ProductName == "ebeauty5.5"
                    || param.ProductName == "eWeight5"
                   )//商超系统
                {
                    param.zbBranchNo = "0000";
                    // Keeps the first 4 characters, so a branch number "00011" becomes "0001", and
                    // StockNo becomes "0001" as well.
                    param.BranchNo = param.BranchNo.Substring(0, 4);
                    param.StockNo = param.BranchNo.Substring(0, 4);
                    param.ProductId = "49";
                }
                if (param.ProductName == "hbposev9"
                    || param.ProductName == "hbposv10"
                    || param.ProductName == "hbposv8")//便利店
                {
                    param.zbBranchNo = "00";
                    param.BranchNo = param.BranchNo.Substring(0, 2);
                    param.StockNo = param.BranchNo.Substring(0, 2);
                    param.ProductId = "18";
                }
                if (param.ProductName == "isszmv10"
                    || param.ProductName == "issyytv3" 
                    || param.ProductName == "issabmyv7")//商业管理
                {
                    param.zbBranchNo = "000";
                    // Keeps the first 6 characters of BranchNo. This group needs at least 6
                    // characters, or the Substring call throws.
                    param.BranchNo = param.BranchNo.Substring(0, 6);
                    param.StockNo = param.BranchNo.Substring(0, 6);
                    param.ProductId = "48";
                }

                param.NeedLocalDb = "0";
          
                
                param.IsConnectServer = "1";
                // The whole adjusted param object, including the encrypted password, is
                // serialized, and the same string is written to the shop log.
                str = Newtonsoft.Json.JsonConvert.SerializeObject(param);
                GLog.WriteLog(shopID, "促销初始化请求Json:" + str);

                // A new engine instance is created on every init, so any earlier instance is
                // dropped.
                promManager = new PromManager();
                retString = promManager.Init(str);
                GLog.WriteLog(shopID, "促销初始化返回Json:" + retString);

                ResultClass resultInfo = new ResultClass();
                resultInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultClass>(retString);

                // An ErrorCode of "0" counts as failure, and so does a reply that deserializes to
                // null. Any other code counts as success.
                if (resultInfo == null || resultInfo.ErrorCode == "0")
                {
                    GLog.WriteLog(shopID, "促销方案初始化失败" + (resultInfo == null ? string.Empty : resultInfo.ErrorMessage));
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                GLog.WriteLog(shopID, "促销方案初始化异常，" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 单笔商品计算
        /// </summary>
        public t_rm_saleflow SalesCalculate(t_rm_saleflow _saleFlowList, string shopID, string conStr = "")
        {
            // Any failure, such as a null item_no, item_clsno or item_barcode, or a missing
            // promManager, is logged, and the caller's row is returned with whatever changes were
            // made before the error.
            try
            {
                RelateParm relateParm = new RelateParm();
                string retString = string.Empty;
                // The flag is set to "1" here, so the member-price test below depends only on the
                // row's own fields.
                relateParm.flag = "1";
                relateParm.CurSaleWay = "A";

                if (!string.IsNullOrEmpty(_saleFlowList.card_id))
                {
                    relateParm.card_id = _saleFlowList.card_id;
                    relateParm.card_type = _saleFlowList.card_type;
                    // sale_way is "1" only when card_sale_way is exactly "1". Any other value,
                    // including null, sends an empty string.
                    if(_saleFlowList.card_sale_way=="1")
                    {
                        relateParm.sale_way = "1";
                    }
                    else
                    {                        
                        relateParm.sale_way = "";
                    }

                    // Member price applies before the engine call only for a row with a card that
                    // is already on promotion and has a positive member price below the sale
                    // price. For example, vip_price 8, sale_price 10 and qty 3 give sale_price 8,
                    // sale_money 24 and spec_flag "pv".
                    if (relateParm.flag == "1" && _saleFlowList.promote_flag == "Y" && _saleFlowList.vip_price < _saleFlowList.sale_price && _saleFlowList.vip_price > 0)
                    {
                        _saleFlowList.spec_flag = "pv";
                        _saleFlowList.sale_price = _saleFlowList.vip_price;
                        _saleFlowList.sale_money = _saleFlowList.sale_price * _saleFlowList.sale_qnty;
                    }
                }

                PubConsole.t_rm_saleflow saleFlow = new PubConsole.t_rm_saleflow();
                // The engine receives the trimmed and encrypted item number. The caller's item_no
                // itself is left unchanged.
                saleFlow.item_no = PubConsole.GFunc.StrEncrypt(_saleFlowList.item_no.Trim());
                saleFlow.item_name = _saleFlowList.item_name;
                saleFlow.item_subname = _saleFlowList.item_subname;
                saleFlow.last_item_name = _saleFlowList.last_item_name;
                saleFlow.item_clsno = _saleFlowList.item_clsno.Trim();
                saleFlow.item_brand = _saleFlowList.item_brand;
                saleFlow.sell_way = _saleFlowList.sell_way;
                saleFlow.source_price = _saleFlowList.source_price;
                saleFlow.source_money = _saleFlowList.source_money;
                saleFlow.sale_price = _saleFlowList.sale_price;
                saleFlow.sale_qnty = _saleFlowList.sale_qnty;
                saleFlow.sale_money = _saleFlowList.sale_money;
                saleFlow.sale_flag = 1;
                saleFlow.plan_no = _saleFlowList.plan_no;
                saleFlow.pref_amt = _saleFlowList.pref_amt;
                saleFlow.promote_flag = _saleFlowList.promote_flag;
                // The engine's vip_price field is filled from final_vip_price, not from vip_price.
                saleFlow.vip_price = _saleFlowList.final_vip_price;
                saleFlow.is_sale_gift = _saleFlowList.is_sale_gift;
                saleFlow.spec_flag = _saleFlowList.spec_flag;
                saleFlow.en_dis = _saleFlowList.en_dis;
                

                relateParm.IsConnectServer = true;
                relateParm.is_PopSel = false;
                relateParm.is_vip_new = false;

                // The single-row call sends an empty listSaleFlow and puts the row in saleflow.
                string str = Newtonsoft.Json.JsonConvert.SerializeObject(new PromSaleClass
                {
                    listSaleFlow = new List<PubConsole.t_rm_saleflow>(),
                    saleflow = saleFlow,
                    relateParm = relateParm
                });
            
                GLog.WriteLog(shopID, "促销计算请求json:" + str);
                retString = promManager.PromCalculateSale(str);
                GLog.WriteLog(shopID, "促销计算返回json:" + retString);

                PromSaleClass promSale = new PromSaleClass();
                promSale = Newtonsoft.Json.JsonConvert.DeserializeObject<PromSaleClass>(retString);

                // Results are copied back only when the engine marks the row with update_flag "1".
                // If the reply has no saleflow, the access throws and the catch returns the row.
                if (promSale != null && promSale.saleflow.update_flag == "1")
                {
                    _saleFlowList.item_clsno = promSale.saleflow.item_clsno;
                    _saleFlowList.item_brand = promSale.saleflow.item_brand;
                    _saleFlowList.sell_way = promSale.saleflow.sell_way;
                    _saleFlowList.sale_price = promSale.saleflow.sale_price;
                    _saleFlowList.source_price = promSale.saleflow.source_price;
                    _saleFlowList.sale_qnty = promSale.saleflow.sale_qnty;
                    _saleFlowList.sale_money = promSale.saleflow.sale_money;
                    _saleFlowList.spec_flag = promSale.saleflow.spec_flag;
                    _saleFlowList.plan_no = promSale.saleflow.plan_no;
                    _saleFlowList.pref_amt = promSale.saleflow.pref_amt;
                    _saleFlowList.promote_flag = promSale.saleflow.promote_flag;
                    _saleFlowList.is_sale_gift = promSale.saleflow.is_sale_gift;
                }

                bool isVIPsalePrice = false;
                // Only rows with a positive vip_price2 and a 13-character barcode query the
                // setting. The SQL takes the first character of pos_plu_id_format, and '0' is used
                // when the value is null.
                if (_saleFlowList.vip_price2 > 0 && _saleFlowList.item_barcode.Length == 13)
                {
                    using (var conn = DAL.DbUtility.CreateConnection(conStr))
                    {
                        string strSql = "SELECT LEFT(isnull(sys_var_value,'00'),1) from t_sys_system where sys_var_id = 'pos_plu_id_format'";                        
                        isVIPsalePrice = conn.ExecuteScalar<int>(strSql) == 0;
                    }
                }
                if (isVIPsalePrice)
                {
                    _saleFlowList.sale_money = _saleFlowList.source_money;
                    _saleFlowList.sale_price = _saleFlowList.source_price;
                    // Restores the source price and money and works out the quantity from them.
                    // For example, source_money 12.50 and source_price 3 give a quantity of
                    // 4.1667. A source_price of 0 throws DivideByZeroException, which the catch
                    // handles.
                    _saleFlowList.sale_qnty = Math.Round(_saleFlowList.source_money / _saleFlowList.source_price, 4);
                }


                bool isRateSalePrice = false;
                // For 18-character barcodes, the pos_useBarPrice setting starting with 1 makes the
                // final sale price the new source price. For example, sale_price 6 and qty 2 give
                // source_money 12.
                if (_saleFlowList.item_barcode.Length == 18)
                {
                    using (var conn = DAL.DbUtility.CreateConnection(conStr))
                    {
                        string strSql = "SELECT LEFT(isnull(sys_var_value,'00'),1) from t_sys_system where sys_var_id = 'pos_useBarPrice'";
                        isRateSalePrice = conn.ExecuteScalar<int>(strSql) == 1;
                    }

                    if (isRateSalePrice)
                    {
                        _saleFlowList.source_price = _saleFlowList.sale_price;
                        _saleFlowList.source_money = _saleFlowList.sale_price * _saleFlowList.sale_qnty;
                    }
                }  
                              
                return _saleFlowList;
            }
            catch (Exception ex)
            {
                GLog.WriteLog(shopID, "促销计算异常，" + ex.Message);
                return _saleFlowList;
            }
        }

        /// <summary>
        /// 计算整单促销
        /// </summary>
        public List<t_rm_saleflow> SalesAccount(List<t_rm_saleflow> _saleFlowList, string shopID, string conStr)
        {
            // This method has no try/catch, so database, engine or deserialization errors reach
            // the caller. An empty list fails at once when it reads the first row.
            string item_clsno = string.Empty;
            RelateParm relateParm = new RelateParm();
            relateParm.flag = null;
            relateParm.CurSaleWay = "A";
            relateParm.is_vip_new = false;
            // Card and sale-way details for the whole receipt come from the first row only.
            if(_saleFlowList[0].card_sale_way == "1")
            {
                relateParm.sale_way = "1";
            }
            else
            {
                relateParm.sale_way = "";
            }
            if (!string.IsNullOrEmpty(_saleFlowList[0].card_id))
            {
                relateParm.card_id = _saleFlowList[0].card_id;
                relateParm.card_type = _saleFlowList[0].card_type;
            }

            PubConsole.t_rm_saleflow saleFlow = null;
            List<PubConsole.t_rm_saleflow> saleFlowList = new List<PubConsole.t_rm_saleflow>();

            List<t_rm_saleflow> addList = new List<t_rm_saleflow>();
            t_rm_saleflow addSalf = new t_rm_saleflow();

            foreach (t_rm_saleflow item in _saleFlowList)
            {
                saleFlow = new PubConsole.t_rm_saleflow();

                bool isRateSalePrice = false;

                // For 18-character barcodes, the setting is queried again for each row. When it is
                // off, a sale price above the source price is capped. For example, sale 12, source
                // 10 and qty 2 become sale 10 and money 20.
                if (item.item_barcode.Length == 18)
                {
                    using (var conn = DAL.DbUtility.CreateConnection(conStr))
                    {
                       string strSql = "SELECT LEFT(isnull(sys_var_value,'00'),1) from t_sys_system where sys_var_id = 'pos_useBarPrice'";
                       isRateSalePrice = conn.ExecuteScalar<int>(strSql) == 1;
                    }
                    if (isRateSalePrice)
                    {
                        item.source_price = item.sale_price;
                        item.source_money = item.sale_price * item.sale_qnty;
                    }
                    else
                    {
                        if (item.sale_price > item.source_price)
                        {
                            item.sale_price = item.source_price;
                            item.sale_money = item.source_price * item.sale_qnty;
                        }
                    }
                }     

                if (item.vip_price2 > 0)
                {
                    bool isVIPsalePrice = false;
                    if (item.item_barcode.Length == 13)
                    {
                        using (var conn = DAL.DbUtility.CreateConnection(conStr))
                        {
                            string strSql = "SELECT LEFT(isnull(sys_var_value,'00'),1) from t_sys_system where sys_var_id = 'pos_plu_id_format'";                            
                            isVIPsalePrice = conn.ExecuteScalar<int>(strSql) == 0;
                        }
                    }
                    if (isVIPsalePrice)
                    {
                        // When the format setting's first character is 0, the quantity is worked
                        // out from the member price. For example, source_money 10 and vip_price2 3
                        // give 3.3333. Unlike SalesCalculate, the price fields here stay as they
                        // are.
                        item.sale_qnty = Math.Round(item.source_money / item.vip_price2, 4);
                    }
                }

                // Unlike SalesCalculate, this member-price test looks at the row's card_sale_way
                // rather than at whether a card id is present.
                if (item.promote_flag == "Y" && item.card_sale_way == "1" && item.vip_price < item.sale_price && item.vip_price > 0)
                {
                    item.spec_flag = "pv";
                    item.sale_price = item.vip_price;
                    item.sale_money = item.sale_price * item.sale_qnty;
                }
       
                // flow_id is copied so the engine's reply rows can be matched back to the caller's
                // rows below.
                saleFlow.flow_id = item.flow_id;
                saleFlow.item_no = PubConsole.GFunc.StrEncrypt(item.item_no.Trim());
                saleFlow.item_name = item.item_name;
                saleFlow.item_subname = item.item_subname;
                saleFlow.last_item_name = item.last_item_name;
                saleFlow.item_clsno = item.item_clsno.Trim();
                // item_brand is trimmed here, so a null brand throws. SalesCalculate does not trim
                // it.
                saleFlow.item_brand = item.item_brand.Trim();
                saleFlow.sell_way = item.sell_way;
                // Reuses the 18-character barcode decision from above. Both the engine copy and
                // the caller's row take the sale price as the source price.
                if (isRateSalePrice)
                {
                    saleFlow.source_price = item.sale_price;
                    saleFlow.source_money = item.sale_price * item.sale_qnty;
                    item.source_price = item.sale_price;
                    item.source_money = item.sale_price * item.sale_qnty;
                }
                else
                {
                    saleFlow.source_price = item.source_price;
                    // Source money is always sent as source_price × sale_qnty, whatever the row
                    // already held.
                    saleFlow.source_money = item.source_price * item.sale_qnty;
                }
                saleFlow.sale_price = item.sale_price;
                saleFlow.sale_qnty = item.sale_qnty;
                saleFlow.sale_money = item.sale_money;
                saleFlow.sale_flag = 1;
                saleFlow.plan_no = item.plan_no;
                saleFlow.spec_flag = item.spec_flag;
                saleFlow.pref_amt = item.pref_amt;
                // Every row is sent to the engine with promote_flag "Y", whatever the caller's
                // value.
                saleFlow.promote_flag = "Y";
                saleFlow.vip_price = item.final_vip_price;
                saleFlow.is_sale_gift = item.is_sale_gift;

                saleFlowList.Add(saleFlow);
            }

            PubConsole.PromSaleClass promSaleClass = new PromSaleClass();
            promSaleClass.listSaleFlow = saleFlowList;
            promSaleClass.relateParm = relateParm;


            relateParm.IsConnectServer = true;
            relateParm.is_PopSel = false;
            // The flag is set on the same object already attached to promSaleClass, so the JSON
            // below carries the empty string, not null.
            relateParm.flag = "";

            string strS = Newtonsoft.Json.JsonConvert.SerializeObject(promSaleClass);
            GLog.WriteLog(shopID, "json:" + strS);
            // Unlike the other engine calls, only the request is logged. The reply string is not
            // logged.
            string retString = promManager.PromCalculateTot(strS);
            PromSaleClass promSale = new PromSaleClass();
            promSale = Newtonsoft.Json.JsonConvert.DeserializeObject<PromSaleClass>(retString);

            if (promSale != null)
            {
                t_rm_saleflow addSfl = null;
                // A reply with a null listSaleFlow throws here.
                for (int i = 0; i < promSale.listSaleFlow.Count; i++)
                {
                    // A row with update_flag "2" is one the engine added, such as a gift. Header
                    // fields come from the first caller row, and the new row is appended to the
                    // same list that is returned.
                    if (promSale.listSaleFlow[i].update_flag == "2")
                    {
                        addSfl = new t_rm_saleflow();
                        addSfl.item_no = promSale.listSaleFlow[i].item_no;
                        addSfl.oper_date = _saleFlowList[0].oper_date;
                        addSfl.posid = _saleFlowList[0].posid;
                        addSfl.oper_id = _saleFlowList[0].oper_id;
                        addSfl.item_name = promSale.listSaleFlow[i].item_name;
                        addSfl.item_subname = promSale.listSaleFlow[i].item_subname;
                        addSfl.flow_no = _saleFlowList[0].flow_no;
                        addSfl.branch_no = _saleFlowList[0].branch_no;
                        addSfl.sale_man = _saleFlowList[0].sale_man;
                        addSfl.counter_no = _saleFlowList[0].counter_no;
                        addSfl.last_item_name = promSale.listSaleFlow[i].last_item_name;
                        addSfl.item_clsno = promSale.listSaleFlow[i].item_clsno;
                        addSfl.item_brand = promSale.listSaleFlow[i].item_brand;
                        addSfl.sell_way = promSale.listSaleFlow[i].sell_way;

                       
                        addSfl.source_price = promSale.listSaleFlow[i].source_price;
                        addSfl.source_money = promSale.listSaleFlow[i].source_money ;
                        addSfl.sale_price = promSale.listSaleFlow[i].sale_price;
                        addSfl.sale_qnty = promSale.listSaleFlow[i].sale_qnty;
                        // Together with the next line, this keeps sale_money equal to sale_price ×
                        // sale_qnty whenever the reply disagrees. For example, price 2, qty 3 and
                        // money 5 give 6.
                        addSfl.sale_money = promSale.listSaleFlow[i].sale_money != (promSale.listSaleFlow[i].sale_price * promSale.listSaleFlow[i].sale_qnty) ? (promSale.listSaleFlow[i].sale_price * promSale.listSaleFlow[i].sale_qnty) : promSale.listSaleFlow[i].sale_money;
                        addSfl.spec_flag = promSale.listSaleFlow[i].spec_flag;
                        addSfl.plan_no = promSale.listSaleFlow[i].plan_no;
                        addSfl.pref_amt = promSale.listSaleFlow[i].pref_amt;
                        addSfl.promote_flag = promSale.listSaleFlow[i].promote_flag;
                        addSfl.is_sale_gift = promSale.listSaleFlow[i].is_sale_gift;

                        _saleFlowList.Add(addSfl);
                    }
                    else
                    {
                        // The first caller row with the same flow_id receives the update. The
                        // continue skips a row with update_flag "0" and no vip_price2 and goes on
                        // to any later row with the same id.
                        for (int j = 0; j < _saleFlowList.Count; j++)
                        {
                            if (_saleFlowList[j].flow_id == promSale.listSaleFlow[i].flow_id)
                            {
                                if (promSale.listSaleFlow[i].update_flag != "0" || _saleFlowList[j].vip_price2 > 0)
                                {
                                    _saleFlowList[j].item_no = promSale.listSaleFlow[i].item_no;
                                    _saleFlowList[j].item_clsno = promSale.listSaleFlow[i].item_clsno;
                                    _saleFlowList[j].item_brand = promSale.listSaleFlow[i].item_brand;
                                    _saleFlowList[j].sell_way = promSale.listSaleFlow[i].sell_way;
                                    _saleFlowList[j].source_price = promSale.listSaleFlow[i].source_price;
                                    _saleFlowList[j].source_money = promSale.listSaleFlow[i].source_money;
                                    if (_saleFlowList[j].vip_price2 > 0)
                                    {
                                        bool isVIPsalePrice = false;
                                        if (_saleFlowList[j].item_barcode.Length == 13)
                                        {
                                            using (var conn = DAL.DbUtility.CreateConnection(conStr))
                                            {
                                                string strSql = "SELECT LEFT(isnull(sys_var_value,'00'),1) from t_sys_system where sys_var_id = 'pos_plu_id_format'";                                                
                                                isVIPsalePrice = conn.ExecuteScalar<int>(strSql) == 0;
                                            }
                                        }
                                        if (isVIPsalePrice)
                                        {
                                            // The lower of the member price and the engine's price
                                            // is written back into the reply row, so the
                                            // sale_money check below uses it. For example,
                                            // vip_price2 4.5, a returned price of 5 and qty 2 give
                                            // price 4.5 and money 9.
                                            promSale.listSaleFlow[i].sale_price = 
                                                _saleFlowList[j].vip_price2 < promSale.listSaleFlow[i].sale_price 
                                                ? _saleFlowList[j].vip_price2 : promSale.listSaleFlow[i].sale_price;
                                        }
                                    }
                                    _saleFlowList[j].sale_price = promSale.listSaleFlow[i].sale_price;
                                    _saleFlowList[j].sale_qnty = promSale.listSaleFlow[i].sale_qnty;
                                    _saleFlowList[j].sale_money = promSale.listSaleFlow[i].sale_money != (promSale.listSaleFlow[i].sale_price * promSale.listSaleFlow[i].sale_qnty) ? (promSale.listSaleFlow[i].sale_price * promSale.listSaleFlow[i].sale_qnty) : promSale.listSaleFlow[i].sale_money;
                                    _saleFlowList[j].spec_flag = promSale.listSaleFlow[i].spec_flag;
                                    _saleFlowList[j].plan_no = promSale.listSaleFlow[i].plan_no;
                                    _saleFlowList[j].pref_amt = promSale.listSaleFlow[i].pref_amt;
                                    _saleFlowList[j].promote_flag = promSale.listSaleFlow[i].promote_flag;
                                    // vip_price is taken from the engine, so the caller's member
                                    // price is overwritten for every row that gets updated.
                                    _saleFlowList[j].vip_price = promSale.listSaleFlow[i].vip_price;
                                    _saleFlowList[j].is_sale_gift = promSale.listSaleFlow[i].is_sale_gift;

                                    break;
                                }
                                else
                                {  
                                    continue;  
                                }
                            }
                        }
                    }
                }
            }

            // Renumbers every row from 1 in list order, which gives appended rows ids after the
            // originals. For example, 3 rows plus one added gift become 1 to 4. The caller's list
            // is changed in place and returned.
            int count = 1;
            foreach (var item in _saleFlowList)
            {
                item.flow_id = count;
                count++;
            }
            return _saleFlowList;
        }

        public SpecPriceModel GetSpecPrice(string item_no)
        {
            // The engine's reply is deserialized directly. A null or empty reply, or one that
            // deserializes to null, returns null.
            string sbResult = promManager.PromGetPSPrice(item_no, "1");
            if (!String.IsNullOrEmpty(sbResult))
            {
                var item = Newtonsoft.Json.JsonConvert.DeserializeObject<SpecPriceModel>(sbResult);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Holds the special price reply from PromGetPSPrice. Newtonsoft maps the JSON fields onto
    /// these properties by name.
    /// </summary>
    public class SpecPriceModel
    {
        public string plan_no { get; set; }

        public decimal spec_price { get; set; }

        public string spec_flag { get; set; }
    }

}
