/*
 * Picks a mode from the argument count: with none it shows usage, with one it displays that image
 * file and runs its window, and with more it gives UpdateDb the db.exe path and the remaining
 * arguments, then waits for it to finish.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace GUI
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                MessageBox.Show("Usage: GUI.exe image-file | GUI.exe db.exe-location db-args...");
            }
            else if (args.Length == 1)
            {
                CommonFunctions.DisplayImageInPictureForm(args[0]);
                // OpenForms[0] is the form opened just above, since no other form exists yet.
                Application.Run(Application.OpenForms[0]);
            }
            else
            {
                UpdateDb.ExecutablePath = args[0];
                UpdateDb.ConcatenateStrings(args, 1);
                UpdateDb updateDb = UpdateDb.GetUpdateDbInstance();
                updateDb.Refresh();
                while (!updateDb.ProcessFinished())
                    Thread.Sleep(100);
            }
        }
    } // class
} // namespace
