// Stand-in for the UI library's look and feel: the skin name and style each control holds (painting stays native).
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        string skinName = "DevExpress Style"; LookAndFeelStyle style = LookAndFeelStyle.Skin; bool useDefault = true; UserLookAndFeel parent;
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);
        public object Owner { get; }
        public event EventHandler StyleChanged;
        public string SkinName { get => skinName; set { skinName = value; OnStyleChanged(); } }
        public LookAndFeelStyle Style { get => style; set { style = value; OnStyleChanged(); } }
        public bool UseDefaultLookAndFeel { get => useDefault; set { if (useDefault == value) return; useDefault = value; OnStyleChanged(); } }
        public UserLookAndFeel ParentLookAndFeel { get => parent; set { if (parent == value) return; parent = value; OnStyleChanged(); } }
        /// <summary>The look and feel in force: the parent's, the default one, or this one.</summary>
        public UserLookAndFeel ActiveLookAndFeel => parent != null ? parent.ActiveLookAndFeel : useDefault && this != Default ? Default : this;
        public void SetSkinStyle(string skin) { skinName = skin; style = LookAndFeelStyle.Skin; useDefault = false; OnStyleChanged(); }
        public void Assign(UserLookAndFeel src) { skinName = src.skinName; style = src.style; useDefault = src.useDefault; parent = src.parent; OnStyleChanged(); }
        protected void OnStyleChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The component a form drops to set the default look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) : this() { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
