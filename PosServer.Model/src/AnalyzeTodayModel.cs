/*
 * Holds one set of sale, purchase, stock and VIP figures as plain get/set properties. There is no
 * validation, no serialization attribute and no derived value, so a fresh instance reports zero
 * for every figure.
 */
namespace PosServer.Model
{
    public class AnalyzeTodayModel
    {
        /// <summary>
        /// Quantities and the VIP count are decimal, while the amounts are double. C# has no
        /// implicit conversion between the two, so any arithmetic that mixes a quantity with an
        /// amount, such as a unit price, needs an explicit cast.
        /// </summary>
        private decimal _saleQty;
        private double _saleAmt;
        private decimal _purQty;
        private double _purAmt;
        private decimal _stockQty;
        private double _stockAmt;
        private decimal _vipAddCount;
        private double _vipPayAmt;

        public decimal SaleQty
        {
            get { return _saleQty; }
            set { _saleQty = value; }
        }
        public double SaleAmt
        {
            get { return _saleAmt; }
            set { _saleAmt = value; }
        }
        public decimal PurQty
        {
            get { return _purQty; }
            set { _purQty = value; }
        }
        public double PurAmt
        {
            get { return _purAmt; }
            set { _purAmt = value; }
        }
        public decimal StockQty
        {
            get { return _stockQty; }
            set { _stockQty = value; }
        }
        public double StockAmt
        {
            get { return _stockAmt; }
            set { _stockAmt = value; }
        }
        public decimal VipAddCount
        {
            get { return _vipAddCount; }
            set { _vipAddCount = value; }
        }
        public double VipPayAmt
        {
            get { return _vipPayAmt; }
            set { _vipPayAmt = value; }
        }
    }
}
