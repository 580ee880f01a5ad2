using System;
using Peldador.TransApplet80.Helper80;
using System.Windows.Forms;
using Peldador.TransApplet80.InputList80;
using Peldador.TransApplet80.ImageList80;
using System.Drawing;

namespace Peldador.TransApplet80.GUI
{
    using ImageList80 = Peldador.TransApplet80.ImageList80.ImageList80;
    /// <summary>
    /// This class stores properties and functions
    /// that are common to all Key subclasses.
    /// Please create GUI_subclass_name.cs class
    /// for subclass specific fields/methods.
    /// </summary>
    public class GUI_Key
    {
        /// <summary>
        /// Handle the library buttons.
        /// The image of the current library item
        /// </summary>
        protected Bitmap bTrain;
        /// <summary>
        /// Handle the library buttons.
        /// The image will be loaded to this PictureBox object
        /// </summary>
        protected PictureBox pictureBox1;
        /// <summary>
        /// Handle the library buttons.
        /// The information will be printed to this Helper80 object
        /// </summary>
        protected Helper80.Helper80 h80;
        /// <summary>
        /// Load input list to GUI/GUI_Key class
        /// </summary>
        public InputList libraryList;
        /// <summary>
        /// Load input list to GUI/GUI_Key class
        /// </summary>
        /// <param name="libraryList1">Input list</param>
        /// <returns>Return true if the input is an InputList object</returns>
        public bool setInput(InputList libraryList1)
        {
            // A null list is rejected so that the previously loaded list, if any, stays in place.
            if (libraryList1 == null) { return false; }
            libraryList = libraryList1;
            return true;
        }
        /// <summary>
        /// Check if the library list is properly loaded/instantiated
        /// </summary>
        /// <returns></returns>
        public bool getStatus()
        {
            // Both the list and its path array must exist before the galleries can be filled from
            // it.
            if (libraryList == null) { return false; }
            if (libraryList.imageAbsoultePath == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The absolute path of the current library item
        /// </summary>
        public string getCurrentImagePath()
        {
            // Each getter trims surrounding whitespace, so callers never see padding that came
            // from the list files.
            return librarytheAbsoluete.Trim();
        }
        /// <summary>
        /// The ID of the current library item
        /// </summary>
        public string getCurrentID()
        {
            return librarytheID.Trim();
        }
        /// <summary>
        /// The name of the current library item
        /// </summary>
        public string getCurrentName()
        {
            return librarytheName.Trim();
        }
        /// <summary>
        /// The path of the current library item
        /// </summary>
        public string getCurrentPath()
        {
            return librarythePath.Trim();
        }
        /// <summary>
        /// The X coordinate of the upper left corner of the current library item
        /// </summary>
        public string getCurrentX()
        {
            return librarytheX.Trim();
        }
        /// <summary>
        /// The Y coordinate of the upper left corner of the current library item
        /// </summary>
        public string getCurrentY()
        {
            return librarytheY.Trim();
        }
        /// <summary>
        /// The width of the current library item
        /// </summary>
        public string getCurrentW()
        {
            return librarytheW.Trim();
        }
        /// <summary>
        /// The height of the current library item
        /// </summary>
        public string getCurrentH()
        {
            return librarytheH.Trim();
        }
        /// <summary>
        /// The score of the current library item
        /// </summary>
        public string getCurrentScore()
        {
            return librarytheScore.Trim();
        }
        /// <summary>
        /// The absolute path of the current library item
        /// </summary>
        public ImageList80 libraryimageAbsoultePathList = new ImageList80();
        /// <summary>
        /// The ID of the current library item
        /// </summary>
        public ImageList80 libraryimageIDList = new ImageList80();
        /// <summary>
        /// The name of the current library item
        /// </summary>
        public ImageList80 libraryimageNameList = new ImageList80();
        /// <summary>
        /// The path of the current library item
        /// </summary>
        public ImageList80 libraryimagePathList = new ImageList80();
        /// <summary>
        /// The X coordinate of the upper left corner of the current library item
        /// </summary>
        public ImageList80 libraryimageXList = new ImageList80();
        /// <summary>
        /// The Y coordinate of the upper left corner of the current library item
        /// </summary>
        public ImageList80 libraryimageYList = new ImageList80();
        /// <summary>
        /// The width of the current library item
        /// </summary>
        public ImageList80 libraryimageWList = new ImageList80();
        /// <summary>
        /// The height of the current library item
        /// </summary>
        public ImageList80 libraryimageHList = new ImageList80();
        /// <summary>
        /// The absolute paths of the library items
        /// </summary>
        internal string[] imageAbsoultePath;
        /// <summary>
        /// The absolute path of the current library item
        /// </summary>
        internal string librarytheAbsoluete = "";
        /// <summary>
        /// The ID of the current library item
        /// </summary>
        internal string librarytheID = "";
        /// <summary>
        /// The name of the current library item
        /// </summary>
        internal string librarytheName = "";
        /// <summary>
        /// The path of the current library item
        /// </summary>
        internal string librarythePath = "";
        /// <summary>
        /// The X coordinate of the upper left corner of the current library item
        /// </summary>
        internal string librarytheX = "0";
        /// <summary>
        /// The Y coordinate of the upper left corner of the current library item
        /// </summary>
        internal string librarytheY = "0";
        /// <summary>
        /// The width of the current library item
        /// </summary>
        internal string librarytheW = "0";
        /// <summary>
        /// The height of the current library item
        /// </summary>
        internal string librarytheH = "0";
        /// <summary>
        /// The score of the current library item
        /// </summary>
        internal string librarytheScore = "0";
        /// <summary>
        /// Status of the input list: 
        /// true: image has been loaded
        /// false: image has not been loaded
        /// </summary>
        internal bool[] flags;
        /// <summary>
        /// For debug
        /// </summary>
        protected string message = "";
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p1">To display image</param>
        /// <param name="h">To display messages</param>
        public GUI_Key(PictureBox p1, Helper80.Helper80 h)
        {
            // The picture box and helper are kept as given; every button writes its image and text
            // to these two objects.
            pictureBox1 = p1;
            h80 = h;
        }
        /// <summary>
        /// For debug
        /// </summary>
        /// <returns></returns>
        public string getMessage()
        {
            return message;
        }
        /// <summary>
        /// Set lists. Call me after the image has been loaded my the libraryList.
        /// </summary>
        public void setLists()
        {

            // Every list is filled from the same input list, so entry i of each list describes the
            // same item. The buttons step all of them together, which keeps ID, name, path and
            // segment matched by position.
            this.imageAbsoultePath = libraryList.imageAbsoultePath;
            libraryimageAbsoultePathList.setList(libraryList.imageAbsoultePath);
            libraryimageIDList.setList(libraryList.imageID);
            libraryimageNameList.setList(libraryList.imageName);
            libraryimagePathList.setList(libraryList.imagePath);
            libraryimageXList.setList(libraryList.imageX);
            libraryimageYList.setList(libraryList.imageY);
            libraryimageWList.setList(libraryList.imageW);
            libraryimageHList.setList(libraryList.imageH);
        }

        /// <summary>
        /// Process/button "first" from library
        /// </summary>
        /// <returns>If successfully set the buttons and display the first image</returns>
        public bool Button_First(bool printNewLine)
        {

            // The whole method is inside one try block, so any failure, including an unreadable
            // image file, returns false and leaves a message.
            try
            {
                //not loaded
                if (libraryimageAbsoultePathList == null)
                {
                    message = "Display Image Fail!\nPlease specify folder!\n";
                    return false;
                }
                if (!this.libraryimageAbsoultePathList.getStatus())
                {
                    message = "Display Image Fail!\nPlease specify folder!\n";
                    return false;
                }

                //library:
                data_First_Library();//The Absoute path...
                // The image is replaced on every press, and the new bitmap is assigned to the
                // picture box; the bitmap it replaces is then disposed.
                Bitmap old = bTrain;
                bTrain = new Bitmap(librarytheAbsoluete.Trim());
                pictureBox1.Image = bTrain;
                if (old != null) { old.Dispose(); }

                // When false, the item's details are appended below the existing text instead of
                // replacing it.
                if (printNewLine)
                {
                    h80.setText("");
                }
                printLibrary();
            }
            catch
            {
                message = "Invalid image: " + librarytheAbsoluete;
                return false;
            }


            return true;
        }
        /// <summary>
        /// Set Strings of no score library buttons
        /// </summary>
        protected void data_First_Library()
        {
            // Each list is moved to its first entry once, so all the current fields point at the
            // same item.
            librarytheAbsoluete = libraryimageAbsoultePathList.getFirst();
            librarytheID = libraryimageIDList.getFirst();
            librarytheName = libraryimageNameList.getFirst();
            librarythePath = libraryimagePathList.getFirst();
            librarytheX = libraryimageXList.getFirst();
            librarytheY = libraryimageYList.getFirst();
            librarytheW = libraryimageWList.getFirst();
            librarytheH = libraryimageHList.getFirst();

        }
        /// <summary>
        /// Print values of library gallery
        /// </summary>
        protected void printLibrary()
        {
            // Each value goes on its own line. The segment is printed as X Y W H separated by
            // spaces, for example "10 20 64 48".
            h80.appendText("ID: " + librarytheID + "\n");
            h80.appendText("Name: " + librarytheName + "\n");
            h80.appendText("Path: " + librarythePath + "\n");
            h80.appendText("Segment: " + librarytheX + " " + librarytheY + " " + librarytheW + " " + librarytheH + "\n");
        }
        /// <summary>
        /// Get keywords from the path string
        /// </summary>
        /// <param name="sInput"></param>
        /// <returns></returns>
        protected string getkeyword(string sInput)
        {
            // The last character is dropped first, so a trailing separator does not hide the final
            // folder. For example, "C:\img\cats\" becomes "C:\img\cats" and the result is "cats".
            // If there is no backslash, LastIndexOf gives -1 and the whole trimmed string is
            // returned. An empty input throws.
            string sOutput = sInput.Substring(0, sInput.Length - 1);
            int slash_place = sOutput.LastIndexOf("\\");
            sOutput = sOutput.Substring(slash_place + 1);
            return sOutput;
        }
        /// <summary>
        /// Process/button "next" from library
        /// </summary>
        public bool Button_Next() 
        {
            // These guards mirror Button_First, so Next does nothing until a list is loaded.
            if (libraryimageAbsoultePathList == null) { message = "Display Image Fail!\nPlease specify folder!\n"; return false; }
            if (!this.libraryimageAbsoultePathList.getStatus()) {
                message = "Display Image Fail!\nPlease specify folder!\n";
                return false;
            }
            // The lists are stepped before the image loads. If loading fails, the current fields
            // already point at the new item, and a later press continues from there.
            data_Next_Library();
            try
            {
                Bitmap old = bTrain;
                bTrain = new Bitmap(librarytheAbsoluete.Trim());
                pictureBox1.Image = bTrain;
                if (old != null) { old.Dispose(); }
            }
            catch
            {
                message = "Invalid image: " + librarytheAbsoluete;
                return false;
            }


            // Next always clears the output box before printing, unlike First, which clears only
            // on request.
            h80.setText("");
            printLibrary();
            return true;
        }
        /// <summary>
        /// Set values for X Y W H Absolute ID Name for library navigation button "next"
        /// </summary>
        protected void data_Next_Library()
        {
            // Every list is stepped exactly once per press. If one list were stepped more or less
            // often, the fields would describe different items.
            librarytheAbsoluete = libraryimageAbsoultePathList.getNext();
            librarytheID = libraryimageIDList.getNext();
            librarytheName = libraryimageNameList.getNext();
            librarythePath = libraryimagePathList.getNext();
            librarytheX = libraryimageXList.getNext();
            librarytheY = libraryimageYList.getNext();
            librarytheW = libraryimageWList.getNext();
            librarytheH = libraryimageHList.getNext();
        }
        /// <summary>
        /// Process/button "previous" from library
        /// </summary>
        public bool Button_Previous() 
        {
            if (libraryimageAbsoultePathList == null) { message = "Display Image Fail!\nPlease specify folder!\n"; return false; }
            if (!this.libraryimageAbsoultePathList.getStatus()) 
            { message = "Display Image Fail!\nPlease specify folder!\n"; return false; }

            // As with Next, the position changes even when the image that follows cannot be
            // opened.
            data_Previous_Library();
            try
            {
                Bitmap old = bTrain;
                bTrain = new Bitmap(librarytheAbsoluete.Trim());
                pictureBox1.Image = bTrain;
                if (old != null) { old.Dispose(); }
            }
            catch
            {
                message = "Invalid image: " + librarytheAbsoluete;
                return false;
            }


            h80.setText("");
            printLibrary();
            return true;
        }
        /// <summary>
        /// Set values for X Y W H Absolute ID Name for library navigation button "back"
        /// </summary>
        protected void data_Previous_Library()
        {
            // This steps the lists backwards in the same order as data_Next_Library, so the fields
            // stay paired by index.
            librarytheAbsoluete = libraryimageAbsoultePathList.getPrevious();
            librarytheID = libraryimageIDList.getPrevious();
            librarytheName = libraryimageNameList.getPrevious();
            librarythePath = libraryimagePathList.getPrevious();
            librarytheX = libraryimageXList.getPrevious();
            librarytheY = libraryimageYList.getPrevious();
            librarytheW = libraryimageWList.getPrevious();
            librarytheH = libraryimageHList.getPrevious();
        }

    }
}
