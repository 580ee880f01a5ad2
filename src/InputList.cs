using System.Collections.Generic;
using System.IO;

namespace Peldador.TransApplet80.InputList80
{
    /// <summary>
    /// The images of a list file: a line an image, its fields
    /// ID, Name, Path, X, Y, W, H separated by commas
    /// </summary>
    public class InputList
    {
        /// <summary>
        /// The absolute paths: Path followed by Name
        /// </summary>
        public string[] imageAbsoultePath;
        /// <summary>
        /// The IDs
        /// </summary>
        public string[] imageID;
        /// <summary>
        /// The names
        /// </summary>
        public string[] imageName;
        /// <summary>
        /// The paths
        /// </summary>
        public string[] imagePath;
        /// <summary>
        /// The X coordinates of the upper left corners
        /// </summary>
        public string[] imageX;
        /// <summary>
        /// The Y coordinates of the upper left corners
        /// </summary>
        public string[] imageY;
        /// <summary>
        /// The widths
        /// </summary>
        public string[] imageW;
        /// <summary>
        /// The heights
        /// </summary>
        public string[] imageH;
        /// <summary>
        /// Read a list file
        /// </summary>
        /// <param name="fileName">The list file</param>
        /// <returns>False, with the arrays left as they were, when the file can't be read,
        /// holds no image, or a line has fewer than seven fields</returns>
        public bool setInputList(string fileName)
        {
            List<string[]> rows = new List<string[]>();
            try
            {
                foreach (string line in File.ReadAllLines(fileName))
                {
                    if (line.Trim().Length == 0) { continue; }
                    string[] fields = line.Split(',');
                    if (fields.Length < 7) { return false; }
                    rows.Add(fields);
                }
            }
            catch { return false; }
            if (rows.Count == 0) { return false; }

            int n = rows.Count;
            imageAbsoultePath = new string[n];
            imageID = new string[n];
            imageName = new string[n];
            imagePath = new string[n];
            imageX = new string[n];
            imageY = new string[n];
            imageW = new string[n];
            imageH = new string[n];
            for (int i = 0; i < n; i++)
            {
                string[] f = rows[i];
                imageID[i] = f[0];
                imageName[i] = f[1];
                imagePath[i] = f[2];
                imageX[i] = f[3];
                imageY[i] = f[4];
                imageW[i] = f[5];
                imageH[i] = f[6];
                imageAbsoultePath[i] = f[2].Trim() + f[1].Trim();
            }
            return true;
        }
    }
}
