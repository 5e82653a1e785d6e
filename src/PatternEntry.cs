namespace App.Dialogs {
    /// <summary>
    /// A saved pattern. Its regex options are kept in its database row, read and written through
    /// PatternFlagsStore.
    /// </summary>
    internal class PatternEntry {
        private PatternCollection collection;

        public PatternEntry(PatternCollection collection, string name, string pattern, string replacement) {
            this.collection = collection;
            this.Name = name;
            this.Pattern = pattern;
            this.Replacement = replacement;
        }

        public string Name { get; set; }

        public string Pattern { get; set; }

        public string Replacement { get; set; }

        public PatternCollection Collection() { return this.collection; }
    }
}
