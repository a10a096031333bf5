/*
 * Saves the connection list it is given to an XML file, or replaces that list with one read from
 * such a file. The caller passes the list in, shows the form, then reads ConnectionList, using
 * Restored to tell a loaded list from its own. Each button closes the form only after its file
 * step succeeds; on failure the message is shown and the form stays open for another try.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace LorbeRio
{
    public partial class frmBackup : Form
    {
        private List<CConnection> connectionList;
        /// <summary>
        /// Stays false after a backup or a cancel, and after a restore that failed.
        /// </summary>
        private bool restored;

        public frmBackup(List<CConnection> _connectionList)
        {
            InitializeComponent();
            connectionList = _connectionList;
        }

        public List<CConnection> ConnectionList
        {
            get { return connectionList; }
        }

        /// <summary>
        /// True when ConnectionList was read from a backup file.
        /// </summary>
        public bool Restored
        {
            get { return restored; }
        }

        /// <summary>
        /// Write the connection list to a file as XML
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "Backup (*.xml)|*.xml";
            s.RestoreDirectory = true;
            if (s.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create empties an existing file, so a backup of the same name is
                    // overwritten.
                    using (FileStream fs = new FileStream(s.FileName, FileMode.Create, FileAccess.Write))
                    {
                        new XmlSerializer(typeof(List<CConnection>)).Serialize(fs, connectionList);
                    }
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Backup");
                }
            }
        }

        /// <summary>
        /// Read the connection list from a backup file
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            OpenFileDialog s = new OpenFileDialog();
            s.Filter = "Backup (*.xml)|*.xml";
            s.RestoreDirectory = true;
            if (s.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Do not resolve external entities in the backup file
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;
                    readerSettings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(s.FileName, readerSettings))
                    {
                        // The field is replaced only once deserialization returns; if it throws,
                        // ConnectionList still holds the list that was passed in.
                        connectionList = (List<CConnection>)new XmlSerializer(typeof(List<CConnection>)).Deserialize(reader);
                    }
                    restored = true;
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Restore");
                }
            }
        }
    }
}
