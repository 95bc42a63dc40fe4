/*
 * Holds one shipment entry as eight read-only text properties set once by the constructor, so
 * quantities, dates and the review flag keep whatever text the caller passed.
 */
namespace valnelin
{
    /// <summary>出貨紀錄：ShipmentRecordForm 由畫面欄位組成，欄位皆為文字；編號與建立時間由資料表自行產生，不保留。</summary>
    public class ShipmentRecord
    {
        /// <summary>
        /// Each argument is stored as given, with no trimming, parsing or null check, so a blank
        /// quantity or malformed date surfaces only where a property is later read.
        /// </summary>
        public ShipmentRecord(string shipmentId, string shipmentDate, string customerId, string customerName,
            string productName, string quantity, string remark, string operatorName,
            string accountingReview, string saveDatetime)
        {
            ShipmentDate = shipmentDate;
            CustomerId = customerId;
            CustomerName = customerName;
            ProductName = productName;
            Quantity = quantity;
            Remark = remark;
            Operator = operatorName;
            AccountingReview = accountingReview;
        }

        public string ShipmentDate { get; }
        public string CustomerId { get; }
        public string CustomerName { get; }
        public string ProductName { get; }
        public string Quantity { get; }
        public string Remark { get; }
        public string Operator { get; }
        public string AccountingReview { get; }
    }
}
