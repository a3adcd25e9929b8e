/*
 * Builds a borderless, topmost 400 by 300 window that allows transparency and whose only content
 * is a black canvas.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace RalroNia
{
    public class WPFWindow : Window
    {
        private Canvas canvas;
        public WPFWindow()
        {
            canvas = new Canvas();
            AllowsTransparency = true;
            WindowStyle = WindowStyle.None;
            this.Background = Brushes.White;
            Topmost = true;
            this.Width = 400;
            this.Height = 300;
            // Copies the size set just above, so the canvas fills the whole window and none of the
            // white window background shows.
            canvas.Width = this.Width;
            canvas.Height = this.Height;
            canvas.Background = Brushes.Black;
            Content = canvas;
        }
    }
}
