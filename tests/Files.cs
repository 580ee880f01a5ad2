using System.Drawing;
using System.IO;

namespace Peldador.TransApplet80.Tests
{
    /// <summary>
    /// Writes the images and list files that the tests read, in a temp folder of their own
    /// </summary>
    static class Files
    {
        /// <summary>
        /// A new empty folder, without a trailing separator
        /// </summary>
        public static string newDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
        /// <summary>
        /// Save an image one pixel high; its width tells which image a PictureBox shows
        /// </summary>
        public static void image(string dir, string name, int width)
        {
            Directory.CreateDirectory(dir);
            using (Bitmap b = new Bitmap(width, 1))
            {
                b.Save(Path.Combine(dir, name), System.Drawing.Imaging.ImageFormat.Png);
            }
        }
        /// <summary>
        /// Write a list file of the given lines and return its path
        /// </summary>
        public static string list(string dir, params string[] lines)
        {
            string file = Path.Combine(dir, "list.txt");
            File.WriteAllLines(file, lines);
            return file;
        }
    }
}
