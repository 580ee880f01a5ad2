using System;
using System.Drawing;
using System.Windows.Forms;
using Peldador.TransApplet80.GUI;
using Peldador.TransApplet80.InputList80;

namespace Peldador.TransApplet80.Example
{
    /// <summary>
    /// Browses the images of a list file through GUI_Key
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Start with the path of a list file as the one argument
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form { Text = "Library", ClientSize = new Size(640, 400) };
            PictureBox picture = new PictureBox { Bounds = new Rectangle(0, 0, 400, 360), SizeMode = PictureBoxSizeMode.Zoom };
            RichTextBox text = new RichTextBox { Bounds = new Rectangle(400, 0, 240, 360) };
            GUI_Key key = new GUI_Key(picture, new Helper80.Helper80(text));

            InputList list = new InputList();
            list.setInputList(args.Length > 0 ? args[0] : "");
            key.setInput(list);
            key.setLists();
            show(key.Button_First(true), key, text);

            Button first = new Button { Text = "First", Bounds = new Rectangle(0, 365, 100, 30) };
            Button previous = new Button { Text = "Previous", Bounds = new Rectangle(105, 365, 100, 30) };
            Button next = new Button { Text = "Next", Bounds = new Rectangle(210, 365, 100, 30) };
            first.Click += (s, e) => show(key.Button_First(true), key, text);
            previous.Click += (s, e) => show(key.Button_Previous(), key, text);
            next.Click += (s, e) => show(key.Button_Next(), key, text);
            form.Controls.AddRange(new Control[] { picture, text, first, previous, next });
            Application.Run(form);
        }

        /// <summary>
        /// Where a call returns false, the text box shows the gallery's message
        /// </summary>
        static void show(bool ok, GUI_Key key, RichTextBox text)
        {
            if (!ok)
            {
                text.Text = key.getMessage();
            }
        }
    }
}
