using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using renvavan.dblayer.config;

namespace Backup
{
    public static class Utility
    {
        /// <summary>
        /// One row a schema of the server, in the column "database".
        /// </summary>
        public static DataTable getDatabases(MySqlConnection conn)
        {
            DataTable dt = new DataTable();
            new MySqlDataAdapter("SELECT SCHEMA_NAME AS `database` FROM information_schema.SCHEMATA ORDER BY SCHEMA_NAME", conn).Fill(dt);
            return dt;
        }

        /// <summary>
        /// Grants the login all privileges on the schema. A null connection does nothing, and a
        /// grant the server refuses is ignored.
        /// </summary>
        public static void setGrantOnDbForUser(MySqlConnection conn, string user, string db)
        {
            if (conn == null) return;
            try
            {
                MySqlCommand cmd = new MySqlCommand("GRANT ALL PRIVILEGES ON `" + db.Replace("`", "``") + "`.* TO @user", conn);
                cmd.Parameters.AddWithValue("@user", user);
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException) { }
        }

        /// <summary>
        /// Reads the DBConfigXML.xml file, one DBConfiguration an entry.
        /// </summary>
        public static List<DBConfiguration> deserializeList(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return (List<DBConfiguration>)new XmlSerializer(typeof(List<DBConfiguration>)).Deserialize(reader);
            }
        }

        public static void serializeList(List<DBConfiguration> list, string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                new XmlSerializer(typeof(List<DBConfiguration>)).Serialize(writer, list);
            }
        }
    }
}
