/*
 * Keeps key/value settings in XML documents made of Parameter elements, each with a Key and a
 * Value child, and builds the per-session paths of those files. XMLConfig works on a document the
 * caller has already loaded: it finds a Parameter by its Key text with an XPath query, then reads,
 * replaces, appends or removes it, and leaves saving to the caller. SettingConfig maps each
 * XMLFileType to a file in the current session folder, which SetSessionIDFileName must set first.
 * It also streams requested values out of Settings.xml into an array.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;

namespace PriraLor
{
    enum XMLFileType { SETTINGS_File, WINDOWSTATES_File, TL1MONITHIST_File, CUSTFILT_File, USERCOMMANDS_File, MTKCONFIG_File, SIGGENCONFIG_File };

    class XMLConfig : IDisposable
    {
        public XMLConfig()
        { }

        /// <summary>
        /// Removes the first Parameter whose Key text equals keyName and returns true, or returns
        /// false when none matches. The document is changed only in memory.
        /// </summary>
        public static Boolean RemoveFromHistFile(XmlDocument xmlDoc, String keyName)
        {
            XmlNode node;
            XmlElement root;
            Boolean retFlag = false;


            root = xmlDoc.DocumentElement;
            // XPath 1.0 string literals have no escape, so a key containing an apostrophe is
            // wrapped in double quotes instead; for example, it's gives
            // descendant::Parameter[Key="it's"].
            String path = String.Format(keyName.Contains("'") ? "descendant::Parameter[Key=\"{0}\"]" : "descendant::Parameter[Key='{0}']", keyName);
            node = root.SelectSingleNode(path);
            if (node != null)
            {
                root.RemoveChild(node);
                retFlag = true;
            }
            return retFlag;
        }

        // reading value from the appropriate XML file
        public static String ReadFromConfigFile(XmlDocument xmlDoc, String keyName, String defVal)
        {
            // The value is the text of the Parameter's last child, which is Value in entries
            // written by WriteToConfigFile. No match, or a blank or whitespace-only value, falls
            // back to defVal.
            String retStr = null;
            XmlNode node;

            XmlElement root = xmlDoc.DocumentElement;
            string path = String.Format(keyName.Contains("'") ? "descendant::Parameter[Key=\"{0}\"]" : "descendant::Parameter[Key='{0}']", keyName);
            node = root.SelectSingleNode(path);
            if (node != null)
            {
                retStr = node.LastChild.InnerText;
            }
            if (String.IsNullOrWhiteSpace(retStr))
            {
                retStr = defVal;
            }
            return retStr;
        }

        // overload to provide a default value to return if value not found in the document (when default value not needed)
        // - returns the key - which can be used as a default
        public static String ReadFromConfigFile(XmlDocument xmlDoc, String keyName)
        {
            String retStr = null;
            XmlNode node;

            XmlElement root = xmlDoc.DocumentElement;
            string path = String.Format(keyName.Contains("'") ? "descendant::Parameter[Key=\"{0}\"]" : "descendant::Parameter[Key='{0}']", keyName);
            node = root.SelectSingleNode(path);
            if (node != null)
            {
                retStr = node.LastChild.InnerText;
            }
            // Whitespace-only text counts as missing here too, so it is also replaced by keyName;
            // for example, a blank Port entry reads back as Port.
            if (String.IsNullOrWhiteSpace(retStr))
            {
                retStr = keyName;
            }
            return retStr;
        }

        /// <summary>
        /// Updates the matching Parameter's last child, or appends a new Parameter with Key and
        /// Value children at the end of the root when none matches. The change stays in memory. Any
        /// exception is shown in a message box, and the method still returns normally.
        /// </summary>
        public static void WriteToConfigFile(XmlDocument xmlDoc, String keyName, String keyVal)
        {
            try
            {
                XmlNode node;
                XmlElement root = xmlDoc.DocumentElement;
                XmlElement myElem;
                XmlText myText;

                // init path and init search on given node
                string path = String.Format(keyName.Contains("'") ? "descendant::Parameter[Key=\"{0}\"]" : "descendant::Parameter[Key='{0}']", keyName);

                node = root.SelectSingleNode(path);
                if (node != null)
                {
                    String dispStr = node.LastChild.InnerText;
                    node.LastChild.InnerText = keyVal;

                }
                else
                {
                    // create new parent element
                    myElem = xmlDoc.CreateElement("Parameter");
                    // Appending first makes the new element root.LastChild, which the Key and
                    // Value steps below rely on to find it.
                    root.AppendChild(myElem);

                    // add Key node under Parameter
                    root = xmlDoc.DocumentElement;
                    myElem = xmlDoc.CreateElement("Key");
                    myText = xmlDoc.CreateTextNode(keyName);
                    root.LastChild.AppendChild(myElem);
                    // root.LastChild.LastChild is the Key element just added, so the text goes
                    // inside it; the same holds for Value below.
                    root.LastChild.LastChild.AppendChild(myText);

                    // add Value node
                    myElem = xmlDoc.CreateElement("Value");
                    myText = xmlDoc.CreateTextNode(keyVal);
                    root.LastChild.AppendChild(myElem);
                    root.LastChild.LastChild.AppendChild(myText);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("WriteToConfigFile Error: \r\n" + ex.Message);
                return;
            }
        }

        ///////////////////////////////////////////////////////////////////////////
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
    }

    //this class provides file io for the xml Configuration files, it reads once at the start of the program and
    // writes at the end.  XMLDocument class https://msdn.microsoft.com/en-us/library/d7zcxxc3(v=vs.110).aspx
    class SettingConfig : IDisposable
    {
        /// <summary>
        /// Root folder of every session folder. Each session's files sit in a subfolder named
        /// Session_ followed by its id.
        /// </summary>
        private const String SETTINGS_SESSION_PATH = "C:\\PriraLor Settings";

        //if false, use the designated xml files instead of the registry
        static public Boolean UseRegistry = true;
        /// <summary>
        /// Set only by SetSessionIDFileName. Before that it is null, and
        /// GetSessionDirNameWithPath() gives the root folder followed by a bare backslash.
        /// </summary>
        static private String m_SessionName;

        public SettingConfig()
        { }

        ///////////////////////////////////////////////////////////////////////////
        static public String GetConfigFileNameWithPath(XMLFileType fileType)
        {
            // Stays null for a value outside the listed cases, and GetXMLDocument then returns
            // null for it. For example, WINDOWSTATES_File in session 2 gives the root folder, then
            // Session_2, then WindowStates.xml.
            String strRetFileName = null;
            switch (fileType)
            {
                case XMLFileType.SETTINGS_File:
                    strRetFileName = GetSessionDirNameWithPath() + "\\" + "Settings.xml";
                    break;
                case XMLFileType.WINDOWSTATES_File:
                    strRetFileName = GetSessionDirNameWithPath() + "\\" + "WindowStates.xml";
                    break;
                case XMLFileType.TL1MONITHIST_File:
                    strRetFileName = GetSessionDirNameWithPath() + "\\" + "TL1Monitor_History.xml";
                    break;
                case XMLFileType.CUSTFILT_File:
                    strRetFileName = GetSessionDirNameWithPath() + "\\" + "CustomMsg_Filter.xml";
                    break;
                case XMLFileType.USERCOMMANDS_File:
                    strRetFileName = GetSessionDirNameWithPath() + "\\" + "User_Commands.xml";
                    break;
                case XMLFileType.MTKCONFIG_File:
                    strRetFileName = GetSessionDirNameWithPath() + "\\" + "MTKConfig.xml";
                    break;
                case XMLFileType.SIGGENCONFIG_File:
                    strRetFileName = GetSessionDirNameWithPath() + "\\" + "SigGenConfig.xml";
                    break;
                default:
                    break;
            }
            return strRetFileName;
        }

        // return a new document if the file exists, otherwise null
        static public XmlDocument GetXMLDocument(String fileName)
        {
            // Checks only the path and the file's existence. The new document is empty, so the
            // caller must Load the file into it. A null result tells the caller to skip the file.
            XmlDocument xmlDoc = null;
            if (!String.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                xmlDoc = new XmlDocument();
            }

            return xmlDoc;
        }

        static public void CloseXMLDocument(XmlDocument xmlDoc)
        {

            GC.Collect();                  // force gc to close file
        }
 
        /// <summary>
        /// Stores the folder name used by every no-argument path method; for example, id 5 gives
        /// Session_5. It must run before any config file path is built.
        /// </summary>
        static public void SetSessionIDFileName(int id)
        {
            m_SessionName = "Session_" + id;
        }

        static public String GetSessionName(int id)
        {
            return "Session_" + id;
        }

        static public String GetSessionName()
        {
            return m_SessionName;
        }

        static public String GetSessionDirNameWithPath(String sessName)
        {
            return SETTINGS_SESSION_PATH + "\\" + sessName;
        }

        static public String GetSessionDirNameWithPath()
        {
            return SETTINGS_SESSION_PATH + "\\" + m_SessionName;
        }

       ///////////////////////////////////////////////////////////////////////////
        // read the specified parameters from the xml file
        // type		-   0 = settings.xml
        // value	-	returned value of specific setting
        static public Boolean ReadStrFromConfiguration(int type, ref String[] paramData, String[] paramName, int numParams)
        {
            // Only type 0 is handled; any other type, or a missing Settings.xml, returns false
            // without reading. The finally closes the reader even when parsing throws, and the
            // exception still reaches the caller.
            System.Xml.XmlTextReader rdrxml = null;
            String fileName;
            Boolean retFlag = false;

            // open the settings file
            try
            {
                if (type == 0)  // settings
                {
                    fileName = SettingConfig.GetSessionDirNameWithPath() + "\\" + "Settings.xml";

                    if (File.Exists(fileName))
                    {
                        rdrxml = new System.Xml.XmlTextReader(fileName);
                        retFlag = ReadValueFromSetting(rdrxml, ref paramData, paramName, numParams);
                    }
                }
            }
            finally
            {
                if (rdrxml != null)
                    rdrxml.Close();
            }
            return retFlag;

        }

        /// <summary>
        /// A small state machine: a Key element arms findEleName, and the next text node is looked
        /// up among the first numb names. After a match, a Value element arms foundParamData, so
        /// the next text node is stored at that name's index. Returns true once numb values are
        /// stored, or false if the document ends first. For example, names {A, B}, numb 2, and
        /// entries B=7 then A=x give paramData {x, 7} and true.
        /// </summary>
        static public Boolean ReadValueFromSetting(System.Xml.XmlTextReader rdrxml, ref String[] paramData, String[] paramName, int numb)
        {
            int numElements;
            Boolean findEleName, foundParamData;
            Boolean retVal = false;
            findEleName = false; foundParamData = false;
            int idx = 0; int param = 0;                     // iterator through all document tags

            String data = new string('\0', 50);
            Boolean stateflag = false;
            numElements = 0;

            // The reader starts before its first node, so the first pass sees NodeType None and
            // only calls Read.
            while (true)
            {
                switch (rdrxml.NodeType)
                {
                    // an Element will initiate the search for all required parameters
                    case System.Xml.XmlNodeType.Element:              // a tag
                        if (rdrxml.Name == "Key")
                        {
                            findEleName = true;                         // looking for key/value combos
                            // Clearing stateflag drops an earlier match whose Value never came, so
                            // a later Value is not stored under the wrong key.
                            stateflag = false;
                        }
                        else
                        {
                            if (rdrxml.Name == "Value" && stateflag)     // found a colon-delimited one
                            {
                                foundParamData = true;
                            }
                        }
                        break;

                    // a text node (everything that's not a tag) can be saved 
                    case System.Xml.XmlNodeType.Text:                  // found a node
                        if (findEleName == true)                        // a key node found - check for desired params
                        {
                            findEleName = false;                        // clarify it is the end of the tag name
                            // Searches only indices 0 to numb-1. paramName must hold at least numb
                            // entries or IndexOf throws, and -1 means the key was not requested.
                            param = Array.IndexOf(paramName, rdrxml.Value, 0, numb);     // store the idx of the return variable
                            if (param >= 0)      // match a key, in any order - elsewhere not desired
                            {
                                stateflag = true;
                            }
                            else
                            {
                                // skip - not a desired node
                            }
                        }
                        else
                        {   // retrieve the value node - the next text node after the 'Value' tag
                            if (foundParamData == true)
                            {
                                // param still holds the index found at the Key text, since
                                // foundParamData is only set while stateflag is true.
                                paramData[param] = rdrxml.Value;
                                data = rdrxml.Value;
                                stateflag = false;
                                foundParamData = false;
                                numElements++;                          // make sure all params found
                            }
                        }
                        break;

                    default:
                        break;

                }
                // Read runs before the count check, so one more node is consumed after the last
                // value. The loop stops at end of document or once numb values are stored.
                if ((rdrxml.Read() != false) && (numElements < numb))  // skip to the end of the tag element
                {
                    continue;
                }
                else
                {
                    if (numElements >= numb)
                    {
                        retVal = true;
                    }
                    break;
                }
            }

            return retVal;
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
