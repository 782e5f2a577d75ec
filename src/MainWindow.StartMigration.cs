/*
 * Drives a multi-step process from one button: each click either checks input and moves on one
 * step or, from the start step on, starts or pauses a migration run. Moving to step 3 starts a
 * background worker that loads source folders. Moving to step 4 turns the checked tree nodes into
 * parallel lists of source paths and folder items, plus a list of distinct top-level folder names;
 * these lists and the source directory are the state the later start click reads. The start click
 * checks the options, writes a header through SendMessage, then either runs the login worker or
 * creates a thread whose entry method is chosen by m_nMigrateToType and the import method string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Net.Mail;

using Aspose.Email.Mail;
using MailBee;
using MailBee.Mime;
using MailBee.AntiSpam;
using MailBee.ImapMail;
using MailBee.Pop3Mail;

using RenvoVo;

using Chilkat;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;



namespace RenvoVo
{
   public partial class MainWindow : System.Windows.Forms.Form
   {
      /// <summary>
      /// The step about to be entered is m_nCurrentStep + 1. A failed check returns before the
      /// increment at the end, so the step stays where it was, while checks that pass for steps
      /// below 5 fall through to that increment. Once the next step is 5 or more, this method
      /// always returns inside its own branch, so the step number stops growing.
      /// </summary>
      private void btnStartMigration_Click( object sender, System.EventArgs e )
      {
         // Entering step 3 needs a source path, because reaching step 3 starts the source-loading
         // worker at the end of this method; an empty box shows a warning and the step does not
         // change.
         if ( m_nCurrentStep + 1 == 3 && tbContainerXMLFilePath.Text.Length == 0 )
         {
            mainTabControl.SelectedTab.Text = Utils.GetString( 572 );
            String strErrorMsg = Utils.GetString( 708 );
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
            return;
         }

         if ( m_nCurrentStep + 1 == 4 )
         {
            List<string> hierarchyDirs = new List<string>();
            btnStartMigration.Enabled = false;
            // GetCheckedNodesPath returns one entry per checked node and fills hierarchyDirs by
            // ref; the loop below reads both lists with the same index i, so they must be the same
            // length and in the same order.
            List<string> strtmpArgs = GetCheckedNodesPath( treeViewFolders.Nodes, ref hierarchyDirs );
            btnStartMigration.Enabled = true;

            // With nothing checked there is nothing to record, so the step is refused.
            if ( strtmpArgs.Count == 0 )
            {
               String strErrorMsg = Utils.GetString( 797 );
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
               return;
            }

            // The three lists are rebuilt from scratch each time this step is entered, so repeated
            // passes do not pile up entries from earlier selections.
            m_skipSubFolder.Clear();
            srcMboxFiles.Clear();
            srcFoldersList.Clear();

            strSourceDirectory = tbContainerXMLFilePath.Text;
            ListSelectedPath = strtmpArgs;

            for ( int i = 0; i < strtmpArgs.Count; i++ )
            {
               string path = String.Empty;
               // Each checked node is turned into a directory string built from its hierarchy
               // entry, and is recorded only if the test below accepts it.
               string s1 = hierarchyDirs[i];

               // Splits s1 on backslashes: every segment followed by a backslash is appended to
               // path with the Utils.GetString(970) separator, and the text after the last
               // backslash is never appended. Example: s1 = "A\B\C" gives path = A + sep + B +
               // sep, and C is dropped; a string with no backslash leaves path empty.
               while ( true )
               {
                  int j = s1.IndexOf( '\\' );
                  if ( j != -1 )
                  {
                     string t1 = s1.Substring( 0, j );
                     try
                     {
                        // Cuts the segment at the last occurrence of the Utils.GetString(965)
                        // marker, keeping only what comes before it. If the marker is absent,
                        // LastIndexOf returns -1, Substring throws, the empty catch swallows it,
                        // and the whole segment is kept.
                        t1 = t1.Substring( 0, t1.LastIndexOf( Utils.GetString( 965 ) ) );
                     }
                     catch { }
                     path += t1 + Utils.GetString( 970 );

                     // Removes the segment and its backslash so that the next IndexOf finds the
                     // following backslash.
                     s1 = s1.Remove( 0, j + 1 );
                  }
                  else
                  {
                     break;
                  }
               }

               // A path equal to the source directory plus separator (the source root itself) is
               // skipped, and so is every path when the source directory is empty, unless
               // m_bMapiMigItemType is set, in which case every path is kept.
               if ( ( path != strSourceDirectory + Utils.GetString( 970 ) && strSourceDirectory.Length > 0 ) || m_bMapiMigItemType )
               {
                  // srcMboxFiles and srcFoldersList stay parallel: index k of each describes the
                  // same checked node. The start click uses srcMboxFiles.Count as the progress
                  // maximum.
                  srcMboxFiles.Add( path );
                  srcFoldersList.Add( strtmpArgs[i] );

                  try
                  {
                     string a;
                     a = path;
                     // Drops the source directory plus one more character, leaving the part of the
                     // path below the source. Example: with a 5-character source directory,
                     // characters 0 to 5 are removed. A path shorter than that makes Substring
                     // throw, and the outer empty catch skips the name step for this node.
                     a = a.Substring( strSourceDirectory.Length + 1 );
                     // Keeps only the first backslash-delimited component, the top-level folder
                     // under the source; with no backslash, the whole remainder is used.
                     int n = a.IndexOf( '\\' );
                     if ( n != -1 )
                     {
                        a = a.Substring( 0, n );
                     }

                     bool bFoundFolderInNames = false;
                     // Linear scan of the names gathered so far. A listed entry matches when a
                     // starts with it, ignoring case, because IndexOf(value, 0, a.Length, ...) ==
                     // 0 means the value was found at the first position. Example: with "Inbox"
                     // listed, "inbox" and "InboxOld" both match and are not added, while "Sent"
                     // is added.
                     for ( int i1 = 0; i1 < m_skipSubFolder.Count; i1++ )
                     {
                        try
                        {
                           if ( a.IndexOf( m_skipSubFolder[i1], 0, a.Length, StringComparison.OrdinalIgnoreCase ) == 0 )
                           {
                              bFoundFolderInNames = true;
                              break;
                           }
                        }
                        catch { }
                     }

                     // Only names with no prefix match are added, so m_skipSubFolder holds one
                     // entry per top-level folder not already covered, in first-seen order.
                     if ( !bFoundFolderInNames )
                     {
                        m_skipSubFolder.Add( a );
                     }
                  }
                  catch { }

                  
               }
            }
         }
         else if ( m_nCurrentStep + 1 >= 5 )
         {
            // Any exception from the checks, logging or thread setup in this branch is shown in a
            // message box by the catch below instead of leaving the handler.
            try
            {
               // In this method the button gets the Utils.GetString(973) text just before a run is
               // launched, so a click while it shows that text takes this pause-and-ask path
               // instead of starting again.
               if ( btnStartMigration.Text == Utils.GetString( 973 ) )
               {
                  // The migration thread is suspended while the question is open, so it makes no
                  // progress until the user answers; it is resumed whatever the answer is.
                  if ( m_thrMigrationThread != null )
                     m_thrMigrationThread.Suspend();

                  String strErrorMsg = Utils.GetString( 982 );
                  MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                  DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Question );
                  // The answer is recorded only in the shared bMigrationCancelled flag; this
                  // method does not stop the thread itself.
                  if ( result == DialogResult.Yes )
                      bMigrationCancelled = true;
                  else
                      bMigrationCancelled = false;

                  if ( m_thrMigrationThread != null )
                     m_thrMigrationThread.Resume();
               }
               else
               {
                  // tempsourcepath takes a copy of the source directory that step 4 stored.
                  tempsourcepath = strSourceDirectory;

                  // The progress bar counts one unit per entry in srcMboxFiles. An empty list
                  // stops here, before anything is logged or started; this happens, for example,
                  // when only the source root was checked and MAPI item mode is off.
                  prgProgress.Maximum = srcMboxFiles.Count;
                  if ( srcMboxFiles.Count == 0 )
                  {
                     String strErrorMsg = Utils.GetString( 1045 );
                     MessageBoxButtons buttons = MessageBoxButtons.OK;
                     DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                     return;
                  }

                  // Default export path. It is replaced below only when both the user-folder
                  // option and the tasks option are checked.
                  tempUserExportPath = Utils.GetString( 1096 );

                  // Under the user-folder option, each checked category must have a non-empty text
                  // box, and the first empty one shows a warning and cancels the start. The checks
                  // run in a fixed order, so each click reports only the first missing value.
                  if ( chkUserFolder.Checked )
                  {
                     if ( chkMessages.Checked )
                     {
                        if ( txtMessages.Text.Length == 0 )
                        {
                           String strErrorMsg = Utils.GetString( 1113 );
                           MessageBoxButtons buttons = MessageBoxButtons.OK;
                           System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                           return;
                        }
                     }

                     if ( chkMessageState.Checked )
                     {
                        if ( txtMessageState.Text.Length == 0 )
                        {
                           String strErrorMsg = Utils.GetString( 1188 );
                           MessageBoxButtons buttons = MessageBoxButtons.OK;
                           DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                           return;
                        }
                     }

                     if ( chkCustomProperties.Checked )
                     {
                        if ( txtCustomProperties.Text.Length == 0 )
                        {
                           String strErrorMsg = Utils.GetString( 1257 );
                           MessageBoxButtons buttons = MessageBoxButtons.OK;
                           System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                           return;
                        }
                     }

                     if ( chkMapiProperties.Checked )
                     {
                        if ( txtMapiProperties.Text.Length == 0 )
                        {
                           String strErrorMsg = Utils.GetString( 1322 );
                           MessageBoxButtons buttons = MessageBoxButtons.OK;
                           DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                           return;
                        }
                     }

                     if ( chkContacts.Checked )
                     {
                        if ( txtContacts.Text.Length == 0 )
                        {
                           String strErrorMsg = Utils.GetString( 1413 );
                           MessageBoxButtons buttons = MessageBoxButtons.OK;
                           DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                           return;
                        }
                     }

                     if ( chkTasks.Checked )
                     {
                        if ( txtTasks.Text.Length == 0 )
                        {
                           String strErrorMsg = Utils.GetString( 1502 );
                           MessageBoxButtons buttons = MessageBoxButtons.OK;
                           System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                           return;
                        }
                        // The tasks text also becomes the export path for the run.
                        tempUserExportPath = txtTasks.Text;
                     }
                  }

                  try
                  {
                     // When the log file already exists, two empty messages are written before the
                     // header so that this run's entries stand apart from earlier ones.
                     string strLogFilePath = m_strLogDirectory + Utils.GetString( 1595 );
                     if ( File.Exists( strLogFilePath ) )
                     {
                         SendMessage( "" );
                         SendMessage( "" );
                     }
                     DateTime myDateTime = DateTime.Now;
                     // Timestamp for the header, formatted with the Utils.GetString(1624) pattern.
                     // The same pattern later names the login destination and the estimation
                     // folders.
                     string sqlFormattedDate = myDateTime.ToString( Utils.GetString( 1624 ) );
                     string strMigrationType;
                     strMigrationType = Utils.GetString( 1657 ) + sqlFormattedDate;
                     SendMessage( Utils.GetString( 1698 ) );
                     SendMessage( strMigrationType );
                     SendMessage( Utils.GetString( 1698 ) );
                     // Writes one line naming the destination type for values 0 to 30; any other
                     // value adds no line. Errors anywhere in the header are swallowed, so logging
                     // cannot block the start.
                     if ( m_nMigrateToType == 0 )
                        SendMessage( Utils.GetString( 1856 ) );
                     else if ( m_nMigrateToType == 1 )
                        SendMessage( Utils.GetString( 1891 ) );
                     else if ( m_nMigrateToType == 2 )
                        SendMessage( Utils.GetString( 1926 ) );
                     else if ( m_nMigrateToType == 3 )
                        SendMessage( Utils.GetString( 1961 ) );
                     else if ( m_nMigrateToType == 4 )
                        SendMessage( Utils.GetString( 1998 ) );
                     else if ( m_nMigrateToType == 5 )
                        SendMessage( Utils.GetString( 2033 ) );
                     else if ( m_nMigrateToType == 6 )
                        SendMessage( Utils.GetString( 2070 ) );
                     else if ( m_nMigrateToType == 7 )
                        SendMessage( Utils.GetString( 2107 ) );
                     else if ( m_nMigrateToType == 8 )
                        SendMessage( Utils.GetString( 2142 ) );
                     else if ( m_nMigrateToType == 9 )
                        SendMessage( Utils.GetString( 2177 ) );
                     else if ( m_nMigrateToType == 10 )
                        SendMessage( Utils.GetString( 2212 ) );
                     else if ( m_nMigrateToType == 11 )
                        SendMessage( Utils.GetString( 2247 ) );
                     else if ( m_nMigrateToType == 12 )
                        SendMessage( Utils.GetString( 2310 ) );
                     else if ( m_nMigrateToType == 13 )
                        SendMessage( Utils.GetString( 2345 ) );
                     else if ( m_nMigrateToType == 14 )
                        SendMessage( Utils.GetString( 2380 ) );
                     else if ( m_nMigrateToType == 15 )
                        SendMessage( Utils.GetString( 2431 ) );
                     else if ( m_nMigrateToType == 16 )
                        SendMessage( Utils.GetString( 2472 ) );
                     else if ( m_nMigrateToType == 17 )
                        SendMessage( Utils.GetString( 2515 ) );
                     else if ( m_nMigrateToType == 18 )
                        SendMessage( Utils.GetString( 2566 ) );
                     else if ( m_nMigrateToType == 19 )
                        SendMessage( Utils.GetString( 2653 ) );
                     else if ( m_nMigrateToType == 20 )
                        SendMessage( Utils.GetString( 2712 ) );
                     else if ( m_nMigrateToType == 21 )
                        SendMessage( Utils.GetString( 2783 ) );
                     else if ( m_nMigrateToType == 22 )
                        SendMessage( Utils.GetString( 2822 ) );
                     else if ( m_nMigrateToType == 23 )
                        SendMessage( Utils.GetString( 2873 ) );
                     else if ( m_nMigrateToType == 24 )
                        SendMessage( Utils.GetString( 2912 ) );
                     else if ( m_nMigrateToType == 25 )
                        SendMessage( Utils.GetString( 2961 ) );
                     else if ( m_nMigrateToType == 26 )
                        SendMessage( Utils.GetString( 3020 ) );
                     else if ( m_nMigrateToType == 27 )
                        SendMessage( Utils.GetString( 3093 ) );
                     else if ( m_nMigrateToType == 28 )
                        SendMessage( Utils.GetString( 3136 ) );
                     else if ( m_nMigrateToType == 29 )
                        SendMessage( Utils.GetString( 3183 ) );
                     else if ( m_nMigrateToType == 30 )
                        SendMessage( Utils.GetString( 3242 ) );
                  }
                  catch { }

                  // SetAppOptionKeys(-1) runs before every launch path below.
                  SetAppOptionKeys( -1 );

                  // Types 21 to 30 use no thread created here; they go through the LoginThread
                  // background worker, and the destination box gets the current timestamp instead
                  // of a user path.
                  if ( m_nMigrateToType == 21 || m_nMigrateToType == 22 || m_nMigrateToType == 23 || m_nMigrateToType == 24 || m_nMigrateToType == 25 || m_nMigrateToType == 26 || m_nMigrateToType == 27 || m_nMigrateToType == 28 || m_nMigrateToType == 29 || m_nMigrateToType == 30 )
                  {
                      DateTime myDateTime = DateTime.Now;
                      string sqlFormattedDate = myDateTime.ToString(Utils.GetString(1624));
                      destinationPathTextBox.Text = sqlFormattedDate;
                      btnStartMigration.Text = Utils.GetString(973);
                      // The server and credential boxes are locked and trimmed of surrounding
                      // whitespace before the login worker starts.
                      serverTextBox.Enabled = false;
                      credentialsTextBox.Enabled = false;
                      Client = null;
                      try
                      {
                          serverTextBox.Text = serverTextBox.Text.Trim();
                          credentialsTextBox.Text = credentialsTextBox.Text.Trim();
                      }
                      catch { }
                      // RunWorkerAsync returns at once; the login work continues on a worker
                      // thread after this handler has finished.
                      LoginThread.RunWorkerAsync();
                  }
                  else
                  {
                      // All other types need a destination path. With none, SetMigrationPath is
                      // called and a warning is shown instead of starting anything.
                      if ( destinationPathTextBox.Text.Trim() != string.Empty )
                      {
                          // The import method string picks between two groups:
                          // Utils.GetString(3279) maps types 1 to 13 and 15 to 20 to worker
                          // methods, and Utils.GetString(3369) maps types 0 and 14. If the string
                          // matches neither, nothing starts.
                          if ( strimportMethod == Utils.GetString( 3279 ) )
                          {
                              // The destination folder is created if it is missing, except for
                              // type 17, whose destination is replaced below by a generated
                              // estimation folder.
                              if ( Directory.Exists( destinationPathTextBox.Text ) == false && m_nMigrateToType != 17 )
                                  Directory.CreateDirectory( destinationPathTextBox.Text );

                              // Two separate if-chains choose the thread body: this one covers
                              // types 1 to 10 and the next covers 11 to 20, so each type reaches
                              // at most one assignment. Types 2, 3 and 11 share OXtenderMigration,
                              // and types 6 and 7 share LotusAppendServerMigration.
                              if ( m_nMigrateToType == 2 || m_nMigrateToType == 3 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( OXtenderMigration ) );
                              }
                              else if ( m_nMigrateToType == 1 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( Ex2003Migration ) );
                              }
                              else if ( m_nMigrateToType == 4 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( OLMExportMigration ) );
                              }
                              else if ( m_nMigrateToType == 5 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( NotesExportMigration ) );
                              }
                              else if ( m_nMigrateToType == 6 || m_nMigrateToType == 7 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( LotusAppendServerMigration ) );
                              }
                              else if ( m_nMigrateToType == 8 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( NotesMigrator85Migration ) );
                              }
                              else if ( m_nMigrateToType == 9 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( NotesiNotesMigration ) );
                              }
                              else if ( m_nMigrateToType == 10 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( IWarpMigration ) );
                              }

                              if ( m_nMigrateToType == 11 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( OXtenderMigration ) );
                              }
                              else if ( m_nMigrateToType == 12 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( ZimbraExportMigration ) );
                              }
                              else if ( m_nMigrateToType == 13 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( GmailMigration ) );
                              }
                              else if ( m_nMigrateToType == 15 )
                              {
                                  // Type 15 builds strConsoleDir from the destination, the
                                  // separator, a timestamp in the Utils.GetString(3296) pattern
                                  // and a suffix. It then appends the Utils.GetString(3326) suffix
                                  // to the destination and creates that folder before
                                  // ConsoleEstimation runs.
                                  DateTime myDateTime = DateTime.Now;
                                  string sqlFormattedDate = myDateTime.ToString( Utils.GetString( 3296 ) );
                                  strConsoleDir = destinationPathTextBox.Text;
                                  strConsoleDir = strConsoleDir + Utils.GetString( 970 ) + sqlFormattedDate + Utils.GetString( 3317 );
                                  destinationPathTextBox.Text = destinationPathTextBox.Text + Utils.GetString( 3326 );
                                  Directory.CreateDirectory( destinationPathTextBox.Text );
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( ConsoleEstimation ) );
                              }
                              else if ( m_nMigrateToType == 16 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( OpenExchange2Migration ) );
                              }
                              else if ( m_nMigrateToType == 17 || m_nMigrateToType == 18 )
                              {
                                  // Types 17 and 18 hide and disable the cloud-server option and
                                  // write into a new timestamped folder under
                                  // m_strEstimationDirectory, which is created first if missing; a
                                  // failure to create it is ignored here.
                                  chkUseCloudServer.Enabled = false;
                                  chkUseCloudServer.Visible = false;
                                  lblUseCloudServer.Visible = false;
                                  if ( !Directory.Exists( m_strEstimationDirectory ) )
                                  {
                                      try
                                      {
                                          Directory.CreateDirectory( m_strEstimationDirectory );
                                      }
                                      catch { }
                                  }
                                  DateTime myDateTime = DateTime.Now;
                                  string sqlFormattedDate = myDateTime.ToString( Utils.GetString( 1624 ) );
                                  m_strEstimationPath = m_strEstimationDirectory + Utils.GetString( 970 ) + Utils.GetString( 3341 ) + sqlFormattedDate;
                                  // A file is created at the base name (directory, separator,
                                  // prefix, timestamp). That name plus the Utils.GetString(3360)
                                  // suffix is then created as a folder and becomes the
                                  // destination. Example: with timestamp T, the estimation
                                  // directory gets a file prefix+T and, beside it, a folder
                                  // prefix+T+suffix.
                                  File.Create( m_strEstimationPath );
                                  m_strEstimationPath = m_strEstimationDirectory + Utils.GetString( 970 ) + Utils.GetString( 3341 ) + sqlFormattedDate + Utils.GetString( 3360 );
                                  Directory.CreateDirectory( m_strEstimationPath );
                                  destinationPathTextBox.Text = m_strEstimationPath;
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( imapmigration ) );
                              }
                              else if ( m_nMigrateToType == 19 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( ImapMigration ) );
                              }
                              else if ( m_nMigrateToType == 20 )
                              {
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( ImapCsvMigration ) );
                              }

                              // Once a thread is assigned, the button switches to its running text
                              // so the next click takes the pause-and-ask path. Help is disabled,
                              // and the cloud options are locked if they are shown.
                              if ( m_thrMigrationThread != null )
                              {
                                  btnStartMigration.Text = Utils.GetString( 973 );
                                  btnHelp.Enabled = false;
                                  if ( chkUseCloudServer.Visible == true )
                                  {
                                      chkUseCloudServer.Enabled = false;
                                      chkCloudUserInsert.Enabled = false;
                                  }
                              }

                              // Start runs the chosen method on a new thread, and this handler
                              // returns while that thread keeps running.
                              m_thrMigrationThread.Start();
                          }
                          else if ( strimportMethod == Utils.GetString( 3369 ) )
                          {
                              // The second import method handles only types 0 and 14. Unlike the
                              // first group, it leaves the help button enabled and creates no
                              // destination folder.
                              if ( m_nMigrateToType == 0 )
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( ImportMarkedMessages ) );
                              else if ( m_nMigrateToType == 14 )
                                  m_thrMigrationThread = new System.Threading.Thread( new System.Threading.ThreadStart( UpdateMarkedMessages ) );

                              if ( m_thrMigrationThread != null )
                              {
                                  btnStartMigration.Text = Utils.GetString( 973 );

                                  if ( chkUseCloudServer.Visible == true )
                                  {
                                      chkUseCloudServer.Enabled = false;
                                      chkCloudUserInsert.Enabled = false;
                                  }
                              }

                              m_thrMigrationThread.Start();
                          }
                      }
                      else
                      {
                          SetMigrationPath();
                          String strErrorMsg = Utils.GetString( 3382 );
                          MessageBoxButtons buttons = MessageBoxButtons.OK;
                          DialogResult result = System.Windows.Forms.MessageBox.Show( strErrorMsg, m_strMigrationErrorMessage, buttons, MessageBoxIcon.Warning );
                          return;
                      }
                  }
               }
            }
            catch ( Exception excep )
            {
               // The full exception text, including its stack trace, is shown to the user.
               DialogResult result = System.Windows.Forms.MessageBox.Show( excep.ToString() );
            }
            return;
         }

         // Reached only while the next step is 4 or lower and its checks have passed; the new step
         // number sets the button caption.
         m_nCurrentStep++;
         btnStartMigrationDynamicText( m_nCurrentStep );
         // Entering step 3 resets all source state: the loaded flag, both trees and the
         // folder-name list are cleared, the loading indicators are shown, and
         // PopulateSourceFileBgWorker is started in the background.
         if ( m_nCurrentStep == 3 )
         {
            m_bSourceFilesLoaded = false;
            if ( tvMessageDirs != null )
               tvMessageDirs.Nodes.Clear();
            if ( treeViewFolders != null )
               treeViewFolders.Nodes.Clear();
            m_skipSubFolder.Clear();

            lblLoading.Visible = true;
            picLoading.Visible = true;

            PopulateSourceFileBgWorker.RunWorkerAsync();
         }
      }

   }
}
