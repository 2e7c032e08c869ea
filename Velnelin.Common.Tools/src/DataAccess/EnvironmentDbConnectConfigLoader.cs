/*
 * Builds a database connection config from environment values: the server name, database name,
 * user ID and password are each read by key through EnvironmentHelper.GetMachine into a
 * DefaultDbConnectConfig. The four-key Load forwards to the five-argument Load.
 */
namespace Velnelin.Common.Tools.DataAccess
{
    /// <summary>
    /// 使用Environment类来加载数据库连接参数
    /// </summary>
    public class EnvironmentDbConnectConfigLoader
    {
        /// <summary>
        /// 加载环境变量里面的数据库连接参数
        /// </summary>
        /// <param name="serverNameKey">服务器名的key</param>
        /// <param name="dbNameKey">数据库名的key</param>
        /// <param name="userIdKey">SQLServer登录用户名key</param>
        /// <param name="secretKey">SQLServer登录用户对应的密码key</param>
        public IDbConnectConfig Load(string serverNameKey, string dbNameKey, string userIdKey, string secretKey)
        {
            // Passing null leaves TimeoutSec unset, so the config carries no timeout of its own.
            return this.Load(serverNameKey, dbNameKey, userIdKey, secretKey, null);
        }

        /// <summary>
        /// 加载环境变量里面的数据库连接参数
        /// </summary>
        public IDbConnectConfig Load(string serverNameKey, string dbNameKey, string userIdKey, string secretKey, int? timeOutSec)
        {
            // IsSqlUserAuth is fixed to true, so callers must supply the user ID and password
            // keys. MaxPoolSize is not set here.
            var rt = new DefaultDbConnectConfig()
            {
                ServerName = EnvironmentHelper.GetMachine(serverNameKey, false),
                DbName = EnvironmentHelper.GetMachine(dbNameKey, false),
                UserName = EnvironmentHelper.GetMachine(userIdKey, true),
                Password = EnvironmentHelper.GetMachine(secretKey, true),
                IsSqlUserAuth = true,
                TimeoutSec = timeOutSec
            };
            // Each call builds a new config; nothing is cached.
            return rt;
        }
    }
}
