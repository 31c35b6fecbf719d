/*
 * Keeps the application's per-user settings as named text values, each addressed by a root name, a
 * group and a key name, and exposes them as typed static properties that convert to and from
 * strings. Every property goes through the getSetting and saveSetting overload families. These all
 * end in getSetting(AppName, group, KeyName, default, create) and saveSettings, which hand the
 * work to the single FileRegistrySettingsCollection held in fileRegSys. The default root is
 * _regkeyapp, which gains a company suffix once ImpostaNomeAziendaCorrente has been set, so the
 * company name has to be set before reading settings meant to be company-specific. A second group
 * of methods bypasses fileRegSys and copies, deletes or prunes keys directly under
 * HKEY_CURRENT_USER beneath _subKeyName.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;

namespace renvavan.fpgest.global.settings
{
   /// <summary>
   /// Static class, so its state is process-wide and shared by every caller in the process: the
   /// store instance and the current company name.
   /// </summary>
   public static class RegistryApplicationSettings
    {
        /// <summary>
        /// Group names as used by the store. Every overload calls ToString on the member, so the
        /// name, not the number, reaches the store. GroupReg.Generale and the literal "Generale"
        /// therefore address the same group, and renaming a member sends its settings to a new,
        /// empty group.
        /// </summary>
        public enum GroupReg
        {
            FiltroDate = 1,
            GanttOptions = 2,
            Generale = 3,
            Path = 4,
            Ambientale = 5,
            Report = 6,
            GroupListViewItem = 7,
            ScadenzarioAttivita = 8,
            ImpostazioniPlugins = 9
        }

        /// <summary>
        /// Key names, converted with ToString just like GroupReg, so renaming a member points its
        /// property at a value that does not exist yet. The numbers themselves are never written
        /// anywhere.
        /// </summary>
        public enum KeyReg
        {
            LavDTInFi = 1,
            ScadenzAtt = 2,
            FieldListLavoriAtt = 3,
            FieldListScadenzAtt = 4,
            /// <summary>
            /// Carries the same number as FieldListScadenzAtt above, so the two names denote one
            /// enum value once compiled.
            /// </summary>
            Browser = 4,
            DescrizioneBottoni = 5,
            PannelloNavigazione = 6,
            PromemTimeInterv = 7,
            splitAttivita = 8,
            MRPSETT = 9,
            ServerPath = 10,
            startPath = 11,
            OPMAGDTINFI = 12,
            FormDocPre = 13,
            EtcXOffset = 14,
            EtcYOffset = 15,
            NCharRow = 16,
            NCharIndent = 17,
            /// <summary>
            /// Value name used by InstallationDate, so the first-installation text is stored under
            /// the name ID in Generale.
            /// </summary>
            PrntName = 18,
            BordXOff = 19,
            BordYOff = 20,
            BordDimX = 21,
            BordDimY = 22,
            DimPenBord = 23,
            MostraBordo = 24,
            NumrowForFiled = 25,
            ShowDettagli = 26,
            ShowLogoInf = 27,
            ShowLogoSup = 28,
            NomeDB = 29,
            AddAttVisualStyle = 30,
            CONSDTINFI = 31,
            ORDFORNDATAINFI = 32,
            LUOGO = 33,
            SCADPAGDTINFI = 34,
            LSTFRMOPENMODALITY = 35,
            GestMLStepper = 36,
            GestMLConfrparam = 37,
            TreeViewBackColor = 38,
            ListViewBackColor = 39,
            ListViewColumnOrderBackColor = 40,
            AnagCliForDocContabInterval = 41,
            ShowPersonalBCKGRNDImage = 42,
            PositionOfLogoOnPersonalImage = 43,
            DocListDTINFI = 44,
            ID = 45,
            BCKImageFile = 46,
            LIVEUpdatePath = 47,
            LIVEUpdateEnabledState = 48,
            LIVEUpdateLastPakageDate = 49,
            SituazioneOrdiniFiltroDate = 50,
            LastPluginSelected = 51,
            LastPluginOrdiniFornSelected = 52
        }

        /// <summary>
        /// Replacing the instance redirects every later read and write, because all overloads reach
        /// the store only through fileRegSys. Assigning null makes each later read fail inside
        /// getSetting, whose fallback save then throws a NullReferenceException to the caller.
        /// </summary>
        public static FileRegistrySettingsCollection FileRegSys
        {
            get { return RegistryApplicationSettings.fileRegSys; }
            set { RegistryApplicationSettings.fileRegSys = value; }
        }

        /// <summary>
        /// Asks whichever collection FileRegSys currently holds to refresh itself; nothing else in
        /// this class is reset.
        /// </summary>
        public static void RefreshFileRegSys()
        {
            RegistryApplicationSettings.fileRegSys.Refresh();
        }

        /// <summary>
        /// The one store instance, created when the class is first used. Every getSetting and
        /// saveSettings call goes through it.
        /// </summary>
        private static FileRegistrySettingsCollection fileRegSys = new FileRegistrySettingsCollection();

        /// <summary>
        /// Current company name; empty means the root has no suffix. Only
        /// ImpostaNomeAziendaCorrente changes it.
        /// </summary>
        private static string _aziName = "";

        /// <summary>
        /// Base application key name. It is public and writable, so changing it moves every setting
        /// that uses _regkeyapp or RegkeyApp. Members that pass the literal "FpGest2005" keep using
        /// that fixed name.
        /// </summary>
        public static string _regkeyappRoot = "FpGest2005";
        /// <summary>
        /// Root used by most settings. With _aziName empty it yields FpGest2005. After
        /// ImpostaNomeAziendaCorrente("Nord") it yields FpGest2005_Nord, so each company reads and
        /// writes its own branch.
        /// </summary>
        public static string _regkeyapp
        {
            get
            {
                // A null _aziName makes this ToString call throw, which breaks every setting that
                // uses this root until a string is assigned again.
                if (_aziName.ToString().Equals(""))
                {
                    return _regkeyappRoot;
                }
                else 
                {
                    return _regkeyappRoot + "_" + _aziName;
                }
            }
        }

        /// <summary>
        /// Parent path below HKEY_CURRENT_USER for every application branch. It ends in a backslash
        /// so that appending _regkeyapp directly gives a valid relative key path for OpenSubKey and
        /// DeleteSubKeyTree.
        /// </summary>
        public static string _subKeyName = @"SOFTWARE\VB and VBA Program Settings\";
     
        #region VARIABILI DI CONFIGURAZIONE IN ACCESSO LETTURA/SCRITTURA

        public static string TestingMode
        {
            get
            {
                // Reads Generale/TestMode with default "0". Any exception from the lookup also
                // yields "0", so the getter returns "0" rather than throwing.
                try
                {
                    return RegistryApplicationSettings.getSetting("Generale", "TestMode", "0", true).ToString();
                }
                catch (Exception)
                {
                    return "0";
                }
            }
            set
            {
                // No try here: a store failure during the write reaches the caller.
                RegistryApplicationSettings.saveSetting("Generale", "TestMode", value.ToString());
            }
        }





        public static string CADResourceShowLogFile
        {
            get
            {
                string sret = "";
                try
                {
                    // The five-argument overload makes "CADResource" the root instead of
                    // _regkeyapp. The value therefore sits outside the company branches and is the
                    // same whichever company is active. If the lookup throws, the getter returns
                    // an empty string, not the "0" default.
                    sret = RegistryApplicationSettings.getSetting(@"CADResource", @"SETTINGS", "ShowLogFile", "0", true).ToString();
                }
                catch (Exception)
                {
                }
                return sret;
            }
            set
            {
                // Write failures are swallowed, so a caller cannot tell whether the value was
                // saved.
                try
                {
                    RegistryApplicationSettings.saveSettings(@"CADResource", @"SETTINGS", "ShowLogFile", value);
                }
                catch (Exception)
                {
                }
            }
        }

        public static string CADResourceGlassFillColor
        {
            get
            {
                string sret = "";
                try
                {
                    // The default is a semicolon-separated red;green;blue triple, the same layout
                    // the Color properties further down parse. This property returns it unparsed
                    // and has no setter, so any change has to go through saveSettings with the
                    // same root, group and key.
                    sret = RegistryApplicationSettings.getSetting(@"CADResource", @"SETTINGS", "GlassFillColor", "185;233;255", true).ToString();
                }
                catch (Exception)
                {
                }
                return sret;
            }
        }

        public static string CADResourceDrawGlassOffsetImage
        {
            get
            {
                string sret = "";
                try
                {
                    // Returned as text: turning it into a number is left to the caller. An
                    // exception yields an empty string, which does not convert to a number.
                    sret = RegistryApplicationSettings.getSetting(@"CADResource", @"SETTINGS", "GlassDrawing_OffsetImage", "3", true).ToString();
                }
                catch (Exception)
                {
                }
                return sret;
            }
        }

        #endregion


        #region ApplicationSettings section



        #region Last configuration section

        public static string LastConfigurationFileSelect
        {
            get
            {
                // Stored under the current root's Generale group; empty when never set.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "LastConfigurationFileSelect", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "LastConfigurationFileSelect", value);
            }
        }

        #endregion

        public static string MainRegistryApplicationKey
        {
            get
            {
                // Absolute path including the hive name, since RegistryKey.ToString returns the
                // key's full name. With no company set it reads HKEY_CURRENT_USER\SOFTWARE\VB and
                // VBA Program Settings\FpGest2005. It is only string concatenation and does not
                // check that the key exists.
                return Registry.CurrentUser.ToString() + "\\" + _subKeyName + _regkeyapp;
            }
        }

        public static string BackGroundFileName
        {
            get
            {
                // Stored under the value name BCKImageFile in Generale, with an empty default.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, KeyReg.BCKImageFile, "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, KeyReg.BCKImageFile, value.ToString());
            }
        }
        
        /// <summary>
        /// Ritorna la data di default in filter delle liste
        /// </summary>
        public static string FiltroDateListaOrdiniFornitore
        {
            get
            {
                // The default range is the first and the last day of the current year. Each is
                // formatted by DateTime.ToString under the current culture, and the two are joined
                // by a vertical bar. The stored text therefore follows the culture active when it
                // was written, and whoever splits it on | must parse each side with a compatible
                // culture.
                string DataDalValore = new DateTime(DateTime.Today.Year, 1, 1).Date.ToString();
                string DataAlValore = "|" + new DateTime(DateTime.Today.Year, 12, 31).Date.ToString();

                // Value ORDFORNDATAINFI in the FiltroDate group; the computed range is only used
                // when nothing is stored yet.
                string value = RegistryApplicationSettings.getSetting(GroupReg.FiltroDate,
                    KeyReg.ORDFORNDATAINFI, DataDalValore + DataAlValore, true).ToString();

                return value;
            }
            set
            {
                // Stored exactly as given; nothing checks that the text keeps the from|to layout
                // the default uses.
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate,
                    KeyReg.ORDFORNDATAINFI, value.ToString());
            }
        }

        /// <summary>
        /// Ritorna la data di default in filter delle liste delle consegne
        /// </summary>
        public static string FiltroDateListaConsegne
        {
            get
            {
                // Same default range as FiltroDateListaOrdiniFornitore, recomputed on every read.
                // The default moves to the new year on its own, while a saved value stays as it
                // was written.
                string DataDalValore = new DateTime(DateTime.Today.Year, 1, 1).Date.ToString();
                string DataAlValore = "|" + new DateTime(DateTime.Today.Year, 12, 31).Date.ToString();

                string value = RegistryApplicationSettings.getSetting(GroupReg.FiltroDate,
                    KeyReg.CONSDTINFI, DataDalValore + DataAlValore, true).ToString();

                return value;
            }
            set
            {
                // Stored under CONSDTINFI in FiltroDate, as given.
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate,
                    KeyReg.CONSDTINFI, value.ToString());
            }
        }

        /// <summary>
        /// Ritorna il totale dei secondi di differenza necessari affinchè
        /// vengano effettuate uscite sul log-file inerenti all'aggiornamento realtime
        /// </summary>
        /// <returns></returns>
        public static int LiveUpdateTotalSecondDifference()
        {
            try
            {
                // The group "Path" is the same name GroupReg.Path produces. The default is 120,
                // and text that is not an integer, such as "2m", makes Convert.ToInt32 throw, so
                // the method returns 120 instead.
                return Convert.ToInt32(RegistryApplicationSettings.getSetting("Path", "LiveUpdateTotalSecondDifference", "120", true).ToString());
            }
            catch (Exception)
            {
                return 120;
            }
        }

        /// <summary>
        /// Registra ed ottiene la data di installazione dell'aggiornamento live del server: formato stringa data "9/12/2008 17.00.36"
        /// </summary>
        public static string ServerInstallationExecutingDate
        {
            get
            {
                // Group ServerInstallationInfo under the current root. The text is stored and
                // returned as given; no date parsing happens here.
                return RegistryApplicationSettings.getSetting("ServerInstallationInfo", "ServerInstallationDate", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting("ServerInstallationInfo", "ServerInstallationDate", value);
            }
        }

        /// <summary>
        /// Ritorna la lista degi stati selezionati nella pagina commesse del cruscotto di controllo
        /// </summary>
        public static string SituazioneArticoliStatiLavoroSelected
        {
            get
            {
                try
                {
                    // Empty string both when nothing is stored and when the lookup throws.
                    return RegistryApplicationSettings.getSetting("Generale", "SituazioneArticoliStatiLavoroSelected", "", true).ToString();
                }
                catch (Exception)
                {
                    return "";
                }
            }
            set
            {
                RegistryApplicationSettings.saveSetting("Generale", "SituazioneArticoliStatiLavoroSelected", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna vero se il registry-file è stato spostato tra le configurazioni utente-multiple
        /// </summary>
        public static bool RegistryFileHasTransfering
        {
            get
            {
                // Uses the literal root FpGest2005 and the group GENERALE, so this flag is the
                // same whichever company is active. Only the exact text "1" reads as true.
                return RegistryApplicationSettings.getSetting("FpGest2005", "GENERALE",
                    "RegistryFileHasTransfering", "0", true).ToString().Equals("1");
            }
            set
            {
                // Writes "1" or "0", the two strings the getter tells apart.
                if (value)
                {
                    RegistryApplicationSettings.saveSetting("FpGest2005", "GENERALE",
                    "RegistryFileHasTransfering", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting("FpGest2005", "GENERALE",
                    "RegistryFileHasTransfering", "0");
                }
            }
        }

        /// <summary>
        /// Ritorna il percorso della cartella di destinazione del'esportazione della tabella
        /// di configurazione FP-PRO
        /// </summary>
        public static string FPPROTxjFolderExport
        {
            get
            {
                // Free-form key under Generale of the current root; empty when never set.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "FPPROTxjFolderExport", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "FPPROTxjFolderExport", value);
            }
        }

        /// <summary>
        /// Ritorna la modalità di visualizzazione dell'immagine del visualizzatore immagini
        /// </summary>
        public static PictureBoxSizeMode VisualizzatoreIMGPictureSizeMode
        {
            get
            {
                // Stored as the enum's integer. Text that is not a number throws out of the
                // getter, since nothing here catches it.
                int value = Convert.ToInt32(RegistryApplicationSettings.getSetting("Generale", "VisualizzatoreIMGPictureSizeMode", "0", true));
                // Zero is treated as unset and mapped to Zoom. Stored 0 gives Zoom and stored 1
                // gives StretchImage. Saving PictureBoxSizeMode.Normal writes 0, so it reads back
                // as Zoom.
                if (value == 0)
                {
                    return PictureBoxSizeMode.Zoom;
                }
                else 
                {
                    // Any other integer is cast without a range check, so an unknown number gives
                    // an enum value with no name rather than an error.
                    return (PictureBoxSizeMode)value;
                }
            }
            set
            {
                // Convert.ToInt32 on the enum writes its underlying number, so Zoom is stored as 4
                // and StretchImage as 1.
                RegistryApplicationSettings.saveSetting("Generale", "VisualizzatoreIMGPictureSizeMode", Convert.ToInt32(value).ToString());
            }
        }

        /// <summary>
        /// Ritorna la colonar di ordinamento impostata nella lista dei lavori
        /// </summary>
        public static string ElencoLavoriColonnaOrdinamento
        {
            get
            {
                // Literal root FpGest2005 and group AnagLavori, so the sort column does not depend
                // on the company suffix.
                return RegistryApplicationSettings.getSetting("FpGest2005", "AnagLavori", "ColumnSorted", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting("FpGest2005", "AnagLavori", "ColumnSorted", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna il record data-time dell'ultimo file sul server di configurazione
        /// </summary>
        public static string GetLastInfoReleaseDateModified
        {
            get
            {
                // Kept as opaque text in Generale; comparing it with a file's timestamp is the
                // caller's job.
                return RegistryApplicationSettings.getSetting("Generale", "GetLastInfoReleaseDateModified", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting("Generale", "GetLastInfoReleaseDateModified", value);
            }
        }

      
        /// <summary>
        /// Ritorna o imposta vero se c'è necessita di aggiornare l'applicazione.
        /// Rende visibile l'hyperlink della pagina di rilascio
        /// </summary>
        public static bool AbilitaUpdateApplication
        {
            get
            {
                
               // Value name LIVEUpdateEnabledState in Generale. The default "0" keeps the flag off
               // until something writes "1".
               return RegistryApplicationSettings.getSetting(GroupReg.Generale, KeyReg.LIVEUpdateEnabledState, "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, KeyReg.LIVEUpdateEnabledState, "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, KeyReg.LIVEUpdateEnabledState, "0");
                }
            }
        }


        /// <summary>
        /// Ritorna o imposta vero se dopo l'aver tirato la fine produzione si scarica il materiale a magazzino
        /// </summary>
        public static bool InizioFineProduzione_AbilitaScarico
        {
            get
            {
                // The default "1" makes unloading on until it is explicitly turned off; only "1"
                // reads as true.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale , "InizioFineProduzione_AbilitaScarico", "1", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,  "InizioFineProduzione_AbilitaScarico", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,  "InizioFineProduzione_AbilitaScarico", "0");
                }
            }
        }


        /// <summary>
        /// Ritorna o imposta vero se dopo l'aver tirato la fine produzione si scarica il materiale a magazzino
        /// verso magazzini temporanei
        /// </summary>
        public static bool InizioFineProduzione_AbilitaCarico
        {
            get
            {
                // Default "1", compared with ==. Any stored text other than "1", including "true",
                // reads as false.
                if (RegistryApplicationSettings.getSetting(GroupReg.Generale, 
              "InizioFineProduzione_AbilitaCarico", "1", true).ToString() == "1" )
                {
                    return true;
                }
                else
                {
                    return false;
                }
                
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, 
                        "InizioFineProduzione_AbilitaCarico", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                     "InizioFineProduzione_AbilitaCarico", "0");
                }
            }
        }

        
       /// <summary>
       /// Ritorna il magazzino di carico dui fine produzione
       /// </summary>
        public static string InizioFineProduzione_MagazzinoCarico
        {
            get
            {
                // Returns "###" when no warehouse has been stored, so callers receive that marker
                // instead of an empty code.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, 
              "InizioFineProduzione_MagazzinoCarico", "###", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                      "InizioFineProduzione_MagazzinoCarico", value);
            }
        }

        /// <summary>
        /// Ritorna o imposta se dopo la fase di upload di una-fine con attivo 
        /// lo scarico dei semi-lavorati di esegue anche lo scarico da magazzino temporaneo
        /// oltre a quello principale
        /// </summary>
        public static bool InizioFineProduzione_AbilitaScaricoDaMagazziniTemporanei
        {
            get
            {
                // The default "0" keeps the extra unload off unless set; only "1" reads as true.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale,
                    "InizioFineProduzione_AbilitaScaricoDaMagazziniTemporanei", "0", true).ToString().Equals("1");

            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                       "InizioFineProduzione_AbilitaScaricoDaMagazziniTemporanei", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                   "InizioFineProduzione_AbilitaScaricoDaMagazziniTemporanei", "0");
                }
            }
        }

        /// <summary>
        /// Ritorna il magazzino di carico dui fine produzione
        /// </summary>
        public static string InizioFineProduzione_MagazzinoScarico
        {
            get
            {
                // Same "###" default as InizioFineProduzione_MagazzinoCarico, but under its own
                // value name, so the two warehouses are configured independently.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale,
                  "InizioFineProduzione_MagazzinoScarico", "###", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                      "InizioFineProduzione_MagazzinoScarico", value);
            }
        }

       
        /// <summary>
        /// Ritorna vero se è attivo il nuovo ordinamento dei semi-lavorati in arrivo
        /// </summary>
        public static bool AttivaNuovoOrdinamentoCAA
        {
            get
            {
                // Value name NuovoOrdCAA in Generale, default "0"; only "1" gives true.
                if (RegistryApplicationSettings.getSetting(GroupReg.Generale, "NuovoOrdCAA", "0", true).ToString() == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "NuovoOrdCAA", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "NuovoOrdCAA", "0");
                }
            }
        }


        /// <summary>
        /// Ritonra o imposta se nella pianificazione attività è attivo l'uso delle
        /// informazioni inerenti all'orario lavorativo
        /// </summary>
        public static bool ApplicaOrarioLavorativoInPianificazioneAttivita
        {
            get
            {
                return true; //Non si può plannificare un programma, con il viol del orario di lavoro, il programma è sempre costretto nel orario di lavoro
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "OrarioLavInPianificazioneAtt", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "OrarioLavInPianificazioneAtt", "0");
                }
            }
        }


        /// <summary>
        /// Ritorna vero se è attivo il nuovo ordinamento dei semi-lavorati in arrivo
        /// dall'ambiente neura
        /// </summary>
        public static bool NEURALAbilitaImportazione
        {
            get
            {
                // Value name NEURAFlag in Generale, default "0"; only "1" gives true.
                if (RegistryApplicationSettings.getSetting(GroupReg.Generale, "NEURAFlag", "0", true).ToString() == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "NEURAFlag", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "NEURAFlag", "0");
                }
            }
        }

        /// <summary>
        /// Ritorna l'intervallo massimo del thread di verifica dello stato NEURA
        /// </summary>
        public static int NEURALThreadInterval
        {
            get
            {
                // Starts at 300, so text that is not an integer leaves that value in place after
                // the exception is swallowed.
                int value = 300;
                try
                {
                    value = Convert.ToInt32(RegistryApplicationSettings.getSetting(GroupReg.Generale, "NEURAThreadInterval", "300", true).ToString());
                }
                catch (Exception)
                {
                }
                return value;
            }
            set
            {
                // Written as the integer's text without a range check; zero or negative numbers
                // are stored as they are.
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "NEURAThreadInterval", value.ToString());
            }
        }

        /// <summary>
        /// Applica o no la variazione della lavorazione ai prezzi delle voci associate
        /// quando si effettua la generazione distinta con fabbricato
        /// </summary>
        public static bool GeneraFabbDaVociAzzeraPrezzi
        {
            get
            {
                // Value GeneraFabbDaVociAzzeraPrezzi in Generale; default "0", true only for "1".
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "GeneraFabbDaVociAzzeraPrezzi", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "GeneraFabbDaVociAzzeraPrezzi", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "GeneraFabbDaVociAzzeraPrezzi", "0");
                }
            }
        }

        #region Variabili da registro utilizzate solo in funzionalità di multiazienda

       /// <summary>
       /// Imposta il nome dello specifico database applicativo corrente
       /// </summary>
        public static string ImpostaNomeAziendaCorrente
        {
            set {
                // This is the only setter. The change takes effect at once in _regkeyapp and
                // RegkeyApp, so every later read and write targets the new company branch. An
                // empty string returns to the base root, and null makes the next use of _regkeyapp
                // throw.
                RegistryApplicationSettings._aziName = value;
            }
        }

        /// <summary>
        /// Duplica i rami di configurazione dell'azienda sorgente specificata
        /// all'azienda identificata
        /// </summary>
        /// <param name="AziendaSorgente">Nome azienda sorgente</param>
        /// <param name="AziendaDestinazione">Nome azienda destinazione</param>
        public static void DuplicaValoriRegistroMultiazienda(string AziendaSorgente,
            string AziendaDestinazione)
        {
            try
            {
                // The default source is the current root, which already carries the active company
                // suffix when one is set.
                RegistryKey k_sorg = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName + _regkeyapp);
                // A non-empty source name reopens the source as _regkeyapp plus "_" plus that
                // name. With company Nord active and source Sud, the path ends in
                // FpGest2005_Nord_Sud.
                if (!AziendaSorgente.Equals(""))
                {
                    k_sorg = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName + _regkeyapp + "_" + AziendaSorgente);
                }
                 
                // The inner and the outer catch both discard errors. A source key that does not
                // exist leaves k_sorg null, its ToString throws, and the copy is silently skipped.
                try
                {
                    // An empty destination name leaves everything untouched.
                    if (!AziendaDestinazione.Equals(""))
                    {

                        RegistryKey k_dest = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName + _regkeyapp + "_" + AziendaDestinazione);
                        // The destination does not exist yet: open the parent for writing and
                        // create the branch with read-write rights on the whole subtree.
                        if (k_dest == null)
                        {
                            k_dest = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName, true);
                            k_dest.CreateSubKey(_regkeyapp + "_" + AziendaDestinazione, RegistryKeyPermissionCheck.ReadWriteSubTree);
                            // Reopened read-only, because only its name is needed: DuplicaValori
                            // reopens both paths itself, the destination with write access.
                            k_dest = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName + _regkeyapp + "_" + AziendaDestinazione);
                            // If the key still cannot be opened after creation, no copy is
                            // attempted.
                            if (k_dest != null)
                                DuplicaValori(k_sorg.ToString(), k_dest.ToString());
                        }
                        else
                            DuplicaValori(k_sorg.ToString(), k_dest.ToString());
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Duplica l'esatto percorso dei valori tra il percorso di registry
        /// dell'azienda sorgente e l'azienda di destinazione, duplica tutti i valori e le chiavi ricorsivamente
        /// </summary>
        /// <param name="sorg"></param>
        /// <param name="dest"></param>
        private static void DuplicaValori(string sorg, string dest)
        {
            try
            {
                // RegistryKey names include the hive prefix, but OpenSubKey on
                // Registry.CurrentUser expects a path relative to it, so the prefix is cut off.
                // The recursive calls pass full names again and are stripped the same way.
                sorg = sorg.Replace(@"HKEY_CURRENT_USER\", "");
                dest = dest.Replace(@"HKEY_CURRENT_USER\", "");
                // Source opened read-only, destination writable. A missing key on either side
                // yields null and the first member access throws into the catch below.
                RegistryKey rs = Registry.CurrentUser.OpenSubKey(sorg, false);
                RegistryKey rd = Registry.CurrentUser.OpenSubKey(dest, true);
                // Each value is copied with its original kind, so a DWORD stays a DWORD instead of
                // becoming a string. Destination values with the same name are overwritten; other
                // destination values are kept.
                foreach (string _key in rs.GetValueNames())
                    rd.SetValue(_key, rs.GetValue(_key), rs.GetValueKind(_key));
                foreach (string _subkey in rs.GetSubKeyNames())
                {
                    // The child key is created first so that the recursive call can open it.
                    // CreateSubKey opens the key if it already exists, and the handle it returns
                    // is closed at once.
                    rd.CreateSubKey(_subkey).Close();
                    // Recurses one level down on both sides. Copying FpGest2005 to FpGest2005_Nord
                    // with a child Report continues with FpGest2005\Report and
                    // FpGest2005_Nord\Report, and so on until no child keys remain.
                    DuplicaValori(rs.ToString() + @"\" + _subkey, rd.ToString() +
                        @"\" + _subkey);
                }
                // Any exception ends only this branch of the copy. Values and keys written before
                // it stay in place, and the error is swallowed.
                rs.Close();
                rd.Close();
            }
            catch (Exception)
            {
            } 
        }

        #endregion


        /// <summary>
        /// Ritorna il numero di decimali totali da mostrare nei campi di testo dell'applicativo
        /// in cui viene mostrato un valore numerico
        /// </summary>
        public static int FormatNumberTotalDecimalShow
        {
            get
            {
                // 5 is both the stored default and the fallback when the stored text is not an
                // integer.
                int ret = 5;
                try
                {
                    ret = Convert.ToInt32(RegistryApplicationSettings.getSetting(GroupReg.Generale, "FormatNumberTotalDecimalShow", "5", true));
                }
                catch (Exception)
                {
                }
                return ret;
            }
            set
            {
                // Written as the integer's text; no range check happens here.
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "FormatNumberTotalDecimalShow",value.ToString());
            }
        }

        /// <summary>
        /// Ritorna il numero di decimali da applicare come formattazione ai campi di testo
        /// che mostrano dei valori numerici. Se il valore può essere infinite viene mostrata
        /// la stringa [00]
        /// </summary>
        public static int FormatNumberFixedZeroShow
        {
            get
            {
                // 2 is both the default and the fallback for text that is not an integer.
                int ret = 2;
                try
                {
                    ret = Convert.ToInt32(RegistryApplicationSettings.getSetting(GroupReg.Generale, "FormatNumberFixedZeroShow", "2", true));
                }
                catch (Exception)
                {
                }
                return ret;
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "FormatNumberFixedZeroShow", value.ToString());
            }
        }

        /// <summary>
        /// Applicare tutteo il valore decimale del numero
        /// </summary>
        public static bool FormatNumberApplyOtherZeroPart
        {
            get
            {
                // Starts true, but this only survives when the lookup throws. A missing value
                // takes the "0" default and reads false, so an unset value means false and a
                // failing store means true.
                bool ret = true;
                try
                {
                    ret = Convert.ToString(RegistryApplicationSettings.getSetting(GroupReg.Generale, "FormatNumberApplyOtherZeroPart", "0", true)).Equals("1");
                }
                catch (Exception)
                {

                }
                return ret;
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "FormatNumberApplyOtherZeroPart", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale, "FormatNumberApplyOtherZeroPart", "0");
            }
        }

        /// <summary>
        /// Ritorna la forma di rappresentazione del controllo che vie,ene usato per visualizzare
        /// lo stato delle scadenze
        /// </summary>
        public static string Scadenze_ModalitaRaggruppamentoVis
        {
            get
            {
                // Default "NO". The stored text is returned unchanged, so the control that uses it
                // decides what other values mean.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "ScadenzeTabletControl_Raggruppamento", "NO", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "ScadenzeTabletControl_Raggruppamento", value);
            }
        }

        /// <summary>
        /// Ricarva il nome del mese da stringa-intero
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public static string MonthName(int month)
        {
            try
            {
                // The month is 1-based and named under the current UI culture, so 3 gives the
                // third month's name in that language. Values below 1 or above 13 make
                // GetMonthName throw, and the method then returns an empty string.
                return System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.GetMonthName(month).ToString();
            }
            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// Ottiene la data della prima installazione della suite installata corrente
        /// per la prima volta
        /// </summary>
        public static string InstallationDate
        {
            get
            {
                // Stored under the value name ID in Generale; empty when never written.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, KeyReg.ID, "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, KeyReg.ID, (value.ToString()));
            }
        }


        /// <summary>
        /// Ritorna la data dell'ultima apertura della suite corrente
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public static string LastOpenDate
        {
            get
            {
                // The two-argument overload passes an empty default and asks for creation when
                // missing; the value name is simply LD.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "LD").ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "LD", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna vero se il log-state deve essere scritto in fase di spostamento in magazzino
        /// </summary>
        public static bool ImpegniMagazzinoVisualizzaLogState
        {
            get
            {
                // Default "0"; only "1" reads as true.
                return RegistryApplicationSettings.getSetting("Generale", "ImpegniMagazzinoVisualizzaLogState", "0", true).ToString().Equals("1");
            }
            set
            {
                // Written under the current root, where the getter reads it.
                if (value)
                    RegistryApplicationSettings.saveSettings(_regkeyapp, "Generale", "ImpegniMagazzinoVisualizzaLogState", "1");
                else
                    RegistryApplicationSettings.saveSettings(_regkeyapp, "Generale", "ImpegniMagazzinoVisualizzaLogState", "0");
            }
        }

        /// <summary>
        /// Ritorna il valore della data di modifica del gruppi-operazioni-table.xml
        /// </summary>
        public static string GruppiOperazioniTableXmlLastWriteDate
        {
            get
            {
                // Kept in the FiltroDate group as opaque text; comparing it with the file's actual
                // timestamp is up to the caller.
                return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate, "GruppiOperazioniTableXmlLastWriteDate", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate, "GruppiOperazioniTableXmlLastWriteDate", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna vero se il riconoscimento del file image nella cartella share1 deve avvenire solo per
        /// immagini personali 
        /// </summary>
        public static bool PersonalBackGroundImage
        {
            get
            {
                // Value ShowPersonalBCKGRNDImage in Generale, default "0"; only "1" reads as true.
                string strvalue = RegistryApplicationSettings.getSetting(GroupReg.Generale,
                    KeyReg.ShowPersonalBCKGRNDImage, "0", true).ToString();
                return strvalue.Equals("1");
            }
            set
            {
                // Builds "1" or "0" first and saves once, the same encoding every boolean in this
                // class uses.
                string strvalue = "0";
                if (value)
                    strvalue = "1";

                RegistryApplicationSettings.saveSetting(GroupReg.Generale, KeyReg.ShowPersonalBCKGRNDImage, strvalue);
            }
        }

        /// <summary>
        /// Ritorna vero se posso applicare l'autodeterminazione di stati per i lavori
        /// </summary>
        public static bool AutodeterminazioneStatoLavori
        {
            get
            {
                // Value AutodeterminaStatoLavori in Generale, default "0".
                string strvalue = RegistryApplicationSettings.getSetting(GroupReg.Generale,
                    "AutodeterminaStatoLavori", "0", true).ToString();
                return strvalue.Equals("1");
            }
            set
            {
                string strvalue = "0";
                if (value)
                    strvalue = "1";

                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "AutodeterminaStatoLavori", strvalue);
            }
        }

        /// <summary>
        /// Ritorna vero se posso applicare l'autodeterminazione di stati per i lavori
        /// </summary>
        public static bool AutodeterminazioneStatoDocumenti
        {
            get
            {
                // A separate value, AutodeterminaStatoDocumenti, default "0", independent of the
                // flag for lavori.
                string strvalue = RegistryApplicationSettings.getSetting(GroupReg.Generale,
                    "AutodeterminaStatoDocumenti", "0", true).ToString();
                return strvalue.Equals("1");
            }
            set
            {
                string strvalue = "0";
                if (value)
                    strvalue = "1";

                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "AutodeterminaStatoDocumenti", strvalue);
            }
        }


        /// <summary>
        /// Ritorna o definisce la data di ultimo aggiornamento con struttura
        /// anno#mese#giono#ora#min#sec
        /// </summary>
        public static DateTime LastDBUpdateModifiedDate
        {
            get
            {
                // The default is six #-separated integers in the order year, month, day, hour,
                // minute and second. It is used whenever nothing is stored yet.
                string strvalue = RegistryApplicationSettings.getSetting(GroupReg.Generale,
                    "DBUpdateLastDateModified", "1900#1#1#0#0#0", true).ToString();

                // Splits the text, dropping empty parts, and passes the pieces by position to the
                // DateTime constructor. If the parts after the year are 3, 7, 14, 5 and 9, the
                // result is month 3, day 7 at 14:05:09. Fewer than six parts throw
                // IndexOutOfRangeException, non-numeric parts FormatException, and impossible
                // dates ArgumentOutOfRangeException; none is caught here.
                DateTime ret = new DateTime(Convert.ToInt32(strvalue.Split("#".ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries)[0]),
                    Convert.ToInt32(strvalue.Split("#".ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries)[1]),
                    Convert.ToInt32(strvalue.Split("#".ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries)[2]),
                    Convert.ToInt32(strvalue.Split("#".ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries)[3]),
                    Convert.ToInt32(strvalue.Split("#".ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries)[4]),
                    Convert.ToInt32(strvalue.Split("#".ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries)[5]));

                return ret;
            }
            set
            {
                // Writes each component without padding, so minute 5 becomes "5", which
                // Convert.ToInt32 in the getter accepts. Milliseconds are not stored, so a value
                // read back can differ from the saved DateTime by less than a second.
                RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                    "DBUpdateLastDateModified", value.Year.ToString() + "#" +
                    value.Month.ToString() + "#" +
                    value.Day.ToString() + "#" +
                    value.Hour.ToString() + "#" +
                    value.Minute.ToString() + "#" +
                    value.Second.ToString());
            }
        }

        /// <summary>
        /// Ritorna la posizione del logo in liva personale dell'azienda corrente
        /// il valore è conforme alle posizioni degli angoli e del centro 
        /// dell'immagine mostrata
        /// </summary>
        public static int LocationOfLogoOnPersonalImage
        {
            get
            {
                try
                {
                    // Value PositionOfLogoOnPersonalImage in Generale. 9 is both the default and
                    // the result when int.Parse fails.
                    return int.Parse(RegistryApplicationSettings.getSetting(GroupReg.Generale,
                        KeyReg.PositionOfLogoOnPersonalImage, "9", true).ToString());
                }
                catch (Exception)
                {
                    return 9;
                }
            }
            set
            {
                // Written as the integer's text without checking it against any known positions.
                RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                    KeyReg.PositionOfLogoOnPersonalImage, value.ToString());
            }
        }
       
        /// <summary>
        /// Ritorna o imposta il valore di step implementato nel calcolo dei metri lineari
        /// </summary>
        public static string GestMetriLineariStepperValue
        {
            get
            {
                // Reads through the five-argument overload with _regkeyapp and the enum names
                // spelled out. This reaches the same Generale/GestMLStepper value that the
                // setter's enum overload writes. The default "500" is returned as text.
                return RegistryApplicationSettings.getSetting(RegistryApplicationSettings._regkeyapp, RegistryApplicationSettings.GroupReg.Generale.ToString(),
                RegistryApplicationSettings.KeyReg.GestMLStepper.ToString(), "500", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale , KeyReg.GestMLStepper ,
                value );
            }
        }


        /// <summary>
        /// Ritorna o imposta la data di valorizzazione fiscale calcolata al magazzino
        /// </summary>
        public static DateTime DataValorizzazioneFiscaleMagazzinoAl
        {
            get
            {
                // Today's date is the result both for an empty stored value and for any parse
                // error.
                DateTime ret = DateTime.Today;
                try
                {
                    string strvalue = RegistryApplicationSettings.getSetting(RegistryApplicationSettings._regkeyapp,
                        RegistryApplicationSettings.GroupReg.Generale.ToString(),
                        "DataValorizzazioneFiscaleMagazzinoAl", "", true).ToString();
                    // Splits on | into year, month and day. Fewer than three parts or an
                    // impossible combination throw, are swallowed, and leave today in place.
                    if (!strvalue.Equals(""))
                    {
                        ret = new DateTime(
                            Convert.ToInt32(strvalue.Split("|".ToCharArray())[0]),
                            Convert.ToInt32(strvalue.Split("|".ToCharArray())[1]),
                            Convert.ToInt32(strvalue.Split("|".ToCharArray())[2]));
                    }
                }
                catch (Exception)
                { 
                }
                return ret;
            }
            set
            {
                // Writes year|month|day without padding and without a time part, the layout the
                // getter splits. The concatenation already yields text, so Convert.ToString just
                // passes it on.
                RegistryApplicationSettings.saveSetting(RegistryApplicationSettings.GroupReg.Generale,
                    "DataValorizzazioneFiscaleMagazzinoAl", Convert.ToString(
                    value.Year + "|" + value.Month + "|" + value.Day));
            }
        }
       
        /// <summary>
        /// Ritorna o imposta il booleano inerente alla volontà di associare dei prezzi
        /// a zero per le aziende importate da STANDARD-FPPRO
        /// </summary>
        public static bool ImportFPPROAssociaPrezzoZero
        {
            get
            {
                // String-group overload: group IMPORTFPPRO under the current root, value
                // AssociaPrezzoZero, default "0".
                string strvalue = RegistryApplicationSettings.getSetting("IMPORTFPPRO",
                    "AssociaPrezzoZero", "0", true).ToString();
                return strvalue.Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting("IMPORTFPPRO", "AssociaPrezzoZero", "1");
                else
                    RegistryApplicationSettings.saveSetting("IMPORTFPPRO", "AssociaPrezzoZero", "0");
            }
        }

        /// <summary>
        /// Ritorna o imposta il parametro di confronto per dimnensioni metri quadrati alluminio
        /// e legni
        /// </summary>
        public static string GestMetriLineariParametroConfronto
        {
            get
            {
                // Same pattern as GestMetriLineariStepperValue: read through _regkeyapp and the
                // enum names, written through the enum overload, so both reach
                // Generale/GestMLConfrparam. The default "100" is returned as text.
                return RegistryApplicationSettings.getSetting(RegistryApplicationSettings._regkeyapp, 
                RegistryApplicationSettings.GroupReg.Generale.ToString(), 
                RegistryApplicationSettings.KeyReg.GestMLConfrparam.ToString(), "100", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, KeyReg.GestMLConfrparam, value);
            }
        }

        /// <summary>
        /// Ritorna la chiave-extrapolata dall'azienda corrente setated
        /// </summary>
        public static string RegkeyApp
        {
            get
            {
                // Upper-cased form of _regkeyapp, so it gives FPGEST2005_NORD after
                // ImpostaNomeAziendaCorrente("Nord"). The properties that pass it as AppName hand
                // this spelling to the store, not _regkeyapp's.
                return RegistryApplicationSettings._regkeyapp.ToUpper();
            }
        }

        /// <summary>
        /// Ritorna o definisce l'ultimo percorso di importazione fabbisogni
        /// </summary>
        public static string LastPathImportFabbisogniFPPRO
        {
            get
            {
                // Group Path, value LastPathImpFabb, empty default.
                return RegistryApplicationSettings.getSetting(RegistryApplicationSettings.GroupReg.Path, 
                    "LastPathImpFabb", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Path, "LastPathImpFabb", value);
            }
        }

        /// <summary>
        /// Ritorna o definisce la visibilità del navigatore di default
        /// </summary>
        public static string mostraNavigatore
        {
            get
            {
                // Value PannelloNavigazione in Generale under the upper-cased root. The default
                // "0" is returned as text, so the caller decides how to interpret it.
                return RegistryApplicationSettings.getSetting(RegkeyApp , 
                    RegistryApplicationSettings.GroupReg.Generale.ToString(), 
                    RegistryApplicationSettings.KeyReg.PannelloNavigazione.ToString() , "0", true).ToString();
                    
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp ,
                    RegistryApplicationSettings.GroupReg.Generale.ToString(), 
                    RegistryApplicationSettings.KeyReg.PannelloNavigazione.ToString(), value);

            }
        }

        /// <summary>
        /// Ritorna o imposta la visibilità del browser nell'interfaccia applicativa
        /// </summary>
        public static string mostraBrowser
        {
            get
            {
                // Uses KeyReg.FieldListScadenzAtt, whose number 4 is shared with Browser. The
                // value name is whatever ToString returns for 4, and the setter uses the same
                // expression, so read and write agree. Default "0".
                return RegistryApplicationSettings.getSetting(RegkeyApp,
                    RegistryApplicationSettings.GroupReg.Generale.ToString(),
                    RegistryApplicationSettings.KeyReg.FieldListScadenzAtt.ToString(), "0", true).ToString();

            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp,
                    RegistryApplicationSettings.GroupReg.Generale.ToString(),
                   RegistryApplicationSettings.KeyReg.FieldListScadenzAtt.ToString(), value);

            }
        }

        /// <summary>
        /// Ritorna o definisce il valore di visualizzazione delle descrizioni sotto i bottoni
        /// delle schede anagrafiche e dei toolbar
        /// </summary>
        public static string mostraDescrizoneBottoni
        {
            get
            {
                // Value DescrizioneBottoni in Generale under the upper-cased root, default "0",
                // returned as text.
                return RegistryApplicationSettings.getSetting(RegkeyApp, 
                    RegistryApplicationSettings.GroupReg.Generale.ToString(), 
                    RegistryApplicationSettings.KeyReg.DescrizioneBottoni.ToString(), "0", true).ToString();
                
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp, 
                    RegistryApplicationSettings.GroupReg.Generale.ToString(), 
                    RegistryApplicationSettings.KeyReg.DescrizioneBottoni.ToString(), value);
            }
        }

        /// <summary>
        /// Ritorna la lista dei codici lavoro selezionati nella controllo inerente al 
        /// indicatore contabile
        /// </summary>
        public static string ContabIndCommesseSelezionate
        {
            get
            {
                // Value ContabIndCodLavSelect in Generale. The selection is kept as one string
                // whose separator is chosen by the caller; empty when nothing has been selected.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "ContabIndCodLavSelect", "", true).ToString();

            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "ContabIndCodLavSelect", value.ToString());

            }
        }

        /// <summary>
        /// Ritorna o definisce le informazioni inerenti alla lcale di lavoro
        /// </summary>
        public static string CurrentLanguage
        {
            get
            {
                // The default is the current UI culture's name, such as it-IT, taken at the moment
                // of the read.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "CurrentLanguage", 
                    System.Globalization.CultureInfo.CurrentUICulture.ToString(), true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "CurrentLanguage", 
                    value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta se la linua corrente è cmabiata o no
        /// </summary>
        public static bool CurrentLanguageHasChanged
        {
            get
            {
                // Reads the value up to twice. Only "1" gives true; "0" and any other text give
                // false.
                if (RegistryApplicationSettings.getSetting(GroupReg.Generale,
                        "CurrentLanguageHasChanged", "0", true).ToString().Equals("1"))
                    return true;
                else
                    if (RegistryApplicationSettings.getSetting(GroupReg.Generale,
                        "CurrentLanguageHasChanged", "0", true).ToString().Equals("0"))
                        return false;
                    else
                        return false;
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "CurrentLanguageHasChanged", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "CurrentLanguageHasChanged", "0");
            }
        }


        /// <summary>
        /// Ritorna lo stato di aperatura dei rami di espansione del pannello di controllo
        /// applicativo
        /// </summary>
        /// <param name="keyExpando"></param>
        /// <returns></returns>
        public static bool GetExpandoOpenState(string keyExpando)
        {
            // The value name is EXPANDOCTRL- followed by the panel key, such as
            // EXPANDOCTRL-Magazzino. The default "1" makes a panel that was never saved open
            // expanded.
            return RegistryApplicationSettings.getSetting(GroupReg.Generale, "EXPANDOCTRL-" + keyExpando, "1", true).ToString().Equals("1");
        }

        /// <summary>
        /// Salva lo stato di apertura dell'expando value
        /// </summary>
        /// <param name="keyExpando"></param>
        /// <param name="State"></param>
        public static void SetExpandoOpenState(string keyExpando, bool State)
        {
            // Writes the same 1/0 encoding under the same EXPANDOCTRL- name that
            // GetExpandoOpenState reads.
            if (State)
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "EXPANDOCTRL-" + keyExpando, "1");
            }
            else
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "EXPANDOCTRL-" + keyExpando, "0");
            }
        }

        /// <summary>
        /// Ritorna o definsice il valore inerente all'ultima-data di pacakge disponibile
        /// </summary>
        public static string LastUpdatePackageDate
        {
            get
            {
                // Value LIVEUpdateLastPakageDate in Generale. It is kept as text only, empty when
                // none has been recorded.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale,
                    KeyReg.LIVEUpdateLastPakageDate, "", true).ToString();
            }
            set
            { 
                RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                    KeyReg.LIVEUpdateLastPakageDate, value);
            }
        }

        /// <summary>
        /// Ritorna o imposta l'ultimo nome di database zippato oggetto di ritorno
        /// </summary>
        public static string LastRestoreDatabaseFileName
        {
            get
            {
                // Plain text under Generale; empty when no restore has been recorded.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale,
                    "LastRestoreDatabaseFileName", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "LastRestoreDatabaseFileName", value);
            }
        }


        /// <summary>
        /// Ritorna o imposta vero se va applicato l'aggiornamento automatico nella fotmra ad albero dello scadenzario
        /// della lista delle attività promemoria
        /// </summary>
        public static bool AbilitaAggiornamentoPromemoria
        {
            get
            {

                // The default "1" keeps auto-refresh on until it is turned off; only "1" reads as
                // true.
                string value = RegistryApplicationSettings.getSetting(GroupReg.Generale,
                   "PromemoriaAttivitaAutoRefresh", "1", true).ToString();
                if (value.Equals("1"))
                    return true;
                else
                    return false;

            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "PromemoriaAttivitaAutoRefresh", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "PromemoriaAttivitaAutoRefresh", "0");
                }
            }
        }

        /// <summary>
        /// Ritorna o imposta flag di visualizzazione delle schede scadenziario attività nella forma singola
        /// </summary>
        public static bool ScadenzarioAttivitaSchedeSingole
        {
            get
            {

                // The default "0" means combined cards until the flag is set to "1".
                string value = RegistryApplicationSettings.getSetting(GroupReg.Generale,
                   "ScadenzarioAttivitaSchedeSingole", "0", true).ToString();
                if (value.Equals("1"))
                    return true;
                else
                    return false;
            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "ScadenzarioAttivitaSchedeSingole", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "ScadenzarioAttivitaSchedeSingole", "0");
                }
            }
        }

        /// <summary>
        /// Ritorna il valore inerente al percorso installazione key branch di configurazione registry
        /// di tipo multi-utente
        /// </summary>
        public static string InstallationPathOnEveryUser
        {
            get
            {
                // Group Information, value InstallPath, under the upper-cased root. Trimmed on
                // read, so spaces around the stored path never reach callers; the setter stores
                // the text untrimmed.
                return RegistryApplicationSettings.getSetting(
                    RegistryApplicationSettings.RegkeyApp, "Information",
                    "InstallPath", "", true).ToString().Trim();

            }
            set
            {
                RegistryApplicationSettings.saveSettings(
                  RegistryApplicationSettings.RegkeyApp, "Information",
                   "InstallPath", value
                    );
            }
        }

        /// <summary>
        /// Ritorna o modifica il valore di installazione inerente al singolo utente
        /// </summary>
        public static string InstallationPath
        {
            get
            {
                // Reads and writes the same Information/InstallPath value as
                // InstallationPathOnEveryUser, so a change through either property is visible
                // through both.
                return RegistryApplicationSettings.getSetting(
                    RegistryApplicationSettings.RegkeyApp, "Information",
                    "InstallPath", "", true).ToString().Trim();

            }
            set
            {
                RegistryApplicationSettings.saveSettings(
                  RegistryApplicationSettings.RegkeyApp, "Information",
                   "InstallPath", value
                    );
            }
        }

        /// <summary>
        /// Ritorna vero se l'installazione include l'uxo-del-DB-unificato
        /// </summary>
        public static string DBUnificato
        {
            get
            {
                // String-group overload under _regkeyapp, group Information, default "1". Returned
                // as text, not as a bool.
                return RegistryApplicationSettings.getSetting(
                    "Information", "DBUnificato", "1" ,true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(
                    "Information", "DBUnificato",value);
            }
        }

        /// <summary>
        /// ritorna o imposta il percorso dell'applicazione corrente
        /// </summary>
        public static string pathApplicazione
        {
            get
            {
                // Group Path, value startPath, under the upper-cased root; empty when never set.
                return RegistryApplicationSettings.getSetting(RegkeyApp, 
                    RegistryApplicationSettings.GroupReg.Path.ToString(),
                    RegistryApplicationSettings.KeyReg.startPath.ToString(), "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp.ToString(), RegistryApplicationSettings.GroupReg.Path.ToString(),
                RegistryApplicationSettings.KeyReg.startPath.ToString(), value);

            }
        }


        /// <summary>
        /// Ritorna o imposta il percorso dell'applicazione di aggiornamento corrente
        /// </summary>
        public static string pathLiveUpdate
        {
            get
            {

                // Group Path, value LIVEUpdatePath, under the upper-cased root; empty when never
                // set.
                return RegistryApplicationSettings.getSetting(RegkeyApp,
                    RegistryApplicationSettings.GroupReg.Path.ToString(),
                    RegistryApplicationSettings.KeyReg.LIVEUpdatePath.ToString(),
                 "", true).ToString();

               
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp.ToString(),
                    RegistryApplicationSettings.GroupReg.Path.ToString(),
                RegistryApplicationSettings.KeyReg.LIVEUpdatePath.ToString(), value);

            }
        }


        /// <summary>
        /// Ritorna o definisce el percorso comune
        /// </summary>
        public static string pathComune
        {
            get
            {
                // Group Path, value ServerPath, under the upper-cased root; empty when never set.
                return RegistryApplicationSettings.getSetting(RegkeyApp,
                     RegistryApplicationSettings.GroupReg.Path.ToString(),
                    RegistryApplicationSettings.KeyReg.ServerPath.ToString(), "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp,
                     RegistryApplicationSettings.GroupReg.Path.ToString(),
                RegistryApplicationSettings.KeyReg.ServerPath.ToString(), value);

            }
        }

        /// <summary>
        /// Identifica il percorso di installazione di winrar
        /// </summary>
        public static string PathWINRar
        {
            get
            {
                // Group Path, value PathWINRar; empty when not configured, so callers get an empty
                // path rather than a guess.
                return RegistryApplicationSettings.getSetting(RegkeyApp, 
                    RegistryApplicationSettings.GroupReg.Path.ToString(), "PathWINRar", "" ,true).ToString();
            }
            set
            {
               RegistryApplicationSettings.saveSetting(RegkeyApp, RegistryApplicationSettings.GroupReg.Path.ToString(), "PathWINRar", value);
            }
        }


        /// <summary>
        /// Ritorna o definisce l'intervallo di tempo di refresh per le attività promemoria
        /// </summary>
        public static int PromemoriaAttivitaInterval
        {
            get
            {
                // Value PromemTimeInterv, default "30". int.Parse has no catch here, so text that
                // is not an integer throws to the caller.
                return int.Parse(RegistryApplicationSettings.getSetting(RegkeyApp,
                    RegistryApplicationSettings.GroupReg.Generale.ToString(),
                    RegistryApplicationSettings.KeyReg.PromemTimeInterv.ToString(),
                    "30", true).ToString());
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp, RegistryApplicationSettings.GroupReg.Generale.ToString(),
                    RegistryApplicationSettings.KeyReg.PromemTimeInterv.ToString(), value.ToString());
            }
        }

        /// <summary>
        /// Ritorna il colore che deve essere applicato ai controlli treeview back-color
        /// </summary>
        public static Color TreeViewBackColor
        {
            get
            {
                // Separator for the r;g;b layout that every Color property in this class reads and
                // writes.
                char sep = char.Parse(";");
                // Default 255;255;192, built by concatenating the numbers with the separator.
                string cvalue = RegistryApplicationSettings.getSetting(RegkeyApp, "GraphicsSettings",
                            RegistryApplicationSettings.KeyReg.TreeViewBackColor.ToString(), 
                            255 + sep.ToString() + 255 + sep.ToString() + 192, true).ToString();

                // Expects exactly three integers. Fewer parts throw IndexOutOfRangeException,
                // non-numbers FormatException, and numbers outside 0-255 make Color.FromArgb throw
                // ArgumentException; none is caught. Stored "255;255;192" gives an opaque pale
                // yellow with alpha 255.
                string[] currArrValue = cvalue.Split(sep);
                return Color.FromArgb(int.Parse(currArrValue[0]), int.Parse(currArrValue[1]),
                    int.Parse(currArrValue[2]));
            }
            set
            {
                // Writes only R, G and B, so any alpha in the assigned colour is dropped and the
                // colour reads back as opaque.
                RegistryApplicationSettings.saveSetting(RegkeyApp, "GraphicsSettings",
                    RegistryApplicationSettings.KeyReg.TreeViewBackColor.ToString(), value.R + ";" + value.G + ";" + value.B);
            }
        }


        /// <summary>
        /// Ritorna il colore che deve essere applicato ai controlli listView back-color
        /// </summary>
        public static Color ListViewBackColor
        {
            get
            {
                char sep = char.Parse(";");
                // Default 255;255;255, white; parsing and failure cases are the same as for
                // TreeViewBackColor.
                string cvalue = RegistryApplicationSettings.getSetting(RegkeyApp, "GraphicsSettings",
                            RegistryApplicationSettings.KeyReg.ListViewBackColor.ToString(), 
                            255 + sep.ToString() + 255 + sep.ToString() + 255, true).ToString();

                string[] currArrValue = cvalue.Split(sep);
                return Color.FromArgb(int.Parse(currArrValue[0]), int.Parse(currArrValue[1]),
                    int.Parse(currArrValue[2]));
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp, "GraphicsSettings",
                    RegistryApplicationSettings.KeyReg.ListViewBackColor.ToString(), value.R + ";" + value.G + ";" + value.B);
            }
        }

        /// <summary>
        /// Ritorna il forecolor della riga selezionata
        /// </summary>
        public static Color ListViewSelectedRowForeColor
        {
            get
            {
                char sep = char.Parse(";");
                // Uses the fixed value name ListViewSelectedRowForeColor rather than a KeyReg
                // member. Default 0;0;255, blue.
                string cvalue = RegistryApplicationSettings.getSetting(RegkeyApp,
                            "GraphicsSettings", "ListViewSelectedRowForeColor",
                            0 + sep.ToString() + 0 + sep.ToString() + 255, true).ToString();

                string[] currArrValue = cvalue.Split(sep);
                return Color.FromArgb(int.Parse(currArrValue[0]), int.Parse(currArrValue[1]),
                    int.Parse(currArrValue[2]));
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp, "GraphicsSettings",
                    "ListViewSelectedRowForeColor", value.R + ";" + value.G + ";" + value.B);
            }
        }

        /// <summary>
        /// Ritorna il colore che deve essere applicato nell'ordinamento delle intestazioni di colonna
        /// </summary>
        public static Color ListViewColumnOrderBackColor
        {
            get
            {
                char sep = char.Parse(";");
                // Default 255;255;192, the same colour as TreeViewBackColor but stored under its
                // own value name.
                string cvalue = RegistryApplicationSettings.getSetting(RegkeyApp, "GraphicsSettings",
                            RegistryApplicationSettings.KeyReg.ListViewColumnOrderBackColor.ToString(), 
                            255 + sep.ToString() + 255 + sep.ToString() + 192, true).ToString();

                string[] currArrValue = cvalue.Split(sep);
                return Color.FromArgb(int.Parse(currArrValue[0]), int.Parse(currArrValue[1]),
                    int.Parse(currArrValue[2]));
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegkeyApp, "GraphicsSettings",
                    RegistryApplicationSettings.KeyReg.ListViewColumnOrderBackColor.ToString(), value.R + ";" + value.G + ";" + value.B);
            }
        }

        /// <summary>
        /// Ritorna il font di visualizzazione della riga selezionata
        /// </summary>
        public static Font ListViewSelectedFont
        {
            get
            {
                // Fallback Arial 8 bold. It is returned when nothing is stored, when the text does
                // not split into three parts, or when parsing throws.
                Font ret = new Font("Arial", 8, FontStyle.Bold);
                try
                {
                    string fontvalue = RegistryApplicationSettings.getSetting(RegkeyApp,
                            "GraphicsSettings", "ListViewSelectedRowFont", "", true).ToString();
                    if (fontvalue != null)
                    {
                        // The stored layout is name|size|style, such as Arial|9|Bold, Italic. An
                        // empty stored value splits into one part and keeps the fallback.
                        string[] fonValues = fontvalue.Split("|".ToCharArray());
                        if (fonValues.Length == 3)
                        {
                            // Enum.Parse accepts the comma-separated flag names that
                            // FontStyle.ToString produces. float.Parse uses the current culture,
                            // matching Size.ToString in the setter, so a size written as 8,25
                            // under one culture can fail under another and the fallback is then
                            // returned.
                            ret = new Font(fonValues[0], float.Parse(fonValues[1]), (FontStyle)Enum.Parse(typeof(FontStyle), fonValues[2]));
                        }
                    }
                }
                catch (Exception)
                { 
                }
                return ret;
            }
            set
            {
                // Only name, size and style are stored. The getter rebuilds the font with the
                // constructor's default unit, points, so other font properties are not restored.
                RegistryApplicationSettings.saveSetting(RegkeyApp, "GraphicsSettings",
                    "ListViewSelectedRowFont", value.Name + "|" + value.Size.ToString() + "|" + value.Style.ToString());
            }
        }
        #endregion

        #region methods registry access

        /// Salva per l'utente corrente il valore indicato nel percorso e nella chiave di registro richiesti
        /// 
        public static void saveSetting(string AppName, string group, string KeyName, object value)
        {
            // Passes value on as an object; saveSettings calls ToString on it, so a null value
            // throws there.
            saveSettings(AppName, group.ToString(), KeyName.ToString(), value);
        }

        /// <summary>
        /// Root is _regkeyapp. The value is turned into text here, so a null value throws
        /// NullReferenceException before it reaches the store.
        /// </summary>
        public static void saveSetting(string group, string KeyName, object value)
        {
            saveSettings(_regkeyapp, group.ToString(), KeyName.ToString(), value.ToString());
        }

        /// <summary>
        /// Root given by the caller, with group and key taken from the enum names.
        /// </summary>
        public static void saveSetting(string AppName, RegistryApplicationSettings.GroupReg group, KeyReg KeyName, object value)
        {
            saveSettings(AppName, group.ToString(), KeyName.ToString(), value.ToString());
        }

        /// <summary>
        /// Enum group and key under the current root; the form used by the properties bound to
        /// KeyReg members.
        /// </summary>
        public static void saveSetting(RegistryApplicationSettings.GroupReg group, KeyReg KeyName, object value)
        {
            saveSettings(_regkeyapp, group.ToString(), KeyName.ToString(), value.ToString());
        }


        /// <summary>
        /// Enum group with a free-form key name, the overload most properties in this class use for
        /// their writes.
        /// </summary>
        public static void saveSetting(RegistryApplicationSettings.GroupReg group, string KeyName, object value)
        {
            saveSettings(_regkeyapp, group.ToString(), KeyName.ToString(), value.ToString());
        }

        /// <summary>
        /// The single write path: every saveSetting overload ends here and hands the store a
        /// string. There is no try here, so store failures reach the caller unless the caller
        /// catches them.
        /// </summary>
        private static void saveSettings(string AppName, string group, string KeyName, object value)
        {
           
           fileRegSys.SetRegistryValue(AppName, group, KeyName, value.ToString());
        }

        /// <summary>
        /// Estrae il valore di registry se presente
        /// </summary>
        /// <param name="group"></param>
        /// <param name="KeyName">Ritorna il valore da registry value, se non esiste ritorna il defaultValue e se indicato crearlo (def: True)</param>
        /// <returns></returns>
        public static object getSetting(string group, string KeyName, string defaultValue, bool createIfNotExist)
        {
            // Free-form group under the current root; calls such as getSetting("Generale", ...)
            // land here and reach the same group as GroupReg.Generale.
            return getSetting(RegistryApplicationSettings._regkeyapp, group.ToString(), KeyName.ToString(), defaultValue, createIfNotExist);
        }

        public static object getSetting(RegistryApplicationSettings.GroupReg group, string KeyName, string defaultValue, bool createIfNotExist)
        {
            return getSetting(RegistryApplicationSettings._regkeyapp, group.ToString(), KeyName.ToString(), defaultValue, createIfNotExist);
        }

        /// <summary>
        /// The two-argument forms use an empty default and ask for creation when the value is
        /// missing.
        /// </summary>
        public static object getSetting(string group, string KeyName)
        {
            return getSetting(RegistryApplicationSettings._regkeyapp, group.ToString(), KeyName.ToString(), "", true);
        }

        public static object getSetting(RegistryApplicationSettings.GroupReg group, string KeyName)
        {
            return getSetting(RegistryApplicationSettings._regkeyapp, group.ToString(), KeyName.ToString(), "", true);
        }

        public static object getSetting(RegistryApplicationSettings.GroupReg group, RegistryApplicationSettings.KeyReg KeyName)
        {
            return getSetting(RegistryApplicationSettings._regkeyapp, group.ToString(), KeyName.ToString(), "", true);
        }

        /// <summary>
        /// Caller-supplied root with enum group and key, empty default.
        /// </summary>
        public static object getSetting(string AppName, RegistryApplicationSettings.GroupReg group, RegistryApplicationSettings.KeyReg KeyName)
        {
            return getSetting(AppName, group.ToString(), KeyName.ToString(), "", true);
        }

        public static object getSetting(string AppName, RegistryApplicationSettings.GroupReg group, RegistryApplicationSettings.KeyReg KeyName, string defaultvalue)
        {
            return getSetting(AppName, group.ToString(), KeyName.ToString(), defaultvalue, true);
        }

        public static object getSetting(string AppName, RegistryApplicationSettings.GroupReg group, RegistryApplicationSettings.KeyReg KeyName, string defaultvalue, bool createIfNotExist)
        {
            return getSetting(AppName, group.ToString(), KeyName.ToString(), defaultvalue, createIfNotExist);
        }

        public static object getSetting(RegistryApplicationSettings.GroupReg group, RegistryApplicationSettings.KeyReg KeyName, string defaultValue)
        {
            return getSetting(RegistryApplicationSettings._regkeyapp, group.ToString(), KeyName.ToString(), defaultValue, true);
        }

        public static object getSetting(RegistryApplicationSettings.GroupReg group, RegistryApplicationSettings.KeyReg KeyName, string defaultValue, bool createIfnotexixt)
        {
            // Enum group and key under the current root, with the caller choosing whether a
            // missing value is created.
            return getSetting(RegistryApplicationSettings._regkeyapp, group.ToString(), KeyName.ToString(), defaultValue, createIfnotexixt);
        }

        /// <summary>
        /// Permette di ottenerel'array-lista dei colonne delle colonne della lista di navigazione
        /// </summary>
        /// <param name="KeyName"></param>
        /// <returns></returns>
        public static string GetGroupListViewParam(string KeyName)
        {
            // Group GroupListViewItem under the current root. Returns the stored ;-separated text,
            // or "0" when no list was saved.
            return RegistryApplicationSettings.getSetting(RegistryApplicationSettings._regkeyapp,
                renvavan.fpgest.global.settings.RegistryApplicationSettings.GroupReg.GroupListViewItem.ToString(), KeyName, "0", true).ToString();
        }

        /// <summary>
        /// Permette di settare il valore del parametro che definisce lìarray inerente all'ordine dei colori della lista
        /// di navigazione
        /// </summary>
        /// <param name="KeyName"></param>
        public static void SetGroupListViewParam(string KeyName,string [] valuelist)
        {
            // Joins the values with ; and then strips the final separator. {"3","1","2"} becomes
            // 3;1;2, an empty array yields an empty string, and a null element throws on ToString.
            string cvalue = "";
            for (int i = 0; i < valuelist.Length; i++)
                cvalue = cvalue + valuelist[i].ToString() + ";";

            // The loop appends ; after every element, so whenever there is at least one element
            // the text ends with ; and this removes it.
            if (cvalue.EndsWith(";"))
                cvalue = cvalue.Remove(cvalue.Length - 1, 1);

            // Enum group with a string key: the same group and key that GetGroupListViewParam
            // reads.
            RegistryApplicationSettings.saveSetting(renvavan.fpgest.global.settings.RegistryApplicationSettings.GroupReg.GroupListViewItem,KeyName, cvalue);
        }
                    

        /// <summary>
        /// Core read: asks the store for the value and passes the default and the create flag
        /// along. If the store throws and createIfNotExist is true, the default is written back
        /// through saveSetting and returned. A failed read can therefore overwrite what was stored
        /// with the default. An exception from that save is not caught and leaves this method.
        /// </summary>
        public static object getSetting(string AppName, string group, string KeyName, string Defaultvalue, bool createIfNotExist)
        {
            object buff;
            try
            {
                buff = fileRegSys.GetRegistryValue(AppName, group, KeyName, Defaultvalue, createIfNotExist);
                return buff;
            }
            catch (Exception)
            {
                if (createIfNotExist)
                    saveSetting(AppName, group, KeyName, Defaultvalue);
                return Defaultvalue;
            }
        }

        #region Methods to read and to write registry for anagraphic-embedded-list-options

        /// <summary>
        /// Ritorna il valore estratto ricostruendo il path s egli elementi del percorso di registro
        /// </summary>
        /// <param name="KeyComponent"></param>
        /// <param name="KeyName"></param>
        /// <returns></returns>
        public static string GetAnagraphicListSettingValue(string KeyComponent, string KeyName, string DefaultValue)
        {
            // KeyComponent is used directly as the group name under the current root, so each
            // component keeps its own group. The caller's default is returned when nothing is
            // stored.
            return RegistryApplicationSettings.getSetting(RegistryApplicationSettings._regkeyapp, KeyComponent, KeyName, DefaultValue, true).ToString();
        }


        /// <summary>
        /// Salva il valore specifico dell'opzione corrente
        /// </summary>
        /// <param name="KeyComponent"></param>
        /// <param name="KeyName"></param>
        /// <returns></returns>
        public static void SaveAnagraphicListSettingValue(string KeyComponent, string KeyName, string Value)
        {
             // Writes through saveSettings directly, the same path every other setter ends in;
             // store failures reach the caller.
             RegistryApplicationSettings.saveSettings(RegistryApplicationSettings._regkeyapp, KeyComponent, KeyName, Value);
            
        }

        #endregion

        #endregion


        /// <summary>
        /// Ritorna o imposta il filtro date della situazione ordini
        /// </summary>
        public static string SituazioneOrdiniFiltroDate
        {
            get
            {
                // Value SituazioneOrdiniFiltroDate in FiltroDate. Unlike the two list filters
                // above, it defaults to empty rather than to a year range.
                return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate,
                    KeyReg.SituazioneOrdiniFiltroDate, "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate, 
                    KeyReg.SituazioneOrdiniFiltroDate, value);
            }
        }

        /// <summary>
        /// Ritorna o imposta vero se nel controllo di pianificazione di reparto devono essere
        /// mostrati numeri delle settimane
        /// </summary>
        public static bool VisualizzaNumeriSettimanaSuCalendarioReparto
        {
            get
            {

                // Value VisNumSettOnCalendRep in Generale, default "0"; only "1" reads as true.
                string value = RegistryApplicationSettings.getSetting(GroupReg.Generale,
                   "VisNumSettOnCalendRep", "0", true).ToString();
                if (value.Equals("1"))
                    return true;
                else
                    return false;

            }
            set
            {
                if (value)
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "VisNumSettOnCalendRep", "1");
                }
                else
                {
                    RegistryApplicationSettings.saveSetting(GroupReg.Generale,
                        "VisNumSettOnCalendRep", "0");
                }
            }
        }

        /// <summary>
        /// Ritorna o imposta il massimo della dimensione della cartella di Log file
        /// in kilobytes
        /// </summary>
        public static int LogFolderMaxDimension
        {
            get
            {
                // 15000 is both the default and the fallback when the stored text is not an
                // integer.
                int value = 15000;
                try
                {
                    value = int.Parse(RegistryApplicationSettings.getSetting(GroupReg.Generale,
                        "LogFolderMaxDimension", "15000", true).ToString());
                }
                catch (Exception)
                {
                }
                return value;
            }
            set
            {
                // Written as the integer's text without a range check.
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "LogFolderMaxDimension", value.ToString());
            }
        }


        /// <summary>
        /// Ritorna o imposta il valore del percorso delle immagini di etichette di spazio in magazzino
        /// </summary>
        public static string PathBMP
        {
            get
            {
                // Group Path, value PathFigureBMP, empty default.
                return RegistryApplicationSettings.getSetting(GroupReg.Path,
                    "PathFigureBMP", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Path, "PathFigureBMP", value.ToString());
            }
        }

     
        /// <summary>
        /// Ritorna il valore impostato come ultimo-plugin caricato
        /// </summary>
        public static string LastPluginSelected
        {
            get
            {
                // Group ImpostazioniPlugins, value LastPluginSelected; empty when no plugin has
                // been recorded.
                string ret = RegistryApplicationSettings.getSetting(
                   GroupReg.ImpostazioniPlugins,
                    KeyReg.LastPluginSelected, "", true).ToString();
                return ret;
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.ImpostazioniPlugins,
                    KeyReg.LastPluginSelected, value);
            }
        }

        /// <summary>
        /// Ritorna o imposta la visualizzazione del logo superiore o no nella stampa dello stato lavorazioni
        /// </summary>
        public static string ReportCR11_ShowLogoSup
        {
            get
            {
                // The literal group "Report" is the same name GroupReg.Report produces, so it
                // shares the group of the XtraReportLavori settings. The default "6" is returned
                // as text.
                string ret = RegistryApplicationSettings.getSetting(
                   "Report",
                    "ShowLogoSup", "6", true).ToString();
                return ret;
            }
            set
            {
                RegistryApplicationSettings.saveSetting("Report",
                    "ShowLogoSup", value);
            }
        }

        /// <summary>
        /// Ritorna o imposta la visualizzazione del logo inferiore o no nella stampa dello stato lavorazioni
        /// </summary>
        public static string ReportCR11_ShowLogoInf
        {
            get
            {
                // Same Report group, value ShowLogoInf, default "1", returned as text.
                string ret = RegistryApplicationSettings.getSetting(
                   "Report",
                    "ShowLogoInf", "1", true).ToString();
                return ret;
            }
            set
            {
                RegistryApplicationSettings.saveSetting("Report",
                    "ShowLogoInf", value);
            }
        }

        /// <summary>
        /// Ritorna il valore impostato come ultimo-plugin caricato in frm-ordini-fornitore
        /// </summary>
        public static string LastPluginOrdiniFornSelected
        {
            get
            {
                // A separate value in ImpostazioniPlugins from LastPluginSelected, so the two
                // selections are remembered independently.
                string ret = RegistryApplicationSettings.getSetting(
                   GroupReg.ImpostazioniPlugins,
                    KeyReg.LastPluginOrdiniFornSelected, "", true).ToString();
                return ret;
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.ImpostazioniPlugins,
                    KeyReg.LastPluginOrdiniFornSelected, value);
            }
        }

        /// <summary>
        /// rimuove il path di registry dell'area-di-configurazione selezionata
        /// </summary>
        /// <param name="pathRegistry"></param>
        public static void RemoveRegistryKey(string pathRegistry)
        {
            try
            {
                // The path is relative to the current root: pathRegistry AnagLavori removes
                // FpGest2005\AnagLavori and all its children. A missing key makes DeleteSubKeyTree
                // throw; that error is ignored, as is any other.
                Registry.CurrentUser.DeleteSubKeyTree(RegistryApplicationSettings._subKeyName + RegistryApplicationSettings._regkeyapp +
                    @"\" + pathRegistry);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Controlla se il valore impostato nelle-configurazioni del TreeListElement
        /// deve essere cancellato perchè errato create dalla prima versione della treelist
        /// condition: Key Count > 0 
        /// </summary>
        /// <param name="pathRegistry"></param>
        public static void ControllaImpostazioneTreeList(string pathRegistry)
        {
            try
            {

                // Deletion is assumed; the checks below can only cancel it.
                bool bDel = true;
                try
                {
                    // Looks for TreeListData\Columns beneath the given path, under the current
                    // root.
                    RegistryKey rK1 = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName +
                     RegistryApplicationSettings._regkeyapp + @"\" + pathRegistry + @"\" + @"TreeListData\Columns");
                    // Three outcomes: the key exists with children and is kept, the key is absent
                    // and the branch is kept, or the key exists with no children and bDel stays
                    // true. If opening throws, bDel also stays true and the branch is deleted.
                    if (rK1 != null)
                    {
                        if (rK1.SubKeyCount > 0)
                        {
                            bDel = false;
                        }
                    }
                    else
                    {
                        bDel = false;
                    }
                }
                catch (Exception)
                {
                }

                // Removes the whole branch named by pathRegistry, not just the Columns key. Errors
                // are swallowed by the outer catch.
                if (bDel)
                {
                    // Il file non è corretto va' cacncellato
                    Registry.CurrentUser.DeleteSubKeyTree(RegistryApplicationSettings._subKeyName +
                     RegistryApplicationSettings._regkeyapp + @"\" + pathRegistry);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears stored layout data for tree and list controls in two steps, each with its own
        /// catch, so a failure in the first does not stop the second.
        /// </summary>
        public static void RimuoviVociTreeList()
        {
            try
            {
                // Static helper of the store class; anything it throws is ignored.
                FileRegistrySettingsCollection.CleanControlSettingsFolder();
            }
            catch (Exception)
            {
            }

            try
            {
                // Scans two levels below the current root: each group, then each child key of that
                // group.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName + RegistryApplicationSettings._regkeyapp);
                if (rk != null)
                {
                    System.Collections.Generic.List<string> filesWorking = new System.Collections.Generic.List<string>();
                    RegistryKey rk1;
                    filesWorking.Clear();
                    foreach (string rg1 in rk.GetSubKeyNames())
                    {
                        rk1 = Registry.CurrentUser.OpenSubKey(RegistryApplicationSettings._subKeyName + RegistryApplicationSettings._regkeyapp + @"\" + rg1);
                        if (rk1 != null)
                        {
                            foreach (string rg2 in rk1.GetSubKeyNames())
                            {
                                // The child names are compared upper-cased, so TREELISTSTYLE,
                                // CUSTOMCOLUMNWIDT and VIEWDATA match in any spelling and break
                                // out of the switch to be collected. Every other name hits
                                // continue and moves to the next child.
                                switch (rg2.ToUpper())
                                {
                                    case "TREELISTSTYLE": 
                                    case  "CUSTOMCOLUMNWIDT": 
                                    case  "VIEWDATA": 
                                        break;
                                    default:
                                        continue;
                                }
                                // Paths are recorded upper-cased and without duplicates. Group
                                // AnagLavori with child ViewData is recorded as
                                // ANAGLAVORI\VIEWDATA, and since registry key names ignore case,
                                // that path still deletes the original key.
                                if (!filesWorking.Contains(Convert.ToString(rg1 + @"\" + rg2).ToUpper()))
                                    filesWorking.Add(Convert.ToString(rg1 + @"\" + rg2).ToUpper());
                            }
                            rk1.Close();
                        }
                    }
                    // Deletion starts only after the scan has finished, so no key is removed while
                    // its parent's names are being enumerated. Each delete has its own catch, so
                    // one failure leaves the rest to proceed.
                    if (filesWorking.Count > 0)
                    {
                        foreach (string s in filesWorking)
                        {
                            try
                            {
                                Registry.CurrentUser.DeleteSubKeyTree(RegistryApplicationSettings._subKeyName + RegistryApplicationSettings._regkeyapp + @"\" + s);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Esportazione delle impostazioni correnti del registro (non ancora eseguita: non esporta nulla)
        /// </summary>
        /// <param name="pathFile">percorso di export</param>
        /// <returns>sempre vero</returns>
        public static bool EsportaConfigurazioneRegistro(string pathFile)
        {
            bool ret = true;
            try
            {
            }
            catch (Exception)
            {
            }
            return ret;
        }


        /// <summary>
        /// Ritorna o imposta il parametro del filtro-date del form della attività sui documenti temporanei
        /// </summary>
        public static string PrelievoArticoliDaDocDateFilter
        {
            get
            {
                // The literal root FpGest2005 with group FiltroDate and value FormDocPre uses the
                // same names as GroupReg.FiltroDate and KeyReg.FormDocPre, but stays on the base
                // root, so it is shared by all companies.
                return RegistryApplicationSettings.getSetting("FpGest2005", "FiltroDate", "FormDocPre", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting("FpGest2005", "FiltroDate", "FormDocPre", value);
            }
        }
      
        /// <summary>
        /// Ritorna o imposta l'impostazione della data di lavorazione nel filtro data delle stampe-lavori
        /// </summary>
        public static string StampeLavoriDataLav
        {
            get
            {
                // Value StampeLavoriDataLav in FiltroDate, default "ALL". The text is passed
                // through unchanged, so its meaning lies with the print form.
                return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate, "StampeLavoriDataLav", "ALL", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate, "StampeLavoriDataLav", value.ToString());
            }
            
        }
 
        /// <summary>
        /// Ritorna o imposta l'imposrtazione della consegna progettuale nel filtro date di lavoro delle stampe-lavori
        /// </summary>
        public static string StampeLavoriDataConsProg
        {
            get
            {
                // Separate value StampeLavoriDataConsProg in FiltroDate, also defaulting to "ALL".
                return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate, "StampeLavoriDataConsProg", "ALL", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate, "StampeLavoriDataConsProg", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta l'impsotazione del tipo lavorazione consegna nel filtro date di lavoro delle stampe-lavori
        /// </summary>
        public static string StampeLavoriDataCons
        {
            get
            {
                // Separate value StampeLavoriDataCons in FiltroDate, also defaulting to "ALL".
                return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate, "StampeLavoriDataCons", "ALL", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate, "StampeLavoriDataCons", value.ToString());
            }
        }



        /// <summary>
        /// Ritorna o imposta il valore inerente al flag della tipologia di documento attivo 
        /// alla ricerca nella form dei provvigioni
        /// </summary>
        public static string RiepilogoProvvigioniTipoDocActive
        {
            get
            {
                // Value RiepilogoProvvigioniTipoDocActive in Generale, empty default, stored as
                // given.
                return RegistryApplicationSettings.getSetting(GroupReg.Generale, "RiepilogoProvvigioniTipoDocActive", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Generale, "RiepilogoProvvigioniTipoDocActive", value.ToString());
            }
        }


        /// <summary>
        /// Ritorna o imposta vero se il report invocato deve mostrare l'anagrafica
        /// </summary>
        public static bool XtraReportLavori_ShowAnagrafica
        {
            get
            {
                // The Report-group flags share one pattern: default "0", true only for "1",
                // written back as 1 or 0.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_ShowAnagrafica", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_ShowAnagrafica", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_ShowAnagrafica", "0");
            }
        }

        /// <summary>
        /// Ritorna o imposta vero se l'anagrafica deve essere mostrata su una nuova pagina
        /// </summary>
        public static  bool XtraReportLavori_PrintAnagraficaOnNewPage
        {
            get
            {
                // Same flag pattern, value XtraReportLavori_PrintAnagraficaOnNewPage, independent
                // of the show flag above.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_PrintAnagraficaOnNewPage", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_PrintAnagraficaOnNewPage", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_PrintAnagraficaOnNewPage", "0");
            }
        }

        /// <summary>
        /// Ritorna o imposta vero se l'articolo deve essere stampato nel report
        /// </summary>
        public static bool XtraReportLavori_ShowArticoli
        {
            get
            {
                // Same flag pattern, value XtraReportLavori_ShowArticoli.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_ShowArticoli", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_ShowArticoli", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_ShowArticoli", "0");
            }
        }

        /// <summary>
        /// Ritorna o imposta vero se si deve stampare la parte di report relativa all'articolo in una nuova-pagina
        /// </summary>
        public static bool XtraReportLavori_PrintArticoliOnNewPage
        {
            get
            {
                // Same flag pattern, value XtraReportLavori_PrintArticoliOnNewPage.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_PrintArticoliOnNewPage", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_PrintArticoliOnNewPage", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_PrintArticoliOnNewPage", "0");
            }
        }

        /// <summary>
        /// Ritorna o imposta il valore dell'oprzione di raggruppamento applicata alla sezioni di stampa articoli
        /// </summary>
        public static string XtraReportLavori_GroupByArticoli
        {
            get
            {
                // Free text under Report, empty default; the grouping options it names are decided
                // by the caller.
                return RegistryApplicationSettings.getSetting(RegistryApplicationSettings.GroupReg.Report,
                    "XtraReportLavori_GroupByArticoli", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegistryApplicationSettings.GroupReg.Report,
                    "XtraReportLavori_GroupByArticoli", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna-o-imposta vero se il report sugli articoli deve essere stampato in una pagina a parte
        /// </summary>
        public static bool XtraReportLavori_PrintGroupByArticoliOnNewPage
        {
            get
            {
                // Same flag pattern, value XtraReportLavori_PrintGroupByArticoliOnNewPage.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_PrintGroupByArticoliOnNewPage", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_PrintGroupByArticoliOnNewPage", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_PrintGroupByArticoliOnNewPage", "0");
            }
        }


        /// <summary>
        /// Ritorna o imposta la lista di campi utilizzati per la colonna dinamica del report-articoli
        /// </summary>
        public static string XtraReportLavori_ArticoliDinamicColumn
        {
            get
            {
                // The field list is kept as one string whose format is decided by the caller;
                // empty when none is chosen.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_ArticoliDinamicColumn", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_ArticoliDinamicColumn", value.ToString());
            }
        }



        /// <summary>
        /// Ritorna o imposta vero se il report invocato deve mostrare { i fabbisogni fpgest }
        /// </summary>
        public static bool XtraReportLavori_ShowFabbisogni
        {
            get
            {
                // Same flag pattern, value XtraReportLavori_ShowFabbisogni.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_ShowFabbisogni", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_ShowFabbisogni", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_ShowFabbisogni", "0");
            }
        }

        /// <summary>
        /// Ritorna o imposta vero se i fabbisogni devono essere stampati su una nuova pagina
        /// </summary>
        public static bool XtraReportLavori_PrintFabbisogniOnNewPage
        {
            get
            {
                // Same flag pattern, value XtraReportLavori_PrintFabbisogniOnNewPage.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_PrintFabbisogniOnNewPage", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_PrintFabbisogniOnNewPage", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_PrintFabbisogniOnNewPage", "0");
            }
        }

        /// <summary>
        /// Ritorna o imposta il valore dell'oprzione di raggruppamento applicata alla sezioni di stampa Fabbisogni
        /// </summary>
        public static string XtraReportLavori_GroupByFabbisogni
        {
            get
            {
                // Free text under Report, empty default, kept apart from the grouping used for
                // articoli.
                return RegistryApplicationSettings.getSetting(RegistryApplicationSettings.GroupReg.Report,
                    "XtraReportLavori_GroupByFabbisogni", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(RegistryApplicationSettings.GroupReg.Report,
                    "XtraReportLavori_GroupByFabbisogni", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna-o-imposta vero se il report sui fabbisogni  deve essere stampato in una pagina a parte
        /// </summary>
        public static bool XtraReportLavori_PrintGroupByFabbisogniOnNewPage
        {
            get
            {
                // Same flag pattern, value XtraReportLavori_PrintGroupByFabbisogniOnNewPage.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_PrintGroupByFabbisogniOnNewPage", "0", true).ToString().Equals("1");
            }
            set
            {
                if (value)
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                        "XtraReportLavori_PrintGroupByFabbisogniOnNewPage", "1");
                else
                    RegistryApplicationSettings.saveSetting(GroupReg.Report,
                       "XtraReportLavori_PrintGroupByFabbisogniOnNewPage", "0");
            }
        }


        /// <summary>
        /// Ritorna o imposta la lista di campi utilizzati per la colonna dinamica del report-fabbisogni
        /// </summary>
        public static string XtraReportLavori_FabbisogniDinamicColumn
        {
            get
            {
                // Field list for the fabbisogni column, stored as one string, separate from the
                // list used for articoli.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_FabbisogniDinamicColumn", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_FabbisogniDinamicColumn", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta il valore utilizzato come data di lavoro nel report dei lavori
        /// </summary>
        public static string XtraReportLavori_DataLavoro
        {
            get
            {
                // Value XtraReportLavori_DataLavoro in FiltroDate with default "ALL", kept apart
                // from StampeLavoriDataLav.
                return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate,
                    "XtraReportLavori_DataLavoro", "ALL", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate,
                    "XtraReportLavori_DataLavoro", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta il valore utilizzato come data di consegna progettuale nel report-lavori
        /// </summary>
        public static string XtraReportLavori_DataConsProg
        {
            get
            {
                // Value XtraReportLavori_DataConsProg in FiltroDate with default "ALL".
                return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate,
                    "XtraReportLavori_DataConsProg", "ALL", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate,
                    "XtraReportLavori_DataConsProg", value.ToString());
            }
        }


        /// <summary>
        /// Ritorna -o-imposta i valore che deve essere usato come tipo-consegna nella stampa-semi-lavorati
        /// </summary>
        public static string XtraReportLavori_DataConsArticolo
        {
            // Value XtraReportLavori_DataConsArticolo in FiltroDate with default "ALL".
            get { return RegistryApplicationSettings.getSetting(GroupReg.FiltroDate,
                    "XtraReportLavori_DataConsArticolo", "ALL", true).ToString(); }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.FiltroDate,
                    "XtraReportLavori_DataConsArticolo", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta la lista delle tipologie di lavorazine 
        /// </summary>
        public static string XtraReportLavori_TipoLavoro
        {
            get
            {
                // Value XtraReportLavori_TipoLavoro under Report, empty default, stored as one
                // string.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_TipoLavoro", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_TipoLavoro", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta la lista degli stati-lavoro da considerare nel report sui lavori-semilavorati
        /// </summary>
        public static string XtraReportLavori_StatiLavoro
        {
            get 
            {
                // Value XtraReportLavori_StatiLavoro under Report, empty default, stored as one
                // string.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_StatiLavoro", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_StatiLavoro", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta il parametro inerente alle disponibilità di fornitore attive sui semi-lavorati
        /// </summary>
        public static string XtraReportLavori_Fornitore
        {
            get
            {
                // Value XtraReportLavori_Fornitore under Report, empty default.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_Fornitore", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_Fornitore", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna o imposta la lista delle categorie impostate al report dei semi-lavorati
        /// </summary>
        public static string XtraReportLavori_Categoria
        {
            get
            {
                // Value XtraReportLavori_Categoria under Report, empty default, stored as one
                // string.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_Categoria", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_Categoria", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna-o-imposta la lista delle classi applicate al report dei semi-lavorati
        /// </summary>
        public static string XtraReportLavori_Classe
        {
            get
            {
                // Value XtraReportLavori_Classe under Report, empty default, stored as one string.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_Classe", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_Classe", value.ToString());
            }
        }

        /// <summary>
        /// Ritorna-o-imposta la lista delle serie applicate al report dei semi-lavorati
        /// </summary>
        public static string XtraReportLavori_Serie
        {
            get
            {
                // Value XtraReportLavori_Serie under Report, empty default, stored as one string.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_Serie", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_Serie", value.ToString());
            }
        }


        /// <summary>
        /// Ritorna-disponibilità di stato-fabbisogno sul-parametro-di-stampa,
        /// estratto dall'area di registry
        /// </summary>
        public static string XtraReportLavori_StatoFabbisogno
        {
            get
            {
                // Value XtraReportLavori_StatoFabbisogno under Report, empty default, returned as
                // text.
                return RegistryApplicationSettings.getSetting(GroupReg.Report,
                    "XtraReportLavori_StatoFabbisogno", "", true).ToString();
            }
            set
            {
                RegistryApplicationSettings.saveSetting(GroupReg.Report,
                    "XtraReportLavori_StatoFabbisogno", value.ToString());
            }
        }
    }
}
