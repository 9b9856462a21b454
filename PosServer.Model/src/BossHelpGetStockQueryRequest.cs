/*
 * Carries the criteria for a stock lookup. These are a keyword, a department, an operator id and
 * Price_grant, optional category, brand and supplier filters, and a field and direction for
 * combined sorting. Every member is a nullable string, and the class enforces no combination or
 * format.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetStockQueryRequest
    {
        //查询关键字
        private string _keyword;

        //部门
        private string _branch_no;

        //操作员ID
        private string _operid;

        //进价权限
        private string _Price_grant;

        //品类
        private string _item_clsno;

        //品牌
        private string _item_brand;

        //供应商
        private string _main_supcust;

        //综合查询条件项
        private string _select_filed;

        //综合查询条件排序
        private string _sort_direction;

        [DataMember]
        public string keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }

        [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }

        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }

        /// <summary>
        /// Kept as a string flag. This class gives it no meaning and no default, so an unset value
        /// arrives as null.
        /// </summary>
        [DataMember]
        public string Price_grant
        {
            get { return _Price_grant; }
            set { _Price_grant = value; }
        }

        [DataMember]
        public string item_clsno
        {
            get { return _item_clsno; }
            set { _item_clsno = value; }
        }

        [DataMember]
        public string item_brand
        {
            get { return _item_brand; }
            set { _item_brand = value; }
        }

        [DataMember]
        public string main_supcust
        {
            get { return _main_supcust; }
            set { _main_supcust = value; }
        }
        /// <summary>
        /// select_filed and sort_direction together name the sort field and its direction. Either
        /// may be null on its own, because nothing here pairs them.
        /// </summary>
        [DataMember]
        public string select_filed
        {
            get { return _select_filed; }
            set { _select_filed = value; }
        }
        [DataMember]
        public string sort_direction
        {
            get { return _sort_direction; }
            set { _sort_direction = value; }
        }
    }
}
