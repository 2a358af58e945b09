// Stands in for DevExpress.LookAndFeel (DevExpress WinForms suite): the skin chosen for the application and per control.
// Skins are not drawn here: controls keep the WinForms look; the chosen skin name is kept and resolved.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    /// <summary>A control's skin settings; with UseDefaultLookAndFeel it follows the application's default.</summary>
    public class UserLookAndFeel
    {
        string m_skinName = "DevExpress Style";
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get { return m_skinName; } set { m_skinName = value ?? ""; } }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        /// <summary>The skin in effect: the default one while UseDefaultLookAndFeel is set.</summary>
        public string ActiveSkinName { get { return UseDefaultLookAndFeel && this != Default ? Default.ActiveSkinName : m_skinName; } }
    }

    /// <summary>The component that sets the application's default skin (UserLookAndFeel.Default).</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
