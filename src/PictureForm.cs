using System.Windows.Forms;

namespace GUI
{
    class PictureForm : Form
    {
    } // class
} // namespace
