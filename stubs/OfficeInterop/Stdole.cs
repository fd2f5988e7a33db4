// Stands in for OLE Automation's picture type (stdole.IPictureDisp / StdPicture) that command bar buttons carry.
using System.Drawing;

namespace MyCompany.Interop.Stdole
{
    public interface IPictureDisp { }

    public class StdPicture : IPictureDisp
    {
        public StdPicture(Image image) { Image = image; }
        public Image Image { get; }
    }
}
