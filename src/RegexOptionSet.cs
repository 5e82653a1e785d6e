/*
 * A JSON-mapped set of five boolean regex options. A key missing from the JSON leaves its property
 * at its default of false, which means that option is off.
 */
using Newtonsoft.Json;

namespace App.Dialogs {
    internal class RegexOptionSet {
        #region Properties

        [JsonProperty("ignoreCase")]
        public bool IgnoreCase { get; set; }

        [JsonProperty("multiLine")]
        public bool MultiLine { get; set; }

        [JsonProperty("singleLine")]
        public bool SingleLine { get; set; }

        [JsonProperty("explicitCapture")]
        public bool ExplicitCapture { get; set; }

        [JsonProperty("ignorePatternWhitespace")]
        public bool IgnorePatternWhitespace { get; set; }

        #endregion
    }
}
