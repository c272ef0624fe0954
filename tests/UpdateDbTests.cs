using System;
using System.IO;
using System.Threading;
using Xunit;

namespace GUI.Tests
{
    public class UpdateDbTests
    {
        [Fact]
        public void WritesDbThenRunsDbCleanOnce()
        {
            // The space in the name forces the path to be quoted when it is passed on.
            string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + " log.txt");
            File.WriteAllLines(log, new[] { "first", "second" });
            // Deleting any old log first lets Assert.Single show that dbclean ran exactly once in
            // this run.
            File.Delete("dbclean.log");

            UpdateDb.UpdateArgs = null;
            UpdateDb.ExecutablePath = Path.GetFullPath("db.exe");
            UpdateDb.ConcatenateStrings(new[] { "db.exe", log }, 1);
            UpdateDb updateDb = UpdateDb.GetUpdateDbInstance();
            updateDb.Refresh();
            while (!updateDb.ProcessFinished())
                Thread.Sleep(50);

            Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(Path.ChangeExtension(log, ".db")));
            Assert.Single(File.ReadAllLines("dbclean.log"));
        }

        [Fact]
        public void RefreshNeedsExecutableAndArgs()
        {
            UpdateDb.ExecutablePath = null;
            UpdateDb.UpdateArgs = "log.txt ";
            Exception e = Assert.Throws<Exception>(() => UpdateDb.GetUpdateDbInstance().Refresh());
            Assert.Equal("Missing executable name (db.exe location)", e.Message);

            UpdateDb.ExecutablePath = "db.exe";
            UpdateDb.UpdateArgs = null;
            e = Assert.Throws<Exception>(() => UpdateDb.GetUpdateDbInstance().Refresh());
            Assert.Equal("Missing args list", e.Message);
        }

        [Fact]
        public void ConcatenateStringsJoinsArgsFromStart()
        {
            UpdateDb.UpdateArgs = null;
            UpdateDb.ConcatenateStrings(new[] { "x", "a", "b" }, 1);
            Assert.Equal("a b ", UpdateDb.UpdateArgs);

            UpdateDb.UpdateArgs = null;
            UpdateDb.ConcatenateStrings(new[] { "x", "my log.txt", "say \"hi\"", @"C:\my logs\" }, 1);
            // Arguments with spaces or quotes are wrapped in quotes, inner quotes get a backslash,
            // and a trailing backslash is doubled; each argument ends with a space.
            Assert.Equal(@"""my log.txt"" ""say \""hi\"""" ""C:\my logs\\"" ", UpdateDb.UpdateArgs);

            UpdateDb.UpdateArgs = null;
            UpdateDb.ConcatenateStrings(new[] { "x" }, 1);
            // With nothing past the start index, UpdateArgs stays null.
            Assert.Null(UpdateDb.UpdateArgs);
        }
    }
}
