-- 資料庫結構：本程式的 SQL 讀寫的每個資料表與欄位。
-- customer、driver、product、order、report_day、remittance_list、order_collection_proxy、driver_order
-- 的資料來自業務系統的其他部分（不在本 repository）。
-- 'True'/'False' 以文字存放；數量、單價、稅額、小計等依程式以文字讀寫。

CREATE TABLE IF NOT EXISTS expense_record (
  expense_id        INT AUTO_INCREMENT PRIMARY KEY,
  expense_date      DATE,
  summary           VARCHAR(200),
  unit_price        VARCHAR(20),
  quantity          VARCHAR(20),
  tax               VARCHAR(20),
  amount            VARCHAR(20),
  payment_method    VARCHAR(20),
  payee             VARCHAR(100),
  invoice_number    VARCHAR(50),
  category          VARCHAR(50),
  remark            VARCHAR(500),
  operator          VARCHAR(50),
  accounting_review VARCHAR(10),
  tax_included      BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE IF NOT EXISTS shipment_record (
  shipment_id       INT AUTO_INCREMENT PRIMARY KEY,
  shipment_date     DATE,
  customer_id       VARCHAR(20),
  customer_name     VARCHAR(100),
  product_name      VARCHAR(100),
  quantity          VARCHAR(20),
  remark            VARCHAR(500),
  operator          VARCHAR(50),
  accounting_review VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS purchase_record (
  purchase_id       INT AUTO_INCREMENT PRIMARY KEY,
  purchase_date     DATE,
  company           VARCHAR(50),
  supplier_name     VARCHAR(100),
  product_name      VARCHAR(100),
  quantity          VARCHAR(20),
  unit_price        VARCHAR(20),
  tax               VARCHAR(20),
  total_amount      VARCHAR(20),
  purchase_amount   VARCHAR(20),
  expense_amount    VARCHAR(20),
  payment_method    VARCHAR(20),
  invoice_date      DATE,
  remark            VARCHAR(500),
  operator          VARCHAR(50),
  accounting_review VARCHAR(10),
  tax_included      BOOLEAN NOT NULL DEFAULT FALSE,
  attachment_paths  TEXT
);

CREATE TABLE IF NOT EXISTS inventory (
  product_name  VARCHAR(100) PRIMARY KEY,
  current_stock DECIMAL(12,2) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS customer (
  customer_id        VARCHAR(20) PRIMARY KEY,
  customer_id_mark   VARCHAR(20),
  customer_name      VARCHAR(100),
  customer_address   VARCHAR(200),
  customer_telephone VARCHAR(50),
  company            VARCHAR(50),
  add_day            DATE
);

CREATE TABLE IF NOT EXISTS driver (
  driver_id   VARCHAR(20) PRIMARY KEY,
  driver_name VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS product (
  product_id     VARCHAR(10) PRIMARY KEY,
  product_name   VARCHAR(100),
  is_join_bucket BOOLEAN NOT NULL DEFAULT FALSE,
  is_join_tex    BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE IF NOT EXISTS `order` (
  order_id           VARCHAR(30),
  product_index      VARCHAR(10),
  order_day          DATE,
  customer_id        VARCHAR(20),
  product_id         VARCHAR(10),
  product_name       VARCHAR(100),
  product_price      VARCHAR(20),
  product_quantity   VARCHAR(20),
  collect_money      VARCHAR(20),
  collect_OK         VARCHAR(5),
  give_free          VARCHAR(5),
  give_nofree        VARCHAR(5),
  customer_bill_form VARCHAR(20),
  tex                VARCHAR(20),
  subtotal           VARCHAR(20),
  driver_id          VARCHAR(20),
  remark             VARCHAR(500),
  PRIMARY KEY (order_id, product_index)
);

CREATE TABLE IF NOT EXISTS report_day (
  order_id         VARCHAR(30),
  product_index    VARCHAR(10),
  order_day        DATE,
  customer_id      VARCHAR(20),
  product_name     VARCHAR(100),
  product_price    VARCHAR(20),
  product_quantity VARCHAR(20),
  collect_money    VARCHAR(20),
  collect_OK       VARCHAR(5),
  subtotal         VARCHAR(20),
  driver_id        VARCHAR(20),
  remark           VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS remittance_list (
  order_id               VARCHAR(30),
  money_remittance       VARCHAR(100),
  remittance_day         DATE,
  bank                   VARCHAR(50),
  collect_money_bank_num VARCHAR(50),
  cheque_due_date        DATE
);

CREATE TABLE IF NOT EXISTS order_collection_proxy (
  collected_order_id VARCHAR(30)
);

CREATE TABLE IF NOT EXISTS driver_order (
  order_id       VARCHAR(30) PRIMARY KEY,
  order_quantity INT
);
