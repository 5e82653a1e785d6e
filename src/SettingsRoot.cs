namespace App.Dialogs {
    /// <summary>
    /// The saved settings. Layout holds the window layout.
    /// </summary>
    internal class SettingsRoot {
        public LayoutSettings Layout;
    }
}
