using System;
using System.Collections.Generic;
using renvavan.fpgest.tools.restoredb;
using System.Windows.Forms;

namespace renvavan.dblayer.config
{
    /// <summary>
    /// Entries read from conf\DBConfigXML.xml under the startup folder. A missing or unreadable
    /// file, or a null result, gives an empty list, so confs is non-null after either constructor.
    /// </summary>
    public class DBConfigCollection
    {
        private List<DBConfiguration> confs = null;
        protected string pathFileConfig = Application.StartupPath + "\\conf\\DBConfigXML.xml";

        public List<DBConfiguration> Confs
        {
            get { return confs; }
            set { confs = value; }
        }

        public DBConfigCollection()
        {
            try
            {
                confs = Backup.Utility.deserializeList(pathFileConfig);
                if (confs == null)
                {
                    confs = new List<DBConfiguration>();
                }
            }
            catch (Exception)
            {
                confs = new List<DBConfiguration>();
            }
        }

        /* come il costruttore senza parametri, ma il percorso al file me lo ricevo come parametro */
        public DBConfigCollection(string specificFileToDeserialize)
        {
            // Changes are saved back to the file that was read.
            pathFileConfig = specificFileToDeserialize;
            try
            {
                confs = Backup.Utility.deserializeList(specificFileToDeserialize);
                if (confs == null)
                {
                    confs = new List<DBConfiguration>();
                }
            }
            catch (Exception)
            {
                confs = new List<DBConfiguration>();
            }
        }


        public List<DBConfiguration> getDBConfigurations()
        {
            return confs;
        }


        /* controlla il dbtype e se il dbid passato come parametro corrisponde ad un database
         * in tal caso ritorna il tipoDB, altrimenti ritorna unassigned */
        public TypeOfDB getTypeOfDB(string dbID)
        {
            TypeOfDB type = TypeOfDB.Unassigned;
            foreach (DBConfiguration DBC in confs)
            {
                if (DBC.IdConfig.Equals(dbID))
                {
                    type = DBC.DBType;
                }
            }

            return type;
        }

        /// <summary>
        /// An unknown id gives "".
        /// </summary>
        public string getDbNameSpace(string dbID)
        {
            string nameSpace = "";
            foreach (DBConfiguration DBC in confs)
            {
                if (DBC.IdConfig.Equals(dbID))
                {
                    nameSpace = DBC.DbNameSpace;
                }
            }

            return nameSpace;
        }

        /// <summary>
        /// An unknown id gives false.
        /// </summary>
        public bool isActive(string dbID)
        {
            bool isactive = false;
            foreach (DBConfiguration DBC in confs)
            {
                if (DBC.IdConfig.Equals(dbID))
                {
                    isactive = DBC.Active;
                }
            }

            return isactive;
        }



        /// <summary>
        /// The file is rewritten only when a matching entry was found and removed.
        /// </summary>
        public void removeDBconfig(DBConfiguration dbconfToRem)
        {
            DBConfiguration dbConfigurazioneDaRim = null;
            foreach (DBConfiguration DBC in confs)
            {
                if (DBC.IdConfig.Equals(dbconfToRem.IdConfig))
                {
                    dbConfigurazioneDaRim = DBC;
                }
            }
            if (dbConfigurazioneDaRim != null)
            {
                confs.Remove(dbConfigurazioneDaRim);
                Backup.Utility.serializeList(confs, pathFileConfig);
            }
        }

        /// <summary>
        /// The replacement is appended, so the modified entry moves to the end of the list and of
        /// the saved file. An unknown id adds nothing and saves nothing.
        /// </summary>
        public void modifyDBConfig(DBConfiguration dbconfToMod)
        {
            DBConfiguration oldDBC = null;
            foreach (DBConfiguration DBC in confs)
            {
                if (DBC.IdConfig.Equals(dbconfToMod.IdConfig))
                {
                    oldDBC = DBC;
                }
            }
            if (oldDBC != null)
            {
                confs.Remove(oldDBC);
                confs.Add(dbconfToMod);
                Backup.Utility.serializeList(confs, pathFileConfig);
            }
        }

        public void addDBConfigToFile(DBConfiguration dbconf)
        {
            // mi assicuro che non sia già presente un DBC con lo stesso id,se presente lo elimino
            DBConfiguration oldDBC = null;
            foreach (DBConfiguration dbc in confs)
            {
                if (dbc.IdConfig.Equals(dbconf.IdConfig))
                {
                    oldDBC = dbc;
                }
            }
            if (oldDBC != null)
            {
                confs.Remove(oldDBC);
            }

            // conto quanti elementi ci sono prima e dopo 
            int countBefore = confs.Count;
            // se non ci sono elementi nella lista
            if (countBefore == 0)
            {
                confs.Add(dbconf);
                Backup.Utility.serializeList(confs, pathFileConfig);
            }
            // se ci sono elementi nella lista
            else
            {
                DBConfiguration newDBC = null;
                // verifico che non sia già presente un elemento con lo stesso id di dbconf
                foreach (DBConfiguration dbc in confs)
                {
                    if (!dbc.IdConfig.Equals(dbconf.IdConfig))
                    {
                        newDBC = dbconf;
                    }
                }

                // se non c'è aggiungo alla lista
                if (newDBC != null)
                {
                    confs.Add(newDBC);
                }

                // controllo se è stato aggiunto un elemento ulteriore alla lista
                if (confs.Count > countBefore)
                {
                    Backup.Utility.serializeList(confs, pathFileConfig);
                }
            }
        }



        /// <summary>
        /// Returns "" for an unknown id, an inactive entry, or an Unassigned type. For Access and
        /// FoxPro, DBServer is the OLE DB provider and DBName the data source.
        /// </summary>
        public string getStringConfigForDB(string dbID)
        {
            string connstr = "";

            DBConfiguration dbConf = null;
            foreach (DBConfiguration DBC in confs)
            {
                if (DBC.IdConfig.Equals(dbID))
                {
                    dbConf = DBC;
                }
            }
            if (dbConf != null)
            {
                if (dbConf.DBType == TypeOfDB.MySql)
                {
                    if (dbConf.Active)
                    {
                        // No Database key, so this connection has no default schema;
                        // testConnection adds one.
                        connstr = "Data Source = " + dbConf.DBServer + "; Port = " + dbConf.Port + "; User Id = " + dbConf.DBUser + "; Password = " + dbConf.DBPassword + "; Connection Timeout = 60";
                    }
                }

                if (dbConf.DBType == TypeOfDB.MSAccess)
                {
                    if (dbConf.Active)
                    {
                        connstr = "Provider = " + dbConf.DBServer + "; Data Source = " + dbConf.DBName + ";Persist Security Info=False;Jet OLEDB:Database Password= " + dbConf.DBPassword;
                    }
                }

                if (dbConf.DBType == TypeOfDB.MSSQL)
                {
                    if (dbConf.Active)
                    {
                        // SQL Server takes the port after a comma. Example: DBServer "srv" with
                        // Port "1433" gives "Data Source=srv,1433".
                        connstr = "Data Source=" + dbConf.DBServer + "," + dbConf.Port + "; Initial Catalog=" + dbConf.DBName + "; User Id=" + dbConf.DBUser + "; Password=" + dbConf.DBPassword + ";";
                    }
                }

                if (dbConf.DBType == TypeOfDB.FoxPro)
                {
                    if (dbConf.Active)
                    {
                        connstr = "Provider = " + dbConf.DBServer + "; Data Source = " + dbConf.DBName + "; Collating Sequence=machine;";
                    }
                }

            }

            return connstr;
        }
    }
}
