using System;
using System.Diagnostics;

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
        /// {"x","a","b"} with start 1 gives "a b ". If start is past the end, a null value stays
        /// null.
        /// </summary>
        public static void ConcatenateStrings( String[] args, int start)
        {
            for( int i= start; i< args.Length; ++i)
            {
                if (updateArgs == null)
                    updateArgs = "";

                updateArgs = updateArgs + args[i] + " ";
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
            if (process.HasExited)
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "dbclean.exe";
                Process cleanerProcess = Process.Start(startInfo);
                // Waits at most ten seconds; the result is returned even if the cleaner is still
                // running.
                cleanerProcess.WaitForExit(10000);
            }

            return process.HasExited;
        }

    }
}
