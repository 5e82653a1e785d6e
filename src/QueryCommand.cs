/*
 * Runs one SQL statement against a SQLite file. Each call opens a new connection and closes it
 * before returning. Parameters added through Parameter are kept in order and attached to the
 * command that Run builds. Execute returns ExecuteNonQuery's count, Scalar converts the first cell
 * to T, and Rows maps each row through a delegate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace DataAccess {
    internal enum ResultMode {
        Scalar
    }

    /// <summary>
    /// One SQL statement with its parameters, run on its own connection to the SQLite file.
    /// </summary>
    internal class QueryCommand<T> {
        private string connectionString;
        private int timeout;
        private List<SqliteParameter> parameters = new List<SqliteParameter>();

        public QueryCommand(string connectionString, int timeout) {
            this.connectionString = connectionString;
            this.timeout = timeout;
        }

        public void Parameter(string name, object value, DbType type) {
            SqliteParameter parameter = new SqliteParameter(name, type);
            parameter.Value = value;
            this.parameters.Add(parameter);
        }

        /// <summary>
        /// The first column of the first row converted to T, or default(T) when there is no row.
        /// </summary>
        public T Scalar(string sql, ResultMode mode) {
            // ExecuteScalar gives null when there is no row, and DBNull when the cell is SQL NULL.
            // Both yield default(T), such as 0 for int.
            object value = this.Run(sql, command => command.ExecuteScalar());

            if(value == null || value is DBNull) {
                return default(T);
            }

            if(typeof(T).IsEnum) {
                // Convert.ChangeType cannot target an enum type, so the number is wrapped with
                // Enum.ToObject. For example, 9 becomes IgnoreCase | ExplicitCapture for
                // OptionFlags.
                return (T)Enum.ToObject(typeof(T), value);
            }

            // The invariant culture keeps text-to-number conversions independent of the user's
            // locale.
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public int Execute(string sql) {
            return this.Run(sql, command => command.ExecuteNonQuery());
        }

        public List<T> Rows(string sql, Func<IDataRecord, T> read) {
            return this.Run(sql, command => {
                List<T> rows = new List<T>();

                // Every row is copied into the list while the reader is open, because the reader
                // and connection are disposed when Run returns.
                using(IDataReader reader = command.ExecuteReader()) {
                    while(reader.Read()) {
                        rows.Add(read(reader));
                    }
                }

                return rows;
            });
        }

        private TResult Run<TResult>(string sql, Func<SqliteCommand, TResult> action) {
            using(SqliteConnection connection = new SqliteConnection(this.connectionString))
            using(SqliteCommand command = new SqliteCommand(sql, connection)) {
                // CommandTimeout counts in seconds.
                command.CommandTimeout = this.timeout;
                // The parameters are attached before the connection opens and the statement runs.
                command.Parameters.AddRange(this.parameters.ToArray());
                connection.Open();
                return action(command);
            }
        }
    }
}
