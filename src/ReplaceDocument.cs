/*
 * A search-and-replace document that keeps the base JSON keys for its overridden properties. It
 * adds the pattern, replacement and input text under the keys regex, replace and input.
 */
using System;
using Newtonsoft.Json;

namespace App.Dialogs {
    internal class ReplaceDocument : DocumentBase {
        #region Properties

        [JsonProperty("header")]
        public override string Header { get; set; }

        [JsonProperty("version")]
        public override string Version { get; set; }

        [JsonProperty("fileType")]
        public override FileKind FileType { get; set; }

        [JsonProperty("options")]
        public override RegexOptionSet Options { get; set; }

        [JsonProperty("regex")]
        public string Pattern { get; set; }

        /// <summary>
        /// The JSON key is "replace", not the property name.
        /// </summary>
        [JsonProperty("replace")]
        public string Replacement { get; set; }

        [JsonProperty("input")]
        public string Input { get; set; }

        #endregion
    }
}
