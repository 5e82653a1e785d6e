using System.Collections.Generic;
using System.Data;
using DataAccess;

namespace App.Dialogs {
    /// <summary>
    /// The saved patterns, kept in the patterns table of one SQLite file.
    /// </summary>
    internal class PatternCollection {
        private PatternDatabase database;
        private List<PatternEntry> entries;

        /// <summary>
        /// Creates the table when the file does not have it yet, then reads every row.
        /// </summary>
        public PatternCollection(string path) {
            this.database = new PatternDatabase(path);

            new QueryCommand<int>(this.database.ConnectionString(), 10).Execute("CREATE TABLE IF NOT EXISTS patterns (key TEXT PRIMARY KEY, name TEXT, pattern TEXT, replacement TEXT, options INTEGER NOT NULL DEFAULT 0)");

            this.entries = new QueryCommand<PatternEntry>(this.database.ConnectionString(), 10).Rows(
                "SELECT name, pattern, replacement FROM patterns ORDER BY key",
                row => new PatternEntry(this, row.GetString(0), row.GetString(1), row.GetString(2)));
        }

        public List<PatternEntry> Entries
        { get { return this.entries; } }

        public PatternDatabase Database() { return this.database; }

        /// <summary>
        /// Stores a new entry with no options set.
        /// </summary>
        public PatternEntry Add(string name, string pattern, string replacement) {
            this.Write("INSERT INTO patterns (key, name, pattern, replacement) VALUES (@key, @name, @pattern, @replacement)", name, name, pattern, replacement);

            PatternEntry entry = new PatternEntry(this, name, pattern, replacement);
            this.entries.Add(entry);
            return entry;
        }

        /// <summary>
        /// A new name gives the row a new key. The stored options stay with the row.
        /// </summary>
        public void Update(PatternEntry entry, string name, string pattern, string replacement) {
            this.Write("UPDATE patterns SET key = @key, name = @name, pattern = @pattern, replacement = @replacement WHERE key = @old", entry.Name, name, pattern, replacement);

            entry.Name = name;
            entry.Pattern = pattern;
            entry.Replacement = replacement;
        }

        private void Write(string sql, string oldName, string name, string pattern, string replacement) {
            QueryCommand<int> command = new QueryCommand<int>(this.database.ConnectionString(), 10);
            command.Parameter("@old", this.database.KeyOf(oldName), DbType.String);
            command.Parameter("@key", this.database.KeyOf(name), DbType.String);
            command.Parameter("@name", name, DbType.String);
            command.Parameter("@pattern", pattern, DbType.String);
            command.Parameter("@replacement", replacement, DbType.String);
            command.Execute(sql);
        }
    }
}
