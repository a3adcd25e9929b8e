using System.Windows;

namespace RalroNia.Theme.Components
{
    /// <summary>
    /// Base class of the add-on's windows: they take their background from the current theme.
    /// </summary>
    public class LyncWindow : Window
    {
        public LyncWindow()
        {
            SetResourceReference(BackgroundProperty, "LyncWindowBackground");
        }
    }

    /// <summary>
    /// The host of a window's pages.
    /// </summary>
    public class PageTransition : System.Windows.Controls.ContentControl
    {
    }
}
