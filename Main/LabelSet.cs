using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Main
{
    /// <summary>
    /// Paints elements with the image at a pack or file URI. The bitmap keeps the URI as its
    /// UriSource, so ImageSource.ToString() gives it back, and it is read at once, so no file
    /// stays locked.
    /// </summary>
    static class LabelSet
    {
        public static void BackGround(Control target, Uri uri)
        {
            target.Background = new ImageBrush(LoadBitmap(uri));
        }

        public static void BackGround(Panel target, Uri uri)
        {
            target.Background = new ImageBrush(LoadBitmap(uri));
        }

        public static void BackGround(Image target, Uri uri)
        {
            target.Source = LoadBitmap(uri);
        }

        public static void BorderBrush(Control target, Uri uri)
        {
            target.BorderBrush = new ImageBrush(LoadBitmap(uri));
        }

        private static BitmapImage LoadBitmap(Uri uri)
        {
            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.UriSource = uri;
            bitmap.EndInit();
            return bitmap;
        }
    }
}
