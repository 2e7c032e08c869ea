namespace Velnelin.Common.Tools.DataAccess
{
    /// <summary>
    /// 数据库连接参数 (the settings EnvironmentDbConnectConfigLoader fills)
    /// </summary>
    public class DefaultDbConnectConfig : IDbConnectConfig
    {
        public string DbName { get; set; }

        public string ServerName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool IsSqlUserAuth { get; set; }

        public int? TimeoutSec { get; set; }

        /// <summary>
        /// 数据库连接池MaxPoolSize参数 (SqlConnection's own default)
        /// </summary>
        public int MaxPoolSize { get; set; } = 100;
    }
}
