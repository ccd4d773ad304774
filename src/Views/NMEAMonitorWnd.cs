/*
 * Keeps a coloured, scrolling log of NMEA traffic in a rich text box. WriteRcTBoxRx appends each
 * message as one line in the given colour and trims the log to the newest MAX_MONITOR_LINES lines.
 * PostRcTBoxTxRx echoes a sent command in red; when called off the UI thread, it re-enters itself
 * through PostRcTBoxTxRxEvent and Invoke. The pause button makes WriteRcTBoxRx drop messages until
 * it is cleared, the context menu hands the caret's line to CopyMsgToCustomFilterEvent, and
 * closing is forwarded through NMEAMonitorClosingEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class NMEAMonitorWnd : Form
    {
        public delegate void NMEAMonitorClosingEvHandler(object sender, FormClosingEventArgs e);
        public event NMEAMonitorClosingEvHandler NMEAMonitorClosingEvent;

        /// <summary>Copies the header of the selected message to the Custom Messages filter (set by MainForm).</summary>
        public CopyMsgToCustomFilterHandler CopyMsgToCustomFilterEvent;
        /// <summary>Posts a sent command to the monitor; MainForm invokes it on the window's thread.</summary>
        public PostRcTBoxTxRxDel PostRcTBoxTxRxEvent;

        protected void raise_NMEAMonitorClosingEvent(object sender, FormClosingEventArgs e)
        {
            NMEAMonitorClosingEvHandler handler = NMEAMonitorClosingEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private const int MAX_MONITOR_LINES = 1000;

        WindowPlacement m_RestoreWindow;

        public NMEAMonitorWnd(MainForm f)
        {
            bool constructed = false;
            try
            {
                InitializeComponent();

                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "NMEAMonitor";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                // Created here because PostRcTBoxTxRx passes it to Invoke; it wraps
                // PostRcTBoxTxRxArgs, which calls back into PostRcTBoxTxRx on the UI thread.
                PostRcTBoxTxRxEvent = new PostRcTBoxTxRxDel(PostRcTBoxTxRxArgs);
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

        // Received (or sent) message, appended in its colour unless the view is paused
        public void WriteRcTBoxRx(string str, Color color, DATA_DIRECTION dir)
        {
            try
            {
                // While paused, messages are dropped rather than queued, so they never appear
                // after the pause is released.
                if (tsbPause.Checked || str == null)
                    return;

                // An empty selection at the end makes SelectionColor apply only to the text
                // appended next.
                rtbNMEAMonitor.SelectionStart = rtbNMEAMonitor.TextLength;
                rtbNMEAMonitor.SelectionLength = 0;
                rtbNMEAMonitor.SelectionColor = color;
                // Trailing CR and LF are stripped and exactly one newline is added, so a message
                // ending in \r\n still takes a single line.
                rtbNMEAMonitor.AppendText(str.TrimEnd('\r', '\n') + "\n");

                if (rtbNMEAMonitor.Lines.Length > MAX_MONITOR_LINES)
                {
                    rtbNMEAMonitor.Select(0, rtbNMEAMonitor.GetFirstCharIndexFromLine(rtbNMEAMonitor.Lines.Length - MAX_MONITOR_LINES));
                    // ReadOnly is lifted only around the deletion and set back straight after it.
                    rtbNMEAMonitor.ReadOnly = false;
                    rtbNMEAMonitor.SelectedText = "";
                    rtbNMEAMonitor.ReadOnly = true;
                }
                rtbNMEAMonitor.SelectionStart = rtbNMEAMonitor.TextLength;
                rtbNMEAMonitor.ScrollToCaret();
            }
            catch (Exception ex)
            {
                MessageBox.Show("WriteRcTBoxRx Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        // Echo a sent command; returns the text to log (may be called from a worker thread)
        public string PostRcTBoxTxRx(string str)
        {
            // Invoke blocks until the UI thread has run this same method, then returns its trimmed
            // text. There is no try block here, so exceptions reach the caller.
            if (this.InvokeRequired)
            {
                return (string)this.Invoke(PostRcTBoxTxRxEvent, new object[] { new StringTypeEventArgs(str, str.Length) });
            }
            string sent = str.TrimEnd('\r', '\n');
            WriteRcTBoxRx(sent, Color.Red, DATA_DIRECTION.DIR_TX);
            return sent;
        }

        private string PostRcTBoxTxRxArgs(StringTypeEventArgs e)
        {
            return PostRcTBoxTxRx(e.StrStr);
        }

        public void ReleaseViewPause()
        {
            tsbPause.Checked = false;
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            rtbNMEAMonitor.Clear();
        }

        private void copyToCustomFilterMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the line holding the caret. Nothing is sent if that line has no entry in Lines
            // or if no handler is set.
            int line = rtbNMEAMonitor.GetLineFromCharIndex(rtbNMEAMonitor.SelectionStart);
            if (line < rtbNMEAMonitor.Lines.Length && CopyMsgToCustomFilterEvent != null)
            {
                string msg = rtbNMEAMonitor.Lines[line];
                CopyMsgToCustomFilterEvent(this, new StringTypeEventArgs(msg, msg.Length));
            }
        }

        // MainForm colours the monitor while a module is selected
        private void NMEAMonitorWnd_BackColorChanged(object sender, EventArgs e)
        {
            // Keeps the text box background in step with the form's colour.
            rtbNMEAMonitor.BackColor = this.BackColor;
        }

        private void NMEAMonitorWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_NMEAMonitorClosingEvent(this, e);
        }

        public delegate void CopyMsgToCustomFilterHandler(object sender, StringTypeEventArgs e);
        public delegate string PostRcTBoxTxRxDel(StringTypeEventArgs e);
    }
}
