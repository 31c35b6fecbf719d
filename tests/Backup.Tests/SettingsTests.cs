using System.IO;
using System.Linq;
using renvavan.dblayer.config;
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
            string before = File.ReadAllText(defaultFile);
            string file = Path.Combine(Run.Clean(Path.Combine(Path.GetTempPath(), "bktest_conf")), "DBConfigXML.xml");

            new DBConfigCollection(file).addDBConfigToFile(new DBConfiguration { IdConfig = "altro", DBType = TypeOfDB.MySql, Active = true });

            Assert.Equal("altro", new DBConfigCollection(file).Confs.Single().IdConfig);
            Assert.Equal(before, File.ReadAllText(defaultFile));
        }

        [Fact]
        public void Configuration_TestConnection_UnknownIdGivesNull_NoDBConnectsWithoutTheDatabase()
        {
            Db.Drop("bktest_nodb");
            Run.InstallConfiguration("bktest_nodb");
            Configuration.refreshAll();

            Assert.Null(Configuration.testConnection("nessuno"));
            Assert.Null(Configuration.testConnection("fpgestdb"));
            var conn = Configuration.testConnection("fpgestdb", true);
            Assert.NotNull(conn);
            conn.Close();
        }
    }
}
