using System.Data;
using System.Data.SqlClient;
using Velnelin.Common.Tools;

namespace Velnelin.Common.Web
{
    /// <summary>
    /// WEB向けDBアクセスクラス
    /// </summary>
    public class WebDbAccess
    {
        /// <summary>
        /// Every call below is passed straight through to this DBAccess instance, which is created
        /// once per WebDbAccess and never replaced.
        /// </summary>
        private readonly DBAccess db;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebDbAccess()
        {
            db = new DBAccess();
        }

        /// <summary>
        /// 接続状態確認
        /// </summary>
        public bool IsConnect { get; private set; }

        /// <summary>
        /// コネクションオブジェクト
        /// </summary>
        public SqlConnection Connection
        {
            // Returns whatever DBAccess currently holds; this class does not check IsConnect
            // first.
            get { return db.Connection; }
        }

        /// <summary>
        /// オープン処理
        /// </summary>
        /// <param name="server">サーバー名</param>
        /// <param name="dbName">DB名</param>
        /// <param name="user">SQLServerに接続するユーザ名</param>
        /// <param name="pass">SQLServerに接続するユーザのパスワード</param>
        public void Open(string server, string dbName, string user, string pass)
        {
            db.Init(server, dbName, user, pass);
            // Set only after Init returns, so an exception from Init leaves IsConnect false.
            IsConnect = true;
        }

        /// <summary>
        /// クローズ処理
        /// </summary>
        public void Close()
        {
            db.Clean();
            // Cleared after Clean, so if Clean throws, IsConnect still reads true.
            IsConnect = false;
        }

        /// <summary>
        /// SQL SELECT文実行
        /// </summary>
        /// <param name="sql">SQL SELECT文</param>
        /// <returns>SELECT文発行結果</returns>
        public DataSet Select(string sql)
        {
            return db.Select(sql);
        }

        /// <summary>
        /// SQL SELECT文実行（パラメータ指定）
        /// </summary>
        /// <param name="sql">SQL SELECT文</param>
        /// <param name="sqlParams">SQLパラメータ</param>
        /// <returns>SELECT文発行結果</returns>
        public DataSet Select(string sql, SqlParameter[] sqlParams)
        {
            return db.Select(sql, sqlParams);
        }

        /// <summary>
        /// SQLクエリ結果の件数取得（SELECT COUNT(*)～専用メソッド）
        /// </summary>
        /// <param name="sql">SELECT COUNT(*)～SQL文</param>
        /// <returns>件数取得</returns>
        public int SelectCount(string sql)
        {
            // Meant for SELECT COUNT(*) statements, as the summary states; this overload takes no
            // parameters.
            return db.SelectCount(sql);
        }

        /// <summary>
        /// SQLクエリ結果の行の最初の列を取得（SELECT MAX(COL1) FROM ～ など用）
        /// </summary>
        /// <param name="sql">SQL SELECT文 (例えば、このパラメータを SELECT COUNT(*) FROM TABLENAME とした場合):</param>
        /// <param name="sqlParams">SqlCommandに対して設定するパラメータ</param>
        /// <returns>クエリ結果の行の最初の列</returns>
        public object SelectScalar(string sql, SqlParameter[] sqlParams)
        {
            return db.SelectScalar(sql, sqlParams);
        }

        /// <summary>
        /// SQL文実行
        /// </summary>
        /// <param name="sql">SQL文</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecuteSQL(string sql)
        {
            return db.ExecSQL(sql);
        }

        /// <summary>
        /// SQL文実行（パラメータ指定）
        /// </summary>
        /// <param name="sql">SQL文</param>
        /// <param name="sqlParams">SQLパラメータ</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecuteSQL(string sql, SqlParameter[] sqlParams)
        {
            return db.ExecSQL(sql, sqlParams);
        }

        /// <summary>
        /// トランザクションオブジェクト生成
        /// 生成したトランザクションオブジェクトを各処理でセットすることでトランザクション制御する
        /// </summary>
        /// <returns>トランザクションオブジェクト</returns>
        public SqlTransaction BeginTransaction()
        {
            // The returned transaction only applies to work that is handed it, so the caller must
            // commit or roll it back itself.
            return db.BeginTransaction();
        }

        /// <summary>
        /// Creation is delegated to DBAccess; this class does not dispose the command it returns.
        /// </summary>
        public SqlCommand CreateCommand()
        {
            return db.CreateCommand();
        }
    }
}
