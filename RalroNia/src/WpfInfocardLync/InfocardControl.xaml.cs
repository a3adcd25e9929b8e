/*
 * Hosts the card's markup and draws its bitmaps with nearest-neighbor scaling, so scaled images
 * keep hard pixel edges.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DaldaTor;
using System.Windows.Markup;

namespace WpfInfocardLync
{
    public partial class InfocardControl : UserControl
    {
        public InfocardControl()
        {
            InitializeComponent();
            RenderOptions.SetBitmapScalingMode(this, BitmapScalingMode.NearestNeighbor); 
        }
    }
}
