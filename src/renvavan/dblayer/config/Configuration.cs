using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using System.Data.SqlClient;


/* 
Questa classe è di tipo Singleton e il costruttore inizializza la Hashtable delle connessioni a seconda del file di configurazione DBConfigXML
i creazione dei metodi di connessione farò un get senza usare il riferimento al singleton ma solo verificando che il file è nullo, nel caso non lo istanzio. 
 */

namespace renvavan.dblayer.config
{
    /// <summary>
    /// Static cache of settings and open connections, keyed by the IdConfig of each entry in the
    /// XML file. Every getter and test method builds the private instance on first use, which fills
    /// these dictionaries.
    /// </summary>
    public class Configuration
    {
        private static Dictionary<string, string> conn_strings = new Dictionary<string, string>();
        private static Dictionary<string, DBConfiguration> dbConfigs = new Dictionary<string, DBConfiguration>();
        private static Dictionary<string, TypeOfDB> typeOfDb = new Dictionary<string, TypeOfDB>();
        private static Dictionary<string, IDbConnection> connections = new Dictionary<string, IDbConnection>();

        private static Configuration conf = null;

        /// <summary>
        /// Dictionary.Add throws on a duplicate IdConfig. The exception is swallowed, so loading
        /// stops there and keeps only the entries read before it.
        /// </summary>
        private Configuration()
        {
            try
            {
                /* recupero i DBConfiguration dal file XML
                 * import delle stringhe di connessione e delle configurazioni dei DB all'avvio
                 *  */
                DBConfigCollection confs = new DBConfigCollection();

                List<DBConfiguration> lista = confs.getDBConfigurations();
                foreach (DBConfiguration DBC in lista)
                {
                    // carico le stringe di connessione
                    conn_strings.Add(DBC.IdConfig, confs.getStringConfigForDB(DBC.IdConfig));
                    // carico le istanze dei DBConfig
                    dbConfigs.Add(DBC.IdConfig, DBC);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the XML and empties the caches. Later getConnection calls open new connections;
        /// the old ones are only dropped from the dictionary, not closed here. If an Add throws
        /// midway, conn_strings and dbConfigs stay partly filled and typeOfDb and connections keep
        /// their old contents.
        /// </summary>
        public static void refreshAll()
        {
            try
            {
                DBConfigCollection confs = new DBConfigCollection();

                List<DBConfiguration> lista = confs.getDBConfigurations();
                conn_strings.Clear();
                dbConfigs.Clear();
                foreach (DBConfiguration DBC in lista)
                {
                    // carico le stringe di connessione
                    conn_strings.Add(DBC.IdConfig, confs.getStringConfigForDB(DBC.IdConfig));
                    // carico le istanze dei DBConfig
                    dbConfigs.Add(DBC.IdConfig, DBC);
                }


                typeOfDb.Clear();
                connections.Clear();
            }
            catch (Exception)
            {
 
            }
        }
       

        /// <summary>
        /// Returns null when the id is not in the file.
        /// </summary>
        public static DBConfiguration getDBConfiguration(string idConnection)
        {
            DBConfiguration DBC = null;
                if (conf == null)
                { conf = new Configuration(); }
                if (dbConfigs.ContainsKey(idConnection))
                {
                    dbConfigs.TryGetValue(idConnection, out DBC);
                }
            return DBC;
        }


        public static TypeOfDB getTypeOfDB(string idDB)
        {
            TypeOfDB type = TypeOfDB.Unassigned;
                if (conf == null)
                { conf = new Configuration(); }
                if (typeOfDb.ContainsKey(idDB))
                {
                    typeOfDb.TryGetValue(idDB, out type);
                }
            return type;
        }


        /* in questo metodo ritorno la stringa di connessione */
        public static string getConnectionString(string dbName)
        {

            string result = null;
                if (conf == null)
                { conf = new Configuration(); }
                if (conn_strings.ContainsKey(dbName))
                {
                    conn_strings.TryGetValue(dbName, out result);
                }
            
            return result;
        }

        /* istanzio e apro una connessione MySql, in caso di errore ritorno null */
        public static IDbConnection testConnection(DBConfiguration dbc)
        {
                if (conf == null)
                { conf = new Configuration(); }

                IDbConnection dbConn = null;

                try {
                    // Inside the try, so a null dbc (an id not in the file) returns null.
                    string conn_string = "Database = " + dbc.DBName + "; Data Source = " + dbc.DBServer + "; Port = " + dbc.Port + "; User Id = " + dbc.DBUser + "; Password = " + dbc.DBPassword + "; Connection Timeout = 60";
                    dbConn = new MySqlConnection();
                    dbConn.ConnectionString = conn_string;
                    dbConn.Open();
                    return dbConn;
                }
                catch (Exception)
                {
                    return null;
                }
        }

        /* istanzio e apro una connessione MySql, in caso di errore ritorno null */
        public static IDbConnection testConnection(DBConfiguration dbc, bool noDB)
        {
            if (conf == null)
            { conf = new Configuration(); }

            IDbConnection dbConn = null;

            try
            {
                // noDB leaves the database out, to connect to the server alone.
                string conn_string = (noDB ? "" : "Database = " + dbc.DBName + "; ") + "Data Source = " + dbc.DBServer + "; Port = " + dbc.Port + "; User Id = " + dbc.DBUser + "; Password = " + dbc.DBPassword + "; Connection Timeout = 60";
                dbConn = new MySqlConnection();
                dbConn.ConnectionString = conn_string;
                dbConn.Open();
                return dbConn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /* questo metodo serve per stabilire la connessione, dato l'id della connessione che è 
         * registrata all'interno del file XML */
        public static IDbConnection testConnection(string idConnection)
        {
            if (conf == null)
            { conf = new Configuration(); }

            return testConnection(getDBConfiguration(idConnection));
        }

        /* questo metodo serve per stabilire la connessione, dato l'id della connessione che è 
         * registrata all'interno del file XML */
        public static IDbConnection testConnection(string idConnection, bool noDB)
        {
            if (conf == null)
            { conf = new Configuration(); }

            return testConnection(getDBConfiguration(idConnection), noDB);
        }


        /* in base al tipo di DB, istanzio la classe di connessione opportuna 
           ritorno IDbConnection così da poter ritornare ogni tipo di connessione */
        public static IDbConnection getConnection(string dbname)
        {
            try
            {
                if (conf == null)
                { conf = new Configuration();  }
                if (dbConfigs.ContainsKey(dbname))
                {
                    DBConfiguration dbConf = null;
                    dbConfigs.TryGetValue(dbname, out dbConf);

                    // connessione a db Access
                    if(dbConf.DBType.Equals(TypeOfDB.MSAccess))
                    {
                        IDbConnection connC;
                        if (connections.ContainsKey(dbname))
                        {
                             connC = null;
                            connections.TryGetValue(dbname, out connC);
                            // The cache is shared with getOleDBConnection and getIDBConnection. A
                            // different connection type stored under this id makes the cast throw,
                            // and the catch turns that into null.
                            return (OleDbConnection)connC;
                        }
                        else
                        {
                            OleDbConnection dbConn = new OleDbConnection();
                            dbConn.ConnectionString = getConnectionString(dbname);
                            dbConn.Open();

                            connections.Add(dbname, dbConn);

                            return dbConn;
                        }
                    }
                    // connessione a db MySQL
                    else
                    {
                        if (dbConf.DBType.Equals(TypeOfDB.MySql))
                        {
                            IDbConnection connC;
                            if (connections.ContainsKey(dbname))
                            {
                                connC = null;
                                connections.TryGetValue(dbname, out connC);
                                return (MySqlConnection)connC;
                            }
                            else
                            {
                                MySqlConnection dbConn = new MySqlConnection();
                                dbConn.ConnectionString = getConnectionString(dbname);
                                dbConn.Open();

                                connections.Add(dbname, dbConn);

                                return dbConn;
                            }

                        }
                        else
                        {
                        //connessione a db SQLServer
                            if (dbConf.DBType.Equals(TypeOfDB.MSSQL))
                            {
                                IDbConnection connC;
                                if (connections.ContainsKey(dbname))
                                {
                                    connC = null;
                                    connections.TryGetValue(dbname, out connC);
                                    return (SqlConnection)connC;
                                }
                                else
                                {
                                    SqlConnection dbConn = new SqlConnection();
                                    dbConn.ConnectionString = getConnectionString(dbname);
                                    dbConn.Open();
                                    connections.Add(dbname, dbConn);
                                    return dbConn;
                                }
                            }
                            else
                            // connessione a db Foxpro VFP
                                if (dbConf.DBType.Equals(TypeOfDB.FoxPro))
                            {
                                IDbConnection connC;
                                if (connections.ContainsKey(dbname))
                                {
                                    connC = null;
                                    connections.TryGetValue(dbname, out connC);
                                    return (OleDbConnection)connC;
                                }
                                else
                                {
                                    OleDbConnection dbConn = new OleDbConnection();
                                    dbConn.ConnectionString = getConnectionString(dbname);
                                    dbConn.Open();
                                    connections.Add(dbname, dbConn);
                                    return dbConn;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }


        /* in base al tipo di DB, istanzio la classe di connessione opportuna
         * per evitare di dover fare il casting, ritorna direttamente una OleDBConnection 
         * NON USARE CON DB OTHERS */
        public static OleDbConnection getOleDBConnection(string dbname)
        {
            try
            {
                IDbConnection connC;

                if (connections.ContainsKey(dbname))
                {
                    connC = null;
                    connections.TryGetValue(dbname, out connC);
                    return (OleDbConnection)connC;
                }
                else
                {
                    OleDbConnection dbConn = new OleDbConnection();
                    dbConn.ConnectionString = getConnectionString(dbname);
                    dbConn.Open();

                    connections.Add(dbname, dbConn);

                    return dbConn;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error conecting to db: " + dbname);
                Console.WriteLine(e.Message);
                return null;
            }

        }



        /// <summary>
        /// The id is lower-cased before lookup, so "Main" is looked up as "main". An entry whose
        /// IdConfig contains capitals is never found here, although getConnection finds it. A null
        /// dbname throws before the try.
        /// </summary>
        public static MySqlConnection getIDBConnection(string dbname)
        {
            dbname = dbname.ToLower();
            try
            {
               
                IDbConnection connC;

                if (connections.ContainsKey(dbname))
                {
                    connC = null;
                    connections.TryGetValue(dbname, out connC);
                    return (MySqlConnection)connC;
                }
                else
                {
                    MySqlConnection dbConn = new MySqlConnection();
                    dbConn.ConnectionString = getConnectionString(dbname);
                    dbConn.Open();
                    connections.Add(dbname, dbConn);

                    return dbConn;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error conecting to db: " + dbname);
                Console.WriteLine(e.Message);
                return null;
            }

        }

    }
}
