/*
 * Shows an online map centred on a position. LaunchWebBrowsThread puts the position after the
 * MAP_URL query prefix, shows the position and address in the status strip, and navigates the
 * embedded browser there. Closing the form is passed on through MapWndClosingEvent.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class MapWnd : Form
    {
        public delegate void MapWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public event MapWndClosingEvHandler MapWndClosingEvent;

        protected void raise_MapWndClosingEvent(object sender, FormClosingEventArgs e)
        {
            MapWndClosingEvHandler handler = MapWndClosingEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private const string MAP_URL = "https://maps.google.com/maps?q=";

        WindowPlacement m_RestoreWindow;

        public MapWnd()
        {
            // If construction throws before this flag is set, the finally block disposes the
            // partly built form.
            bool constructed = false;
            try
            {
                InitializeComponent();

                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "MapWnd";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        // Centres the online map on "lat,lon"
        public void LaunchWebBrowsThread(string pos)
        {
            try
            {
                // pos is appended unchanged, so "48.1,11.5" becomes the value after q=.
                string url = MAP_URL + pos;
                tsslPosition.Text = "Position: " + pos + "   " + url;
                webBrowserMap.Navigate(url);
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box rather than thrown to the caller.
                MessageBox.Show("LaunchWebBrowsThread Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void MapWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_MapWndClosingEvent(this, e);
        }
    }
}
