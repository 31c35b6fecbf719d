/*
 * Keeps per-application settings as XML files in one shared directory and reads and writes them
 * like a small registry of named keys that hold named string values. The outer collection caches
 * one FileRegistrySettings per application name, lowercased and trimmed. On a cache miss it loads
 * <name>settings.xml through Deserialize, then hands each get, set or delete to that object. Each
 * FileRegistrySettings remembers the path it was loaded from and rewrites the whole file after
 * every change, so the file follows the in-memory copy. Keys and values match by name, ignoring
 * case and surrounding spaces.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace renvavan.fpgest.global.settings
{
    public class FileRegistrySettingsCollection
    {
        /// <summary>
        /// Cache of loaded settings by normalized application name. An application whose file could
        /// not be read is never added, so its file is read again on the next call.
        /// </summary>
        private Dictionary<string, FileRegistrySettings> collectionSet = new Dictionary<string, FileRegistrySettings>();
        /// <summary>
        /// Shared by all instances and changed through DirectoryConfiguration. If windir is unset,
        /// the null concatenates as an empty string, and the path becomes \FPGSettings on the
        /// current drive.
        /// </summary>
        private static string _dirConf = Environment.GetEnvironmentVariable("windir") + "\\FPGSettings";

        /// <summary>
        /// Exposes the cache itself, not a copy. Entries added here need lowercase, trimmed keys,
        /// or the methods below, which normalize the name before lookup, will not find them.
        /// </summary>
        public Dictionary<string, FileRegistrySettingsCollection.FileRegistrySettings> SettingsCollectionSet
        {
            get { return collectionSet; }
            set { collectionSet = value; }
        }

        /// <summary>
        /// Renvoie les informations de l'applications sous forme de FileRegistrySettings
        /// </summary>
        public FileRegistrySettingsCollection.FileRegistrySettings GetSpecificFileRegistrySettings(string AppName)
        {
            // The file name is made from the same normalized name as the cache key.
            AppName = AppName.ToLower().Trim();
            if (collectionSet.ContainsKey(AppName))
            {
                return collectionSet[AppName];
            }
            else
            {
                // A missing file is created empty and returned. An unreadable one gives null,
                // which is returned without caching so that a later call tries the file again.
                FileRegistrySettings fileRegistrySettings = FileRegistrySettings.Deserialize(_dirConf + "\\" + AppName + "settings.xml");
                if (fileRegistrySettings != null)
                {
                    collectionSet.Add(AppName, fileRegistrySettings);
                }
                return fileRegistrySettings;
            }
        }

        public List<string> GetConfigurationFileKey()
        {
            List<string> li = new List<string>();
            try
            {
                // Only files directly in the directory are listed. A missing or inaccessible
                // directory throws, and the empty catch below turns that into an empty list.
                string[] l = Directory.GetFiles(_dirConf, "*settings.xml");
                foreach (string s in l)
                {
                    // The whole path is lowercased and the suffix removed before the file name is
                    // taken, e.g. ...\FPGSettings\MyAppsettings.xml becomes myapp. That is the
                    // same normalized name the other methods use as a cache key.
                    li.Add(Path.GetFileName(s.ToLower().Replace("settings.xml".ToLower(),"")));
                }
            }
            catch (Exception)
            {
            }
            return li;
        }

        public void Refresh()
        {
            #region "Variable du refresh"
            // Keys are copied first because the dictionary is replaced below and its old contents
            // are discarded.
            List<string> lkeysCollection = new List<string>();
            foreach (string key in collectionSet.Keys)
            {
                lkeysCollection.Add(key);
            }
            // Every cached application is reloaded from disk. Objects obtained earlier through
            // GetSpecificFileRegistrySettings are no longer the cached ones. An application whose
            // file can no longer be read drops out of the cache, and one whose file was deleted
            // comes back empty with a new empty file.
            collectionSet = new Dictionary<string, FileRegistrySettings>();
            for (int i = 0; i < lkeysCollection.Count; i++)
            {
                FileRegistrySettings fileReg = FileRegistrySettings.Deserialize(_dirConf + "\\" + lkeysCollection[i] + "settings.xml");
                if (fileReg != null)
                {
                    collectionSet.Add(lkeysCollection[i], fileReg);
                }
            }
            #endregion
        }

        /// <summary>
        /// Nom du répertoire des paramètres des contrôles
        /// </summary>
        public static string ControlsSettingsDirectory
        {
            get
            {
                // The getter creates the folder on first access. Unlike
                // CreateControlSettingsFolder, it lets a failure to create the folder reach the
                // caller.
                if (!Directory.Exists(_dirConf + "\\ControlSettings"))
                {
                    Directory.CreateDirectory(_dirConf + "\\ControlSettings");
                }
                return _dirConf + "\\ControlSettings";
            }
        }

        /// <summary>
        /// Nom du répertoire des fichier de configuration
        /// </summary>
        public static string DirectoryConfiguration
        {
            get { return _dirConf; }
            // Only loads made after the change use the new directory. Entries already cached keep
            // saving to the path they were loaded from.
            set { _dirConf = value; }
        }

        /// <summary>
        /// Créer le répertoire des paramètres des contrôles
        /// </summary>
        public static void CreateControlSettingsFolder()
        {
            try
            {
                if (!Directory.Exists(_dirConf + "\\ControlSettings"))
                {
                    Directory.CreateDirectory(_dirConf + "\\ControlSettings");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Supprime tous les sous fichiers du répertoire des paramètres des contrôles
        /// </summary>
        public static void CleanControlSettingsFolder()
        {
            try
            {
                // Reading ControlsSettingsDirectory already creates the folder, so this check
                // normally passes. A failure inside that getter is swallowed by the outer catch.
                if (Directory.Exists(ControlsSettingsDirectory))
                {
                    // Only files at the top level are removed. Subfolders and their contents stay.
                    string[] filesName = Directory.GetFiles(ControlsSettingsDirectory, "*.*");
                    foreach (string file in filesName)
                    {
                        // Each delete has its own catch, so one locked or read-only file does not
                        // stop the rest from being removed.
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Retourne la valeur de la clef demandée
        /// </summary>
        public string GetRegistryValue(string AppName, string key, string ValueName, string defaultValue, bool createIfNotExist)
        {
            AppName = AppName.ToLower().Trim();
            // The default comes back whenever the file cannot be read or any step throws, so a
            // caller cannot tell a stored value from the fallback.
            string returnVal = defaultValue;
            try
            {
                if (collectionSet.ContainsKey(AppName))
                {
                    returnVal = collectionSet[AppName].GetRegistryValue(key, ValueName, defaultValue, createIfNotExist);
                }
                else
                {
                    // On a miss the file is loaded, cached and then queried. With
                    // createIfNotExist, the missing value is written into the freshly loaded file
                    // before the default is returned.
                    FileRegistrySettings fileRegistrySettings = FileRegistrySettings.Deserialize(_dirConf + "\\" + AppName + "settings.xml");
                    if (fileRegistrySettings != null)
                    {
                        collectionSet.Add(AppName, fileRegistrySettings);
                        returnVal = fileRegistrySettings.GetRegistryValue(key, ValueName, defaultValue, createIfNotExist);
                    }
                }
                
            }
            catch (Exception)
            {
            }
            return returnVal;
        }

        public void SetRegistryValue(string AppName, string key, string ValueName, string Value)
        {
            AppName = AppName.ToLower().Trim();
            // If the file cannot be read, Deserialize gives null, the new value is dropped without
            // any error and nothing is cached.
            if (collectionSet.ContainsKey(AppName))
            {
                collectionSet[AppName].SetRegistryValue(key, ValueName, Value);
            }
            else
            {
                FileRegistrySettings fileRegistrySettings = FileRegistrySettings.Deserialize(_dirConf + "\\" + AppName + "settings.xml");
                if (fileRegistrySettings != null)
                {
                    fileRegistrySettings.SetRegistryValue(key, ValueName, Value);
                    collectionSet.Add(AppName, fileRegistrySettings);
                }
            }
        }

        /// <summary>
        /// Supprimer une clef
        /// </summary>
        public void DeleteKey(string AppName, string KeyName)
        {
            AppName = AppName.ToLower().Trim();
            if (collectionSet.ContainsKey(AppName))
            {
                collectionSet[AppName].DeleteKey(KeyName);
            }
            else
            {
                // The file is loaded only to change it. The changed object is then cached, as in
                // the other methods.
                FileRegistrySettings fileRegistrySettings = FileRegistrySettings.Deserialize(_dirConf + "\\" + AppName + "settings.xml");
                if (fileRegistrySettings != null)
                {
                    fileRegistrySettings.DeleteKey(KeyName);
                    collectionSet.Add(AppName, fileRegistrySettings);
                }
            }
        }

        /// <summary>
        /// Supprimer une Sous clef
        /// </summary>
        public void DeleteSubKey(string AppName, string KeyName, string SubKeyName)
        {
            AppName = AppName.ToLower().Trim();
            if (collectionSet.ContainsKey(AppName))
            {
                collectionSet[AppName].DeleteSubKey(KeyName, SubKeyName);
            }
            else
            {
                FileRegistrySettings fileRegistrySettings = FileRegistrySettings.Deserialize(_dirConf + "\\" + AppName + "settings.xml");
                if (fileRegistrySettings != null)
                {
                    fileRegistrySettings.DeleteSubKey(KeyName, SubKeyName);
                    collectionSet.Add(AppName, fileRegistrySettings);
                }
            }
        }

        /// <summary>
        /// One application's settings as a list of named keys, each holding named string values. It
        /// is the root element written to and read from an application's file.
        /// </summary>
        [Serializable]
        public class FileRegistrySettings
        {
            /// <summary>
            /// Path that every change saves to, set by Serialize and Deserialize. It is not written
            /// to the XML, since XmlSerializer handles only public members.
            /// </summary>
            private string _pathFile = "";
            [XmlArray]
            [XmlArrayItem(Type = typeof(FileRegistryKey))]
            private List<FileRegistryKey> _keyvalues = new List<FileRegistryKey>();
            /// <summary>
            /// XmlSerializer reads and writes the key list through this public property.
            /// </summary>
            public List<FileRegistryKey> KeyValues
            {
                get { return _keyvalues; }
                set { _keyvalues = value; }
            }

            public string GetRegistryValue(string key, string ValueName, string defaultValue,bool createIfNotExist)
            {
                string returnVal = defaultValue;
                try
                {
                    #region "Variable du get"
                    // Names are stored uppercased and trimmed, e.g. key " Display" and value
                    // "width" become DISPLAY and WIDTH. Lookups ignore case anyway through the
                    // name-only Equals.
                    key = key.ToUpper().Trim();
                    ValueName = ValueName.ToUpper().Trim();
                    // A probe carrying only the name. Contains and IndexOf find the stored key
                    // through FileRegistryKey.Equals, which compares names alone.
                    FileRegistryKey f = new FileRegistryKey();
                    f.RegistryKeyName = key;
                    #endregion

                    if (_keyvalues.Contains(f))
                    {
                        // The probe is swapped for the stored instance so that any value added
                        // below lands in the list that gets saved.
                        f = _keyvalues[_keyvalues.IndexOf(f)];
                        #region "Variable du get --> nested"
                        // The probe carries the default so that, when createIfNotExist adds it,
                        // the default becomes the stored text.
                        FileRegistryValue fv = new FileRegistryValue(ValueName, defaultValue);
                        #endregion
                        if (f.Values.Contains(fv))
                        {
                            // The stored text is returned as is, even when empty. The default
                            // applies only when the value is absent.
                            returnVal = f.Values[f.Values.IndexOf(fv)].KeyValue;
                        }
                        else
                        {
                            // With createIfNotExist, the default is stored under the value name
                            // and the whole file is rewritten. The returned result is still the
                            // default.
                            if (createIfNotExist)
                            {
                                f.Values.Add(fv);
                                Serialize(_pathFile);
                            }
                        }
                    }
                    else
                    {
                        // An unknown key with createIfNotExist is created holding just this one
                        // value. Without the flag nothing changes and the default comes back.
                        if (createIfNotExist)
                        {
                            #region "Variable du get --> nnested"
                            FileRegistryKey fr = new FileRegistryKey();
                            fr.RegistryKeyName = key.ToUpper().Trim();
                            fr.Values.Add(new FileRegistryValue(ValueName, defaultValue));
                            #endregion

                            _keyvalues.Add(fr);
                            Serialize(_pathFile);
                        }
                    }
                        
                }
                catch (Exception)
                {

                }
                
                return returnVal;
            }

            public void SetRegistryValue(string key, string ValueName, string Value)
            {
                try
                {
                    #region "Variable du set"
                    key = key.ToUpper().Trim();
                    ValueName = ValueName.ToUpper().Trim();
                    FileRegistryKey f = new FileRegistryKey();
                    f.RegistryKeyName = key;
                    #endregion

                    if (_keyvalues.Contains(f))
                    {
                        #region "Variable du set --> nested"
                        // Replacing the probe with the stored key means the repeated IndexOf(f)
                        // calls below all find that same entry.
                        f = _keyvalues[_keyvalues.IndexOf(f)];
                        FileRegistryValue fv = new FileRegistryValue(ValueName, Value);
                        #endregion

                        if (_keyvalues[_keyvalues.IndexOf(f)].Values.Contains(fv))
                        {
                            // Only the text changes. The stored value keeps the name spelling it
                            // already had.
                            _keyvalues[_keyvalues.IndexOf(f)].Values[_keyvalues[_keyvalues.IndexOf(f)].Values.IndexOf(fv)].KeyValue = Value;
                        }
                        else
                        {
                            _keyvalues[_keyvalues.IndexOf(f)].Values.Add(new FileRegistryValue(ValueName, Value));
                        }
                        // The file is rewritten on every set, even when the new text equals the
                        // old one.
                        Serialize(_pathFile);
                    }
                    else
                    {
                        // The probe becomes the new key. It already has the normalized name, so
                        // only the value is added before it joins the list.
                        f.Values.Add(new FileRegistryValue(ValueName, Value));
                        KeyValues.Add(f);
                        Serialize(_pathFile);
                    }

                }
                catch (Exception)
                {

                } 
            }

            /// <summary>
            /// Supprimer une clef
            /// </summary>
            public void DeleteKey(string KeyName)
            {
                try
                {
                    #region "Variable de suppression de clef"
                    KeyName = KeyName.ToUpper().Trim();
                    FileRegistryKey f = new FileRegistryKey();
                    f.RegistryKeyName = KeyName;
                    #endregion

                    if (KeyValues.Contains(f))
                    {
                        // Remove uses the same name-only Equals, so it deletes the first key
                        // matching the name together with all its values.
                        KeyValues.Remove(f);
                        // Saving happens only when something was removed. An unknown key leaves
                        // the file untouched.
                        Serialize(_pathFile);
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Supprimer une sous clef
            /// </summary>
            public void DeleteSubKey(string KeyName, string SubKeyName)
            {

                try
                {
                    #region "Variable de suppression de sous clef"
                    KeyName = KeyName.ToUpper().Trim();
                    FileRegistryKey f = new FileRegistryKey();
                    f.RegistryKeyName = KeyName;
                    #endregion

                    if (KeyValues.Contains(f))
                    {
                        f = KeyValues[KeyValues.IndexOf(f)];
                        #region "Variable de suppression de sous clef --> nested"
                        FileRegistryValue fv = new FileRegistryValue();
                        // The sub key is a value inside the key, matched by name. The key itself
                        // stays even if it ends up with no values.
                        fv.KeyValueName = SubKeyName.ToUpper().Trim();
                        #endregion
                        if (f.Values.Contains(fv))
                        {
                            f.Values.Remove(fv);
                            Serialize(_pathFile);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Sauvegarde du fichier des paramètres
            /// </summary>
            public bool Serialize(string pathFile)
            {
                try
                {
                    // The folder is created first because StreamWriter does not create missing
                    // directories.
                    if (!Directory.Exists(Path.GetDirectoryName(pathFile)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(pathFile));
                    }
                    // Recording the path here makes later changes save to this file, also for an
                    // object that was built with new and saved once.
                    _pathFile = pathFile;
                    // false replaces the file content instead of appending, so each save writes
                    // the complete settings.
                    using (StreamWriter streamWriter = new StreamWriter(pathFile, false, System.Text.Encoding.UTF8))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(FileRegistrySettings));
                        xmlSerializer.Serialize(streamWriter, this);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    // Failure gives false. The change methods in this class ignore the result, so
                    // a change can stay in memory without reaching the file.
                    return false;
                }
            }

            /// <summary>
            /// Ouvrir un fichier des paramètres
            /// </summary>
            public static FileRegistrySettings Deserialize(string pathFile)
            {
                FileRegistrySettings fileRegistrySettings = new FileRegistrySettings();
                try
                {
                    // Creating the folder lets the missing-file branch below write a new file.
                    if (!Directory.Exists(Path.GetDirectoryName(pathFile)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(pathFile));
                    }
                    if (File.Exists(pathFile))
                    {
                        XmlSerializer xmlSerial =
                            new XmlSerializer(typeof(FileRegistrySettings));
                        using (StreamReader streamReader =
                            new StreamReader(pathFile))
                        {
                            fileRegistrySettings =
                                (FileRegistrySettings)xmlSerial.Deserialize(streamReader);
                        }
                    }
                    else
                    {
                        // A missing file is created with an empty key list. The first read for an
                        // unknown application therefore leaves an empty settings file behind.
                        fileRegistrySettings.Serialize(pathFile);
                    }
                }
                catch (Exception)
                {                
                    // A file with settings that cannot be read gives null, which every caller
                    // checks for, so that no save replaces it with an empty one.
                    if (File.Exists(pathFile) && new FileInfo(pathFile).Length > 0)
                        return null;
                }
                // XmlSerializer builds the object without a path, so the path must be restored
                // here after every load, and after a missing file could not be created.
                fileRegistrySettings._pathFile = pathFile;
                return fileRegistrySettings;
            }
        }

        /// <summary>
        /// A named key holding a list of values. Equality depends only on the name, which lets a
        /// new object carrying just a name act as a search probe in List lookups.
        /// </summary>
        [Serializable]
        public class FileRegistryKey : IComparer<FileRegistryKey>
        {
            private string _regkeyName = "";
            [XmlArray]
            [XmlArrayItem(Type = typeof(FileRegistryValue))]
            private List<FileRegistryValue> _values = new List<FileRegistryValue>();

            public string RegistryKeyName
            {
                get { return _regkeyName; }
                set { _regkeyName = value; }
            }

            public List<FileRegistryValue> Values
            {
                get { return _values; }
                set { _values = value; }
            }

            public override bool Equals(object obj)
            {

                // The exact type must match, so an instance of a derived class never equals one of
                // this class.
                if (obj.GetType().Equals(typeof(FileRegistryKey)))
                {
                    // Names compare after uppercasing and trimming, e.g. "display " equals
                    // "DISPLAY".
                    return _regkeyName.ToUpper().Trim().Equals(((FileRegistryKey)obj)._regkeyName.ToUpper().Trim());
                }
                else
                { 
                    return false;
                }
            }

            public override string ToString()
            {
                return RegistryKeyName;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            int IComparer<FileRegistryKey>.Compare(FileRegistryKey x, FileRegistryKey y)
            {
                // Reachable only through an IComparer<FileRegistryKey> reference. Unlike Equals,
                // it compares the raw names, case and spaces included, with the culture-aware
                // string comparison.
                return x.RegistryKeyName.CompareTo(y.RegistryKeyName);
            }
        }

        /// <summary>
        /// A named string value inside a key. Like FileRegistryKey, it equals any value with the
        /// same name, whatever text either one holds.
        /// </summary>
        [Serializable]
        public class FileRegistryValue : IComparer<FileRegistryValue>
        {
            private string _KeyValueName = "";
            private string _keyValue = "";

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to rebuild values when a file
            /// is read.
            /// </summary>
            public FileRegistryValue(){}
            public FileRegistryValue(string Name, string value) { _KeyValueName = Name; _keyValue = value; }

            public string KeyValueName
            {
                get
                {
                    return _KeyValueName;
                }
                set
                {
                    _KeyValueName = value;
                }
            }

            public string KeyValue
            {
                get
                {
                    return _keyValue;
                }
                set
                {
                    _keyValue = value;
                }
            }

            public override bool Equals(object obj)
            {

                if (obj.GetType().Equals(typeof(FileRegistryValue)))
                {
                    // Only names take part, so Contains finds a stored value even when the probe
                    // holds different text, such as a default.
                    return _KeyValueName.ToUpper().Trim().Equals(((FileRegistryValue)obj)._KeyValueName.ToUpper().Trim());
                }
                else
                {
                    return false;
                }
            }

            public override string ToString()
            {
                return KeyValueName;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            int IComparer<FileRegistryValue>.Compare(FileRegistryValue x, FileRegistryValue y)
            {
                // Compares raw names, case-sensitive and culture-aware, unlike Equals.
                return x.KeyValueName.CompareTo(y.KeyValueName);
            }
        }
    }
}
