// Stand-in for the external db.exe that UpdateDb starts: writes the lines of the log file named
// by its first argument into a file of the same name with the extension .db.
using System.IO;

static class Db
{
    static void Main(string[] args)
    {
        File.WriteAllLines(Path.ChangeExtension(args[0], ".db"), File.ReadAllLines(args[0]));
    }
}
