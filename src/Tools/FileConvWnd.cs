/*
 * Turns a saved message log into a plain NMEA file or a KML track. The source file is picked
 * first, and its folder is remembered as DefaultUserPath in the settings file; the output path
 * comes from DataSrc, and ConvertFile then reads the source line by line. Each line loses its
 * optional PC timestamp prefix, and lines that do not then start with '$' are dropped. In NMEA
 * mode the rest are copied out, while in KML mode only GGA fixes become coordinates, written as
 * one document after the whole input is read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    /// <summary>Converts a message log (DataSrc.LogCmdToFiles, optionally "hh:mm:ss:mmm," timestamped) into
    /// plain NMEA (*.nmea) or into a KML track of its GGA fixes (*.KML).</summary>
    public partial class FileConvWnd : Form
    {
        #region Associated Events
        public delegate void FileConvWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public event FileConvWndClosingEvHandler FileConvWndClosingEvent;
        protected void raise_FileConvWndClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (FileConvWndClosingEvent != null)
                FileConvWndClosingEvent(sender, e);
        }
        #endregion

        // the PriraLorFuncs.GetPCTimestamp() + "," prefix LogCmdToFiles writes
        static readonly Regex PCTimestampPrefix = new Regex(@"^\d{2}:\d{2}:\d{2}:\d{3},");

        DataSrc theData;
        /// <summary>
        /// Starting folder for the browse dialogs: read from the settings file on Load and replaced
        /// by the folder of each chosen source file.
        /// </summary>
        string m_DefaultUserPath;

        public FileConvWnd(DataSrc data)
        {
            bool constructed = false;
            try
            {
                InitializeComponent();
                theData = data;
                // Fallback used until FileConvWnd_Load finds the settings file.
                m_DefaultUserPath = "C:\\";
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void FileConvWnd_Load(object sender, EventArgs e)
        {
            string cfgFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            XmlDocument xd = SettingConfig.GetXMLDocument(cfgFile);
            // Only when GetXMLDocument yields a document is the file loaded and the key read;
            // otherwise the constructor's fallback stays.
            if (xd != null)
            {
                xd.Load(cfgFile);
                m_DefaultUserPath = XMLConfig.ReadFromConfigFile(xd, "DefaultUserPath", "C:\\");
                SettingConfig.CloseXMLDocument(xd);
            }
        }

        private void btnSrcBrowse_Click(object sender, EventArgs e)
        {
            string path = theData.GetFileConvSrcFilePath(m_DefaultUserPath);
            if (path != null)
            {
                tbxSrcFile.Text = path;
                // The chosen file's folder becomes the new default and is written back, so the
                // next browse starts there, also after a restart, because Load reads it again.
                m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(path);
                string cfgFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                XmlDocument xd = SettingConfig.GetXMLDocument(cfgFile);
                if (xd != null)
                {
                    xd.Load(cfgFile);
                    XMLConfig.WriteToConfigFile(xd, "DefaultUserPath", m_DefaultUserPath);
                    xd.Save(cfgFile);
                    SettingConfig.CloseXMLDocument(xd);
                }
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing file or an empty path stops here with a message, before any output
                // path is asked for.
                if (!File.Exists(tbxSrcFile.Text))
                {
                    MessageBox.Show("Select a log file to convert.", "Convert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The extension follows the radio button; a null path ends the click without
                // converting and leaves the result label as it was.
                string outPath = theData.GetFileConvOutFilePath(rbKml.Checked ? ".KML" : ".nmea", m_DefaultUserPath);
                if (outPath != null)
                {
                    int count = ConvertFile(tbxSrcFile.Text, outPath, rbKml.Checked);
                    // E.g. 42 GGA fixes in KML mode give '42 fixes written to ' followed by the
                    // output path.
                    lbResult.Text = count + (rbKml.Checked ? " fixes written to " : " sentences written to ") + outPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("btnConvert_Click Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        int ConvertFile(string srcPath, string outPath, bool toKml)
        {
            int count = 0;
            StringBuilder coords = new StringBuilder();
            // Both streams are closed by the using blocks even when reading or parsing throws; the
            // exception then reaches btnConvert_Click's message box, and the output may hold only
            // part of the result.
            using (StreamReader reader = new StreamReader(srcPath))
            using (StreamWriter writer = new StreamWriter(outPath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The pattern is anchored at the start, so '12:03:45:123,$GPGGA,...' becomes
                    // '$GPGGA,...', and a line without the prefix is only trimmed.
                    string sentence = PCTimestampPrefix.Replace(line, "").Trim();
                    if (!sentence.StartsWith("$"))
                        continue;
                    if (!toKml)
                    {
                        writer.Write(sentence + "\r\n");
                        count++;
                        continue;
                    }
                    // $--GGA,time,lat,N/S,lon,E/W,quality,sats,hdop,alt,M,...: a fix when quality is not 0
                    string[] f = sentence.Split('*')[0].Split(',');
                    // f.Length > 9 makes sure field 9 (altitude) exists; an empty or '0' quality
                    // field means no fix, and the sentence is skipped.
                    if (f[0].EndsWith("GGA") && f.Length > 9 && f[6] != "" && f[6] != "0")
                    {
                        // Latitude starts at field 2 and longitude at field 4, as the GGA layout
                        // above places them.
                        double lat = CNMEAParser.ToDegrees(f, 2);
                        double lon = CNMEAParser.ToDegrees(f, 4);
                        double alt = CNMEAParser.ToDouble(f, 9);
                        // KML puts longitude first, then latitude, then altitude, one tuple per
                        // line; InvariantCulture keeps '.' as the decimal mark on any locale, so
                        // lon 8.5417, lat 47.3769, alt 408.2 gives '8.5417000,47.3769000,408.2'.
                        coords.Append(string.Format(CultureInfo.InvariantCulture, "{0:F7},{1:F7},{2:F1}\r\n", lon, lat, alt));
                        count++;
                    }
                }
                if (toKml)
                {
                    // Written once, after the input ends, so a log without fixes still gives a
                    // complete KML with an empty coordinates list; the source name is escaped
                    // because it becomes XML text, and absolute altitude mode reads each altitude
                    // as height above sea level.
                    writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\r\n<Document>\r\n" +
                                 "<name>" + System.Security.SecurityElement.Escape(Path.GetFileName(srcPath)) + "</name>\r\n" +
                                 "<Placemark>\r\n<name>Track</name>\r\n<LineString>\r\n<altitudeMode>absolute</altitudeMode>\r\n<coordinates>\r\n" +
                                 coords.ToString() +
                                 "</coordinates>\r\n</LineString>\r\n</Placemark>\r\n</Document>\r\n</kml>\r\n");
                }
            }
            return count;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FileConvWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_FileConvWndClosingEvent(this, e);
        }
    }
}
