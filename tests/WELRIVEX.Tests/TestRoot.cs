/*
 * Builds a data folder for the tests from SQL seed files using the sqlite3 tool, and resets its
 * databases before each test. Fresh lays out the folders, language database, config and tracer
 * once; on every call it recreates the main databases from seed, and on later calls it first
 * closes them and then reopens them. Sqlite and Run carry out the tool calls, and a tool that
 * exits non-zero fails the test through an assertion.
 */
using System;
using System.Diagnostics;
using System.IO;
using Twi.Tracer;
using WELRIVEX.BusinessLogic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELRIVEX.Tests
{
    /// <summary>
    /// Lays out the data root "testroot" (DataPath in the tests' App.config) from the shipped SQL,
    /// as the program's build does, and puts the databases back before each test.
    /// </summary>
    public static class TestRoot
    {
        public static readonly string Seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed");
        /// <summary>
        /// Shared by all tests and set after the first Fresh, so later calls only rebuild the
        /// databases.
        /// </summary>
        private static bool _laidOut;

        public static string Dir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testroot"); }
        }

        public static string Data(string file)
        {
            return Path.Combine(Dir, "data", file);
        }

        /// <summary>Shipped databases; withPricelist adds the sample price list and margins 20/5.</summary>
        public static void Fresh(bool withPricelist = false)
        {
            // Sets the working directory to the test binaries' folder so that relative paths
            // resolve there.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (!_laidOut)
            {
                // A root left by an earlier run is removed so the first layout starts empty.
                if (Directory.Exists(Dir))
                {
                    Directory.Delete(Dir, true);
                }
                foreach (string folder in new[] { "data", "Log", "Export", "archive" })
                {
                    Directory.CreateDirectory(Path.Combine(Dir, folder));
                }
                Sqlite(Data("sprache.mdb"), "sprache.sql");
                File.Copy(Path.Combine(Seed, "config.xml"), Data("config.xml"));
                Tracer.Current.Create(true, false, Path.Combine(Dir, "Log"), "PP", "tests");
            }
            else
            {
                // The open databases are closed before their files are deleted and rewritten
                // below.
                Basedata.Current.CloseDB();
                Pricedata.Current.CloseDB();
            }
            Sqlite(Data("welrivex.mdb"), "welrivex.sql");
            Sqlite(Data("Basis_Export_ISC_Tool.mdb"), "Basis_Export_ISC_Tool.sql");
            if (withPricelist)
            {
                // The stubs file runs on the database just built, adding the sample rows instead
                // of replacing it.
                Sqlite(Data("Basis_Export_ISC_Tool.mdb"), @"stubs\rows.sql");
            }
            // Reopened only on later calls, matching the close above, which the first call skips.
            if (_laidOut)
            {
                Basedata.Current.OpenDB();
            }
            _laidOut = true;
            if (withPricelist)
            {
                Pricedata.Current.AdjustProductGroups();
                // Sets every margin row to marge 20 and einkauf 5, stored as text.
                Basedata.Current.ExecuteCommand("UPDATE Margen SET marge = '20', einkauf = '5'");
            }
        }

        /// <summary>Runs sqlite3 on a database with a seed SQL file (the file is made anew unless it is only added to).</summary>
        public static void Sqlite(string database, string seedFile)
        {
            // A seed path containing "stubs" adds to an existing database; any other seed
            // recreates the file.
            if (!seedFile.Contains("stubs") && File.Exists(database))
            {
                File.Delete(database);
            }
            // Backslashes become forward slashes so that sqlite3 can read the quoted path in the
            // .read command.
            Run("sqlite3", string.Format("\"{0}\" \".read '{1}'\"", database, Path.Combine(Seed, seedFile).Replace('\\', '/')));
        }

        public static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // A non-zero exit fails the calling test, with the tool's error output as the
                // message.
                Assert.True(p.ExitCode == 0, program + " " + arguments + ": " + error);
                return output;
            }
        }
    }
}
