using System;

namespace App.Dialogs {
    /// <summary>
    /// A saved pattern's regex options, stored as one integer in its database row.
    /// </summary>
    [Flags]
    internal enum OptionFlags {
        None = 0,
        IgnoreCase = 1,
        MultiLine = 2,
        SingleLine = 4,
        ExplicitCapture = 8,
        IgnorePatternWhitespace = 16
    }
}
