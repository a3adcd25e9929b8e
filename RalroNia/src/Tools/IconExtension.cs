using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing; 
using System.Windows.Interop;
using System.Runtime.InteropServices; 
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls; 

namespace RalroNia.Tools
{
    static class IconExtension
    {
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);

        //Extension pour gérer les icones
        public static ImageSource ToImageSource(this Icon icon)
        {
            // A GDI bitmap handle is made only to build the WPF image and then freed; the bitmap
            // it is taken from is freed at once.
            System.Drawing.Bitmap bitmap = icon.ToBitmap();
            IntPtr hBitmap = bitmap.GetHbitmap();
            bitmap.Dispose();

            ImageSource wpfBitmap = Imaging.CreateBitmapSourceFromHBitmap(
                hBitmap,
                IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            // The WPF image no longer needs the GDI handle after creation; a failed delete
            // surfaces as the last Win32 error.
            if (!DeleteObject(hBitmap))
            {
                throw new Win32Exception();
            }

            return wpfBitmap;
        }
    }
}
