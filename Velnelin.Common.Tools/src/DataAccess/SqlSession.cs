using System;
using System.Data.SqlClient;

namespace Velnelin.Common.Tools.DataAccess
{
    /// <summary>
    /// Read-only connection settings; a null TimeoutSec means no command timeout was given.
    /// </summary>
    public interface IDbConnectConfig
    {
        /// <summary>
        /// 数据库名
        /// </summary>
        string DbName { get; }

        /// <summary>
        /// 数据库服务器名
        /// </summary>
        string ServerName { get; }

        /// <summary>
        /// 连接服务器的用户ID
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// 连接服务器的用户密码
        /// </summary>
        string Password { get; }

        /// <summary>
        /// SQLServer用户账号登录
        /// </summary>
        bool IsSqlUserAuth { get; }

        /// <summary>
        /// 数据库操作超时时间（秒）
        /// </summary>
        int? TimeoutSec { get; }

        /// <summary>
        /// 数据库连接池MaxPoolSize参数
        /// </summary>
        int MaxPoolSize { get; }
    }

    /// <summary>
    /// A SQL Server data source that owns one connection and at most one current local transaction;
    /// dispose it to release them.
    /// </summary>
    public interface IDbDataSource : IDisposable
    {
        /// <summary>
        /// 开启本地事务
        /// </summary>
        SqlTransaction LocalTransaction { get; set; }

        /// <summary>
        /// 获取数据库连接
        /// </summary>
        SqlConnection Connection { get; }

        /// <summary>
        /// 配置信息
        /// </summary>
        IDbConnectConfig ConnectConfig { get; }

        string ClientId { get; set; }

        long? LoginAccountRowNo { get; }

        string TransactionId { get; }

        /// <summary>
        /// Starts a transaction on the connection and keeps it as LocalTransaction.
        /// </summary>
        SqlTransaction BeginLocalTransaction();

        void Open();

        /// <summary>
        /// Opens the connection, then begins the local transaction, in that order.
        /// </summary>
        SqlTransaction OpenAndBeginLocalTransaction();

        /// <summary>
        /// Ends the local transaction kept in LocalTransaction.
        /// </summary>
        void CommitLocalTransaction();

        void RollbackLocalTransaction();

        bool IsOpen();

        void Close();
    }
}
