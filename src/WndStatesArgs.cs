/*
 * Carries saved window placement for an event: a settings directory, a position and size, and a
 * window state. The state arrives as an integer and is converted to the Windows Forms enumeration
 * once, in the constructor, and every value is then exposed read-only.
 */
using System;
using System.Windows.Forms;


namespace PriraLor
{
    public class WndStatesArgs : EventArgs
    {
        private string m_parent;
        private string m_settingDir;
        private int m_normalLeft;
        private int m_normalTop;
        private int m_normalWidth;
        private int m_normalHeight;
        /// <summary>
        /// Holds the state after the integer cast in the constructor.
        /// </summary>
        private FormWindowState m_windowState;
        private Boolean m_allowSaveMinimized;
        private string m_ParentName;

        // The constructor. Its main purpose is to construct
        // instances of the WndStatesArgs class.
        public WndStatesArgs(string _setDir, int _left, int _top, int _width, int _height,
                            int _state)
        {
            // The directory string is stored as passed; null is kept.
            m_settingDir = _setDir;
            m_normalLeft = _left;
            m_normalTop = _top;
            m_normalWidth = _width;
            m_normalHeight = _height;
            // The cast does no range check: 2 becomes FormWindowState.Maximized, while a value
            // such as 7 passes through as an undefined enum value.
            m_windowState = (FormWindowState)_state;
        }

        public string SettingDir
        {
            get { return m_settingDir; }
        }
        /// <summary>
        /// Left, Top, Width and Height return the four integers in the order the constructor
        /// received them.
        /// </summary>
        public int Left
        {
            get { return m_normalLeft; }
        }
        public int Top
        {
            get { return m_normalTop; }
        }
        public int Width
        {
            get { return m_normalWidth; }
        }
        public int Height
        {
            get { return m_normalHeight; }
        }
        public FormWindowState WindowState
        {
            get { return m_windowState; }
        }
    }
}
