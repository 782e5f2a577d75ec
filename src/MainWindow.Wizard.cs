/*
 * Drives the wizard side of the main window. The constructor prepares the log folder and the first
 * step, a background worker fills the folder tree from the source directory, and
 * GetCheckedNodesPath collects the folders the user checked. A second background worker connects
 * and logs in to the IMAP server and, on success, starts the upload migration on a new thread.
 * Tree updates from workers go through Invoke, and Add1 hands the node it created back through the
 * addedNode field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MailKit.Net.Imap;
using MailKit.Security;

namespace RenvoVo
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private delegate void D_goto_step(int step);
        private delegate void Add(TreeNode parent, string text, int imageIndex, int selectedImageIndex);

        private int m_nCurrentStep = 1;
        private int m_nMigrateToType;
        private string strimportMethod = string.Empty;
        private string outputFilePrefix = Utils.GetString(13770);
        private string messageTitle = Utils.GetString(13770);
        private string m_strMigrationErrorMessage = Utils.GetString(13770);
        private bool profileFound;
        private string profilePath = string.Empty;
        private string strSourceDirectory = string.Empty;
        private string tempsourcepath;
        private string tempUserExportPath;
        private List<string> m_skipSubFolder = new List<string>();
        private ArrayList srcMboxFiles = new ArrayList();
        private ArrayList srcFoldersList = new ArrayList();
        private List<string> ListSelectedPath = new List<string>();
        private bool m_bSourceFilesLoaded;
        private bool m_bMapiMigItemType;
        private bool IsONLYPST;
        private bool stopLoading;
        private TreeNode addedNode;

        /// <summary>
        /// The log folder is created before anything is written to it, and the label shows the full
        /// log file path that SendMessage appends to.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            m_strLogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Utils.GetString(13771);
            m_strEstimationDirectory = m_strLogDirectory;
            Directory.CreateDirectory(m_strLogDirectory);
            _lblLog.Text = m_strLogDirectory + Utils.GetString(1595);
            targetFormatComboBox.SelectedIndex = 0;
            btnStartMigrationDynamicText(m_nCurrentStep);
        }

        /// <summary>
        /// For steps 1 and 2 the button reads "Next &gt;"; from step 3 on it keeps its current
        /// text. The wizard then moves to the given step.
        /// </summary>
        private void btnStartMigrationDynamicText(int step)
        {
            if (step < 3)
                btnStartMigration.Text = Utils.GetString(13772);
            goto_step(step);
        }

        private void InitPstMigrateSettings()
        {
            prgProgress.Value = 0;
            rtbLog.Clear();
        }

        private void SetMigrationPath()
        {
            // Calls the combo box handler directly so it redoes its work for the current selection
            // without a change event.
            targetFormatComboBox_SelectedIndexChanged(targetFormatComboBox, EventArgs.Empty);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(_rtbMain.Text, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void browseDestinationButton_Click(object sender, EventArgs e)
        {
            // In "Single file" mode the destination is a file chosen through the save dialog;
            // otherwise a folder browser opens at the current destination.
            if (strimportMethod == Utils.GetString(3369))
            {
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    destinationPathTextBox.Text = saveFileDialog.FileName;
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = destinationPathTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    destinationPathTextBox.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Invoke is synchronous, so the root node exists and addedNode
        /// points to it before the directory load starts under it.
        /// </summary>
        private void PopulateSourceFileBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            strSourceDirectory = tbContainerXMLFilePath.Text;
            this.treeViewFolders.Invoke(new Add(Add1), null, strSourceDirectory, 0, 0);
            Load_Directories_backup(strSourceDirectory, addedNode);
        }

        private void PopulateSourceFileBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblLoading.Visible = false;
            picLoading.Visible = false;
            m_bSourceFilesLoaded = true;
            // Assumes DoWork added the root node, which is Nodes[0].
            treeViewFolders.Nodes[0].Expand();
        }

        /// <summary>
        /// Adds to the tree's top level when parent is null, and stores the new node in addedNode
        /// for the caller.
        /// </summary>
        private void Add1(TreeNode parent, string text, int imageIndex, int selectedImageIndex)
        {
            TreeNodeCollection nodes = parent == null ? treeViewFolders.Nodes : parent.Nodes;
            addedNode = nodes.Add(text, text, imageIndex, selectedImageIndex);
        }

        private void AddPSTInfo(TreeNode node, string text)
        {
            this.treeViewFolders.Invoke(new MethodInvoker(delegate { node.Text = text; }));
        }

        /// <summary>
        /// Decodes IMAP modified UTF-7 folder names, where each "&amp;...-" run is base64 over
        /// UTF-16BE with ',' in place of '/'. "&amp;-" becomes "&amp;", and "&amp;AOk-" pads "AOk"
        /// to "AOk=", giving bytes 00 E9, which is "é". A run that is not valid base64 is left as
        /// it is.
        /// </summary>
        private void PathReplace(ref string name)
        {
            name = Regex.Replace(name, "&([A-Za-z0-9+,]*)-", delegate (Match match)
            {
                if (match.Groups[1].Length == 0)
                    return "&";
                string base64 = match.Groups[1].Value.Replace(',', '/');
                try
                {
                    // Pads to a multiple of four: length 3 becomes 4, and length 6 becomes 8.
                    return Encoding.BigEndianUnicode.GetString(Convert.FromBase64String(base64.PadRight((base64.Length + 3) / 4 * 4, '=')));
                }
                catch (FormatException)
                {
                    return match.Value;
                }
            });
        }

        /// <summary>
        /// True only if the file's first four bytes read as ASCII "!BDN"; a file shorter than four
        /// bytes gives false.
        /// </summary>
        private bool CheckPST(string file)
        {
            byte[] signature = new byte[4];
            using (FileStream stream = File.OpenRead(file))
            {
                return stream.Read(signature, 0, signature.Length) == signature.Length && Encoding.ASCII.GetString(signature) == "!BDN";
            }
        }

        /// <summary>
        /// Walks depth-first, parent before children. A node counts only when it is checked and
        /// tagged with a non-empty path, and children are visited whether or not the parent is
        /// checked. hierarchyDirs gets each counted node's tree path in the same order, so both
        /// lists line up by index.
        /// </summary>
        private List<string> GetCheckedNodesPath(TreeNodeCollection nodes, ref List<string> hierarchyDirs)
        {
            List<string> paths = new List<string>();
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && !string.IsNullOrEmpty(node.Tag as string))
                {
                    paths.Add((string)node.Tag);
                    hierarchyDirs.Add(node.FullPath);
                }
                paths.AddRange(GetCheckedNodesPath(node.Nodes, ref hierarchyDirs));
            }
            return paths;
        }

        /// <summary>
        /// Runs on a worker thread. The server box holds "host" or "host:port", and a non-numeric
        /// port makes int.Parse throw, which reaches the completed handler as e.Error. Credentials
        /// are split at the first colon only, so "user:pa:ss" gives password "pa:ss", and a missing
        /// colon gives an empty password.
        /// </summary>
        private void LoginThread_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] server = serverTextBox.Text.Split(':');
            string[] credentials = credentialsTextBox.Text.Split(new char[] { ':' }, 2);
            Client = new ImapClient();
            Client.Connect(server[0], server.Length > 1 ? int.Parse(server[1]) : 0, SecureSocketOptions.Auto);
            Client.Authenticate(credentials[0], credentials.Length > 1 ? credentials[1] : string.Empty);
        }

        /// <summary>
        /// On failure it logs the error and runs MigrationFinished, which disposes the client; on
        /// success the upload runs on its own thread using the logged-in Client.
        /// </summary>
        private void LoginThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                string strError = Utils.GetString(13781) + e.Error.Message;
                SendMessage(strError);
                MigrationFinished(strError);
                return;
            }
            m_thrMigrationThread = new Thread(new ThreadStart(ImapUploadMigration));
            m_thrMigrationThread.Start();
        }
    }
}
