/*
 * Wraps one SQL Server connection behind a process-wide instance returned by GetInstance, although
 * the public constructor also allows separate instances. Init must run first to build and open the
 * connection. Select, SelectCount, SelectScalar, ExecSQL, BeginTransaction and CreateCommand all
 * use that open connection, and Clean closes and releases it so that Init can open it again.
 * ExecSQL runs each statement in its own transaction, while the Select methods run without one, so
 * neither can be used while a transaction from BeginTransaction is still pending on the same
 * connection.
 */
namespace Velnelin.Common.Tools
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// データベースにアクセスするクラス
    /// </summary>
    public class DBAccess
    {
        /// <summary>
        /// 接続タイムアウト
        /// </summary>
        private const int CONNECT_TIMEOUT = 3;

        /// <summary>
        /// メンバー変数
        /// </summary>
        private SqlConnection connect;

        /// <summary>
        /// シングルトン
        /// </summary>
        private static readonly DBAccess _Instance = new DBAccess();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBAccess()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dbServ">DBサーバー</param>
        /// <param name="dbName">DB名</param>
        /// <param name="user">ユーザ</param>
        /// <param name="pass">パスワード</param>
        public void Init(string dbServ, string dbName, string user, string pass)
        {
            // Uses the default connection timeout of three seconds.
            this.Init(dbServ, dbName, user, pass, CONNECT_TIMEOUT);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dbServ">DBサーバー</param>
        /// <param name="dbName">DB名</param>
        /// <param name="user">ユーザ</param>
        /// <param name="pass">パスワード</param>
        /// <param name="timeOut">タイムアウト時間(秒)</param>
        public void Init(string dbServ, string dbName, string user, string pass, int timeOut)
        {
            // The builder escapes each value into valid connection-string syntax, so characters
            // such as ';' in a password do not split the string; null arguments become empty
            // strings.
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = dbServ ?? string.Empty,
                InitialCatalog = dbName ?? string.Empty,
                UserID = user ?? string.Empty,
                Password = pass ?? string.Empty,
                ConnectTimeout = timeOut
            };
            string conStr = builder.ConnectionString;
            
            // Replaces any connection held from an earlier Init. The new connection is opened
            // immediately, so a wrong server or login throws SqlException here after up to timeOut
            // seconds.
            this.connect = new System.Data.SqlClient.SqlConnection(conStr);
            this.connect.Open();
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void Clean()
        {
            // The null check lets Clean be called repeatedly, or before Init, without error.
            if (this.connect != null)
            {
                this.connect.Close();
                this.connect.Dispose();
                // Cleared so the next Init starts with a fresh connection; every other member that
                // uses the connection throws NullReferenceException until Init runs again.
                this.connect = null;
            }
        }

        /// <summary>
        /// SELECT文実行
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet Select(string sql)
        {
            DataSet ds = new DataSet();

            // Requires Init. The command has no transaction, and because the connection is already
            // open, Fill leaves it open afterwards.
            SqlCommand cmd = this.connect.CreateCommand();
            cmd.CommandText = sql;
            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.SelectCommand = cmd;
                // Fill adds one DataTable per result set, so a batch of several SELECT statements
                // yields several tables.
                adapter.Fill(ds);
            }

            return ds;
        }

        /// <summary>
        /// SELECT文実行
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sqlParams"></param>
        /// <returns></returns>
        public DataSet Select(string sql, SqlParameter[] sqlParams)
        {
            // パラメータ0～にするとUpdateでエラーがでるので、回避
            if (sqlParams == null)
            {
                // AddRange throws ArgumentNullException for null, so null is replaced by an empty
                // array meaning "no parameters".
                sqlParams = new SqlParameter[0];
            }

            DataSet ds = new DataSet();

            // A SqlParameter can belong to only one command's collection, so the same array cannot
            // be passed to a later call unless new parameter objects are created.
            SqlCommand cmd = this.connect.CreateCommand();
            cmd.CommandText = sql;

            // パラメータの追加
            cmd.Parameters.AddRange(sqlParams);

            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
            }

            return ds;
        }

        /// <summary>
        /// SELECT COUNT対策
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int SelectCount(string sql)
        {
            DataSet ds = new DataSet();

            SqlCommand cmd = this.connect.CreateCommand();
            cmd.CommandText = sql;
            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
            }

            // Expects the query to return a column named Count in its first row, as in SELECT
            // COUNT(*) AS Count; an empty result throws IndexOutOfRangeException, and a
            // non-numeric or DBNull value gives 0.
            return CommonLogic.DBObjectToInt(ds.Tables[0].Rows[0]["Count"]);
        }

        /// <summary>
        /// SELECT文実行 スカラ用
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sqlParams"></param>
        /// <returns></returns>
        public object SelectScalar(string sql, SqlParameter[] sqlParams)
        {
            if (sqlParams == null)
            {
                sqlParams = new SqlParameter[0];
            }

            DataSet ds = new DataSet();

            SqlCommand cmd = this.connect.CreateCommand();
            cmd.Parameters.AddRange(sqlParams);
            cmd.CommandText = sql;
            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
            }

            // Returns the first column of the first row as stored, so SQL NULL comes back as
            // DBNull.Value; a query with no rows throws IndexOutOfRangeException.
            return ds.Tables[0].Rows[0][0];
        }

        /// <summary>
        /// SQL実行
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecSQL(string sql)
        {
            // Each call starts its own transaction, so it throws InvalidOperationException if a
            // transaction from BeginTransaction is still open on this connection.
            SqlTransaction transaction = this.connect.BeginTransaction();
            try
            {
                SqlCommand cmd = this.connect.CreateCommand();
                cmd.Transaction = transaction;
                cmd.CommandText = sql;

                int result = cmd.ExecuteNonQuery();
                // Commits only after the statement has succeeded; the result is the number of rows
                // affected, or -1 for statements that do not report a row count.
                transaction.Commit();
                return result;
            }
            catch (Exception)
            {
                // Any failure rolls back the statement before the exception is rethrown with its
                // original stack trace.
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// SQL実行
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sqlParams"></param>
        /// <returns></returns>
        public int ExecSQL(string sql, SqlParameter[] sqlParams)
        {
            if (sqlParams == null)
            {
                sqlParams = new SqlParameter[0];
            }

            SqlTransaction transaction = this.connect.BeginTransaction();
            try
            {
                SqlCommand cmd = this.connect.CreateCommand();
                cmd.Transaction = transaction;
                cmd.CommandText = sql;
                
                // パラメータの追加
                cmd.Parameters.AddRange(sqlParams);

                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                return result;
            }
            catch (Exception)
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// SqlTransaction取得
        /// </summary>
        /// <returns></returns>
        public SqlTransaction BeginTransaction()
        {
            // The caller owns the returned transaction and must commit or roll it back, and must
            // set it on each command taken from CreateCommand; until it ends, the Select and
            // ExecSQL methods on this connection fail.
            return this.connect.BeginTransaction();
        }

        /// <summary>
        /// SqlCommand取得
        /// </summary>
        public SqlCommand CreateCommand()
        {
            // Commands created here are bound to the shared connection but not to any transaction.
            return this.connect.CreateCommand();
        }

        /// <summary>
        /// 接続情報の取得
        /// </summary>
        public SqlConnection Connection
        {
            get { return this.connect; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        /// <returns></returns>
        public static DBAccess GetInstance()
        {
            // Every caller of GetInstance shares this one object, and therefore one connection,
            // which the static initializer creates once.
            return _Instance;
        }
    }
}
