/*
 * Gives data-access classes one shared IDbDataSource, whose connection, local transaction and
 * client ID they reach through protected properties, the client ID serving as the schema name.
 * Each SQL call is meant to run through ExecSql or ExecSqlAsync. These invoke the supplied
 * delegate and, if it throws, attach the SQL text and a JSON form of its parameters to the
 * exception's Data before rethrowing the same exception.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Velnelin.Common.Tools.DataAccess
{
    /// <summary>
    /// DAO基底クラス
    /// </summary>
    public abstract class BaseDao
    {
        public const int AreaCodeMin = 1;
        public const int AreaCodeMax = 9999;

        public const int FacilityCodeMin = 1;
        public const int FacilityCodeMax = 9999;

        /// <summary>
        /// IDbDataSourceプロパティ
        /// </summary>
        protected IDbDataSource DataSource { get; set; }

        /// <summary>
        /// SqlConnectionプロパティ
        /// </summary>
        protected SqlConnection Connection => this.DataSource?.Connection;

        /// <summary>
        /// スキーマ名プロパティ
        /// </summary>
        protected string Schema => this.DataSource.ClientId;

        /// <summary>
        /// ローカルトランザクションを保持したプロパティ
        /// </summary>
        protected SqlTransaction LocalTransaction => this.DataSource.LocalTransaction;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BaseDao(IDbDataSource dataSource)
        {
            // Connection tolerates a null data source through the null-conditional, but Schema and
            // LocalTransaction dereference it directly and would throw.
            this.DataSource = dataSource;
        }

        protected TResult ExecSql<TResult>(string sql, Func<TResult> func)
        {
            return ExecSql(sql, null, func);
        }
        /// <summary>
        /// Runs func and returns its result; p is only recorded in the error report and is never
        /// passed to func.
        /// </summary>
        protected TResult ExecSql<TResult>(string sql, object p, Func<TResult> func)
        {
            try
            {
                return func();
            }
            catch (Exception ex)
            {
                AddExceptionSql(ex, sql, p);
                // A bare throw keeps the original stack trace, so callers see the provider's own
                // exception carrying the two extra Data entries.
                throw;
            }
        }

        protected async Task<TResult> ExecSqlAsync<TResult>(string sql, Func<Task<TResult>> func)
        {
            return await ExecSqlAsync(sql, null, func);
        }
        protected async Task<TResult> ExecSqlAsync<TResult>(string sql, object p, Func<Task<TResult>> func)
        {
            try
            {
                // Awaiting inside the try means a faulted task is caught here too, not only a
                // synchronous throw from func itself.
                return await func();
            }
            catch (Exception ex)
            {
                AddExceptionSql(ex, sql, p);
                throw;
            }
        }

        protected void ExecSql(string sql, Action action)
        {
            ExecSql(sql, null, action);
        }
        protected void ExecSql(string sql, object p, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                AddExceptionSql(ex, sql, p);
                throw;
            }
        }

        private static void AddExceptionSql(Exception ex, string sql, object p)
        {
            string sqlParameter = null;
            if (p != null)
            {
                try
                {
                    // A serialization failure is swallowed so that building the report never
                    // replaces the exception being reported.
                    sqlParameter = JsonConvert.SerializeObject(p);
                }
                catch
                {
                    sqlParameter = null;
                }
            }
            // Null SQL or parameters are stored as the text "null"; e.g. ExecSql(sql, func) passes
            // p = null, so sql-parameter becomes "null".
            ex.Data.Add("sql-query", sql ?? "null");
            ex.Data.Add("sql-parameter", sqlParameter ?? "null");
        }
    }
}
