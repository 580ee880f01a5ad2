using System.Windows.Forms;
using Peldador.TransApplet80.ImageList80;
using Peldador.TransApplet80.Helper80;
using Peldador.TransApplet80.InputList80;

namespace Peldador.TransApplet80.GUI
{
    /// <summary>
    /// Store the properties and methods for searh gallery
    /// </summary>
    public class GUI_Search : GUI_Key
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p1">pictureBox</param>
        /// <param name="h">Helper</param>
        public GUI_Search(PictureBox p1, Helper80.Helper80 h)
            : base(p1, h)
        {
        }
    }
}
