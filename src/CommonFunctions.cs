/*
 * Opens an 800x600 picture window that shows an image file scaled to the window's client area, and
 * rescales it from a shared static handler each time the window is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    class CommonFunctions
    {
        public static void DisplayImageInPictureForm(string imageFilename)
        {
            PictureForm picform = new PictureForm();
            MyPictureBox picBox = new MyPictureBox();

            picform.Size = new System.Drawing.Size(800, 600);
            // Must be set before ResizeImage, which throws while no image is loaded.
            picBox.ImageFilename = imageFilename;
            picBox.ResizeImage(picform.ClientRectangle.Size.Width, picform.ClientRectangle.Size.Height);

            picform.Controls.Add(picBox);

            picform.Resize += new EventHandler(picForm_Resize);

            // Set PictureBox Dock and Anchor properties to get
            // the PictureBox to resize when the form is resized.
            picBox.Dock = DockStyle.Fill;
            picBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            picform.Show();
        }


        private static void picForm_Resize(object sender, System.EventArgs e)
        {
            PictureForm picform = (PictureForm)sender;
            // Relies on the picture box being the form's first control, as it is the only one
            // added.
            MyPictureBox picBox = (MyPictureBox)picform.Controls[0];

            picBox.ResizeImage(picform.ClientRectangle.Size.Width, picform.ClientRectangle.Size.Height);
        }

    } // class
} // namespace
