namespace valnelin
{
    /// <summary>支出紀錄：ExpenseRecordForm 由畫面欄位組成，欄位皆為文字；編號與建立時間由資料表自行產生，不保留。</summary>
    public class ExpenseRecord
    {
        public ExpenseRecord(string expenseId, string expenseDate, string summary, string unitPrice, string quantity,
            string tax, string amount, string paymentMethod, string payee, string invoiceNumber, string category,
            string remark, string operatorName, string accountingReview, string createTime, string taxIncluded)
        {
            ExpenseDate = expenseDate;
            Summary = summary;
            UnitPrice = unitPrice;
            Quantity = quantity;
            Tax = tax;
            Amount = amount;
            PaymentMethod = paymentMethod;
            Payee = payee;
            InvoiceNumber = invoiceNumber;
            Category = category;
            Remark = remark;
            Operator = operatorName;
            AccountingReview = accountingReview;
            TaxIncluded = taxIncluded;
        }

        public string ExpenseDate { get; }
        public string Summary { get; }
        public string UnitPrice { get; }
        public string Quantity { get; }
        public string Tax { get; }
        public string Amount { get; }
        public string PaymentMethod { get; }
        public string Payee { get; }
        public string InvoiceNumber { get; }
        public string Category { get; }
        public string Remark { get; }
        public string Operator { get; }
        public string AccountingReview { get; }
        /// <summary>"1" 含稅、"0" 未含稅。</summary>
        public string TaxIncluded { get; }
    }
}
