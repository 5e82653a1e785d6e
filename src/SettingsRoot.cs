namespace App.Dialogs {
    /// <summary>
    /// The saved settings. bfu holds the window layout.
    /// </summary>
    internal class SettingsRoot {
        public LayoutSettings bfu;
    }
}
