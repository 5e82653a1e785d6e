using Mono.Data.Sqlite;

namespace App.Dialogs {
    /// <summary>
    /// The SQLite file that holds the saved patterns.
    /// </summary>
    internal class PatternDatabase {
        private string connectionString;

        public PatternDatabase(string path) {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = path;
            this.connectionString = builder.ConnectionString;
        }

        public string ConnectionString() { return this.connectionString; }

        /// <summary>
        /// The row key of a name. Names are unique ignoring case, so the key is the name in
        /// invariant lower case.
        /// </summary>
        public string KeyOf(string name) { return name.ToLowerInvariant(); }
    }
}
