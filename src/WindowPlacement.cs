using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;                                    // for file io
using System.ComponentModel;
using Microsoft.Win32;
using System.Runtime.ExceptionServices;

namespace PriraLor
{
    // http://www.ddj.com/windows/184416711?pgno=2
    // To use this class, attach it to a form using the Parent property. Make sure you set the parent property last, 
    // after all the events have been set up in your form. Doing so avoids the situation where your form is being
    // sized before this class has a chance to start saving its state.
    // Note that this code never actually gets information back from the monitor the window is on. If this is important to you, then you need to use the GetMonitorInfo family of functions to get that information.

    class WindowPlacement : System.ComponentModel.Component
    {
        /// <summary>
        /// Each value name is prefixed with ParentName, so several forms can share one registry key
        /// or one XML file, e.g. "MainWplLeft".
        /// </summary>
        private const String WPLLEFT = "WplLeft";
        private const String WPLTOP = "WplTop";
        private const String WPLWIDTH = "WplWidth";
        private const String WPLHEIGHT = "WplHeight";
        private const String WPLWINSTATE = "WindowState";
        private const String DUMMY_ = "Dummy";

        public event WindowStateDelegate LoadStateEvent;

        public event WindowStateDelegate SaveStateEvent;
        public delegate void WindowStateDelegate(Object sender, RegistryKey key);

        private System.Windows.Forms.Form m_parent;
        private String m_setPath;
        private int m_normalLeft;
        private int m_normalTop;
        private int m_normalWidth;
        private int m_normalHeight;
        private System.Windows.Forms.FormWindowState m_windowState;
        private Boolean m_allowSaveMinimized;
        private String m_ParentName;

        public WindowPlacement()
        { }

        /// <summary>
        /// Copying the delegate first means a handler removed between the check and the call cannot
        /// cause a null invocation.
        /// </summary>
        protected void raise_LoadStateEvent(Object value0, RegistryKey value1)
        {
            WindowStateDelegate handler = LoadStateEvent;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        protected void raise_SaveStateEvent(Object value0, RegistryKey value1)
        {
            WindowStateDelegate handler = SaveStateEvent;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        // This should be assigned from the form and not from within the class - the reference should be passed.
        // If the form is closed with an assigned instance of this class, the instance cannot blindly set portions 
        // that were considered part of the form (such as location) when not known to the instance. 
        // If a user changes the location and closes the form before the new instance loads the location will be out of sync.
        public System.Windows.Forms.Form Parent
        {
            get { return m_parent; }

            set
            {
                // Assign once per form. Each assignment subscribes all four handlers again.
                m_parent = value;
                // This setup can lead to the following problem: it's possible for
                // the form to get Closing or Resize events before this class is set
                // to respond to them. For example, the initialization code for this 
                // class must be called after the form is created, but before any of
                // the form data can really be used.
                //
                m_parent.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
                m_parent.Resize += new System.EventHandler(this.OnResize);
                m_parent.Move += new System.EventHandler(this.OnMove);
                m_parent.Load += new System.EventHandler(this.OnLoad);
                // Width and height are seeded so a form closed before any Normal-state resize
                // still saves a size. Left and top stay 0 until a Move arrives in Normal state.
                m_normalWidth = m_parent.Width;
                m_normalHeight = m_parent.Height;
            }
        }

        public String SettingPath
        {
            get { return m_setPath; }

            set { m_setPath = value; }
        }

        public String ParentName
        {
            set { m_ParentName = value; }
        }

        public Boolean AllowSaveMinimized
        {
            set { m_allowSaveMinimized = value; }
        }

        public void OnClosing(object sender, CancelEventArgs e)
        {
            XmlDocument xmlDoc;
            RegistryKey thekey1;
            String filepath;

            // use the Registry or the xml file?
            if (SettingConfig.UseRegistry)
            {
                // CreateSubKey opens or creates m_setPath under HKCU, so SettingPath must be set
                // before the form closes.
                thekey1 = Registry.CurrentUser.CreateSubKey(m_setPath);

                thekey1.SetValue(m_ParentName + WPLLEFT, m_normalLeft);
                thekey1.SetValue(m_ParentName + WPLTOP, m_normalTop);
                thekey1.SetValue(m_ParentName + WPLWIDTH, m_normalWidth);
                thekey1.SetValue(m_ParentName + WPLHEIGHT, m_normalHeight);

                // A minimized form is saved as Normal unless AllowSaveMinimized was set, so it
                // does not reopen minimized. This branch changes m_windowState itself.
                if (!m_allowSaveMinimized)
                {
                    if (m_windowState == FormWindowState.Minimized)
                        m_windowState = FormWindowState.Normal;
                }

                thekey1.SetValue(m_ParentName + WPLWINSTATE, (int)m_windowState);

                // fire the saveStateEvent
                raise_SaveStateEvent(this, thekey1);
                // The key is closed once the handlers return, so handlers must not keep it.
                thekey1.Close();
            }
            else
            {
                // write to the WindowStates file
                filepath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File);
                // This is null when WindowStates.xml does not exist. In that case nothing is saved
                // and the file is not created.
                xmlDoc = SettingConfig.GetXMLDocument(filepath);
                if (xmlDoc != null)
                {
                    // The existing file is reloaded so that entries for other forms survive.
                    // WriteToConfigFile updates a matching key or appends a new one.
                    xmlDoc.Load(filepath);                          // open document for processing

                    // Write Parameters
                    XMLConfig.WriteToConfigFile(xmlDoc, m_ParentName + WPLLEFT, m_normalLeft.ToString());
                    XMLConfig.WriteToConfigFile(xmlDoc, m_ParentName + WPLTOP, m_normalTop.ToString());
                    XMLConfig.WriteToConfigFile(xmlDoc, m_ParentName + WPLWIDTH, m_normalWidth.ToString());
                    XMLConfig.WriteToConfigFile(xmlDoc, m_ParentName + WPLHEIGHT, m_normalHeight.ToString());

                    // Same rule as the registry branch, but on a local copy, so m_windowState
                    // keeps its value.
                    int idx = (int)m_windowState;
                    if (!m_allowSaveMinimized && m_windowState == FormWindowState.Minimized)
                        idx = (int)FormWindowState.Normal;
                    XMLConfig.WriteToConfigFile(xmlDoc, m_ParentName + WPLWINSTATE, idx.ToString());

                    xmlDoc.Save(filepath);                      // save document to file

                    // fire the saveStateEvent
                    RegistryKey dummyRegKey = Registry.CurrentUser.CreateSubKey(DUMMY_);
                    raise_SaveStateEvent(this, dummyRegKey);
                    dummyRegKey.Close();

                    SettingConfig.CloseXMLDocument(xmlDoc);
                }
            }
        }


        public void OnResize(object sender, System.EventArgs e)
        {
            // Only Normal-state bounds are kept, so maximized or minimized sizes never overwrite
            // the restore size.
            if (m_parent.WindowState == FormWindowState.Normal)
            {
                m_normalWidth = m_parent.Width;
                m_normalHeight = m_parent.Height;
            }
        }

        public void OnMove(object sender, System.EventArgs e)
        {
            if (m_parent.WindowState == FormWindowState.Normal)
            {
                m_normalLeft = m_parent.Left;
                m_normalTop = m_parent.Top;
            }
            // The saved state is whatever was current at the last Move event. OnResize never
            // updates m_windowState.
            m_windowState = m_parent.WindowState;
        }

        // takes the place of the open or executeintialization
        public void OnLoad(object sender, System.EventArgs e)
        {
            RegistryKey thekey1;
            XmlDocument xmlDoc;
            String filepath;

            // use the Registry or the xml file?
            if (SettingConfig.UseRegistry)
            {
                // The key is created if missing. Each missing value then falls back to the form's
                // current property.
                thekey1 = Registry.CurrentUser.CreateSubKey(m_setPath);

                if (thekey1 != null)
                {
                    m_parent.Left = Convert.ToInt32(thekey1.GetValue(m_ParentName + WPLLEFT, m_parent.Left));
                    m_parent.Top = Convert.ToInt32(thekey1.GetValue(m_ParentName + WPLTOP, m_parent.Top));
                    m_parent.Width = Convert.ToInt32(thekey1.GetValue(m_ParentName + WPLWIDTH, m_parent.Width));
                    m_parent.Height = Convert.ToInt32(thekey1.GetValue(m_ParentName + WPLHEIGHT, m_parent.Height));
                    // The stored value must be a registry DWORD. This cast unboxes straight to the
                    // enum, so a value stored as a string throws InvalidCastException here, unlike
                    // the Convert calls above.
                    FormWindowState state = (FormWindowState)thekey1.GetValue(m_ParentName + WPLWINSTATE, (int)m_parent.WindowState);
                    // The state is applied after the bounds, so a maximized form still restores to
                    // the saved normal bounds. Setting Left, Top, Width and Height also fires
                    // OnMove and OnResize, which record them again.
                    m_parent.WindowState = state;
                    raise_LoadStateEvent(this, thekey1);
                    thekey1.Close();
                }
            }
            else
            {
                // read the data out of the WindowStates file
                filepath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File);
                xmlDoc = SettingConfig.GetXMLDocument(filepath);
                if (xmlDoc != null)
                {
                   xmlDoc.Load(filepath);                          // open document for processing

                    // read in window placement info
                    String la = XMLConfig.ReadFromConfigFile(xmlDoc, m_ParentName + WPLLEFT, m_parent.Left.ToString());
                    String ta = XMLConfig.ReadFromConfigFile(xmlDoc, m_ParentName + WPLTOP, m_parent.Top.ToString());
                    String wa = XMLConfig.ReadFromConfigFile(xmlDoc, m_ParentName + WPLWIDTH, m_parent.Width.ToString());
                    String ha = XMLConfig.ReadFromConfigFile(xmlDoc, m_ParentName + WPLHEIGHT, m_parent.Height.ToString());
                    String na = XMLConfig.ReadFromConfigFile(xmlDoc, m_ParentName + WPLWINSTATE, ((int)m_parent.WindowState).ToString());

                    // Values are parsed after closing. Convert.ToInt32 throws FormatException for
                    // any non-numeric text found in the file.
                    SettingConfig.CloseXMLDocument(xmlDoc);
                    FormWindowState state = (FormWindowState)Convert.ToInt32(na);

                    m_parent.Left = Convert.ToInt32(la);
                    m_parent.Top = Convert.ToInt32(ta);
                    m_parent.Width = Convert.ToInt32(wa);
                    m_parent.Height = Convert.ToInt32(ha);
                    m_parent.WindowState = state;

                    // fire the loadStateEvent
                    RegistryKey dummyRegKey = Registry.CurrentUser.CreateSubKey(DUMMY_);
                    raise_LoadStateEvent(this, dummyRegKey);
                    dummyRegKey.Close();
                }
            }
        }

        /// <summary>
        /// Both branches pass the disposing flag on to the base unchanged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }  //  class ends


}
