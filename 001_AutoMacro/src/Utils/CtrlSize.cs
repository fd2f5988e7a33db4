/*
 * Holds a width and height as two public, mutable ints that the constructor fills with no checks,
 * so zero or negative sizes are stored as given.
 */
using System.Windows.Forms;
using VBIDE = Microsoft.Vbe.Interop;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Markup;
using System.Net.Http;
using static System.Net.Mime.MediaTypeNames;
using System.Management;

namespace AutoMacro.Utils
{
    public class CtrlSize
    {
        public int width; 
        public int height;  

        public CtrlSize(int width, int height)
        {
            this.width = width;
            this.height = height; 
        }
    };
}
