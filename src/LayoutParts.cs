namespace App.Dialogs {
    /// <summary>
    /// The parts of LayoutSettings. Each copy method returns a new object with the same values.
    /// </summary>
    public class WindowPlacement {
        public WindowPlacement ki() { return (WindowPlacement)this.MemberwiseClone(); }
    }

    public class ToolbarSettings {
        public ToolbarSettings ahi() { return (ToolbarSettings)this.MemberwiseClone(); }
    }

    public class DockingSettings {
        public DockingSettings xl() { return (DockingSettings)this.MemberwiseClone(); }
    }
}
