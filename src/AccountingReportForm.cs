/*
 * Lets a user pick a date and one of six report kinds, builds one MySQL query for that kind with
 * either the exact day or its calendar month pasted in, runs it through ConnectDatabase and binds
 * the returned DataTable to dgvResult. Post-processing after binding depends on the report: the
 * monthly report gets a computed 合計 row, bold styling, number formats and unsortable columns, and
 * every report gets header text and column sizing. The bound DataTable is the state the handlers
 * share: dgvResult_Sorted moves 合計 rows back to its end, and btnExportExcel_Click writes it to an
 * .xlsx file, so a search has to run before an export. The selected text of cbReportType picks the
 * branch in all three handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static valnelin.LoginForm;
using MySqlX.XDevAPI.Relational;
using System.Security.Policy;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using ClosedXML.Excel;
using System.Linq;

namespace valnelin
{
    public partial class AccountingReportForm : Form
    {
        /// <summary>
        /// Builds the controls and gives the report type a starting selection.
        /// </summary>
        public AccountingReportForm()
        {
            InitializeComponent();
            // Selects the first report type, 日報表, so the combo box never starts empty. This has to
            // follow InitializeComponent, because that is where the six items are added.
            cbReportType.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps a Chinese verb to one MySqlHelper call and returns that call's result as it comes
        /// back. A new helper is created on every call and no state is kept. Only "查詢" is used in
        /// this form, and the caller casts its result to DataTable. Any verb outside the four cases
        /// returns null, which the caller treats as no data.
        /// </summary>
        private object ConnectDatabase(string method, string query)
        {
            MySqlHelper mySqlHelper = new MySqlHelper();
            switch (method)
            {
                case "新增":
                    return mySqlHelper.InsertData(query);
                case "查詢":
                    return mySqlHelper.ReadData(query);
                case "修改":
                    return mySqlHelper.ReviseData(query);
                case "刪除":
                    return mySqlHelper.RemoveData(query);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Runs on each repaint of groupBox1 and fills its drawing surface with the form's
        /// BackColor, so the box shows the same color as the form.
        /// </summary>
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
        }

        /// <summary>
        /// Closes the form when 離開 is clicked.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Changing the report type does nothing by itself. Results refresh only when 查詢 is
        /// clicked.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Builds the SQL for the chosen report, runs it, binds the result and then styles the grid
        /// for that report. The daily report and the voucher report filter on the exact day picked
        /// in dtpStart. The other four use the whole calendar month that contains it.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The ?. operator yields null when nothing is selected. Null then matches no branch
            // and reaches the else message.
            string reportType = cbReportType.SelectedItem?.ToString();
            DateTime selectedDate = dtpStart.Value;

            // 固定為當月 1 號與隔月 1 號（[1YM/1, 2YM/1)）
            DateTime dtStart = new DateTime(selectedDate.Year, selectedDate.Month, 1);
            // For 2024-03-15 the range is 2024-03-01 to 2024-04-01. AddMonths also rolls the year,
            // so 2024-12-20 gives 2024-12-01 and 2025-01-01. The queries compare with >= dtStart
            // and < dtEnd, which covers exactly one month.
            DateTime dtEnd = dtStart.AddMonths(1);   // 下月 1 號

            // ===== 清空欄位/資料來源 =====
            dgvResult.Columns.Clear();
            // Columns and data source are cleared before the query runs. This stops columns,
            // headers and formats from the previous report carrying over, and leaves the grid
            // empty if the new query returns nothing.
            dgvResult.DataSource = null;
            // Stays empty only when no branch matches, and in that case the method returns before
            // using it.
            string query = "";

            // 日報表 lists one day's lines. base joins report_day to product on trimmed names and
            // turns empty or null quantity and price into 0. src_all left-joins same-day or
            // earlier order rows with the same customer and name and a matching or null
            // product_id. It ranks them: same order and line first, then matching name and id,
            // then newest. calc rounds unit × qty to whole units and adds 5% tax only for the
            // listed bill forms, so 35 × 3 gives 105 and 5.25. The driver falls back to the
            // order's driver when empty. detail keeps only the listed product ids, each mapped to
            // a category.
            if (reportType == "日報表")
            {
                // ---------- 日報表 ----------
                query = $@"
                    WITH base AS (
                          SELECT
                            rd.*,
                            p.product_id,
                            p.is_join_bucket,
                            SUBSTRING(TRIM(rd.product_name), 1, 3) AS product_prefix,
                            CAST(IFNULL(NULLIF(rd.product_quantity,''), '0') AS DECIMAL(12,2)) AS qty,
                            CAST(IFNULL(NULLIF(rd.product_price  ,''), '0') AS DECIMAL(12,2)) AS unit
                          FROM report_day rd
                          JOIN product   p ON TRIM(p.product_name) = TRIM(rd.product_name)
                          WHERE rd.order_day = '{selectedDate:yyyy-MM-dd}'
                        ),

                        /* ★ 這裡改成『精確比對』，避免 prefix 汙染：
                           - 同客戶
                           - 同商品名稱（去空白）
                           - 同 product_id（若 order 表有 product_id）
                           並且在排序時優先挑『同一筆明細』（同 order_id + product_index）
                        */
                        src_all AS (
                          SELECT
                            b.*,
                            o.customer_bill_form,
                            o.driver_id AS src_driver_id,
                            ROW_NUMBER() OVER (
                              PARTITION BY
                                b.customer_id,
                                b.product_prefix,
                                b.order_day,
                                b.order_id,
                                CAST(IFNULL(NULLIF(b.product_index,''),'0') AS UNSIGNED)
                              ORDER BY
                                /* 1) 最優先：同一筆（同單 + 同明細序） */
                                (o.order_id = b.order_id) DESC,
                                (CAST(IFNULL(NULLIF(o.product_index,''),'0') AS UNSIGNED)
                                   = CAST(IFNULL(NULLIF(b.product_index,''),'0') AS UNSIGNED)) DESC,
                                /* 2) 其次：同名同品項（保險起見雙重比對） */
                                (TRIM(o.product_name) = TRIM(b.product_name)) DESC,
                                (CASE
                                   WHEN o.product_id IS NULL THEN 0
                                   WHEN o.product_id = b.product_id THEN 1
                                   ELSE 0
                                 END) DESC,
                                /* 3) 最後才比最近時間、id、序號 */
                                o.order_day DESC,
                                o.order_id  DESC,
                                CAST(IFNULL(NULLIF(o.product_index,''),'0') AS UNSIGNED) DESC
                            ) AS rn
                          FROM base b
                          LEFT JOIN `order` o
                            ON  o.customer_id = b.customer_id
                            AND o.order_day  <= b.order_day
                            /* ★ 精確鎖定商品，避免不同品項/發票別竄改：
                               若你的 `order` 一定有 product_id，就保留 AND；若沒有可改成只用品名 */
                            AND TRIM(o.product_name) = TRIM(b.product_name)
                            AND (o.product_id = b.product_id OR o.product_id IS NULL)
                        ),

                        src AS (
                          SELECT s.*, s.customer_bill_form AS src_bill_form
                          FROM src_all s
                          WHERE s.rn = 1 OR s.rn IS NULL
                        ),

                        calc AS (
                          SELECT
                            s.*,
                            CASE
                              WHEN (s.subtotal = '0' AND s.remark = '抵扣' AND s.collect_money = '預收') THEN 1
                              ELSE 0
                            END AS is_deduction,
                            ROUND(s.unit * s.qty, 0) AS untaxed_amount,
                            CASE
                              WHEN s.src_bill_form LIKE '%不開%' THEN 0
                              WHEN s.src_bill_form LIKE '%三聯未稅%' OR s.src_bill_form LIKE '%三聯含稅%' OR s.src_bill_form LIKE '%二聯含稅%'
                                THEN ROUND(s.unit * s.qty * 0.05, 2)
                              ELSE 0
                            END AS tax_amount,
                            COALESCE(NULLIF(s.driver_id,''), NULLIF(s.src_driver_id,'')) AS final_driver_id
                          FROM src s
                        ),

                        detail AS (
                          SELECT
                            DATE(c.order_day) AS 日期,
                            CASE WHEN c.collect_OK = 'True' THEN '已收' ELSE '未收' END AS 收款狀態,
                            CASE
                              WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200 AND c.is_join_bucket = TRUE  THEN '桶裝水'
                              WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200 AND c.is_join_bucket = FALSE THEN '紙箱水'
                              WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 310 AND 356 THEN '機器'
                              WHEN CAST(c.product_id AS UNSIGNED) = 203 THEN '清洗費'
                              WHEN CAST(c.product_id AS UNSIGNED) = 201 THEN '押金'
                              WHEN CAST(c.product_id AS UNSIGNED) IN (204,302) THEN '維修費'
                              WHEN CAST(c.product_id AS UNSIGNED) = 202 THEN '退費'
                              ELSE '其他'
                            END AS 類別,
                            c.final_driver_id AS 司機,
                            c.customer_id,
                            c.order_id,
                            c.product_index,
                            c.product_name,
                            c.qty  AS 數量,
                            c.unit AS 單價,
                            c.untaxed_amount AS 稅前金額,
                            c.tax_amount     AS 稅額,
                            c.remark
                          FROM calc c
                          WHERE
                            (CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200)
                            OR (CAST(c.product_id AS UNSIGNED) BETWEEN 310 AND 356)
                            OR CAST(c.product_id AS UNSIGNED) IN (201,202,203,204,302)
                        )

                        SELECT
                          日期, 收款狀態, 類別,
                          customer_id AS 客戶編號,
                          order_id    AS 訂單編號,
                          product_index AS 序,
                          product_name  AS 品名,
                          數量, 單價, 稅前金額, 稅額,
                          remark AS 備註, 司機
                        FROM detail
                        ORDER BY
                          司機,
                          日期,
                          收款狀態 DESC,
                          類別,
                          order_id,
                          CAST(IFNULL(NULLIF(product_index,''),'0') AS UNSIGNED);

                    ";
            }
            else if (reportType == "月報表")
            {
                // 月報表 covers dtStart up to but not including dtEnd. Unlike the daily query, order
                // rows match on the customer and the first three characters of the trimmed name,
                // ranked only by newest day, id and line. daily sums untaxed amounts per date and
                // category twice: collect_OK exactly 'True' counts as 已收, and anything else,
                // including null, as 未收. 當日銷售額 sums only bucket water regardless of collection.
                // The outer query splits each date into an 已收 row, then an 未收 row, and reduces 日期
                // to the day number, so the 5th gives 5. The 未收 row blanks 日期 and 當日銷售額.
                query = $@"
                 WITH base AS (
                      SELECT
                        rd.*,
                        p.product_id,
                        p.is_join_bucket,
                        SUBSTRING(TRIM(rd.product_name), 1, 3) AS product_prefix,
                        CAST(IFNULL(NULLIF(rd.product_quantity,''), '0') AS DECIMAL(12,2)) AS qty,
                        CAST(IFNULL(NULLIF(rd.product_price  ,''), '0') AS DECIMAL(12,2)) AS unit
                      FROM report_day rd
                      JOIN product   p ON TRIM(p.product_name) = TRIM(rd.product_name)
                      WHERE rd.order_day >= '{dtStart:yyyy-MM-dd}'
                        AND rd.order_day <  '{dtEnd:yyyy-MM-dd}'
                    ),

                    src_all AS (
                      SELECT
                        b.*,
                        o.customer_bill_form,
                        ROW_NUMBER() OVER (
                          PARTITION BY
                            b.customer_id,
                            b.product_prefix,
                            b.order_day,
                            b.order_id,
                            CAST(IFNULL(NULLIF(b.product_index,''),'0') AS UNSIGNED)
                          ORDER BY
                            o.order_day DESC,
                            o.order_id  DESC,
                            CAST(IFNULL(NULLIF(o.product_index,''),'0') AS UNSIGNED) DESC
                        ) AS rn
                      FROM base b
                      LEFT JOIN `order` o
                        ON  o.customer_id = b.customer_id
                        AND SUBSTRING(TRIM(o.product_name), 1, 3) = b.product_prefix
                        AND o.order_day <= b.order_day
                    ),

                    src AS (
                      SELECT s.*, s.customer_bill_form AS src_bill_form
                      FROM src_all s
                      WHERE s.rn = 1 OR s.rn IS NULL
                    ),

                    calc AS (
						SELECT
							s.*,
							CASE
							  WHEN (s.subtotal = '0' AND s.remark = '抵扣' AND s.collect_money = '預收') THEN 1
							  ELSE 0
							END AS is_deduction,

							/* 未稅金額一律用單價 × 數量 */
							ROUND(s.unit * s.qty, 0) AS untaxed_amount,

							/* 稅額直接取 tex，避免字串型態出錯 */
							CASE
							  WHEN s.src_bill_form LIKE '%不開%' THEN 0
							  WHEN s.src_bill_form LIKE '%三聯未稅%' OR s.src_bill_form LIKE '%三聯含稅%' 
                              OR s.src_bill_form LIKE '%二聯含稅%' THEN ROUND(s.unit * s.qty * 0.05, 2)
							  ELSE 0
							END AS tax_amount
						FROM src s
                    ),

                    daily AS (
                      SELECT
                        DATE(c.order_day) AS 日期,

                        /* 當日銷售額（未稅） */
                        SUM(CASE WHEN (CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200 AND c.is_join_bucket = TRUE)
                                 THEN c.untaxed_amount ELSE 0 END) AS 當日銷售額,

                        /* 桶裝水（未稅） */
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200
                                   AND c.collect_OK = 'True'
                                   AND c.is_join_bucket = TRUE
                                 THEN c.untaxed_amount ELSE 0 END) AS 桶裝水_已收,
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200
                                   AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                   AND c.is_join_bucket = TRUE
                                 THEN c.untaxed_amount ELSE 0 END) AS 桶裝水_未收,

                        /* 機器（未稅） */
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 310 AND 356
                                   AND c.collect_OK = 'True'
                                 THEN c.untaxed_amount ELSE 0 END) AS 機器_已收,
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 310 AND 356
                                   AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                 THEN c.untaxed_amount ELSE 0 END) AS 機器_未收,

                        /* 紙箱水（未稅） */
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200
                                   AND c.collect_OK = 'True'
                                   AND c.is_join_bucket = FALSE
                                 THEN c.untaxed_amount ELSE 0 END) AS 紙箱水_已收,
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) BETWEEN 1 AND 200
                                   AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                   AND c.is_join_bucket = FALSE
                                 THEN c.untaxed_amount ELSE 0 END) AS 紙箱水_未收,

                        /* 清洗費（未稅，203） */
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) = 203
                                   AND c.collect_OK = 'True'
                                 THEN c.untaxed_amount ELSE 0 END) AS 清洗費_已收,
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) = 203
                                   AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                 THEN c.untaxed_amount ELSE 0 END) AS 清洗費_未收,

                        /* 押金（未稅，201） */
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) = 201
                                   AND c.collect_OK = 'True'
                                 THEN c.untaxed_amount ELSE 0 END) AS 押金_已收,
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) = 201
                                   AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                 THEN c.untaxed_amount ELSE 0 END) AS 押金_未收,

                        /* 維修費（未稅，204 & 302） */
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) IN (204,302)
                                   AND c.collect_OK = 'True'
                                 THEN c.untaxed_amount ELSE 0 END) AS 維修費_已收,
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) IN (204,302)
                                   AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                 THEN c.untaxed_amount ELSE 0 END) AS 維修費_未收,

                        /* 退費（未稅，202） */
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) = 202
                                   AND c.collect_OK = 'True'
                                 THEN c.untaxed_amount ELSE 0 END) AS 退費_已收,
                        SUM(CASE WHEN CAST(c.product_id AS UNSIGNED) = 202
                                   AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                 THEN c.untaxed_amount ELSE 0 END) AS 退費_未收,

                        /* ★ 新增：稅額（直接用 tex） */
                        SUM(CASE WHEN c.collect_OK = 'True'
                                THEN c.tax_amount ELSE 0 END) AS 稅額_已收,
                        SUM(CASE WHEN (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                THEN c.tax_amount ELSE 0 END) AS 稅額_未收,

                        /* 抵扣（未稅） */
                        SUM(CASE WHEN c.is_deduction = 1 AND c.collect_OK = 'True'
                                 THEN c.untaxed_amount ELSE 0 END) AS 抵扣_已收,
                        SUM(CASE WHEN c.is_deduction = 1 AND (c.collect_OK <> 'True' OR c.collect_OK IS NULL)
                                 THEN c.untaxed_amount ELSE 0 END) AS 抵扣_未收

                      FROM calc c
                      GROUP BY DATE(c.order_day)
                    )

                    SELECT 
                      CASE WHEN sort_row = 2 THEN '' ELSE 日期 END        AS 日期,
                      CASE WHEN sort_row = 2 THEN '' ELSE 當日銷售額 END  AS 當日銷售額,
                      收款狀態,
                      桶裝水,
                      機器,
                      紙箱水,
                      清洗費,
                      押金,
                      維修費,
                      退費,
                      稅額,
                      抵扣
                    FROM (
                      SELECT DATE(日期) AS sort_day, 1 AS sort_row,
                             DAY(日期)  AS 日期,
                             當日銷售額,
                             '已收'     AS 收款狀態,
                             桶裝水_已收    AS 桶裝水,
                             機器_已收      AS 機器,
                             紙箱水_已收    AS 紙箱水,
                             清洗費_已收    AS 清洗費,
                             押金_已收      AS 押金,
                             維修費_已收    AS 維修費,
                             退費_已收      AS 退費,
                             稅額_已收      AS 稅額,
                             抵扣_已收      AS 抵扣
                      FROM daily
                      UNION ALL
                      SELECT DATE(日期) AS sort_day, 2 AS sort_row,
                             DAY(日期)  AS 日期,
                             當日銷售額,
                             '未收'     AS 收款狀態,
                             桶裝水_未收    AS 桶裝水,
                             機器_未收      AS 機器,
                             紙箱水_未收    AS 紙箱水,
                             清洗費_未收    AS 清洗費,
                             押金_未收      AS 押金,
                             維修費_未收    AS 維修費,
                             退費_未收      AS 退費,
                             稅額_未收      AS 稅額,
                             抵扣_未收      AS 抵扣
                      FROM daily
                    ) x
                    ORDER BY sort_day, sort_row;
                    ";
            }
            else if (reportType == "商品統計表")
            {
                // 商品統計表 sums report_day quantities over the month per product_id and trimmed name,
                // counting empty or null quantities as 0. Lines whose trimmed name has no match in
                // product are dropped by the inner join. Rows sort by product id, then by total
                // ascending.
                query = $@"
                    /* 商品數量統計：以整個月為範圍、依商品彙總 */
                    SELECT
                      p.product_id                                        AS 商品編號,
                      TRIM(rd.product_name)                               AS 商品名稱,
                      /* 訂購數量 */
                      SUM(CAST(IFNULL(NULLIF(rd.product_quantity,''), '0') AS DECIMAL(12,2)))  AS 統計數量
                    FROM report_day rd
                    JOIN product   p ON TRIM(p.product_name) = TRIM(rd.product_name)
                    WHERE rd.order_day >= '{dtStart:yyyy-MM-dd}'
                      AND rd.order_day <  '{dtEnd:yyyy-MM-dd}'
                    GROUP BY p.product_id, TRIM(rd.product_name)
                    ORDER BY p.product_id ASC, 統計數量 ASC;
                ";
            }
            else if (reportType == "未開發票明細表")
            {
                // 未開發票明細表 reads order rows in the month whose customer_bill_form equals '不開'
                // exactly, leaving out product ids '0000' and '205'. The inner joins to customer
                // and driver drop lines whose customer or driver has no match. 金額 is price ×
                // quantity rounded to whole units, so 35 × 3 gives 105.
                query = $@"
                    SELECT
                          DATE(o.order_day)                                                            AS 日期,
                          o.customer_id                                                                     AS 客戶編號,
                          c.customer_name                                                               AS 客戶名稱,
                          o.order_id                                                                             AS 訂單編號,
                          o.product_index                                                                  AS 序,
                          TRIM(o.product_name)                                                     AS 商品名稱,
                          o.product_price                                                                   AS 單價,
                          o.product_quantity                                                             AS 數量,
                          ROUND(o.product_price * o.product_quantity , 0)     AS 金額,
                          o.collect_money                                                                  AS 扣單別,
                          d.driver_name                                                                      AS 司機,
                          c.company                                                                            AS 公司
                    FROM `order` o
                    JOIN customer c
                        ON o.customer_id = c.customer_id
                    JOIN driver d
                        ON o.driver_id = d.driver_id
                    WHERE o.order_day >= '{dtStart:yyyy-MM-dd}'
	                    AND o.order_day <  '{dtEnd:yyyy-MM-dd}'
	                    AND o.customer_bill_form = '不開'
	                    AND o.product_id <> '0000'
	                    AND o.product_id <> '205'
                    ORDER BY
                        DATE(o.order_day), o.customer_id, o.order_id, o.product_index
                ";
            }
            else if (reportType == "新客戶明細表")
            {
                // 新客戶明細表 lists customers whose add_day falls in the selected month, oldest first.
                // It reads only the customer table.
                query = $@"
                    SELECT
                          DATE(c.add_day)                                                                AS 日期,
                          c.customer_id                                                                      AS 客戶編號,
                          c.customer_name                                                               AS 客戶名稱,
                          c.customer_address                                                           AS 客戶地址,
                          c.customer_telephone                                                       AS 電話,
                         c.company                                                                             AS 公司
                    FROM `customer` c
                    WHERE c.add_day >= '{dtStart:yyyy-MM-dd}'
	                    AND c.add_day <  '{dtEnd:yyyy-MM-dd}'
                    ORDER BY
                        DATE(c.add_day)
                ";
            }
            else if (reportType == "文中傳票累積表")
            {
                // 文中傳票累積表 turns one day's report_day lines into journal rows. A line qualifies
                // only if its name does not start with '未收款' and its remark is '現金', or it is a
                // prepaid line named with '(請款)'. For form '不開', 1105 if collected (else 1130) is
                // debited and 4100 credited with subtotal. Other non-null forms debit 1130, credit
                // 4100 with ROUND(subtotal/1.05) and 2290 with the rest, so 1050 gives 1000 and
                // 50. Collected lines add a 1105 debit and a 1130 credit. Per order line, only row
                // 1 (1105 first, then 1130) shows the year minus 1911 (2024 gives 113), type '3'
                // and the date.
                query = $@"
                 SELECT 
                    IF(final.entry_row_num = 1, YEAR(final.order_day) - 1911, '') AS `年度`,
                    '' AS `傳票號碼`,
                    IF(final.entry_row_num = 1, '3', '') AS `傳票種類`,
                    IF(final.entry_row_num = 1, DATE_FORMAT(final.order_day, '%Y-%m-%d'), '') AS `日期`,
                    final.account_code AS `科目代號`,
                    final.account_name AS `會計名稱`,
                    final.customer_id AS `客戶供應商代號`,
                    final.entry_order AS `借/貸`,
                    final.amount AS `金額`,
                    final.summary AS `長摘要`
                FROM (
                    SELECT 
                        t.*,
                        ROW_NUMBER() OVER (
                            PARTITION BY t.order_id, t.product_index 
                            ORDER BY 
                                CASE 
                                    WHEN t.account_code = '1105' THEN 1 
                                    WHEN t.account_code = '1130' THEN 2 
                                    ELSE 3 
                                END, 
                                t.entry_order ASC
                        ) AS entry_row_num
                    FROM (
                        -- ==========================================================
                        -- 情況 A：當 customer_bill_form = '不開'
                        -- ==========================================================
                        SELECT 
                            o.order_day, o.order_id, o.product_index, o.customer_id,
                            CASE WHEN o.collect_OK = 'True' THEN '1105' ELSE '1130' END AS account_code,
                            CASE WHEN o.collect_OK = 'True' THEN '現金' ELSE '應收帳款' END AS account_name,
                            '1' AS entry_order, o.subtotal AS amount, 
                            CONCAT(c.customer_name, o.product_name, '*', o.product_quantity) AS summary
                        FROM `report_day` AS o
                        JOIN `customer` AS c ON o.customer_id = c.customer_id
                        LEFT JOIN `order` ord ON o.order_id = ord.order_id AND o.product_index = ord.product_index
                        WHERE o.order_day = '{selectedDate:yyyy-MM-dd}' AND o.product_name NOT LIKE '未收款%'
                          AND ((o.remark = '現金') OR (o.collect_money = '預收' AND o.remark = '預收' AND o.product_name LIKE '%(請款)%'))
                          AND ord.customer_bill_form = '不開'

                        UNION ALL

                        SELECT 
                            o.order_day, o.order_id, o.product_index, o.customer_id,
                            '4100' AS account_code, '銷貨收入' AS account_name,
                            '2' AS entry_order, o.subtotal AS amount,
                            CONCAT(c.customer_name, o.product_name, '*', o.product_quantity) AS summary
                        FROM `report_day` AS o
                        JOIN `customer` AS c ON o.customer_id = c.customer_id
                        LEFT JOIN `order` ord ON o.order_id = ord.order_id AND o.product_index = ord.product_index
                        WHERE o.order_day = '{selectedDate:yyyy-MM-dd}' AND o.product_name NOT LIKE '未收款%'
                          AND ((o.remark = '現金') OR (o.collect_money = '預收' AND o.remark = '預收' AND o.product_name LIKE '%(請款)%'))
                          AND ord.customer_bill_form = '不開'

                        UNION ALL

                        -- ==========================================================
                        -- 情況 B：需要開票 (無論含稅或未稅，subtotal 都是最終應收額)
                        -- ==========================================================
                        -- 1. 借：應收帳款 1130 (直接帶入 subtotal)
                        SELECT 
                            o.order_day, o.order_id, o.product_index, o.customer_id,
                            '1130' AS account_code, '應收帳款' AS account_name,
                            '1' AS entry_order, o.subtotal AS amount,
                            CONCAT(c.customer_name, o.product_name, '*', o.product_quantity) AS summary
                        FROM `report_day` AS o
                        JOIN `customer` AS c ON o.customer_id = c.customer_id
                        LEFT JOIN `order` ord ON o.order_id = ord.order_id AND o.product_index = ord.product_index
                        WHERE o.order_day = '{selectedDate:yyyy-MM-dd}' AND o.product_name NOT LIKE '未收款%'
                          AND ((o.remark = '現金') OR (o.collect_money = '預收' AND o.remark = '預收' AND o.product_name LIKE '%(請款)%'))
                          AND (ord.customer_bill_form <> '不開' AND ord.customer_bill_form IS NOT NULL)

                        UNION ALL

                        -- 2. 貸：銷貨收入 4100 (反推未稅價)
                        SELECT 
                            o.order_day, o.order_id, o.product_index, o.customer_id,
                            '4100' AS account_code, '銷貨收入' AS account_name,
                            '2' AS entry_order, ROUND(o.subtotal / 1.05, 0) AS amount,
                            CONCAT(c.customer_name, o.product_name, '*', o.product_quantity) AS summary
                        FROM `report_day` AS o
                        JOIN `customer` AS c ON o.customer_id = c.customer_id
                        LEFT JOIN `order` ord ON o.order_id = ord.order_id AND o.product_index = ord.product_index
                        WHERE o.order_day = '{selectedDate:yyyy-MM-dd}' AND o.product_name NOT LIKE '未收款%'
                          AND ((o.remark = '現金') OR (o.collect_money = '預收' AND o.remark = '預收' AND o.product_name LIKE '%(請款)%'))
                          AND (ord.customer_bill_form <> '不開' AND ord.customer_bill_form IS NOT NULL)

                        UNION ALL

                        -- 3. 貸：銷項稅額 2290 (反推稅額)
                        SELECT 
                            o.order_day, o.order_id, o.product_index, o.customer_id,
                            '2290' AS account_code, '銷項稅額' AS account_name,
                            '2' AS entry_order, (o.subtotal - ROUND(o.subtotal / 1.05, 0)) AS amount,
                            CONCAT(c.customer_name, o.product_name, '*', o.product_quantity) AS summary
                        FROM `report_day` AS o
                        JOIN `customer` AS c ON o.customer_id = c.customer_id
                        LEFT JOIN `order` ord ON o.order_id = ord.order_id AND o.product_index = ord.product_index
                        WHERE o.order_day = '{selectedDate:yyyy-MM-dd}' AND o.product_name NOT LIKE '未收款%'
                          AND ((o.remark = '現金') OR (o.collect_money = '預收' AND o.remark = '預收' AND o.product_name LIKE '%(請款)%'))
                          AND (ord.customer_bill_form <> '不開' AND ord.customer_bill_form IS NOT NULL)

                        UNION ALL

                        -- 4. 借：現金 1105 (已收款沖銷，金額 = subtotal)
                        SELECT 
                            o.order_day, o.order_id, o.product_index, o.customer_id,
                            '1105' AS account_code, '現金' AS account_name,
                            '1' AS entry_order, o.subtotal AS amount,
                            CONCAT(c.customer_name, o.product_name, '*', o.product_quantity) AS summary
                        FROM `report_day` AS o
                        JOIN `customer` AS c ON o.customer_id = c.customer_id
                        LEFT JOIN `order` ord ON o.order_id = ord.order_id AND o.product_index = ord.product_index
                        WHERE o.order_day = '{selectedDate:yyyy-MM-dd}' AND o.product_name NOT LIKE '未收款%'
                          AND ((o.remark = '現金') OR (o.collect_money = '預收' AND o.remark = '預收' AND o.product_name LIKE '%(請款)%'))
                          AND (ord.customer_bill_form <> '不開' AND ord.customer_bill_form IS NOT NULL) 
                          AND o.collect_OK = 'True'

                        UNION ALL

                        -- 5. 貸：應收帳款 1130 (已收款沖銷，金額 = subtotal)
                        SELECT 
                            o.order_day, o.order_id, o.product_index, o.customer_id,
                            '1130' AS account_code, '應收帳款' AS account_name,
                            '2' AS entry_order, o.subtotal AS amount,
                            CONCAT(c.customer_name, o.product_name, '*', o.product_quantity) AS summary
                        FROM `report_day` AS o
                        JOIN `customer` AS c ON o.customer_id = c.customer_id
                        LEFT JOIN `order` ord ON o.order_id = ord.order_id AND o.product_index = ord.product_index
                        WHERE o.order_day = '{selectedDate:yyyy-MM-dd}' AND o.product_name NOT LIKE '未收款%'
                          AND ((o.remark = '現金') OR (o.collect_money = '預收' AND o.remark = '預收' AND o.product_name LIKE '%(請款)%'))
                          AND (ord.customer_bill_form <> '不開' AND ord.customer_bill_form IS NOT NULL) 
                          AND o.collect_OK = 'True'

                    ) AS t
                ) AS final
                ORDER BY final.order_day, final.order_id, final.product_index, final.entry_row_num;
                ";
            }
            else
            {
                // Reached only when the selection is null or is none of the six texts above. The
                // message is shown and the method returns before any database call.
                MessageBox.Show("請選擇有效的報表類型"); return;
            }

            // ===== 查詢與後處理 =====
            System.Data.DataTable table = ConnectDatabase("查詢", query) as System.Data.DataTable;
            // Writes the full SQL text to the console output before the result is checked.
            Console.WriteLine(query);

            // table is null when the helper returns null or something that is not a DataTable,
            // since the as cast then yields null. Zero rows also count as no data. In both cases
            // the grid stays blank from the earlier clearing.
            if (table == null || table.Rows.Count == 0)
            {
                MessageBox.Show("查無資料");
            }
            else
            {
                // Binding generates the grid columns from the table's columns, so all header and
                // style code below depends on the SQL aliases.
                dgvResult.DataSource = table;

                // Only the monthly report gets a total row, fixed formats and sorting turned off.
                if (reportType == "月報表")
                {
                    // These are the amount columns the monthly query outputs. 日期 and 收款狀態 are left
                    // out because they hold text.
                    string[] sumCols = { "當日銷售額", "桶裝水", "機器", "紙箱水", "清洗費", "押金", "維修費", "退費", "稅額", "抵扣" };

                    // NewRow only creates a row with the table's columns. The row stays outside
                    // the table until the Rows.Add after the loop, so it is never counted in its
                    // own sums.
                    DataRow total = table.NewRow();
                    // dgvResult_Sorted finds total rows by this exact text in 日期.
                    total["日期"] = "合計";
                    // 收款狀態 is blanked so the total row shows no collection status.
                    if (table.Columns.Contains("收款狀態")) total["收款狀態"] = "";

                    // 動態加總：只處理欄位存在的，避免欄名異動時報錯
                    foreach (var col in sumCols)
                    {
                        if (!table.Columns.Contains(col)) continue;

                        // Each column starts from 0, so a column with no usable values still gets
                        // a total of 0 rather than a blank.
                        decimal sum = 0m;
                        foreach (DataRow r in table.Rows)
                        {
                            // DBNull values are skipped rather than read as 0.
                            if (r[col] == DBNull.Value) continue;

                            // 盡量擴大型別容錯，避免因為某列型別不同導致整個欄不加總
                            var val = r[col];
                            // decimal, double and float values are added directly, and anything
                            // else goes through its string form. So '1050' adds 1050, while the
                            // blank '' that 未收 rows carry in 當日銷售額 fails to parse and adds
                            // nothing. This way each day's sales count only once.
                            if (val is decimal d) sum += d;
                            else if (val is double dd) sum += Convert.ToDecimal(dd);
                            else if (val is float ff) sum += Convert.ToDecimal(ff);
                            else if (decimal.TryParse(Convert.ToString(val), out var parsed)) sum += parsed;
                        }
                        // Stores the decimal total in the detached row, one column at a time.
                        total[col] = sum;
                    }

                    // Adding the row to the bound table also appends it to dgvResult, which is why
                    // the row index below is read only after this call.
                    table.Rows.Add(total);

                    // 合計列（最後一筆資料列）設為粗體
                    int lastIndex = dgvResult.Rows.Count - (dgvResult.AllowUserToAddRows ? 2 : 1);
                    // Rows.Count includes the blank new-row placeholder when AllowUserToAddRows is
                    // true, hence the extra subtraction. For a 31-day month, 62 day rows plus the
                    // total give 64 grid rows and lastIndex 62. The guard skips styling when the
                    // grid has no data rows.
                    if (lastIndex >= 0)
                    {
                        var row = dgvResult.Rows[lastIndex];
                        // Only this row's style changes. Its 10 pt bold font outranks the plain 10
                        // pt grid-wide cell font set at the end of the method, because row styles
                        // take precedence over the grid default.
                        row.DefaultCellStyle.Font = new Font("微軟正黑體", 10, FontStyle.Bold);

                        // 保持日期欄置中（可選）
                        if (dgvResult.Columns.Contains("日期"))
                            row.Cells["日期"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    // ★ 金額欄標為「數字型、右對齊、千分位；收款狀態仍是字串置左」
                    foreach (var col in sumCols)
                    {
                        // A missing column is skipped, so renaming an alias in the query only
                        // drops its formatting.
                        if (!dgvResult.Columns.Contains(col)) continue;

                        dgvResult.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Formats apply to numeric cell values: 1234.5 shows as 1,234.5 and 1234
                        // as 1,234. String values show unchanged.
                        dgvResult.Columns[col].DefaultCellStyle.Format = "#,0.##"; // 千分位、最多兩位小數
                    }

                    // 禁用排序，讓合計列固定在最後
                    foreach (DataGridViewColumn c in dgvResult.Columns)
                        c.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Each indexer name below must equal an alias in the daily query. Columns[name]
                // returns null for an unknown name, and setting HeaderText on null would throw.
                if (reportType == "日報表")
                {
                    dgvResult.Columns["日期"].HeaderText = "日期";
                    dgvResult.Columns["收款狀態"].HeaderText = "收款狀態";
                    dgvResult.Columns["類別"].HeaderText = "類別";
                    dgvResult.Columns["客戶編號"].HeaderText = "客戶編號";
                    dgvResult.Columns["訂單編號"].HeaderText = "訂單編號";
                    dgvResult.Columns["序"].HeaderText = "序";
                    dgvResult.Columns["品名"].HeaderText = "品名";
                    dgvResult.Columns["數量"].HeaderText = "數量";
                    dgvResult.Columns["單價"].HeaderText = "單價";
                    dgvResult.Columns["稅前金額"].HeaderText = "稅前金額";
                    dgvResult.Columns["稅額"].HeaderText = "稅額";
                    dgvResult.Columns["備註"].HeaderText = "備註";
                    dgvResult.Columns["司機"].HeaderText = "司機";
                }
                else if (reportType == "月報表")
                {
                    // These names follow the monthly query's outer SELECT aliases.
                    dgvResult.Columns["日期"].HeaderText = "日期";
                    dgvResult.Columns["當日銷售額"].HeaderText = "當日銷售額";
                    // The 收款狀態 header is blank, so that column shows only its 已收 and 未收 values.
                    dgvResult.Columns["收款狀態"].HeaderText = "";
                    dgvResult.Columns["桶裝水"].HeaderText = "桶裝水";
                    dgvResult.Columns["機器"].HeaderText = "機器";
                    dgvResult.Columns["紙箱水"].HeaderText = "紙箱水";
                    dgvResult.Columns["清洗費"].HeaderText = "清洗費";
                    dgvResult.Columns["押金"].HeaderText = "押金";
                    dgvResult.Columns["維修費"].HeaderText = "維修費";
                    dgvResult.Columns["退費"].HeaderText = "退費";
                    dgvResult.Columns["稅額"].HeaderText = "稅額";
                    dgvResult.Columns["抵扣"].HeaderText = "抵扣";
                }
                else if (reportType == "商品統計表")
                {
                    // Names must match the product query's aliases, since these three lines have
                    // no null check.
                    dgvResult.Columns["商品編號"].HeaderText = "商品編號";
                    dgvResult.Columns["商品名稱"].HeaderText = "商品名稱";
                    dgvResult.Columns["統計數量"].HeaderText = "統計數量";

                    // 數字欄：千分位＋置右
                    string[] qtyCols = { "訂購數量", "統計數量" };
                    // The null check skips any listed name the result lacks. Of the two names,
                    // only 統計數量 comes from the product query.
                    foreach (var c in qtyCols)
                    {
                        if (dgvResult.Columns[c] != null)
                        {
                            dgvResult.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dgvResult.Columns[c].DefaultCellStyle.Format = "#,0.##";
                        }
                    }

                    // 商品名稱較長 → 佔滿剩餘空間，避免截斷
                    if (dgvResult.Columns["商品名稱"] != null)
                        dgvResult.Columns["商品名稱"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else if (reportType == "未開發票明細表")
                {
                    // These twelve names come from the uninvoiced query's aliases and are not
                    // null-checked.
                    dgvResult.Columns["日期"].HeaderText = "日期";
                    dgvResult.Columns["客戶編號"].HeaderText = "客戶編號";
                    dgvResult.Columns["客戶名稱"].HeaderText = "客戶名稱";
                    dgvResult.Columns["訂單編號"].HeaderText = "訂單編號";
                    dgvResult.Columns["序"].HeaderText = "序";
                    dgvResult.Columns["商品名稱"].HeaderText = "商品名稱";
                    dgvResult.Columns["單價"].HeaderText = "單價";
                    dgvResult.Columns["數量"].HeaderText = "數量";
                    dgvResult.Columns["金額"].HeaderText = "金額";
                    dgvResult.Columns["扣單別"].HeaderText = "扣單別";
                    dgvResult.Columns["司機"].HeaderText = "司機";
                    dgvResult.Columns["公司"].HeaderText = "公司";

                    // 數字欄位：千分位 + 置右 + 兩位小數
                    string[] moneyCols = { "單價", "數量", "金額" };
                    // Price, quantity and amount get right alignment and the same #,0.## pattern
                    // as the monthly amounts.
                    foreach (var c in moneyCols)
                    {
                        // A column the result lacks is skipped instead of causing an error.
                        if (dgvResult.Columns[c] == null) continue;
                        dgvResult.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvResult.Columns[c].DefaultCellStyle.Format = "#,0.##"; // 千分位、最多兩位小數
                    }

                    // 名稱欄位佔滿剩餘空間（較長文字不截斷）
                    if (dgvResult.Columns["商品名稱"] != null)
                        dgvResult.Columns["商品名稱"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // With both name columns set to Fill, they share the width left over by the
                    // other columns.
                    if (dgvResult.Columns["客戶名稱"] != null)
                        dgvResult.Columns["客戶名稱"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else if (reportType == "新客戶明細表")
                {
                    // Names follow the new-customer query. The address and name columns then take
                    // the leftover width.
                    dgvResult.Columns["日期"].HeaderText = "日期";
                    dgvResult.Columns["客戶編號"].HeaderText = "客戶編號";
                    dgvResult.Columns["客戶名稱"].HeaderText = "客戶名稱";
                    dgvResult.Columns["客戶地址"].HeaderText = "客戶地址";
                    dgvResult.Columns["電話"].HeaderText = "電話";
                    dgvResult.Columns["公司"].HeaderText = "公司";
                    if (dgvResult.Columns["客戶地址"] != null)
                        dgvResult.Columns["客戶地址"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    if (dgvResult.Columns["客戶名稱"] != null)
                        dgvResult.Columns["客戶名稱"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }

                else if (reportType == "文中傳票累積表")
                {
                    // Names follow the voucher query's backquoted aliases, including 借/貸 with its
                    // slash.
                    dgvResult.Columns["年度"].HeaderText = "年度";
                    dgvResult.Columns["傳票號碼"].HeaderText = "傳票號碼";
                    dgvResult.Columns["傳票種類"].HeaderText = "傳票種類";
                    dgvResult.Columns["日期"].HeaderText = "日期";
                    dgvResult.Columns["科目代號"].HeaderText = "科目代號";
                    dgvResult.Columns["會計名稱"].HeaderText = "會計名稱";
                    dgvResult.Columns["客戶供應商代號"].HeaderText = "客戶供應商代號";
                    dgvResult.Columns["借/貸"].HeaderText = "借/貸";
                    dgvResult.Columns["金額"].HeaderText = "金額";
                    dgvResult.Columns["長摘要"].HeaderText = "長摘要";
                    // The long summary column takes the leftover width so the concatenated text is
                    // less likely to be cut.
                    if (dgvResult.Columns["長摘要"] != null)
                        dgvResult.Columns["長摘要"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }

                // Grid-wide Fill sizing applies to each column that has no mode of its own.
                // Columns given Fill above keep it.
                dgvResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // Header and cell fonts are set on every successful search, after the per-report
                // styling.
                dgvResult.ColumnHeadersDefaultCellStyle.Font = new Font("微軟正黑體", 10, FontStyle.Bold);
                dgvResult.DefaultCellStyle.Font = new Font("微軟正黑體", 10);
            }
        }

        /// <summary>
        /// Keeps the monthly report's 合計 row at the bottom of the bound table after a sort. Other
        /// report types are left alone.
        /// </summary>
        private void dgvResult_Sorted(object sender, EventArgs e)
        {
            string reportType = cbReportType.SelectedItem?.ToString();
            // Reads the current selection, so switching the combo box after a monthly search turns
            // this handler off for the grid still shown.
            if (reportType != "月報表") return;

            var table = dgvResult.DataSource as DataTable;
            // Without a bound DataTable or a 日期 column there is no total row to find.
            if (table == null || !table.Columns.Contains("日期")) return;

            // 找到所有「合計」的原始列
            var totals = table.Select("日期 = '合計'");
            // Select returns the matching rows as an array, so removing rows inside this loop does
            // not disturb the enumeration.
            foreach (var t in totals)
            {
                // Move-to-end：刪掉原列、複製到新列後重新 Add（保證在最底）
                var copy = table.NewRow();
                // ItemArray is copied into the new row before Remove, because the values are read
                // from the row that is about to leave the table.
                copy.ItemArray = (object[])t.ItemArray.Clone();
                // Removes the old total row from the table.
                table.Rows.Remove(t);
                // Rows.Add appends, so each copied total ends up after all day rows in the table's
                // row order.
                table.Rows.Add(copy);
            }
        }

        /// <summary>
        /// Writes the DataTable currently bound to dgvResult, including any 合計 row, to an .xlsx
        /// file the user chooses.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            System.Data.DataTable table = dgvResult.DataSource as System.Data.DataTable;
            // Export needs a prior search that returned rows. A failed or empty search leaves
            // DataSource null, which ends up here.
            if (table == null || table.Rows.Count == 0)
            {
                MessageBox.Show("目前沒有顯示可匯出的報表資料，請先查詢。"); return;
            }

            // With nothing selected, the file name falls back to 報表.
            string reportName = cbReportType.SelectedItem?.ToString() ?? "報表";
            // The date in the name is dtpStart's full day even for month reports, so 2024-03-15
            // suggests 月報表_20240315.xlsx.
            string suggestedName = $"{reportName}_{dtpStart.Value:yyyyMMdd}.xlsx";

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel Workbook (*.xlsx)|*.xlsx";   // 只輸出 xlsx
                sfd.FileName = suggestedName;

                // Cancel, or closing the dialog, returns without writing anything.
                if (sfd.ShowDialog() != DialogResult.OK) return;

                // Any exception while building or saving the workbook is caught below and shown.
                // The grid is left untouched either way.
                try
                {
                    // using disposes the workbook after saving, including when SaveAs throws.
                    using (var wb = new XLWorkbook())
                    {
                        // Everything goes on one sheet named 報表.
                        var ws = wb.Worksheets.Add("報表");

                        // 寫入格式化表格（首列粗體、凍結窗格、自動篩選）
                        var tbl = ws.Cell(1, 1).InsertTable(table, "AccountingReportTable", true);
                        // InsertTable writes the column names into row 1 and the data from row 2
                        // on, so row 1 is the header row that is bolded and frozen.
                        ws.Row(1).Style.Font.Bold = true;
                        // Freezing row 1 keeps the headers visible while scrolling.
                        ws.SheetView.FreezeRows(1);
                        // Shows filter buttons on the inserted table's header.
                        tbl.ShowAutoFilter = true;

                        // 欄寬自適應
                        ws.Columns().AdjustToContents();

                        // Saves to the path chosen in the dialog.
                        wb.SaveAs(sfd.FileName);
                    }

                    // Shown only after SaveAs returns without an exception.
                    MessageBox.Show("匯出完成！");
                }
                catch (Exception ex)
                {
                    // Shows only the exception message. No file path or retry is offered.
                    MessageBox.Show("匯出失敗：" + ex.Message);
                }
            }
        }
    }
}
