/*
 * Starts the built myAccomodationConfigWrite executable as its own process on a temporary folder
 * and checks how it rewrites the config's connection string. PrepareFolder writes a settings XML
 * and an exe.config whose entry has an old connection string under the given name. Run passes the
 * folder as the only argument and returns the exit code. The tests expect exit code 1 when the
 * entry named Name was rewritten from the settings. They expect 0, with the file's text unchanged,
 * when no entry has that name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

namespace ConfigWrite.Tests
{
    /// <summary>
    /// myAccomodationConfigWrite as BasicSettings and the README start it: the folder holding
    /// myaccomodation.xml and myAccomodation.exe.config as the only argument.
    /// </summary>
    public class ConfigWriteTests
    {
        /// <summary>
        /// Entry name the tool rewrites. The third test uses another name to show that such an
        /// entry is left alone.
        /// </summary>
        const string Name = "myAccomodation.Properties.Settings.myaccomodationConnectionString";

        static string PrepareFolder(string entryName)
        {
            // A unique folder under the temp path for each test. It ends with a separator, so file
            // names can be appended directly.
            string dir = Path.Combine(Path.GetTempPath(), "cfgwrite_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            // Settings the tool reads: server, database, Windows logon off, and a SQL user with
            // password.
            File.WriteAllText(dir + "myaccomodation.xml",
                "<?xml version=\"1.0\"?><Einstellungen><dbserver>localhost\\SQLEXPRESS</dbserver><dbname>hotel</dbname>" +
                "<usewinlogon>false</usewinlogon><dbuser>sa</dbuser><dbpassword>geheim</dbpassword></Einstellungen>");
            File.WriteAllText(dir + "myAccomodation.exe.config",
                "<?xml version=\"1.0\"?><configuration><connectionStrings>" +
                "<add name=\"" + entryName + "\" connectionString=\"Data Source=alt\" providerName=\"alt\" />" +
                "</connectionStrings></configuration>");
            return dir;
        }

        static int Run(string dir)
        {
            // Finds the executable through a type it contains, so the test runs the exe built
            // alongside it.
            string exe = typeof(myAccomodationConfigWrite.XmlSetting).Assembly.Location;
            var p = Process.Start(new ProcessStartInfo(exe, dir) { UseShellExecute = false });
            // Fails the test if the tool has not exited within 30 seconds.
            Assert.True(p.WaitForExit(30000));
            return p.ExitCode;
        }

        [Fact]
        public void RewritesTheConnectionStringAndExitsWithOne()
        {
            string dir = PrepareFolder(Name);
            Assert.Equal(1, Run(dir));
            var doc = new XmlDocument();
            doc.Load(dir + "myAccomodation.exe.config");
            XmlNode add = doc.SelectSingleNode("/configuration/connectionStrings/add");
            // With usewinlogon false, the string gets User ID and Password from the settings after
            // server and database.
            Assert.Equal("Data Source=localhost\\SQLEXPRESS;Initial Catalog=hotel;User ID=sa;Password=geheim",
                add.Attributes["connectionString"].Value);
            Assert.Equal("System.Data.SqlClient", add.Attributes["providerName"].Value);
        }

        [Fact]
        public void FolderWithoutTrailingSeparatorIsReadToo()
        {
            string dir = PrepareFolder(Name);
            // Same run, with the trailing separator removed from the argument.
            Assert.Equal(1, Run(dir.TrimEnd(Path.DirectorySeparatorChar)));
            var doc = new XmlDocument();
            doc.Load(dir + "myAccomodation.exe.config");
            Assert.Equal("Data Source=localhost\\SQLEXPRESS;Initial Catalog=hotel;User ID=sa;Password=geheim",
                doc.SelectSingleNode("/configuration/connectionStrings/add").Attributes["connectionString"].Value);
        }

        [Fact]
        public void WithoutMatchingEntryExitsWithZeroAndLeavesTheFile()
        {
            string dir = PrepareFolder("anderer.Eintrag");
            string before = File.ReadAllText(dir + "myAccomodation.exe.config");
            Assert.Equal(0, Run(dir));
            // Compares the full text, so any rewrite of the file, even a reformat, fails the test.
            Assert.Equal(before, File.ReadAllText(dir + "myAccomodation.exe.config"));
        }
    }
}
