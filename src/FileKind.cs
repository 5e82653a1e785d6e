namespace App.Dialogs {
    /// <summary>
    /// The kind of a saved session file, one for each document class.
    /// </summary>
    internal enum FileKind {
        Search,
        Replace
    }
}
