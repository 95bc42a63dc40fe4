/*
 * Runs SQL against one of two MySQL hosts with failover. ReadData and ReviseData (and its
 * InsertData and RemoveData aliases) each pass ExecuteWithFailover a lambda that opens a fresh
 * connection to a given host. ExecuteWithFailover calls that lambda first with
 * DbEndpointProvider.CurrentHost, then with the alternate host when IsConnectivityError matches. A
 * successful retry switches the provider's current host, so later calls start there. Failures come
 * back as a sentinel, null for reads and "-1" for writes, rather than as exceptions.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace valnelin
{
    public class MySqlHelper
    {
        /// <summary>
        /// 讀取（含連線容錯）：主機不可用時自動改接另一台。
        /// 連線層失敗 → 換主機重試一次，成功就沿用。
        /// </summary>
        public DataTable ReadData(string query)
        {
            // A connection error during Open or Fill throws out of the lambda, so the whole query
            // runs again on the other host. If both hosts fail, or on any SQL error, the caller
            // gets null instead of a table.
            return ExecuteWithFailover(query,
                (host, q) =>
                {
                    using (MySqlConnection connection = new MySqlConnection(DbEndpointProvider.BuildConnectionString(host, 5u)))
                    {
                        connection.Open();
                        using (MySqlDataAdapter dataAdapter = new MySqlDataAdapter(q, connection))
                        {
                            DataTable dataTable = new DataTable();
                            dataAdapter.Fill(dataTable);
                            return dataTable;
                        }
                    }
                },
                () => null);
        }

        /// <summary>
        /// 增刪改 SQL（含連線容錯與自動切換主機）。回傳受影響筆數字串，失敗時回傳 "-1"。
        /// </summary>
        public string ReviseData(string query)
        {
            return ExecuteWithFailover(query,
                (host, q) =>
                {
                    using (MySqlConnection connection = new MySqlConnection(DbEndpointProvider.BuildConnectionString(host, 5u)))
                    {
                        // Only a failure here, before the command is sent, escapes the lambda and
                        // moves the write to the other host.
                        connection.Open();
                        using (MySqlCommand mySqlCommand = new MySqlCommand(q, connection))
                        {
                            // A write that loses its connection after it was sent may already be
                            // applied, so it is not sent again to the other host: it fails here.
                            try
                            {
                                var affected = mySqlCommand.ExecuteNonQuery();
                                return affected.ToString();
                            }
                            catch (MySqlException ex) when (IsConnectivityError(ex))
                            {
                                return "-1";
                            }
                        }
                    }
                },
                () => "-1");
        }

        public string InsertData(string query) => ReviseData(query);

        public string RemoveData(string query) => ReviseData(query);

        /// <summary> 先試目前主機；連線層失敗就換主機重試。 </summary>
        private T ExecuteWithFailover<T>(string query, Func<string, string, T> work, Func<T> onBothFailed)
        {
            string primary   = DbEndpointProvider.CurrentHost;
            string secondary = DbEndpointProvider.GetAlternateHost(primary);
            try
            {
                return work(primary, query);
            }
            catch (MySqlException ex) when (IsConnectivityError(ex))
            {
                try
                {
                    var result = work(secondary, query);
                    // The switch happens only after the secondary succeeded, so a host that is
                    // also down never becomes current. Any non-connectivity exception from this
                    // second attempt is not caught by the sibling catch below and reaches the
                    // caller.
                    DbEndpointProvider.SwitchToHost(secondary);
                    return result;
                }
                catch (MySqlException ex2) when (IsConnectivityError(ex2))
                {
                    return onBothFailed();
                }
            }
            catch
            {
                // SQL 層錯誤（語法、欄位不存在、唯一鍵衝突…）不換主機：另一台同樣會錯，換了只是浪費時間
                return onBothFailed();
            }
        }

        /// <summary> 連線層可重試的錯誤碼：1042、2002、2006、2013、0。 </summary>
        private bool IsConnectivityError(MySqlException ex)
        {
            return ex.Number == 1042 || ex.Number == 2002 || ex.Number == 2006
                   || ex.Number == 2013 || ex.Number == 0;
        }
    }
}
