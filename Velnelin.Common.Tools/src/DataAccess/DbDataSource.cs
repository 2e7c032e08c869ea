/*
 * Holds one SqlConnection built from an IDbConnectConfig, plus a client ID, an optional login row
 * number, a transaction ID and the current local transaction. The constructor checks the client ID
 * and builds the connection without opening it. Callers then Open, optionally begin a transaction
 * through BeginLocalTransaction or OpenAndBeginLocalTransaction, commit or roll back, and finish
 * with Close or Dispose. DAO classes read Connection, LocalTransaction and ClientId from it, the
 * last as their schema name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Velnelin.Common.Tools.DataAccess
{
    public class DbDataSource : IDbDataSource, IDisposable
    {
        bool disposed = false;
        /// <summary>
        /// Anchored at both ends: three to twenty ASCII letters, digits or underscores; e.g. "ab"
        /// and "a-b1" fail while "client_01" passes.
        /// </summary>
        const string RegexString = @"^[A-Za-z0-9_]{3,20}$";
        public static bool ValidateClientId(string clientId)
        {
            return clientId != null && Regex.IsMatch(clientId, RegexString);
        }

        ~DbDataSource()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag makes repeated calls do nothing; the finalizer and Dispose() both end up
        /// closing the connection through this method.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
            this.Close();
        }

        public SqlTransaction LocalTransaction { get; set; }
        public SqlConnection Connection { get; private set; }
        public string ClientId { get; set; }
        public long? LoginAccountRowNo { get; }
        public string TransactionId { get; }

        public IDbConnectConfig ConnectConfig { get; }

        /// <summary>
        /// A null or empty clientId skips the format check; any other value that fails
        /// ValidateClientId throws FormatException before a connection is built.
        /// </summary>
        public DbDataSource(IDbConnectConfig config, string clientId, long? loginAccountRowNo, string transactionId)
        {
            // クライアントIDのチェック
            if (!string.IsNullOrEmpty(clientId) && !ValidateClientId(clientId))
            {
                throw new FormatException();
            }

            // ConnectConfig must be assigned first, because CreateSqlConnection reads the server,
            // database, credentials and timeout from this property.
            this.ConnectConfig = config;
            CreateSqlConnection(config.IsSqlUserAuth, config.MaxPoolSize);
            this.ClientId = clientId;
            this.LoginAccountRowNo = loginAccountRowNo;
            this.TransactionId = transactionId;
        }

        public DbDataSource(IDbConnectConfig config, string clientId) : this(config, clientId, null, null)
        {
        }

        /// <summary>
        /// SqlConnectionオブジェクトを生成する
        /// </summary>
        /// <param name="isSqlAuth">SQL認証の場合はtrue、Windows認証の場合はfalse</param>
        /// <param name="maxPoolSize">最大プールサイズ</param>
        private void CreateSqlConnection(bool isSqlAuth, int maxPoolSize)
        {
            // Windows authentication is used when isSqlAuth is false; the user name and password
            // are added only for SQL authentication.
            var conBuilder = new SqlConnectionStringBuilder
            {
                DataSource = this.ConnectConfig.ServerName,
                InitialCatalog = this.ConnectConfig.DbName,
                IntegratedSecurity = !isSqlAuth,
                MaxPoolSize = maxPoolSize
            };

            if (isSqlAuth)
            {
                conBuilder.UserID = this.ConnectConfig.UserName;
                conBuilder.Password = this.ConnectConfig.Password;
            }

            // A null TimeoutSec leaves the builder's default connect timeout in place.
            if (this.ConnectConfig.TimeoutSec != null)
            {
                conBuilder.ConnectTimeout = this.ConnectConfig.TimeoutSec.Value;
            }

            this.Connection = new SqlConnection(conBuilder.ConnectionString);
        }


        /// <summary>
        /// SqlConnection.BeginTransaction needs an open connection, so call Open first or use
        /// OpenAndBeginLocalTransaction instead.
        /// </summary>
        public SqlTransaction BeginLocalTransaction()
        {
            this.LocalTransaction = this.Connection.BeginTransaction();
            return this.LocalTransaction;
        }
        /// <summary>
        /// Acts on whatever LocalTransaction currently holds; before any Begin call it is still
        /// null.
        /// </summary>
        public void CommitLocalTransaction()
        {
            this.LocalTransaction.Commit();
        }
        public void RollbackLocalTransaction()
        {
            this.LocalTransaction.Rollback();
        }
        public void Open()
        {
            // Returning early lets Open be called repeatedly without opening an already open
            // connection a second time.
            if (this.IsOpen())
            {
                return;
            }
            this.Connection.Open();
        }
        public SqlTransaction OpenAndBeginLocalTransaction()
        {
            this.Open();
            this.LocalTransaction = this.Connection.BeginTransaction();
            return this.LocalTransaction;
        }
        public bool IsOpen()
        {
            return this.Connection != null && this.Connection.State == ConnectionState.Open;
        }
        public void Close()
        {
            try
            {
                // Any exception from Close is swallowed, so Dispose does not throw from here.
                this.Connection.Close();
            }
            catch
            {
            }
        }
    }
}
