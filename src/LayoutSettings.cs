using Newtonsoft.Json;

namespace App.Dialogs {
    public class LayoutSettings {
        #region Constructor

        /// <summary>
        /// All three parts are always created, so a new instance, including the one ResetLayout
        /// stores, never has null sub-settings.
        /// </summary>
        public LayoutSettings() {
            this.WindowSizePosition = new WindowPlacement();
            this.Toolbar = new ToolbarSettings();
            this.Docking = new DockingSettings();
        }

        #endregion

        /// <summary>
        /// The copy starts from a fresh instance. Its parts are then replaced with the results of
        /// ki, ahi and xl on this instance's parts.
        /// </summary>
        public LayoutSettings Clone() {
            LayoutSettings v = new LayoutSettings();

            v.WindowSizePosition = this.WindowSizePosition.ki();
            v.Toolbar = this.Toolbar.ahi();
            v.Docking = this.Docking.xl();

            return v;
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
