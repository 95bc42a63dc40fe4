using System.Configuration;
using MySql.Data.MySqlClient;

namespace valnelin
{
    /// <summary>
    /// 資料庫主機（主站 / 備援）：由 App.config 讀取，MySqlHelper 連線容錯時切換。
    /// </summary>
    public static class DbEndpointProvider
    {
        private static readonly string PrimaryHost = ConfigurationManager.AppSettings["DbPrimaryHost"];
        private static readonly string SecondaryHost = ConfigurationManager.AppSettings["DbSecondaryHost"];

        /// <summary> 目前使用中的主機，起始為主站。 </summary>
        public static string CurrentHost { get; private set; } = PrimaryHost;

        /// <summary> 另一台主機：主站的另一台是備援，其餘皆回主站。 </summary>
        public static string GetAlternateHost(string host)
        {
            return host == PrimaryHost ? SecondaryHost : PrimaryHost;
        }

        public static void SwitchToHost(string host)
        {
            CurrentHost = host;
        }

        public static string BuildConnectionString(string host, uint connectTimeoutSeconds)
        {
            var builder = new MySqlConnectionStringBuilder
            {
                Server = host,
                Port = uint.Parse(ConfigurationManager.AppSettings["DbPort"]),
                Database = ConfigurationManager.AppSettings["DbName"],
                UserID = ConfigurationManager.AppSettings["DbUser"],
                Password = ConfigurationManager.AppSettings["DbPassword"],
                CharacterSet = "utf8mb4",
                ConnectionTimeout = connectTimeoutSeconds
            };
            return builder.ConnectionString;
        }
    }
}
