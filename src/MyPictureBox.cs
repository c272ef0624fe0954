using System;
using System.Windows.Forms;
using System.Drawing;

namespace GUI
{
    public class StreamState
    {
        // Time stamp in milliseconds.
        public string timestamp { get; set; }
        // Logical id of image.
        public int image { get; set; }
        // Index of keystroke.
        public int ks { get; set; }
        // Logical id of URL.
        public int url { get; set; }

        public StreamState()
        {
        }
    };

    class MyPictureBox : PictureBox
    {
        private Image image;

        // Method to resize an Image.
        // Parameters are new width and height of Image. 
        public void ResizeImage(int width, int height)
        {
            if (image == null) throw new Exception("Image not set");

            this.Size = new Size(width, height);
            // Always scales from the originally loaded image, so repeated resizes don't compound
            // quality loss; aspect ratio is not kept.
            Image oldThumbnail = this.Image;
            this.Image = image.GetThumbnailImage(width, height, null, IntPtr.Zero);
            if (oldThumbnail != null) oldThumbnail.Dispose();
        }

        string imageFilename;
        public string ImageFilename
        {
            get {
                return imageFilename;
            }
            set {
                // Releases the previous image, and with it the lock on its file.
                if (image != null) image.Dispose();
                try {
                    image = Image.FromFile(value);
                    // Only updated once the load succeeds.
                    imageFilename = value;
                }
                catch(Exception)
                {
                    // Any load failure shows the embedded placeholder instead, so image is never
                    // null after a set.
                    imageFilename = "image_not_found.jpg";
                    image = global::GUI.Properties.Resources.image_not_found;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (image != null) image.Dispose();
                if (this.Image != null) this.Image.Dispose();
            }
            base.Dispose(disposing);
        }
    } // class
} // namespace GUI
