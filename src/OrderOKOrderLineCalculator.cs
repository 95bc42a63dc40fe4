using System;

namespace valnelin
{
    /// <summary>
    /// 銷單明細的稅額（tex）與小計（subtotal）計算，金額皆四捨五入為整數（與 MySQL ROUND 相同：.5 進位離零）。
    /// </summary>
    public static class OrderOKOrderLineCalculator
    {
        public static void ComputeTexSubtotal(string productId, double price, int quantity, string customerBillForm,
            string giveFree, string giveNoFree, bool isJoinTex, out int tex, out int subtotal)
        {
            decimal amount = Math.Round(Convert.ToDecimal(price) * quantity, 0, MidpointRounding.AwayFromZero);
            string billForm = customerBillForm ?? "";
            // 商品不計稅或發票「不開」（空白亦同）：不加稅
            bool taxed = isJoinTex && !billForm.Contains("不開");

            // 贈送或預收抵扣（報表以 subtotal '0' 計為抵扣）：不收款
            if (giveFree == "True" || giveNoFree == "True")
            {
                tex = 0;
                subtotal = 0;
            }
            else if (taxed && billForm.Contains("三聯未稅"))
            {
                // 未稅價：稅額外加 5%
                tex = (int)Math.Round(amount * 0.05m, 0, MidpointRounding.AwayFromZero);
                subtotal = (int)amount + tex;
            }
            else if (taxed && (billForm.Contains("三聯含稅") || billForm.Contains("二聯含稅")))
            {
                // 含稅價：與傳票 4100 = ROUND(subtotal / 1.05)、2290 = 其餘 的拆法相同
                subtotal = (int)amount;
                tex = subtotal - (int)Math.Round(amount / 1.05m, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                tex = 0;
                subtotal = (int)amount;
            }
        }
    }
}
