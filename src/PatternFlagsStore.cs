/*
 * Stores a pattern entry's regex option flags in a database row rather than in memory. Each getter
 * runs a query for the whole stored flag value and tests one bit. Each setter reads that value,
 * changes one bit and writes the whole value back. The row is found by the key that the entry's
 * database derives from the entry's Name. Nothing is cached, so every call goes to the database
 * and sees earlier writes.
 */
using System;
using Newtonsoft.Json;
using NLog;
using System.Data;
using System.Text.RegularExpressions;
using DataAccess;

namespace App.Dialogs {
    internal partial class PatternFlagsStore {
        /// <summary>
        /// This is the only state the store holds. Its Name and collection are read again on every
        /// query.
        /// </summary>
        private PatternEntry entry;

        #region Constructor

        public PatternFlagsStore(PatternEntry entry) {
            this.entry = entry;
        }

        #endregion

        #region Public Instance Methods

        /// <summary>
        /// The source is read five times, one query per option. The flag set starts at None and
        /// only these five bits are added, and the write then replaces the whole stored value. For
        /// example, a source with IgnoreCase and MultiLine set writes exactly IgnoreCase|MultiLine,
        /// so SingleLine is cleared here even if it was set before.
        /// </summary>
        public void CopyOptionsFrom(PatternFlagsStore source) {
            OptionFlags flags = OptionFlags.None;

            if(source.IsIgnoreCase()) {
                flags |= OptionFlags.IgnoreCase;
            }

            if(source.IsMultiLine()) {
                flags |= OptionFlags.MultiLine;
            }

            if(source.IsSingleLine()) {
                flags |= OptionFlags.SingleLine;
            }

            if(source.IsExplicitCapture()) {
                flags |= OptionFlags.ExplicitCapture;
            }

            if(source.IsIgnorePatternWhitespace()) {
                flags |= OptionFlags.IgnorePatternWhitespace;
            }

            this.WriteFlags(flags);
        }

        /// <summary>
        /// The given set replaces the stored value outright and is not merged with it.
        /// </summary>
        public void SetFlags(OptionFlags flags) {
            this.WriteFlags(flags);
        }

        /// <summary>
        /// Flags are mapped one by one, so OptionFlags values need not equal RegexOptions values,
        /// and other stored bits are ignored. For example, a stored IgnoreCase|SingleLine gives
        /// RegexOptions.IgnoreCase|RegexOptions.Singleline.
        /// </summary>
        public RegexOptions ToRegexOptions() {
            OptionFlags flags = this.ReadFlags();

            RegexOptions options = RegexOptions.None;

            if((flags & OptionFlags.IgnoreCase) == OptionFlags.IgnoreCase) {
                options |= RegexOptions.IgnoreCase;
            }

            if((flags & OptionFlags.MultiLine) == OptionFlags.MultiLine) {
                options |= RegexOptions.Multiline;
            }

            if((flags & OptionFlags.SingleLine) == OptionFlags.SingleLine) {
                options |= RegexOptions.Singleline;
            }

            if((flags & OptionFlags.ExplicitCapture) == OptionFlags.ExplicitCapture) {
                options |= RegexOptions.ExplicitCapture;
            }

            if((flags & OptionFlags.IgnorePatternWhitespace) == OptionFlags.IgnorePatternWhitespace) {
                options |= RegexOptions.IgnorePatternWhitespace;
            }

            return options;
        }

        #endregion

        #region Private Instance Methods

        private OptionFlags ReadFlags() {
            QueryCommand<OptionFlags> command = new QueryCommand<OptionFlags>(this.entry.Collection().Database().ConnectionString(), 10);
            command.Parameter(AppStrings.ayh(), this.entry.Collection().Database().KeyOf(this.entry.Name), DbType.String);

            // A new command is built on every call, so the value returned is the row's value at
            // that moment.
            return command.Scalar(AppStrings.azr(), ResultMode.Scalar);
        }

        /// <summary>
        /// Writes the whole flag set to the entry's row.
        /// </summary>
        private void WriteFlags(OptionFlags flags) {
            QueryCommand<int> command = new QueryCommand<int>(this.entry.Collection().Database().ConnectionString(), 10);
            // The enum is cast to int, so the column holds its numeric bit pattern.
            command.Parameter("@options", (int)flags, DbType.Int32);
            command.Parameter("@key", this.entry.Collection().Database().KeyOf(this.entry.Name), DbType.String);
            // If no row has the key, the update changes nothing, and the command's result is not
            // checked here.
            command.Execute("UPDATE patterns SET options = @options WHERE key = @key");
        }

        #endregion

        #region Option Methods

        public PatternEntry Entry() { return this.entry; }

        public bool IsIgnoreCase() {
            OptionFlags flags = this.ReadFlags();
            return (flags & OptionFlags.IgnoreCase) == OptionFlags.IgnoreCase;
        }

        /// <summary>
        /// Reading first keeps the other bits. For example, with MultiLine stored,
        /// SetIgnoreCase(true) writes MultiLine|IgnoreCase, and SetIgnoreCase(false) afterwards
        /// writes back MultiLine alone.
        /// </summary>
        public void SetIgnoreCase(bool value) {
            OptionFlags flags = this.ReadFlags();

            if(value) {
                flags |= OptionFlags.IgnoreCase;
            } else {
                // Clearing with AND-NOT leaves the value unchanged if the bit was already clear.
                flags &= ~OptionFlags.IgnoreCase;
            }

            this.WriteFlags(flags);
        }

        public bool IsMultiLine() {
            OptionFlags flags = this.ReadFlags();
            return (flags & OptionFlags.MultiLine) == OptionFlags.MultiLine;
        }

        /// <summary>
        /// This setter uses the same read-modify-write as SetIgnoreCase, so only the MultiLine bit
        /// changes.
        /// </summary>
        public void SetMultiLine(bool value) {
            OptionFlags flags = this.ReadFlags();

            if(value) {
                flags |= OptionFlags.MultiLine;
            } else {
                flags &= ~OptionFlags.MultiLine;
            }

            this.WriteFlags(flags);
        }

        public bool IsSingleLine() {
            OptionFlags flags = this.ReadFlags();
            return (flags & OptionFlags.SingleLine) == OptionFlags.SingleLine;
        }

        /// <summary>
        /// Only the SingleLine bit changes, and every other stored bit is written back as it was
        /// read.
        /// </summary>
        public void SetSingleLine(bool value) {
            OptionFlags flags = this.ReadFlags();

            if(value) {
                flags |= OptionFlags.SingleLine;
            } else {
                flags &= ~OptionFlags.SingleLine;
            }

            this.WriteFlags(flags);
        }

        public bool IsExplicitCapture() {
            OptionFlags flags = this.ReadFlags();
            return (flags & OptionFlags.ExplicitCapture) == OptionFlags.ExplicitCapture;
        }

        /// <summary>
        /// Only the ExplicitCapture bit changes, following the same read-modify-write pattern.
        /// </summary>
        public void SetExplicitCapture(bool value) {
            OptionFlags flags = this.ReadFlags();

            if(value) {
                flags |= OptionFlags.ExplicitCapture;
            } else {
                flags &= ~OptionFlags.ExplicitCapture;
            }

            this.WriteFlags(flags);
        }

        public bool IsIgnorePatternWhitespace() {
            OptionFlags flags = this.ReadFlags();
            return (flags & OptionFlags.IgnorePatternWhitespace) == OptionFlags.IgnorePatternWhitespace;
        }

        /// <summary>
        /// Only the IgnorePatternWhitespace bit changes, and the other four options keep their
        /// stored values.
        /// </summary>
        public void SetIgnorePatternWhitespace(bool value) {
            OptionFlags flags = this.ReadFlags();

            if(value) {
                flags |= OptionFlags.IgnorePatternWhitespace;
            } else {
                flags &= ~OptionFlags.IgnorePatternWhitespace;
            }

            this.WriteFlags(flags);
        }

        #endregion
    }
}
