using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace GUI
{
    /// <summary>
    /// This class implements a Singleton class to invoke the External
    /// executable responsible for updating the .db file for the log file
    /// named by the user. 
    /// </summary>
    class UpdateDb
    {
        private static UpdateDb updateDbObj;
        private static String updateArgs;


        public static String UpdateArgs
        {
            get { return updateArgs; }
            set { updateArgs = value; }
        }

        private static String executablePath;
        public static String ExecutablePath
        {
            get { return executablePath; }
            set { executablePath = value; }
        }



        public static UpdateDb GetUpdateDbInstance()
        {
            if (updateDbObj == null)
            {
                updateDbObj = new UpdateDb();
            }
            return updateDbObj;
        }

        private UpdateDb()
        {

        }


        /// <summary>
        /// Appends args from start onward, each followed by a space, to any existing value; e.g.
        /// {"x","a","b"} with start 1 gives "a b ". An arg holding a space, tab or quote is quoted,
        /// so that it reaches the executable whole. If start is past the end, a null value stays
        /// null.
        /// </summary>
        public static void ConcatenateStrings( String[] args, int start)
        {
            for( int i= start; i< args.Length; ++i)
            {
                if (updateArgs == null)
                    updateArgs = "";

                String arg = args[i];
                if (arg.IndexOfAny(new char[] { ' ', '\t', '"' }) >= 0)
                    arg = "\"" + Regex.Replace(Regex.Replace(arg, @"(\\*)""", "$1$1\\\""), @"(\\+)$", "$1$1") + "\"";
                updateArgs = updateArgs + arg + " ";
            }

        }

        private Process process;

        // Runs the external executable
        public void Refresh()
        {
            if (executablePath == null)
                throw new Exception("Missing executable name (db.exe location)");
            if (updateArgs == null)
                throw new Exception("Missing args list");

            process = new Process();
            process.StartInfo.UseShellExecute = false;
            // CreateNoWindow only takes effect because UseShellExecute is false.
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = executablePath;
            process.StartInfo.Arguments = updateArgs;

            process.Start();
        }

        // Checks if the external executable has completed
        // running. Invoke dbclean.exe
        public bool ProcessFinished()
        {
            // Requires Refresh to have run first. Every call made after exit starts dbclean.exe
            // again.
            bool hasExited = process.HasExited;
            if (hasExited)
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "dbclean.exe";
                Process cleanerProcess = Process.Start(startInfo);
                // Waits at most ten seconds; the result is returned even if the cleaner is still
                // running.
                cleanerProcess.WaitForExit(10000);
                cleanerProcess.Dispose();
            }

            return hasExited;
        }

    }
}
