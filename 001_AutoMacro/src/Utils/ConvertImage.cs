using System;
using System.Drawing;
using System.Windows.Forms;
using MyCompany.Interop.Stdole;

namespace AutoMacro.Utils
{
    /// <summary>
    /// Turns a bitmap into the OLE picture a command-bar button shows. A selected picture gets a
    /// frame, which marks the flag of the current language.
    /// </summary>
    public class ConvertImage : AxHost
    {
        private ConvertImage() : base("52D64AAC-29C1-4EC8-BB3A-336F0D3D77CB")
        {
        }

        public static IPictureDisp Convert(Bitmap img, bool selected)
        {
            Bitmap bmp = new Bitmap(img);
            if (selected)
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Pen pen = new Pen(Color.DodgerBlue, 2))
                {
                    g.DrawRectangle(pen, 1, 1, bmp.Width - 2, bmp.Height - 2);
                }
            }

            // OLE pictures exist on Windows only; elsewhere the host takes the bitmap itself.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return (IPictureDisp)GetIPictureDispFromPicture(bmp);
            }
            return new StdPicture(bmp);
        }
    }
}
