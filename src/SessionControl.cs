/*
 * Builds an in-memory list of session numbers and their registry values, then uses it to choose
 * the session to start with. PopulateSessList must run first: it rebuilds m_SessInfoList, which
 * GetStartSessionID and UpdateStartSessionID only read. GetStartSessionID checks the stored
 * startup session against that list and against the session's folder on disk. When the folder is
 * gone, it clears that session's busy flag in the registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PriraLor
{
    /// <summary>
    /// One registry entry: sessIDNum is the slot index (0 to 20) it was read from, and val is its
    /// digit string parsed as an int.
    /// </summary>
    public class SessionInfo
    {
        public int sessIDNum;
        public int val;
    };

    public class SessionControl : IDisposable
    {
        public List<SessionInfo> m_SessInfoList;

        /// <summary> 
        /// Read session numbers
        /// return true if current session is busy
        /// </summary>
        public bool PopulateSessList()
        {
            int count;
            SessionInfo si;
            SessionInfo addSi;
            bool busy = false;

            count = 0;
            m_SessInfoList = new List<SessionInfo>();

            // Scans slots 0 through 20; a slot whose value is missing or not all digits is left
            // out of the list.
            do
            {
                string strTemp;
                string sessName = SettingConfig.GetSessionName(count);
                strTemp = RegiControl.GetRegValueStr("Settings", sessName, "");

                if (PriraLorFuncs.IsDigitOnly(strTemp) == 1)
                {
                    si = new SessionInfo();
                    si.sessIDNum = count;
                    si.val = Convert.ToInt32(strTemp);

                    m_SessInfoList.Add(si);

                    // Only slot 0 decides the result, and only a val of 1 there counts as busy.
                    if (count == 0 && si.val == 1)
                        busy = true;
                }

                count++;
            } while (count < 21);

            if (!busy) //if the current session is not busy
            {
                addSi = new SessionInfo();
                addSi.sessIDNum = 0;
                addSi.val = 0;

                // Slot 0 is always present afterwards. If it was read with a value other than 1,
                // it appears twice, the second time with val 0.
                m_SessInfoList.Add(addSi); //add session 0 anyway
            }

            return busy;
        }//end of PopulateSessList

        public int GetStartSessionID()
        {
            int k;
            int setNum = -1;
            string s;
            bool busy = false;

            // An empty or non-digit value gives 0. A null m_SessInfoList or a busy startup session
            // leaves -1. An exception, for example a digit string too long for Int32, shows a
            // message and also returns -1.
            s = RegiControl.GetRegValueStr(   "Settings", "StartupSessID", "");
            try
            {
                if (!String.IsNullOrEmpty(s))
                {
                    k = 0;
                    if (PriraLorFuncs.IsDigitOnly(s) == 1)
                    {
                        int n = Convert.ToInt32(s);

                        if (m_SessInfoList != null)
                        {
                            while (k < m_SessInfoList.Count)
                            {
                                // Example: StartupSessID "3" with entry {3, 1}. If that session's
                                // folder is missing, the registry flag is cleared and 3 is
                                // returned; if the folder exists, the loop stops and -1 is
                                // returned.
                                if (n == m_SessInfoList[k].sessIDNum && m_SessInfoList[k].val == 1)
                                {
                                    string dirName = SettingConfig.GetSessionName(n); //session name string
                                    dirName = SettingConfig.GetSessionDirNameWithPath(dirName);  //with path

                                    // Only the registry is changed here; the list entry keeps val
                                    // 1.
                                    if (Directory.Exists(dirName) == false) //the folder doesn't exist
                                        RegiControl.SetSessionIDBusy(n, false); //set val to 0
                                    else
                                    {
                                        busy = true;
                                        break; //none-statup session is busy, so reset setNum to its default value -1.
                                    }
                                }

                                k++;
                            } if (!busy) //if none-statup session isn't busy, then use the startup session
                                setNum = n;
                        }
                    }
                    else
                        setNum = 0;
                }
                else
                    setNum = 0;
            }

            catch (System.Exception ex)
            {
                MessageBox.Show("GetStartSessionID Error: " + "\r\n" + this.GetType().FullName + " " + ex.Message);
            }

            return setNum;
        }

        /// <summary>
        /// Returns id when some entry has that sessIDNum, else 0. m_SessInfoList must already be
        /// populated, or the loop throws.
        /// </summary>
        public int UpdateStartSessionID(int id)
        {
            int i;
            int sessID = 0; //init to be default

            for (i = 0; i < m_SessInfoList.Count; i++)
            {
                if (m_SessInfoList[i].sessIDNum == id)
                {
                    sessID = id; //update it
                    break;
                }
            }

            return sessID;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
