/*
 * Base shape for saved documents, with four virtual properties mapped to the JSON keys header,
 * version, fileType and options that derived documents override.
 */
using System;
using Newtonsoft.Json;

namespace App.Dialogs {
    internal class DocumentBase {
        #region Properties

        [JsonProperty("header")]
        public virtual string Header { get; set; }

        [JsonProperty("version")]
        public virtual string Version { get; set; }

        [JsonProperty("fileType")]
        public virtual FileKind FileType { get; set; }

        [JsonProperty("options")]
        public virtual RegexOptionSet Options { get; set; }

        #endregion
    }
}
