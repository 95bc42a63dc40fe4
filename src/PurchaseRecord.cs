namespace valnelin
{
    /// <summary>進貨紀錄：PurchaseRecordForm 由畫面欄位組成，欄位皆為文字；編號與建立時間由資料表自行產生，不保留。</summary>
    public class PurchaseRecord
    {
        public PurchaseRecord(string purchaseId, string purchaseDate, string supplierName, string productName,
            string quantity, string unitPrice, string tax, string totalAmount, string purchaseAmount,
            string expenseAmount, string paymentMethod, string invoiceDate, string remark, string operatorName,
            string accountingReview, string createTime, string taxIncluded, string company)
        {
            PurchaseDate = purchaseDate;
            SupplierName = supplierName;
            ProductName = productName;
            Quantity = quantity;
            UnitPrice = unitPrice;
            Tax = tax;
            TotalAmount = totalAmount;
            PurchaseAmount = purchaseAmount;
            ExpenseAmount = expenseAmount;
            PaymentMethod = paymentMethod;
            InvoiceDate = invoiceDate;
            Remark = remark;
            Operator = operatorName;
            AccountingReview = accountingReview;
            TaxIncluded = taxIncluded;
            Company = company;
        }

        public string PurchaseDate { get; }
        public string SupplierName { get; }
        public string ProductName { get; }
        public string Quantity { get; }
        public string UnitPrice { get; }
        public string Tax { get; }
        public string TotalAmount { get; }
        public string PurchaseAmount { get; }
        public string ExpenseAmount { get; }
        public string PaymentMethod { get; }
        public string InvoiceDate { get; }
        public string Remark { get; }
        public string Operator { get; }
        public string AccountingReview { get; }
        /// <summary>"1" 含稅、"0" 未含稅。</summary>
        public string TaxIncluded { get; }
        public string Company { get; }
    }
}
