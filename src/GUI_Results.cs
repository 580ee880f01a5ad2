/*
 * Loads the output of a one-to-many search into the parallel ImageList80 cursors inherited from
 * GUI_Key and pages through them. outputResults first runs checkPath over the image path array,
 * then sets one list per column plus two extra lists for scores and keys, and builds each absolute
 * path from a path and a name. The First, Previous and Next buttons move all ten lists together,
 * so one index describes one result, load its image into the picture box and print its fields.
 * Their declarations hide the base methods, so a call through a GUI_Key reference runs the base
 * versions, which leave score and key unchanged.
 */
using System;
using Peldador.TransApplet80.Helper80;
using System.Windows.Forms;
using Peldador.TransApplet80.ImageList80;
using System.Drawing;
using Peldador.TransApplet80.Results_1N80;

namespace Peldador.TransApplet80.GUI
{
    using ImageList80 = Peldador.TransApplet80.ImageList80.ImageList80;
    /// <summary>
    /// Store the properties and methods for the results gallery
    /// </summary>
    public class GUI_Results: GUI_Key
    {
        /// <summary>
        /// The scores of the result items
        /// </summary>
        public ImageList80 libraryImageScoreList = new ImageList80();
        /// <summary>
        /// The keys of the result items
        /// </summary>
        public ImageList80 libraryImageKey0List = new ImageList80();
        /// <summary>
        /// The current keyword
        /// </summary>
        public string currentKey = "";
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="h"></param>
        public GUI_Results(PictureBox p1, Helper80.Helper80 h)
            : base(p1, h)
        {
        }
        /// <summary>
        /// Print values of the current result item
        /// </summary>
        private void printLibrary()
        {
            // Private and hiding the base printLibrary, so only this class's buttons print the
            // indented result block; base methods still print the shorter library block.
            h80.appendText("Keywords: " + currentKey + "\n");
            h80.appendText("Sample images under this keyword: " + currentKey + " \n");
            h80.appendText("\tID: " + librarytheID + "\n");
            h80.appendText("\tName: " + librarytheName + "\n");
            h80.appendText("\tPath: " + librarythePath + "\n");
            h80.appendText("\tSegment: " + librarytheX + " " + librarytheY + " " + librarytheW + " " + librarytheH + "\n");
            h80.appendText("\tScore: " + librarytheScore + "\n");
        }
        /// <summary>
        /// Specify the output which will genreate after encoding/1N
        /// </summary>
        /// <param name="results_1N"></param>
        /// <param name="softwareDir"></param>
        /// <returns></returns>
        public bool outputResults(Results_1N results_1N, String softwareDir)
        {
            //null
            if (results_1N == null) { return false; }

            //Load Results to memory:
            // 1) add ../ to the output path


            if (!checkPath(results_1N.getImagePath(), softwareDir)) { return false; }

            //create 1:1 lists from results:
            try
            {
                // Each setList replaces one column; if a later step throws, the columns already
                // set keep their new contents, so the lists can be out of step after a false
                // return.
                this.libraryimageIDList.setList(results_1N.getImageID());
                this.libraryimageNameList.setList(results_1N.getImageName());
                this.libraryimagePathList.setList(results_1N.getImagePath());
                this.libraryimageXList.setList(results_1N.getX());
                this.libraryimageYList.setList(results_1N.getY());
                this.libraryimageWList.setList(results_1N.getW());
                this.libraryimageHList.setList(results_1N.getH());
                this.libraryImageScoreList.setList(results_1N.getScore());
                this.libraryImageKey0List.setList(results_1N.getKey0());

                //Absolute list
                string[] imageAbsoluteByResults = new String[results_1N.getImagePath().Length];
                // The loop runs over the path count, so the name array needs at least as many
                // entries; a shorter one throws and is caught below.
                for (int i = 0; i < imageAbsoluteByResults.Length; i++)
                {
                    // Plain concatenation, so each path must already end with a separator:
                    // "C:\App/out/" + "a.jpg" gives "C:\App/out/a.jpg".
                    imageAbsoluteByResults[i] = results_1N.getImagePath(i) + results_1N.getImageName(i);
                }
                this.libraryimageAbsoultePathList.setList(imageAbsoluteByResults);
            }
            catch
            {
                // Any failure from a setList call or the loop ends here with false and no message
                // set.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Append the software dir to the beggining of the output path
        /// </summary>
        /// <param name="softwareDir"></param>
        private bool checkPath(string[] outputImagePath, string softwareDir)
        {
            if (outputImagePath == null) { return false; }
            try
            {
                // Rewrites the given array's entries in place and returns nothing else; a null
                // entry throws on StartsWith and is reported through message.
                for (int i = 0; i < outputImagePath.Length; i++)
                {
                    string temp = outputImagePath[i];
                    //When starts with '../'. Remove ".."
                    if (temp.StartsWith("..", StringComparison.Ordinal))
                    {
                        // The ".." branch is tested first because ".." also starts with "."; with
                        // softwareDir "C:\App", "../out/" becomes "C:\App/out/". Any text that
                        // starts with two dots takes this branch.
                        temp = softwareDir + temp.Substring(2);
                    }
                        else if (temp.StartsWith(".", StringComparison.Ordinal))
                    {
                        // "./out/" becomes "C:\App/out/"; entries that start with neither form are
                        // written back unchanged.
                        temp = softwareDir + temp.Substring(1);
                    }
                    outputImagePath[i] = temp;
                }
            }
            catch (Exception e) { message = e.ToString(); return false; }
            return true;
        }
        /// <summary>
        /// Process/button "first" from results
        /// </summary>
        /// <param name="printNewLine"></param>
        /// <returns></returns>
        public bool Button_First(bool printNewLine)
        {

            // The try also covers the checks and the cursor moves, so any exception in them is
            // reported as an invalid image.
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
                // Score and key are moved right after the other eight lists so all ten stay on the
                // same item.
                this.librarytheScore = libraryImageScoreList.getFirst();
                this.currentKey = libraryImageKey0List.getFirst();
                // The old bitmap is disposed only after the picture box holds the new one, so the
                // box never shows a disposed image; if loading throws, bTrain and the picture box
                // keep the previous image.
                Bitmap old = bTrain;
                bTrain = new Bitmap(librarytheAbsoluete.Trim());
                pictureBox1.Image = bTrain;
                if (old != null) { old.Dispose(); }
                // With false, the item is appended under the existing text instead of replacing
                // it.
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
        /// Process/button "previous" from results
        /// </summary>
        /// <returns></returns>
        public bool Button_Previous()
        {

            if (libraryimageAbsoultePathList == null)
            {
                message = "Display Image Fail!\nPlease specify folder!\n";
                return false;
            }
            if (libraryimageAbsoultePathList.getStatus() == false)
            {
                message = "Display Image Fail!\nPlease specify folder!\n";
                return false;
            }

            // The cursors move before the image loads, so on a load failure the current fields and
            // all lists already point at the new item.
            data_Previous_Library();
            this.librarytheScore = libraryImageScoreList.getPrevious();
            this.currentKey = libraryImageKey0List.getPrevious();
            // Only the bitmap load is guarded here; an exception from a list cursor reaches the
            // caller.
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
            // Previous and Next always clear the text before printing, unlike First.
            h80.setText("");
            printLibrary();
            return true;
        }
        /// <summary>
        /// Process/button "next" from results
        /// </summary>
        /// <returns></returns>
        public bool Button_Next()
        {

            if (libraryimageAbsoultePathList == null)
            {
                message = "Display Image Fail!\nPlease specify folder!\n";
                return false;
            }
            if (libraryimageAbsoultePathList.getStatus() == false)
            {
                message = "Display Image Fail!\nPlease specify folder!\n";
                return false;
            }

            // Same order as Previous: all ten lists advance before the image is opened.
            data_Next_Library();
            this.librarytheScore = libraryImageScoreList.getNext();
            this.currentKey = libraryImageKey0List.getNext();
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

    }
}
