namespace App.Dialogs {
    /// <summary>
    /// The parts of LayoutSettings. Each copy method returns a new object with the same values.
    /// </summary>
    public class WindowPlacement {
        public WindowPlacement Clone() { return (WindowPlacement)this.MemberwiseClone(); }
    }

    public class ToolbarSettings {
        public ToolbarSettings Clone() { return (ToolbarSettings)this.MemberwiseClone(); }
    }

    public class DockingSettings {
        public DockingSettings Clone() { return (DockingSettings)this.MemberwiseClone(); }
    }
}
