/*
 * Code-behind for a toolbar window that only loads its markup; both click handlers are empty, so
 * clicking either button runs no code here.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Lync.Model;
using RalroNia.SELDAREX;
using DaldaTor;
using System.Windows.Automation;

namespace RalroNia
{
    /// <summary>
    /// Interaction logic for LyncToolbar.xaml
    /// </summary>
    public partial class LyncToolbar : Window
    {
        public LyncToolbar()
        {
            InitializeComponent();
        }

        private void Work_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Mobile_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
