/*
 * Groups window placement, toolbar and docking settings under three JSON keys, and gives a copy
 * built from each part's own Clone.
 */
using Newtonsoft.Json;

namespace App.Dialogs {
    public class LayoutSettings {
        #region Constructor

        /// <summary>
        /// All three parts are filled here, so a new instance never has a null part.
        /// </summary>
        public LayoutSettings() {
            this.WindowSizePosition = new WindowPlacement();
            this.Toolbar = new ToolbarSettings();
            this.Docking = new DockingSettings();
        }

        #endregion

        /// <summary>
        /// The copy starts from a fresh instance. Its parts are then replaced with copies of this
        /// instance's parts.
        /// </summary>
        public LayoutSettings Clone() {
            // Clone calls Clone on each part of this instance, so it throws NullReferenceException
            // if a part was set to null, for example by JSON that holds null for that key.
            LayoutSettings copy = new LayoutSettings();

            copy.WindowSizePosition = this.WindowSizePosition.Clone();
            copy.Toolbar = this.Toolbar.Clone();
            copy.Docking = this.Docking.Clone();

            return copy;
        }

        #region Properties

        [JsonProperty("windowSizePosition")]
        public WindowPlacement WindowSizePosition { get; set; }

        [JsonProperty("toolbar")]
        public ToolbarSettings Toolbar { get; set; }

        [JsonProperty("docking")]
        public DockingSettings Docking { get; set; }

        #endregion
    }
}
