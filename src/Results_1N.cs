namespace Peldador.TransApplet80.Results_1N80
{
    /// <summary>
    /// The results of a 1:N match, an entry a result
    /// </summary>
    public class Results_1N
    {
        private string[] imageID, imageName, imagePath, x, y, w, h, score, key0;
        /// <summary>
        /// Constructor
        /// </summary>
        public Results_1N(string[] imageID, string[] imageName, string[] imagePath, string[] x, string[] y,
            string[] w, string[] h, string[] score, string[] key0)
        {
            this.imageID = imageID;
            this.imageName = imageName;
            this.imagePath = imagePath;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.score = score;
            this.key0 = key0;
        }
        /// <summary>
        /// The IDs
        /// </summary>
        public string[] getImageID()
        {
            return imageID;
        }
        /// <summary>
        /// The names
        /// </summary>
        public string[] getImageName()
        {
            return imageName;
        }
        /// <summary>
        /// The name of result i
        /// </summary>
        public string getImageName(int i)
        {
            return imageName[i];
        }
        /// <summary>
        /// The paths
        /// </summary>
        public string[] getImagePath()
        {
            return imagePath;
        }
        /// <summary>
        /// The path of result i
        /// </summary>
        public string getImagePath(int i)
        {
            return imagePath[i];
        }
        /// <summary>
        /// The X coordinates of the upper left corners
        /// </summary>
        public string[] getX()
        {
            return x;
        }
        /// <summary>
        /// The Y coordinates of the upper left corners
        /// </summary>
        public string[] getY()
        {
            return y;
        }
        /// <summary>
        /// The widths
        /// </summary>
        public string[] getW()
        {
            return w;
        }
        /// <summary>
        /// The heights
        /// </summary>
        public string[] getH()
        {
            return h;
        }
        /// <summary>
        /// The scores
        /// </summary>
        public string[] getScore()
        {
            return score;
        }
        /// <summary>
        /// The keywords
        /// </summary>
        public string[] getKey0()
        {
            return key0;
        }
    }
}
