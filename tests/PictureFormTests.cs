/*
 * Tests the picture window. The picture box should name the loaded file, or image_not_found.jpg
 * when loading fails, and its image should match the form's client area both at first and after a
 * resize. Resizing before any image is set should throw.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GUI.Tests
{
    public class PictureFormTests
    {
        static void AssertImageFollowsWindow(string imageFilename, string expectedFilename)
        {
            CommonFunctions.DisplayImageInPictureForm(imageFilename);
            // The form just opened is the newest, so it is the last entry in OpenForms.
            PictureForm picform = (PictureForm)Application.OpenForms[Application.OpenForms.Count - 1];
            MyPictureBox picBox = (MyPictureBox)picform.Controls[0];
            try
            {
                Assert.Equal(expectedFilename, picBox.ImageFilename);
                Assert.Equal(picform.ClientSize, picBox.Image.Size);

                // Setting Size also changes ClientSize, so this checks that the image follows the
                // resize.
                picform.Size = new Size(500, 400);
                Assert.Equal(picform.ClientSize, picBox.Image.Size);
            }
            finally
            {
                picform.Close();
            }
        }

        [Fact]
        public void ShowsImageScaledToWindowAndFollowsResize()
        {
            // A GUID name avoids clashing with other runs or files.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Bitmap bitmap = new Bitmap(40, 30))
                bitmap.Save(path);

            AssertImageFollowsWindow(path, path);
        }

        [Fact]
        public void FileThatCannotBeLoadedShowsPlaceholder()
        {
            AssertImageFollowsWindow("no-such-image.png", "image_not_found.jpg");
        }

        [Fact]
        public void ResizeBeforeAnyImageThrows()
        {
            Exception e = Assert.Throws<Exception>(() => new MyPictureBox().ResizeImage(10, 10));
            Assert.Equal("Image not set", e.Message);
        }
    }
}
