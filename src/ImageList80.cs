namespace Peldador.TransApplet80.ImageList80
{
    /// <summary>
    /// One column of a gallery with a current position
    /// </summary>
    public class ImageList80
    {
        /// <summary>
        /// The entries, kept as given
        /// </summary>
        private string[] list;
        /// <summary>
        /// The current position
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Keep the array (not a copy) and go to the first entry
        /// </summary>
        public void setList(string[] list1)
        {
            list = list1;
            index = 0;
        }
        /// <summary>
        /// True once a list with at least one entry is set
        /// </summary>
        public bool getStatus()
        {
            return list != null && list.Length > 0;
        }
        /// <summary>
        /// Go to the first entry and return it
        /// </summary>
        public string getFirst()
        {
            index = 0;
            return list[index];
        }
        /// <summary>
        /// Go to the next entry and return it; after the last comes the first
        /// </summary>
        public string getNext()
        {
            index = (index + 1) % list.Length;
            return list[index];
        }
        /// <summary>
        /// Go to the previous entry and return it; before the first comes the last
        /// </summary>
        public string getPrevious()
        {
            index = (index + list.Length - 1) % list.Length;
            return list[index];
        }
    }
}
