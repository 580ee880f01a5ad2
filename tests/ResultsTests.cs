/*
 * Tests the results gallery over two results that differ only in path: a relative path resolved
 * under a software folder, and an absolute folder. It checks the shown image by its width, the
 * text for each result, browsing back and forth, and refusals before any results and on null
 * input.
 */
using System.Windows.Forms;
using Peldador.TransApplet80.GUI;
using Peldador.TransApplet80.Results_1N80;
using Xunit;

namespace Peldador.TransApplet80.Tests
{
    public class ResultsTests
    {
        PictureBox box = new PictureBox();
        RichTextBox text = new RichTextBox();

        /// <summary>
        /// Only the paths vary between calls; results(null) gives a null path array.
        /// </summary>
        static Results_1N results(params string[] paths)
        {
            return new Results_1N(new[] { "r1", "r2" }, new[] { "a.png", "b.png" }, paths,
                new[] { "1", "5" }, new[] { "2", "6" }, new[] { "3", "7" }, new[] { "4", "8" },
                new[] { "0.9", "0.5" }, new[] { "cats", "dogs" });
        }

        [Fact]
        public void resultsGalleryShowsResolvedResults()
        {
            string softwareDir = Files.newDir();
            string absolute = Files.newDir() + "/";
            Files.image(softwareDir + "/out", "a.png", 2);
            Files.image(absolute, "b.png", 3);
            GUI_Results gallery = new GUI_Results(box, new Helper80.Helper80(text));
            // The test expects "./out/" to be shown as softwareDir + "/out/", and the absolute
            // path to be used as given.
            Assert.True(gallery.outputResults(results("./out/", absolute), softwareDir));

            Assert.True(gallery.Button_First(true));
            Assert.Equal(2, box.Image.Width);
            Assert.Equal("Keywords: cats\nSample images under this keyword: cats \n\tID: r1\n\tName: a.png\n\tPath: "
                + softwareDir + "/out/\n\tSegment: 1 2 3 4\n\tScore: 0.9\n", text.Text);
            Assert.True(gallery.Button_Next());
            Assert.Equal(3, box.Image.Width);
            Assert.Contains("Keywords: dogs\n", text.Text);
            Assert.Contains("\tScore: 0.5\n", text.Text);
            Assert.True(gallery.Button_Previous());
            Assert.Equal(2, box.Image.Width);
            Assert.Contains("Keywords: cats\n", text.Text);
            Assert.Contains("\tScore: 0.9\n", text.Text);
        }

        [Fact]
        public void resultsGalleryErrorPaths()
        {
            GUI_Results gallery = new GUI_Results(box, new Helper80.Helper80(text));
            // With no results set, Button_First fails with the folder message.
            Assert.False(gallery.Button_First(true));
            Assert.Contains("Please specify folder!", gallery.getMessage());
            Assert.False(gallery.outputResults(null, "/"));
            // A null path array is refused, as a null results object is.
            Assert.False(gallery.outputResults(results(null), "/"));
        }
    }
}
