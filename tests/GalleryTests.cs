/*
 * Tests the key and search galleries over a list file of two one-pixel-high images, telling which
 * image is shown by its width and reading the details from the RichTextBox. Each gallery is set up
 * by setInput, then setLists, then Button_First before Next or Previous. The error tests cover
 * calls made before any input, a null input, an unreadable image and list files that fail to read.
 */
using System.IO;
using System.Windows.Forms;
using Peldador.TransApplet80.GUI;
using Peldador.TransApplet80.InputList80;
using Xunit;

namespace Peldador.TransApplet80.Tests
{
    public class GalleryTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own box
        /// and text.
        /// </summary>
        PictureBox box = new PictureBox();
        RichTextBox text = new RichTextBox();

        /// <summary>
        /// A list file of two images, a.png (width 2) and b.png (width 3), read into an InputList
        /// </summary>
        InputList twoImages(out string dir)
        {
            dir = Files.newDir();
            Files.image(dir, "a.png", 2);
            Files.image(dir, "b.png", 3);
            InputList list = new InputList();
            // The blank middle line is skipped. The padded fields of the first line are stored
            // untrimmed, while the absolute path trims Path and Name, giving dir + "/a.png".
            Assert.True(list.setInputList(Files.list(dir,
                " 1 , a.png , " + dir + "/ ,10,20,64,48", "", "2,b.png," + dir + "/,1,2,3,4")));
            return list;
        }

        [Fact]
        public void keyGalleryBrowsesTheList()
        {
            string dir;
            GUI_Key key = new GUI_Key(box, new Helper80.Helper80(text));
            Assert.True(key.setInput(twoImages(out dir)));
            Assert.True(key.getStatus());
            key.setLists();

            Assert.True(key.Button_First(true));
            Assert.Equal(2, box.Image.Width);
            // Padding stays in the text: "ID: " plus " 1 " gives two spaces before the 1.
            Assert.Equal("ID:  1 \nName:  a.png \nPath:  " + dir + "/ \nSegment: 10 20 64 48\n", text.Text);
            Assert.True(key.Button_Next());
            Assert.Equal(3, box.Image.Width);
            Assert.Contains("Segment: 1 2 3 4", text.Text);
            // From the last of two images, Next wraps to the first (width 2), and Previous then
            // wraps back to the last (width 3).
            Assert.True(key.Button_Next());
            Assert.Equal(2, box.Image.Width);
            Assert.True(key.Button_Previous());
            Assert.Equal(3, box.Image.Width);
            Assert.Equal("2", key.getCurrentID());
            Assert.True(key.Button_First(true));
            Assert.Equal("1", key.getCurrentID());
            Assert.Equal("a.png", key.getCurrentName());
        }

        [Fact]
        public void searchGalleryShowsFirstAndNext()
        {
            string dir;
            GUI_Search search = new GUI_Search(box, new Helper80.Helper80(text));
            search.setInput(twoImages(out dir));
            search.setLists();
            Assert.True(search.Button_First(true));
            Assert.Equal(2, box.Image.Width);
            Assert.True(search.Button_Next());
            Assert.Equal(3, box.Image.Width);
            Assert.StartsWith("ID: 2\n", text.Text);
        }

        [Fact]
        public void keyGalleryErrorPaths()
        {
            GUI_Key key = new GUI_Key(box, new Helper80.Helper80(text));
            Assert.False(key.Button_First(true));
            Assert.Contains("Please specify folder!", key.getMessage());
            Assert.False(key.Button_Next());
            Assert.Contains("Please specify folder!", key.getMessage());

            string dir;
            InputList list = twoImages(out dir);
            Assert.True(key.setInput(list));
            // A null input is refused, and the earlier list stays in place.
            Assert.False(key.setInput(null));
            Assert.Same(list, key.libraryList);

            File.WriteAllText(Path.Combine(dir, "c.png"), "not an image");
            InputList bad = new InputList();
            // InputList does not open images, so the list reads; only Button_First finds that
            // c.png is not one.
            Assert.True(bad.setInputList(Files.list(dir, "3,c.png," + dir + "/,0,0,1,1")));
            key.setInput(bad);
            key.setLists();
            Assert.False(key.Button_First(true));
            Assert.Equal("Invalid image: " + dir + "/c.png", key.getMessage());
        }

        [Fact]
        public void listFileErrorPaths()
        {
            string dir = Files.newDir();
            InputList list = new InputList();
            GUI_Key key = new GUI_Key(box, new Helper80.Helper80(text));
            key.setInput(list);
            Assert.False(list.setInputList(Path.Combine(dir, "missing.txt")));
            Assert.False(key.getStatus());
            // One line of six fields fails the whole read, though the first line is valid.
            Assert.False(list.setInputList(Files.list(dir, "1,a.png," + dir + "/,0,0,1,1", "2,b.png,0,0,1")));
            Assert.False(key.getStatus());
            Assert.False(list.setInputList(Files.list(dir, "", " ")));
            Assert.False(key.getStatus());
        }
    }
}
