using System.Windows.Forms;

namespace Peldador.TransApplet80.Helper80
{
    /// <summary>
    /// Prints the details of a gallery item to a text box
    /// </summary>
    public class Helper80
    {
        /// <summary>
        /// The text box that shows the details
        /// </summary>
        private TextBoxBase box;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="box">To display messages</param>
        public Helper80(TextBoxBase box)
        {
            this.box = box;
        }
        /// <summary>
        /// Replace the text of the box
        /// </summary>
        public void setText(string s)
        {
            box.Text = s;
        }
        /// <summary>
        /// Add text to the end of the box
        /// </summary>
        public void appendText(string s)
        {
            box.AppendText(s);
        }
    }
}
