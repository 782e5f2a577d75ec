/*
 * Carries out a migration on a worker thread. Each variant except the estimation hands
 * MigrateMessages a callback that writes one message. MigrateMessages walks each selected source
 * folder, reads each file as one message, passes it to the callback, logs per-folder and total
 * counts, and finally posts MigrationFinished back to the UI thread. Callbacks append to mbox
 * files through AppendMbox, write a CSV listing, or upload to the IMAP server held in Client,
 * which must already be connected and authenticated. The cancel flag is polled between messages
 * and cleared when the run ends, and progress and log output reach the UI controls through Invoke.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using Microsoft.Win32;
using MimeKit;

namespace RenvoVo
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Callback invoked once per message: strFolder is the folder path relative to the source
        /// directory with '/' separators, strFile is the message file's full path, and strText is
        /// its contents after CleanupHTML.
        /// </summary>
        private delegate void WriteMessage(string strFolder, string strFile, string strText);

        /// <summary>
        /// Code page 28591 is ISO-8859-1, which maps each byte to one char and back, so reading,
        /// writing and re-encoding message text keeps the original bytes unchanged.
        /// </summary>
        private static readonly Encoding m_encoding = Encoding.GetEncoding(28591);
        /// <summary>
        /// Holds the running migration thread; MigrationFinished sets it to null when a run ends.
        /// </summary>
        private Thread m_thrMigrationThread;
        /// <summary>
        /// Written on one thread and polled by the migration loop on another; volatile keeps the
        /// loop from reusing a stale value. MigrationFinished clears it so the next run starts
        /// uncancelled.
        /// </summary>
        private volatile bool bMigrationCancelled;
        private string m_strLogDirectory;
        private string m_strEstimationDirectory;
        private string m_strEstimationPath;
        private string strConsoleDir;
        /// <summary>
        /// Set by LoginThread_DoWork and disposed and cleared by MigrationFinished, so it is
        /// non-null only between a login and the end of that run.
        /// </summary>
        private ImapClient Client;

        /// <summary>
        /// All messages go into the single file named in the destination box. Because the delegate
        /// captures bAppend, the first message truncates an existing file and every later one
        /// appends.
        /// </summary>
        private void ImportMarkedMessages()
        {
            string strPath = destinationPathTextBox.Text;
            bool bAppend = false;
            MigrateMessages(delegate (string strFolder, string strFile, string strText)
            {
                AppendMbox(strPath, strText, bAppend);
                bAppend = true;
            }, null);
        }

        /// <summary>
        /// Appends from the very first message, so whatever the file already holds is kept.
        /// </summary>
        private void UpdateMarkedMessages()
        {
            string strPath = destinationPathTextBox.Text;
            MigrateMessages(delegate (string strFolder, string strFile, string strText) { AppendMbox(strPath, strText, true); }, null);
        }

        /// <summary>
        /// Writes one mbox file per source folder: with destination "D:\Out" and folder "Inbox/Sub"
        /// the target is "D:\Out\Inbox/Sub.mbox", and AppendMbox creates its directory first.
        /// </summary>
        private void MboxPackageMigration()
        {
            string strPath = destinationPathTextBox.Text + Utils.GetString(970);
            MigrateMessages(delegate (string strFolder, string strFile, string strText) { AppendMbox(strPath + strFolder + Utils.GetString(12540), strText, true); }, null);
        }

        /// <summary>
        /// These target-specific entry points all produce the same mbox package through
        /// MboxPackageMigration.
        /// </summary>
        private void Ex2003Migration()
        {
            MboxPackageMigration();
        }

        private void OXtenderMigration()
        {
            MboxPackageMigration();
        }

        private void OLMExportMigration()
        {
            MboxPackageMigration();
        }

        private void NotesExportMigration()
        {
            MboxPackageMigration();
        }

        private void LotusAppendServerMigration()
        {
            MboxPackageMigration();
        }

        private void NotesMigrator85Migration()
        {
            MboxPackageMigration();
        }

        private void NotesiNotesMigration()
        {
            MboxPackageMigration();
        }

        private void IWarpMigration()
        {
            MboxPackageMigration();
        }

        private void ZimbraExportMigration()
        {
            MboxPackageMigration();
        }

        private void GmailMigration()
        {
            MboxPackageMigration();
        }

        private void OpenExchange2Migration()
        {
            MboxPackageMigration();
        }

        private void ImapMigration()
        {
            MboxPackageMigration();
        }

        /// <summary>
        /// Passes no callback, so MigrateMessages only counts folders, messages and bytes and
        /// writes the report to strConsoleDir.
        /// </summary>
        private void ConsoleEstimation()
        {
            MigrateMessages(null, strConsoleDir);
        }

        /// <summary>
        /// Like MboxPackageMigration but rooted at profilePath and with no ".mbox" extension, so
        /// each folder becomes an extensionless mbox file inside the profile.
        /// </summary>
        private void imapmigration()
        {
            string strPath = profilePath + Utils.GetString(970);
            MigrateMessages(delegate (string strFolder, string strFile, string strText) { AppendMbox(strPath + strFolder, strText, true); }, null);
        }

        /// <summary>
        /// Writes a CSV listing instead of messages: the first call truncates the file and writes
        /// the header row, and later calls append one row each. Quotes in folder and file names are
        /// doubled, so a name a"b lands as "a""b" inside its quoted field. The byte count is the
        /// file's size on disk, not the text length.
        /// </summary>
        private void ImapCsvMigration()
        {
            string strCsv = destinationPathTextBox.Text + Utils.GetString(13778);
            bool bAppend = false;
            MigrateMessages(delegate (string strFolder, string strFile, string strText)
            {
                using (StreamWriter writer = new StreamWriter(strCsv, bAppend, m_encoding))
                {
                    if (!bAppend)
                        writer.WriteLine(Utils.GetString(13779));
                    writer.WriteLine(Utils.GetString(13782), strFolder.Replace("\"", "\"\""), Path.GetFileName(strFile).Replace("\"", "\"\""), new FileInfo(strFile).Length);
                }
                bAppend = true;
            }, null);
        }

        /// <summary>
        /// Uploads each message to the IMAP server in Client. strCurrent and folder cache the
        /// target folder, so the folder walk runs only when the source folder changes;
        /// MigrateMessages delivers the messages of one folder consecutively.
        /// </summary>
        private void ImapUploadMigration()
        {
            string strCurrent = null;
            IMailFolder folder = null;
            MigrateMessages(delegate (string strFolder, string strFile, string strText)
            {
                if (strFolder != strCurrent)
                {
                    // Starts from the first personal namespace root and descends one '/' segment
                    // at a time, creating any missing subfolder, so "Inbox/Sub" ends at Sub under
                    // Inbox.
                    folder = Client.GetFolder(Client.PersonalNamespaces[0]);
                    foreach (string strName in strFolder.Split('/'))
                        folder = folder.GetSubfolders(false).FirstOrDefault(f => f.Name == strName) ?? folder.Create(strName, true);
                    strCurrent = strFolder;
                }
                // Re-encodes with Latin-1 to recover the original file bytes before MimeKit parses
                // them into a message for Append.
                folder.Append(MimeMessage.Load(new MemoryStream(m_encoding.GetBytes(strText))));
            }, null);
        }

        /// <summary>
        /// Appends one message in mbox form: a "From - " separator line stamped with the current
        /// time, then the message lines, then a blank line. Body lines that begin with "From " get
        /// a leading '&gt;' so readers do not take them for a new message separator.
        /// </summary>
        private void AppendMbox(string strPath, string strText, bool bAppend)
        {
            strPath = strPath.Replace('\\', Path.DirectorySeparatorChar);
            // Creates the folder chain first, because StreamWriter fails when the parent directory
            // is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            using (StreamWriter writer = new StreamWriter(strPath, bAppend, m_encoding))
            using (StringReader reader = new StringReader(strText))
            {
                // InvariantCulture keeps the day and month names in English whatever the system
                // locale.
                writer.WriteLine(string.Format(CultureInfo.InvariantCulture, Utils.GetString(13777), DateTime.Now));
                for (string strLine = reader.ReadLine(); strLine != null; strLine = reader.ReadLine())
                    writer.WriteLine(strLine.StartsWith("From ") ? ">" + strLine : strLine);
                writer.WriteLine();
            }
        }

        /// <summary>
        /// Runs on the migration thread. For each selected folder it reads every top-level file as
        /// one message, since subfolders are separate entries in srcFoldersList. It calls write
        /// unless write is null and sums the counts and file sizes. Any exception ends the loop and
        /// is logged, but the end message and MigrationFinished still follow.
        /// </summary>
        private void MigrateMessages(WriteMessage write, string strReport)
        {
            StringBuilder report = new StringBuilder();
            int nFolders = 0;
            int nMessages = 0;
            long nBytes = 0;
            try
            {
                foreach (string strTag in srcFoldersList)
                {
                    // Requires each tag to start with strSourceDirectory: with source "C:\Mail"
                    // and tag "C:\Mail\Inbox\Sub" this gives "Inbox/Sub".
                    string strFolder = strTag.Substring(strSourceDirectory.Length).Replace('\\', '/').Trim('/');
                    int nCount = 0;
                    long nSize = 0;
                    foreach (string strFile in Directory.GetFiles(strTag, "*", SearchOption.TopDirectoryOnly))
                    {
                        // Checked before each message, so a cancel stops within the current
                        // folder; that folder's partial counts are still reported below.
                        if (bMigrationCancelled)
                            break;
                        string strText = File.ReadAllText(strFile, m_encoding);
                        CleanupHTML(ref strText);
                        if (write != null)
                            write(strFolder, strFile, strText);
                        nCount++;
                        nSize += new FileInfo(strFile).Length;
                    }
                    nMessages += nCount;
                    nBytes += nSize;
                    string strLine = string.Format(Utils.GetString(13773), strFolder, nCount, nSize);
                    report.AppendLine(strLine);
                    SendMessage(strLine);
                    // On cancel the loop leaves before nFolders is incremented, so the partial
                    // folder is missing from the folder total but its messages and bytes are
                    // included.
                    if (bMigrationCancelled)
                        break;
                    nFolders++;
                    // Invoke blocks until the UI thread has set the bar, so the value shown
                    // matches the folders completed.
                    prgProgress.Invoke(new MethodInvoker(delegate { prgProgress.Value = nFolders; }));
                }
                string strTotal = string.Format(Utils.GetString(13774), nFolders, nMessages, nBytes);
                report.AppendLine(strTotal);
                SendMessage(strTotal);
                // Only the estimation passes a report path; the report holds the same lines that
                // went to the log.
                if (strReport != null)
                    File.WriteAllText(strReport, report.ToString());
            }
            catch (Exception excep)
            {
                SendMessage(excep.Message);
            }
            string strEnd = Utils.GetString(bMigrationCancelled ? 13776 : 13775);
            SendMessage(strEnd);
            // BeginInvoke queues MigrationFinished on the UI thread without waiting, letting this
            // thread end.
            BeginInvoke(new Action<string>(MigrationFinished), strEnd);
        }

        /// <summary>
        /// Runs on the UI thread after a run or a failed login. It resets the run state, releases
        /// the IMAP connection, restores the button text and controls, then shows strMessage.
        /// </summary>
        private void MigrationFinished(string strMessage)
        {
            m_thrMigrationThread = null;
            bMigrationCancelled = false;
            if (Client != null)
            {
                Client.Dispose();
                Client = null;
            }
            btnStartMigration.Text = (m_nMigrateToType >= 24 && m_nMigrateToType <= 26 && modeCheckBox.Checked) ? restStrings.B_addDestination : restStrings.B_result;
            btnHelp.Enabled = true;
            serverTextBox.Enabled = true;
            credentialsTextBox.Enabled = true;
            MessageBox.Show(strMessage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself through Invoke. It then
        /// appends the line both to the log box and to the log file whose path _lblLog shows.
        /// </summary>
        private void SendMessage(string strMessage)
        {
            if (rtbLog.InvokeRequired)
            {
                rtbLog.Invoke(new Action<string>(SendMessage), strMessage);
                return;
            }
            rtbLog.AppendText(strMessage + Environment.NewLine);
            File.AppendAllText(m_strLogDirectory + Utils.GetString(1595), strMessage + Environment.NewLine);
        }

        /// <summary>
        /// Stores the target type and each listed control's value under HKCU\Software\RenvoVo, one
        /// value named after each control. Check boxes are stored as the string "True" or "False",
        /// other controls as their text.
        /// </summary>
        private void SetAppOptionKeys(int nOption)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Utils.GetString(13780)))
            {
                key.SetValue(targetFormatComboBox.Name, m_nMigrateToType);
                foreach (Control control in new Control[] { tbContainerXMLFilePath, destinationPathTextBox, chkUserFolder, chkMessages, txtMessages, chkMessageState, txtMessageState, chkCustomProperties, txtCustomProperties, chkMapiProperties, txtMapiProperties, chkContacts, txtContacts, chkTasks, txtTasks })
                    key.SetValue(control.Name, control is CheckBox ? ((CheckBox)control).Checked.ToString() : control.Text);
            }
        }
    }
}
