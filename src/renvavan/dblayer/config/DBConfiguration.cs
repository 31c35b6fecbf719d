/*
 * Holds one database entry as a plain serializable object. DBConfigCollection reads a list of
 * these from the XML file, and Configuration and getStringConfigForDB build provider connection
 * strings from its fields. Every field starts with a non-null value, so a freshly created instance
 * never feeds null into that string concatenation.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using renvavan.fpgest.tools.restoredb;


namespace renvavan.dblayer.config
{
    [Serializable]
    public class DBConfiguration
    {
        private string _idConfig = "";
        private TypeOfDB _DBType = TypeOfDB.Unassigned;
        private string _DBName = "";
        private string _DBServer = "";
        /// <summary>
        /// Defaults to 3306, the standard MySQL port. The MSSQL builder also appends the port after
        /// a comma, so an MSSQL entry left at the default points at port 3306.
        /// </summary>
        private string _Port = "3306";
        private string _DBUser = "";
        private string _DBPassword = "";
        private string dbNameSpace = "";
        /// <summary>
        /// Starts false, and getStringConfigForDB returns an empty string for an inactive entry of
        /// any type.
        /// </summary>
        private bool active = false;


        public string IdConfig
        {
            get { return _idConfig; }
            set { _idConfig = value; }
        }

        public TypeOfDB DBType
        {
            get { return _DBType; }
            set { _DBType = value; }
        }

        public string DBName
        {
            get { return _DBName; }
            set { _DBName = value; }
        }

        public string DBServer
        {
            get { return _DBServer; }
            set { _DBServer = value; }
        }

        public string Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        public string DBUser
        {
            get { return _DBUser; }
            set { _DBUser = value; }
        }

        public string DBPassword
        {
            get { return _DBPassword; }
            set { _DBPassword = value; }
        }

        public string DbNameSpace
        {
            get { return dbNameSpace; }
            set { dbNameSpace = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public DBConfiguration() { }
    }

}
