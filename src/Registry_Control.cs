/*
 * Reads and writes string settings under fixed subkeys of a per-user registry base path, tracks
 * session busy flags, checks a PowerShell install value, and adds or removes a program's
 * browser-emulation entry in the local-machine registry. Per-user access goes through
 * GetRegSettingKey, which opens one of six known subkeys for writing and returns null for any
 * other name or a missing subkey. The value methods treat null as a missing installation, show a
 * message and end the process. The session methods keep per-session busy flags and a startup id,
 * and can move SettingConfig to another session.
 */
using System;
using System.Security.Permissions;
using Microsoft.Win32;

using System.Windows.Forms;                         // for MessageBox, MessageBoxButtons and MessageBoxIcon


namespace PriraLor
{
    class RegiControl : IDisposable
    {
        /// <summary>
        /// Root path under HKEY_CURRENT_USER. Key names are appended straight after it, so its
        /// trailing backslash is what separates them; for example, Settings becomes the base path
        /// followed by Settings.
        /// </summary>
        private const String REG_BASE_KEY = "Software\\Jalvemex\\PriraLor 2.1.6\\";
        private const String DEFAULT_WND_STATES_KEY = "DefaultWindowStates";
        private const String SETTINGS_KEY = "Settings";
        private const String WND_STATES_KEY = "WindowStates";
        private const String USER_COMMANDS_KEY = "User Commands";
        private const String TL1_MONIT_HIST_KEY = "TL1Monitor History";
        private const String CUSTMSG_FILT_KEY = "CustomMsg Filter";
        /// <summary>
        /// Value name in the Settings subkey for the session to start with. The session methods
        /// write "0" there while a session is in use, and the session's own id once it is released.
        /// </summary>
        private const String STARTUP_SESSION_ID = "StartupSessID";
        private const String IE_EMU_CURRENT = "9999";
        private const String REG_IE_64_FEATURE_EMU = "SOFTWARE\\Wow6432Node\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION";
        private const String REG_IE_32_FEATURE_EMU = "SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION";

        // m_key must be set with setRegistryKey before calling GetRegSettingKey
        static private String m_Key;
        static private String m_SettingsPath;
        /// <summary>
        /// Current session number. SetSessionIDCurrent treats it as the session being left, so it
        /// must hold the active id before that call.
        /// </summary>
        static public int m_SessionID;

        public RegiControl()
        { }

        public static void RegPermitEnable()
        {
            RegistryPermission regpermit = new RegistryPermission(PermissionState.Unrestricted);
            regpermit.Assert();
        }

        public static void RegPermitRestore()
        {
            RegistryPermission.RevertAssert();
        }



        public static void SetRegistryKey(String newKey)
        {
            m_Key = newKey;
        }

        public static void SetSettingPath(String newPath, String sessID)
        {
            m_SettingsPath = newPath + "\\" + sessID;
        }
        public static void SetSettingPath(String newPath)
        {
            m_SettingsPath = newPath;
        }

        /// <summary>
        /// Plain concatenation with no separator. Either m_SettingsPath must end with a backslash
        /// or m_Key must begin with one to give a separated path. An unset part counts as empty,
        /// because C# concatenation treats null as an empty string.
        /// </summary>
        public static String GetSettingFullPath()
        {
            return m_SettingsPath + m_Key;
        }

        /// <summary>
        /// Opens REG_BASE_KEY plus the given name for writing, but only for the six names below,
        /// compared exactly and case-sensitively. An unknown name, a subkey that does not exist, or
        /// an exception (shown in a message box) all return null. A null keyName throws inside the
        /// try and ends the same way. The caller must Close the returned key.
        /// </summary>
        static private RegistryKey GetRegSettingKey(String keyName)
        {
            String rootKey;
            RegistryKey RootKey1;
            RegistryKey TheKey = null;

            RootKey1 = Registry.CurrentUser;

            try
            {
                if (keyName.Equals(DEFAULT_WND_STATES_KEY) == true)
                {
                    rootKey = REG_BASE_KEY + DEFAULT_WND_STATES_KEY;
                    TheKey = RootKey1.OpenSubKey(rootKey, true);
                }
                else if (keyName.Equals(SETTINGS_KEY) == true)
                {
                    rootKey = REG_BASE_KEY + SETTINGS_KEY;
                    TheKey = RootKey1.OpenSubKey(rootKey, true);
                }
                else if (keyName.Equals(WND_STATES_KEY) == true)
                { 
                    rootKey = REG_BASE_KEY + WND_STATES_KEY;
                    TheKey = RootKey1.OpenSubKey(rootKey, true);
                }
                else if (keyName.Equals(USER_COMMANDS_KEY) == true)
                {
                    rootKey = REG_BASE_KEY + USER_COMMANDS_KEY;
                    TheKey = RootKey1.OpenSubKey(rootKey, true);
                }
                else if (keyName.Equals(TL1_MONIT_HIST_KEY) == true)
                {
                    rootKey = REG_BASE_KEY + TL1_MONIT_HIST_KEY;
                    TheKey = RootKey1.OpenSubKey(rootKey, true);
                }
                else if (keyName.Equals(CUSTMSG_FILT_KEY) == true)
                {
                    rootKey = REG_BASE_KEY + CUSTMSG_FILT_KEY;
                    TheKey = RootKey1.OpenSubKey(rootKey, true);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("GetRegSettingKey Error: \r\n" + exc.Message);
            }
            return TheKey;
        }

        /// <summary>
        /// Writes a string value to one of the known subkeys and returns true. DefaultWindowStates
        /// is refused with a message and false, so those defaults can only be read here. A subkey
        /// that cannot be opened ends the process. Exceptions from SetValue are not caught.
        /// </summary>
        static public Boolean SetRegValueStr(String keyName, String varName, String var)
        {
            RegistryKey TheKey;
            Boolean retVal = false;

            if (keyName.Equals(DEFAULT_WND_STATES_KEY) == true)
            {
                MessageBox.Show("Attempted to overwrite the defaults ...\nWrite skipped.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                TheKey = GetRegSettingKey(keyName);
                if (TheKey == null)
                {
                    MessageBox.Show("This version of application is not installed, or registry corrupted.\r\nPlease install or reinstall!",
                        "Application Launch Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    System.Environment.Exit(0);
                }
                else
                {
                    TheKey.SetValue(varName, var, RegistryValueKind.String);
                    TheKey.Close();
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the named value, or defVal when it is absent. Unlike SetRegValueStr, it also
        /// reads DefaultWindowStates. A subkey that cannot be opened shows a message and ends the
        /// process.
        /// </summary>
        static public String GetRegValueStr(String keyName, String varName, String defVal)
        {
            RegistryKey TheKey;
            String retStr = new string('\0', 50);

            TheKey = GetRegSettingKey(keyName);
            if (TheKey == null)
            {
                MessageBox.Show("This version of application is not installed, or registry corrupted.\r\nPlease install or reinstall!",
                    "Application Launch Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Environment.Exit(0);
            }
            else
            {
                retStr = (string)TheKey.GetValue(varName, defVal);
                TheKey.Close();
                // GetValue gives null when the value is absent and defVal is null, so in that case
                // callers receive an empty string instead.
                if (retStr == null) retStr = "";
            }
            return retStr;
        }

        /// <summary>
        /// Removes one named value, not a subkey, from a known subkey. DeleteValue throws when the
        /// value does not exist, and that exception is not caught here.
        /// </summary>
        static public void DeleteKey(String keyName, String varName)
        {
            RegistryKey TheKey;

            TheKey = GetRegSettingKey(keyName);
            if (TheKey == null)
            {
                MessageBox.Show("This version of application is not installed, or registry corrupted.\r\nPlease install or reinstall!", "Application Launch Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Environment.Exit(0);
            }
            else
            {
                TheKey.DeleteValue(varName);
                TheKey.Close();
            }
        }

        /// <summary>
        /// Deletes keyName and everything below it directly under REG_BASE_KEY, so any child name
        /// is accepted, not only the six known ones. A missing base key ends the process; other
        /// failures appear in a message box. The base key is closed after the try, so it is
        /// released on both paths.
        /// </summary>
        static public void DeleteKeyTree(String keyName)
        {
            RegistryKey RootKey;
            RegistryKey TheKey = null;

            RootKey = Registry.CurrentUser;

            try
            {
                TheKey = RootKey.OpenSubKey(REG_BASE_KEY, true);
                if (TheKey == null)
                {
                    MessageBox.Show("This version of application is not installed, or registry corrupted.\r\nPlease install or reinstall!",
                        "Application Launch Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    System.Environment.Exit(0);
                }
                else
                {
                    TheKey.DeleteSubKeyTree(keyName);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("DeleteKeyTree Error: \r\n" + exc.Message);
            }
            if (TheKey != null)
                TheKey.Close();
        }

        /////////////////////////

        static public void SetSessionIDBusy(int sessId, Boolean busy)
        {
            // Busy writes "1" under the session name and "0" as the startup id. Release writes "0"
            // under the session name and the session's own id as the startup id; for example,
            // releasing session 3 stores Session_3 = "0" and StartupSessID = "3".
            String strIdBusy, strStartupSessId;

            String SessionName = SettingConfig.GetSessionName(sessId);

            if (busy)
            { strIdBusy = "1"; }
            else
            { strIdBusy = "0"; }

            SetRegValueStr(SETTINGS_KEY, SessionName, strIdBusy);

            if (busy)
            { strStartupSessId = "0"; }
            else
            { strStartupSessId = sessId.ToString(); }
            SetRegValueStr(SETTINGS_KEY, STARTUP_SESSION_ID, strStartupSessId);
        }


        /// <summary>
        /// Releases the session in m_SessionID as SetSessionIDBusy(old, false) would, then switches
        /// to newSessID and marks it busy. Moving from 1 to 4 ends with Session_1 = "0", Session_4
        /// = "1" and StartupSessID = "0"; the "1" written to StartupSessID along the way is
        /// overwritten.
        /// </summary>
        public static void SetSessionIDCurrent(int newSessID)
        {
            String strIdBusy, strStartupSessId, strStartupSessId_Old;
            String SessionName_Old;

            int sessId_Old = m_SessionID;
            SessionName_Old = SettingConfig.GetSessionName(sessId_Old);
            strIdBusy = "0";
            SetRegValueStr(SETTINGS_KEY, SessionName_Old, strIdBusy);
            strStartupSessId_Old = sessId_Old.ToString();
            SetRegValueStr(SETTINGS_KEY, STARTUP_SESSION_ID, strStartupSessId_Old);

            m_SessionID = newSessID;
            // Must follow the m_SessionID update, so that config file paths built later from
            // GetSessionDirNameWithPath point at the new session folder.
            SettingConfig.SetSessionIDFileName(m_SessionID);
            String SessionName = SettingConfig.GetSessionName(m_SessionID);

            strIdBusy = "1";
            SetRegValueStr(SETTINGS_KEY, SessionName, strIdBusy);

            strStartupSessId = "0";
            SetRegValueStr(SETTINGS_KEY, STARTUP_SESSION_ID, strStartupSessId);
        }



        ////////////////////////////////////
        // check if power shell is installed
        // http://stackoverflow.com/questions/7315178/how-to-check-if-powershell-in-not-installed
        static public Boolean IsPSInstalled()
        {
            RegistryKey RootKey1;
            RegistryKey TheKey = null;
            String rootKey;
            Boolean retFlag;
            int ps_installed;

            retFlag = false;

            // Reads Install under the PowerShell\1 key of HKEY_LOCAL_MACHINE and returns true only
            // for the integer 1. A missing key leaves TheKey null, so GetValue throws. That
            // exception, or one from a value that is not an integer, is shown in a message box and
            // false is returned.
            RootKey1 = Registry.LocalMachine;
            try
            {
                rootKey = "SOFTWARE\\Microsoft\\PowerShell" + "\\" + "1";
                TheKey = RootKey1.OpenSubKey(rootKey);
                ps_installed = (int)TheKey.GetValue("Install", 0);
                TheKey.Close();
                if (ps_installed == 1)
                    retFlag = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("IsPSInstalled Error: \r\n" + exc.Message);
            }


            return retFlag;
        }

        /////////////

        static public Boolean SetIEEmuSubkey(String subKeyName, String exeName)
        {
            RegistryKey RootKey1;
            RegistryKey TheKey = null;
            String[] valNames = null;
            Boolean retVal = false;

            // Blank arguments return false without touching the registry, which makes
            // SetIEEmulation go on to try the other path.
            if (String.IsNullOrWhiteSpace(subKeyName) ||
                String.IsNullOrWhiteSpace(exeName))
            {
                return retVal;
            }

            RootKey1 = Registry.LocalMachine;
            try
            {
                // A missing subkey leaves retVal false. Opening for writing without sufficient
                // rights throws into the catch below.
                TheKey = RootKey1.OpenSubKey(subKeyName, true);
                if (TheKey != null)
                {
                    valNames = TheKey.GetValueNames();
                    if (valNames.Length > 0)
                    {
                        // An existing entry for exeName counts as success and is left unchanged. A
                        // new value is written only when no name matches exactly, case included.
                        for (int i = 0; i < valNames.Length; i++)
                        {
                            if (valNames[i] == exeName)
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                    if (retVal == false)
                    {
                        TheKey.SetValue(exeName, IE_EMU_CURRENT, RegistryValueKind.DWord);
                        retVal = true;
                    }
                    TheKey.Close();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("SetIEEmuSubkey Error: \r\n" + exc.Message);
            }

            return retVal;
        }


        /// <summary>
        /// The 32-bit path is written only when the 64-bit attempt returned false: blank arguments,
        /// a missing subkey, or an error there.
        /// </summary>
        static public void SetIEEmulation(String exeName)
        {
            // try 64-bit location first
            if (SetIEEmuSubkey(REG_IE_64_FEATURE_EMU, exeName) == false)
                SetIEEmuSubkey(REG_IE_32_FEATURE_EMU, exeName);                          // if not found in 64-bit, set in 32-bit
        }

        /// <summary>
        /// Unlike SetIEEmulation, clears the entry from both paths, since either may hold it. A
        /// blank exeName does nothing.
        /// </summary>
        static public void ResetIEEmulation(String exeName)
        {
            String subKeyName64bit, subKeyName32bit;

            subKeyName64bit = REG_IE_64_FEATURE_EMU;
            subKeyName32bit = REG_IE_32_FEATURE_EMU;

            if (!String.IsNullOrWhiteSpace(exeName))
            {
                ResetIEEmuSubkey(subKeyName64bit, exeName);
                ResetIEEmuSubkey(subKeyName32bit, exeName);
            }
        }
        /// <summary>
        /// Deletes exeName's value only if it is listed, which avoids DeleteValue's exception for
        /// an absent value. A missing subkey is silent; other errors appear in a message box.
        /// </summary>
        static public void ResetIEEmuSubkey(String subKeyName, String exeName)
        {
            RegistryKey RootKey1;
            RegistryKey TheKey = null;
            String[] valNames = null;

            if (String.IsNullOrWhiteSpace(subKeyName) ||
                String.IsNullOrWhiteSpace(exeName))
            {
                return;
            }

            RootKey1 = Registry.LocalMachine;
            try
            {
                TheKey = RootKey1.OpenSubKey(subKeyName, true);
                if (TheKey != null)
                {
                    valNames = TheKey.GetValueNames();
                    // remove the value
                    if (valNames.Length > 0)
                    {
                        for (int i = 0; i < valNames.Length; i++)
                        {
                            if (valNames[i] == exeName)
                            {
                                TheKey.DeleteValue(exeName);
                                break;
                            }
                        }
                    }
                    TheKey.Close();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("ResetIEEmuSubkey Error: \r\n" + exc.Message);
            }
        }

        #region IDisposable Members
        /////////////////////////////////////////////////////////////////////////
        protected virtual void Dispose(Boolean disposing)
        {
            if (!disposing)
            {
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
