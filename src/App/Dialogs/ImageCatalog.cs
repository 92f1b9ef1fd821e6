using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
    /// <summary>
    /// 002's names for the program's shared image list (Controls.ImageCatalog holds it): its own
    /// keys index the same list.
    /// </summary>
    public class ImageCatalog
    {
        public enum ImageKey
        {
            Cancel,
            CloseIcon,
            FindIcon,
            Next,
            Ok,
            Pn,
            Print,
            Pt,
            QA,
            pE,
        }

        private static ImageCatalog instance;

        public static ImageCatalog GetInstance()
        {
            return instance ?? (instance = new ImageCatalog());
        }

        public static ImageCatalog A() => GetInstance();

        public ImageList GetImageList() => Controls.ImageCatalog.GetInstance().GetImageList();

        public Image GetImage(ImageKey key) => GetImageList().Images[(int) key];

        public Image A(ImageKey key) => GetImage(key);
    }
}
