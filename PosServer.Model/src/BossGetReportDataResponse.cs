/*
 * Returns report results as a list of flat rows inside a wrapper that has a single data member.
 * The row class has no contract attributes, so the data contract serializer infers its contract
 * from its public read-write properties. One row type carries period, payment, item, stock,
 * branch, amount and class fields side by side. Members left unset keep null for strings and 0 for
 * decimals.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetReportDataResponse
    {
        /// <summary>
        /// Null until assigned; a null list and an empty list are written differently, so the
        /// receiving side can tell no list from no rows.
        /// </summary>
        private List<base_boss_report> _lstData;

        [DataMember]
        public List<base_boss_report> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }
    /// <summary>
    /// With no contract attribute on this class, adding or renaming a public read-write property
    /// changes what is written into the message.
    /// </summary>
    public class base_boss_report
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        private decimal _num;

        /// <summary>
        /// This is a non-nullable decimal, so a row with no value and a row with a true zero look
        /// the same to the client.
        /// </summary>
        public decimal num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// 时间段
        /// </summary>
        private string _time_quantum;

        public string time_quantum
        {
            get { return _time_quantum; }
            set { _time_quantum = value; }
        }

        /// <summary>
        /// 支付类型
        /// </summary>
        private string _pay_way;

        public string pay_way
        {
            get { return _pay_way; }
            set { _pay_way = value; }
        }

        /// <summary>
        /// 支付名称
        /// </summary>
        private string _pay_name;

        public string pay_name
        {
            get { return _pay_name; }
            set { _pay_name = value; }
        }

        private string _item_name;//名称
        private string _item_size;//规格
        private string _item_no;//货号
        private decimal _stock_qty;//当前库存
        /// <summary>
        /// Day, week and month output quantities are separate decimals that default to 0, so an
        /// unset period cannot be told apart from one with no sales.
        /// </summary>
        private decimal _day_saleqty;//今日出货
        private decimal _week_saleqty;//本周出货
        private decimal _month_saleqty;//本月出货
        private string _branch_no;
        private string _branch_name;
        private decimal _amt;//金额
        private string _item_clsno;
        private string _item_clsname;
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        public string item_size
        {
            get { return _item_size; }
            set { _item_size = value; }
        }
        public string item_no
        {
            get { return _item_no; }
            set { _item_no = value; }
        }
        public decimal stock_qty
        {
            get { return _stock_qty; }
            set { _stock_qty = value; }
        }
        public decimal day_saleqty
        {
            get { return _day_saleqty; }
            set { _day_saleqty = value; }
        }
        public decimal week_saleqty
        {
            get { return _week_saleqty; }
            set { _week_saleqty = value; }
        }
        public decimal month_saleqty
        {
            get { return _month_saleqty; }
            set { _month_saleqty = value; }
        }
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }
        public string branch_name
        {
            get { return _branch_name; }
            set { _branch_name = value; }
        }
        public decimal amt
        {
            get { return _amt; }
            set { _amt = value; }
        }
        public string item_clsno
        {
            get { return _item_clsno; }
            set { _item_clsno = value; }
        }
        public string item_clsname
        {
            get { return _item_clsname; }
            set { _item_clsname = value; }
        }
    }
}
