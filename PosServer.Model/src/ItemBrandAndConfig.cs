/*
 * Plain data holders for item brands, item multi-units, a generic call result and a cashier
 * configuration. Each class only stores values in fields behind get/set properties, and nothing
 * here validates, converts or links one object to another, so any rule about content lives in the
 * code that fills or reads them. Every value except ReturnData's error number and payload is a
 * string, and each is null until set. The classes share no state and need no call order.
 */
using System;

namespace PosServer.Model
{
    /// <summary>
    /// 商品品牌
    /// </summary>
    public class base_t_item_brand
    {
        private string _brand_no;
        private string _brand_name;
        /// <summary>
        /// The parent brand is held as two plain strings, a code and a name, not as a reference to
        /// another base_t_item_brand. Code and name can therefore disagree unless whoever sets them
        /// keeps them in step.
        /// </summary>
        private string _parentno;
        private string _parentname;

        /// <summary>
        /// 品牌编码
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string brand_no { get { return _brand_no; } set { _brand_no = value; } }
        /// <summary>
        /// 品牌名称
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string brand_name { get { return _brand_name; } set { _brand_name = value; } }
        /// <summary>
        /// 上级品牌编码
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string parentno { get { return _parentno; } set { _parentno = value; } }
        /// <summary>
        /// 上级品牌名称
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string parentname { get { return _parentname; } set { _parentname = value; } }
    }

    /// <summary>
    /// 商品多单位
    /// </summary>
    public class base_t_item_multiunit
    {
        /// <summary>
        /// All five values are free strings with no key or uniqueness rule here. Several objects
        /// may carry the same item_no and unit_id pair, and item_unit is never checked against
        /// unit_name.
        /// </summary>
        private string _unit_id;
        private string _unit_name;
        private string _item_no;
        private string _item_unit;
        private string _memo;

        [System.Runtime.Serialization.DataMember()]
        public string unit_id { get { return _unit_id; } set { _unit_id = value; } }
        [System.Runtime.Serialization.DataMember()]
        public string unit_name { get { return _unit_name; } set { _unit_name = value; } }
        [System.Runtime.Serialization.DataMember()]
        public string item_no { get { return _item_no; } set { _item_no = value; } }
        [System.Runtime.Serialization.DataMember()]
        public string item_unit { get { return _item_unit; } set { _item_unit = value; } }
        [System.Runtime.Serialization.DataMember()]
        public string memo { get { return _memo; } set { _memo = value; } }
    }

    /// <summary>
    /// 错误信息
    /// </summary>
    public class ReturnData<T>
    {
        /// <summary>
        /// mErrorNo starts at 0, which under the ErrorNo convention reads as success. A newly
        /// created ReturnData therefore looks successful until a caller sets -1 or another value.
        /// </summary>
        private int mErrorNo;
        private string mErrorStr;

        /// <summary>
        /// Payload and version are protected, unlike the private error fields, so a derived class
        /// can set them directly. Data is default(T) until assigned, meaning null for reference
        /// types and zero or an empty struct for value types. An unset result then cannot be told
        /// apart from a null or zero payload.
        /// </summary>
        protected T mT;
        protected string mVersion;

        /// <summary>
        /// 错误号（等于0增表示成功，-1表示失败）
        /// </summary>
        public int ErrorNo
        {
            get { return this.mErrorNo; }
            set { this.mErrorNo = value; }
        }

        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorInfo
        {
            get { return this.mErrorStr; }
            set { this.mErrorStr = value; }
        }
        /// <summary>
        /// 返回数据
        /// </summary>
        public T Data
        {
            get { return this.mT; }
            set { this.mT = value; }
        }
        /// <summary>
		/// 版本号
		/// </summary>
		public string Version
        {
            // Version is a free string, and there is no format check or comparison logic for it
            // here.
            get { return this.mVersion; }
            set { this.mVersion = value; }
        }
    }

    /// <summary>
    /// 微信收银配置
    /// </summary>
    public class wxsfcfg
    {
        /// <summary>
        /// Shop credentials, database connection parts and terminal state are kept as separate
        /// strings. Nothing here assembles them into a connection string, and db_port stays text,
        /// so a caller must parse it, for example "1433" into 1433, before using it as a number.
        /// </summary>
        private string _shop_user_id; //子商户号
        private string _shop_pwd;     //子商户密钥验证账号密码
        private string _shop_id;      //店铺号
        private string _db_ip;        //数据库ip
        private string _db_port;      //数据库端口
        private string _db_inst;      //实例名
        private string _db_uid;       //数据库连接账号
        private string _db_pwd;       //数据库连接密码
        private string _db_name;      //订单明细数据库
        private string _phone_code;      //cts验证号码
        private string _auth_code;      //cts验证码
        /// <summary>
        /// active and status are strings rather than bools or enums, so their accepted values are
        /// set only by whatever writes them.
        /// </summary>
        private string _active;      //是否激活
        private string _status;          //收银机状态
        private string _modn;            //终端机编号
        private string _pub_key;  //公匙
        private string _evmetor_prod_type; //微生活产品类型

        /// <summary>
        /// 子商户号账号
        /// </summary>
        public string shop_user_id { get { return _shop_user_id; } set { _shop_user_id = value; } }
        /// <summary>
        /// 子商户号密码
        /// </summary>
        public string shop_pwd { get { return _shop_pwd; } set { _shop_pwd = value; } }
        /// <summary>
        /// 店铺号
        /// </summary>
        public string shop_id { get { return _shop_id; } set { _shop_id = value; } }
        /// <summary>
        /// 连接数据库所在机器ip
        /// </summary>
        public string db_ip { get { return _db_ip; } set { _db_ip = value; } }
        /// <summary>
        /// 连接数据库端口
        /// </summary>
        public string db_port { get { return _db_port; } set { _db_port = value; } }
        /// <summary>
        /// 数据库实例名
        /// </summary>
        public string db_inst { get { return _db_inst; } set { _db_inst = value; } }
        /// <summary>
        /// 连接数据库用户名
        /// </summary>
        public string db_uid { get { return _db_uid; } set { _db_uid = value; } }
        /// <summary>
        /// 连接数据库密码
        /// </summary>
        public string db_pwd { get { return _db_pwd; } set { _db_pwd = value; } }
        /// <summary>
        /// 订单明细数据库
        /// </summary>
        public string db_name { get { return _db_name; } set { _db_name = value; } }
        public string phone_code { get { return _phone_code; } set { _phone_code = value; } }
        public string auth_code { get { return _auth_code; } set { _auth_code = value; } }
        public string active { get { return _active; } set { _active = value; } }
        public string status { get { return _status; } set { _status = value; } }
        public string modn { get { return _modn; } set { _modn = value; } }
        public string pub_key { get { return _pub_key; } set { _pub_key = value; } }
        /// <summary>
        /// 服务商产品类型
        /// </summary>
        public string evmetor_prod_type { get { return _evmetor_prod_type; } set { _evmetor_prod_type = value; } }
        /// <summary>
        /// 通讯方式
        /// </summary>
        public string communicatetype { get; set; }
    }
}
