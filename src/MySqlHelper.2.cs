using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace valnelin
{
    public class MySqlHelper
    {
        public DataTable ReadData(string query)
        {
            // 故障轉移：讀取不會寫壞資料，安全直接讀
            return ExecuteWithFailover(query,
                (host, q) =>
                {
                    using (MySqlConnection conn = new MySqlConnection(DbEndpointProvider.BuildConnectionString(host, 5)))
                    {
                        conn.Open();
                        using (MySqlDataAdapter dataAdapter = new MySqlDataAdapter(q, conn))
                        {
                            DataTable dataTable = new DataTable();
                            dataAdapter.Fill(dataTable);
                            // The DataTable holds its rows after the connection is disposed, so
                            // returning it from inside the using blocks is fine.
                            return dataTable;
                        }
                    }
                },
                () => null);
        }

        public string ReviseData(string query)
        {
            // 故障轉移：只有在連線層級失敗時才切換備援
            return ExecuteWithFailover(query,
                (host, q) =>
                {
                    using (MySqlConnection conn = new MySqlConnection(DbEndpointProvider.BuildConnectionString(host, 5)))
                    {
                        conn.Open();
                        using (MySqlCommand command = new MySqlCommand(q, conn))
                        {
                            int num = command.ExecuteNonQuery();
                            // The count is returned as text, and "-1" means both hosts were
                            // unreachable or the primary failed for another reason.
                            return num.ToString();
                        }
                    }
                },
                () => "-1");
        }

        /// <summary>
        /// Inserts and deletes share ReviseData's failover and "-1" result.
        /// </summary>
        public string InsertData(String query) => ReviseData(query);
        public string RemoveData(String query) => ReviseData(query);

        // 先用目前主站執行；若遇到連線層級錯誤（Can't connect to MySQL server 等），
        // 自動改連備援主站執行，並把目前主站切換成新的備援，供日後再發生時切回
        private T ExecuteWithFailover<T>(string query, Func<string, string, T> work, Func<T> onBothFailed)
        {
            // The alternate is read once per call, before any attempt, so both attempts use this
            // pair of hosts.
            string primary = DbEndpointProvider.CurrentHost;
            string alternate = DbEndpointProvider.GetAlternateHost(primary);
            try
            {
                return work(primary, query);
            }
            catch (MySqlException ex) when (IsConnectivityError(ex))
            {
                try
                {
                    T result = work(alternate, query);
                    // The current host is switched only after the alternate succeeds, so a failure
                    // there leaves the current host unchanged.
                    DbEndpointProvider.SwitchToHost(alternate);
                    return result;
                }
                catch (MySqlException ex2) when (IsConnectivityError(ex2))
                {
                    return onBothFailed();
                }
            }
            catch
            {
                // Non-connectivity errors from the primary, such as SQL syntax errors, return the
                // fallback without trying the alternate. Exceptions thrown inside the catch clause
                // above do not reach this catch, so a non-connectivity error from the alternate
                // propagates to the caller.
                return onBothFailed();
            }
        }

        // 只有「真的連不上主機/連線中斷」才算可轉移的連線層級錯誤，
        // 一般 SQL 語法/欄位錯誤不觸發轉移
        private bool IsConnectivityError(MySqlException ex)
        {
            return ex.Number == 0                  // client-side，多半是連不上主機
                || ex.Number == 2002               // Can't connect via local socket
                || ex.Number == 2006               // MySQL server has gone away
                || ex.Number == 2013               // Lost connection during query
                || ex.Number == 1042;              // Unable to connect to any host
        }
    }
}
