/*
 * Shows an About dialog whose label copies MainForm's m_AppTitleStr, found by scanning the open
 * forms. OK only closes the form, so every way of closing, OK or the title-bar box, raises
 * AboutPriraLorWndClosingEvent for the owner.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    /// <summary>Help > About: the program's name and version, as MainForm shows them in its title.</summary>
    public partial class AboutPriraLorWnd : Form
    {
        public delegate void AboutPriraLorWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public event AboutPriraLorWndClosingEvHandler AboutPriraLorWndClosingEvent;
        protected void raise_AboutPriraLorWndClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (AboutPriraLorWndClosingEvent != null)
                AboutPriraLorWndClosingEvent(sender, e);
        }

        public AboutPriraLorWnd()
        {
            // If InitializeComponent or the scan throws, constructed stays false and the finally
            // block disposes the half-built form before the exception leaves the constructor.
            bool constructed = false;
            try
            {
                InitializeComponent();
                // With no MainForm open the label keeps its designer text; with several, the last
                // one found wins.
                foreach (Form form in Application.OpenForms)
                {
                    if (form is MainForm)
                        lbNameVersion.Text = ((MainForm)form).m_AppTitleStr;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AboutPriraLorWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_AboutPriraLorWndClosingEvent(this, e);
        }
    }
}
