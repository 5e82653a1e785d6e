/*
 * A search-only document that keeps the base JSON keys for its overridden properties. It adds the
 * pattern under the key regex and the text to search under the key input.
 */
using System;
using Newtonsoft.Json;

namespace App.Dialogs {
    internal class SearchDocument : DocumentBase {
        #region Properties

        [JsonProperty("header")]
        public override string Header { get; set; }

        [JsonProperty("version")]
        public override string Version { get; set; }

        [JsonProperty("fileType")]
        public override FileKind FileType { get; set; }

        [JsonProperty("options")]
        public override RegexOptionSet Options { get; set; }

        /// <summary>
        /// The pattern is stored under the key "regex", as in ReplaceDocument.
        /// </summary>
        [JsonProperty("regex")]
        public string Pattern { get; set; }

        [JsonProperty("input")]
        public string Input { get; set; }

        #endregion
    }
}
