// Stand-in for the external dbclean.exe that UpdateDb runs once db.exe has exited: appends one
// line to dbclean.log in the working folder each time it runs.
using System;
using System.IO;

static class DbClean
{
    static void Main()
    {
        File.AppendAllText("dbclean.log", "dbclean ran " + DateTime.Now.ToString("o") + Environment.NewLine);
    }
}
