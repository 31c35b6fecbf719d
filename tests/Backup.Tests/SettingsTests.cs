/*
 * Tests the main application's configuration and settings classes that the forms read. These are
 * DBConfigCollection on a given file, Configuration.testConnection, the XML settings files of
 * FileRegistrySettingsCollection and the per-company registry keys of RegistryApplicationSettings.
 * The current company name is reset and the copied registry branches are deleted in finally
 * blocks.
 */
using System.IO;
using System.Linq;
using Microsoft.Win32;
using renvavan.dblayer.config;
using renvavan.fpgest.global.settings;
using Xunit;

namespace Backup.Tests
{
    /// <summary>
    /// The main application's DB configuration and settings store, that the forms read.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void DBConfigCollection_FromAFile_SavesToThatFile()
        {
            Run.InstallConfiguration("bktest_src");
            string defaultFile = Path.Combine(Run.Folder("conf"), "DBConfigXML.xml");
            // Content of the default file, to prove that saving to another path leaves it
            // unchanged.
            string before = File.ReadAllText(defaultFile);
            string file = Path.Combine(Run.Clean(Path.Combine(Path.GetTempPath(), "bktest_conf")), "DBConfigXML.xml");

            // Adding to a collection built on a path writes that file.
            new DBConfigCollection(file).addDBConfigToFile(new DBConfiguration { IdConfig = "altro", DBType = TypeOfDB.MySql, Active = true });

            // A new collection on the same path reads back exactly the one entry saved.
            Assert.Equal("altro", new DBConfigCollection(file).Confs.Single().IdConfig);
            Assert.Equal(before, File.ReadAllText(defaultFile));
        }

        [Fact]
        public void Configuration_TestConnection_UnknownIdGivesNull_NoDBConnectsWithoutTheDatabase()
        {
            Db.Drop("bktest_nodb");
            // The installed configuration points at a schema that was just dropped.
            Run.InstallConfiguration("bktest_nodb");
            Configuration.refreshAll();

            Assert.Null(Configuration.testConnection("nessuno"));
            // An unknown id gives null. So does the known id while its schema is missing, unless
            // true is passed, which connects without the database.
            Assert.Null(Configuration.testConnection("fpgestdb"));
            var conn = Configuration.testConnection("fpgestdb", true);
            Assert.NotNull(conn);
            conn.Close();
        }

        [Fact]
        public void SettingsFile_NameWithSpacesFindsTheFile_UnreadableFileIsKeptAndReleased()
        {
            new FileRegistrySettingsCollection().SetRegistryValue("bktestapp", "Generale", "Chiave", "valore");
            // The lookup trims and ignores case: " BkTestApp " finds the file written as
            // "bktestapp".
            Assert.Equal("valore", new FileRegistrySettingsCollection().GetSpecificFileRegistrySettings(" BkTestApp ").GetRegistryValue("Generale", "Chiave", "", false));

            string broken = Path.Combine(FileRegistrySettingsCollection.DirectoryConfiguration, "bktestbrokensettings.xml");
            // A truncated XML document that cannot be read.
            File.WriteAllText(broken, "<FileRegistrySettings><KeyValues>");
            new FileRegistrySettingsCollection().SetRegistryValue("bktestbroken", "Generale", "Chiave", "valore");
            // Setting a value must leave the unreadable file as it was.
            Assert.Equal("<FileRegistrySettings><KeyValues>", File.ReadAllText(broken));
            // Throws while the failed read still holds the file open.
            File.WriteAllText(broken, "");
        }

        [Fact]
        public void CompanySettings_FlagIsReadWhereItIsWritten_BranchIsCopiedFromTheNamedCompany()
        {
            // Company branches are this HKCU path followed by "_" and the company name, as the
            // keys below use.
            string root = RegistryApplicationSettings._subKeyName + RegistryApplicationSettings._regkeyapp;
            RegistryApplicationSettings.ImpostaNomeAziendaCorrente = "bktest";
            try
            {
                // Writing true and then false, each read back, shows the flag is read from the
                // same key it is written to.
                RegistryApplicationSettings.ImpegniMagazzinoVisualizzaLogState = true;
                Assert.True(RegistryApplicationSettings.ImpegniMagazzinoVisualizzaLogState);
                RegistryApplicationSettings.ImpegniMagazzinoVisualizzaLogState = false;
                Assert.False(RegistryApplicationSettings.ImpegniMagazzinoVisualizzaLogState);
            }
            finally
            {
                // Resets the current company even if an assertion failed.
                RegistryApplicationSettings.ImpostaNomeAziendaCorrente = "";
            }

            // Removes any B branch first, so the value checked can only come from the copy. With
            // false, a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(root + "_bktestB", false);
            using (RegistryKey source = Registry.CurrentUser.CreateSubKey(root + "_bktestA"))
            {
                source.SetValue("Valore", "1");
                using (RegistryKey group = source.CreateSubKey("Generale"))
                    group.SetValue("Altro", "2");
            }
            try
            {
                // Copies the A branch, its Generale subkey included, to B.
                RegistryApplicationSettings.DuplicaValoriRegistroMultiazienda("bktestA", "bktestB");
                using (RegistryKey copy = Registry.CurrentUser.OpenSubKey(root + "_bktestB\\Generale"))
                    Assert.Equal("2", copy.GetValue("Altro"));
            }
            finally
            {
                // Both branches are deleted even when the copy check fails.
                Registry.CurrentUser.DeleteSubKeyTree(root + "_bktestA", false);
                Registry.CurrentUser.DeleteSubKeyTree(root + "_bktestB", false);
            }
        }
    }
}
