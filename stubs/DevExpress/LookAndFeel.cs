// Stand-in for DevExpress (DevExpress.LookAndFeel and DevExpress.Skins), built on Windows Forms.
// Windows Forms has no skins: the chosen skin name is kept, and forms draw in the system style.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = string.Empty;
    }

    /// <summary>The application-wide look and feel, as set on a form's component.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = Default;

        /// <summary>The one look and feel that all DefaultLookAndFeel components share.</summary>
        internal static readonly UserLookAndFeel Default = new UserLookAndFeel();
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>Asks for skinned form frames; WinForms draws its own frames, so nothing changes.</summary>
        public static void EnableFormSkins() { }
    }
}
