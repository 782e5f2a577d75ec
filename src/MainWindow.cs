/*
 * Reconfigures the migration form whenever the target format selection changes, turning the
 * dropdown index into a matching set of visible, enabled and pre-filled controls. The handler
 * first hides and clears a common group of controls and records the index in m_nMigrateToType. It
 * then branches on that index. Indices 0 and 14 prepare a save-to-file destination on the desktop,
 * indices 21 through 30 switch to server and credential fields, and indices 17 and 18 look for an
 * existing profile folder under the user's application data. Every other index builds a desktop or
 * source-folder destination path. Besides control state, the branches may set strimportMethod,
 * profileFound and profilePath, which are fields that outlive this call.
 */
using System;

namespace RenvoVo
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every selection change, so it puts each control into a known state itself rather
        /// than relying on what the previous selection left behind. The reset block that follows is
        /// what makes switching from any format to another give the same layout as selecting the
        /// second format directly.
        /// </summary>
        private void targetFormatComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The status label gets a default text here. The branches for indices 24, 25 and 26
            // replace it only when modeCheckBox is already checked.
            migrationInfoLabel.Text = Utils.GetString(630);
            serverOptionLabel.Visible = false;
            serverOptionTextBox.Visible = false;
            secondaryOptionLabel.Visible = false;
            secondaryOptionTextBox.Visible = false;
            modeLabel.Visible = false;
            modeCheckBox.Visible = false;
            // Clearing the path and re-enabling the browse button undoes source-folder mode, which
            // disables that button further down. Each branch that shows a destination refills this
            // text afterwards, except when a profile lookup fails or returns early.
            destinationPathTextBox.Text = "";
            browseDestinationButton.Enabled = true;
            // The source-folder box starts every selection unchecked, and nothing in this handler
            // checks it again before it is tested near the end.
            saveInSourceFolderCheckBox.Checked = false;
            additionalOptionsPanel.Visible = false;
            adminOptionsPanel.Visible = false;
            useFilterCheckBox.Visible = false;
            filterSettingsButton.Visible = false;
            useFilterCheckBox.Enabled = false;
            filterSettingsButton.Enabled = false;
            singleAccountRadioButton.Visible = false;
            multipleAccountsRadioButton.Visible = false;
            // The accounts page is removed for every selection and no branch here adds it back.
            // Indices 24 to 26 retitle it without showing it in this handler. Removing a page that
            // is already absent leaves the collection unchanged.
            mainTabControl.TabPages.Remove(accountsTabPage);
            // The raw SelectedIndex is stored in a field, so every branch below depends on the
            // item order of the combo box, and inserting or reordering items shifts every index
            // tested here. With no selection the index is -1, which passes every test and ends in
            // the final desktop-path branch.
            m_nMigrateToType = targetFormatComboBox.SelectedIndex;
            // Index 0 uses a file destination with a save dialog. Unlike the other file branch
            // (index 14), it also offers format options and filtering.
            if (m_nMigrateToType == 0)
            {
                destinationPathLabel.Visible = true;
                destinationPathTextBox.Visible = true;
                browseDestinationButton.Visible = true;
                serverLabel.Visible = false;
                serverTextBox.Visible = false;
                credentialsLabel.Visible = false;
                credentialsTextBox.Visible = false;
                serverOptionLabel.Visible = false;
                secondaryOptionLabel.Visible = false;
                serverOptionTextBox.Visible = false;
                secondaryOptionTextBox.Visible = false;
                formatOptionsButton.Visible = true;
                useFilterCheckBox.Visible = true;
                filterSettingsButton.Visible = true;
                useFilterCheckBox.Enabled = true;
                // Filter settings become usable only when the filter box is already checked. The
                // same pattern repeats for indices 24 to 26.
                if (useFilterCheckBox.Checked)
                    filterSettingsButton.Enabled = true;
                else
                    filterSettingsButton.Enabled = false;
                saveInSourceFolderCheckBox.Visible = false;
                namingOptionsComboBox.Enabled = false;
                namingOptionsComboBox.Visible = false;
                namingOptionsLabel.Visible = false;
                // The destination starts at the user's desktop folder, and the save dialog opens
                // there too.
                destinationPathTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                saveFileDialog.InitialDirectory = destinationPathTextBox.Text;
                strimportMethod = Utils.GetString(3369);
                // The timestamp format comes from a resource string, so the suggested name follows
                // the current time. Two selections inside the same formatted time unit produce the
                // same name.
                string strDate = DateTime.Now.ToString(Utils.GetString(1624));
                // The suggested name is the prefix, a resource separator and the timestamp. The
                // text box then joins the desktop folder, a separator resource, that name and a
                // trailing resource string.
                string strFileName = outputFilePrefix + Utils.GetString(3843) + strDate;
                saveFileDialog.FileName = strFileName;
                saveFileDialog.Filter = Utils.GetString(12006);
                destinationPathTextBox.Text = destinationPathTextBox.Text + Utils.GetString(970) + strFileName + Utils.GetString(12540);
                formatOptionsButton.Enabled = true;
            }
            else
            {
                // Every non-zero index loses format options and filtering here. Indices 24 to 26
                // turn filtering back on inside their own branch.
                formatOptionsButton.Enabled = false;
                formatOptionsButton.Visible = false;
                useFilterCheckBox.Visible = false;
                filterSettingsButton.Visible = false;
                useFilterCheckBox.Enabled = false;
                filterSettingsButton.Enabled = false;
                // Indices 21 through 30 form the server-target group: they hide the file
                // destination and show the server and credential fields.
                if (m_nMigrateToType == 21 ||
                    m_nMigrateToType == 22 ||
                    m_nMigrateToType == 23 ||
                    m_nMigrateToType == 24 ||
                    m_nMigrateToType == 25 ||
                    m_nMigrateToType == 26 ||
                    m_nMigrateToType == 27 ||
                    m_nMigrateToType == 28 ||
                    m_nMigrateToType == 29 ||
                    m_nMigrateToType == 30)
                {
                    // For most indices this chain only sets the server label text. Indices 24, 25
                    // and 26 also configure the accounts page titles, admin options, filtering,
                    // the mode check box and the single-or-multiple account choice.
                    if (m_nMigrateToType == 21)
                        serverLabel.Text = Utils.GetString(12549);
                    else
                        if (m_nMigrateToType == 22)
                            serverLabel.Text = Utils.GetString(6089);
                        else
                            if (m_nMigrateToType == 23)
                                serverLabel.Text = Utils.GetString(12598);
                            else
                                if (m_nMigrateToType == 24)
                                {
                                    // Indices 24, 25 and 26 run the same steps. They differ only
                                    // in the server label key, and in the mode label key, which is
                                    // shared by 25 and 26.
                                    accountsTabPage.Text = Utils.GetString(12643);
                                    accountsHeaderLabel.Text = Utils.GetString(12674);
                                    serverLabel.Text = Utils.GetString(12723);
                                    adminOptionsPanel.Visible = true;
                                    useFilterCheckBox.Visible = true;
                                    filterSettingsButton.Visible = true;
                                    useFilterCheckBox.Enabled = true;
                                    if (useFilterCheckBox.Checked)
                                        filterSettingsButton.Enabled = true;
                                    else
                                        filterSettingsButton.Enabled = false;
                                    modeCheckBox.Visible = true;
                                    modeLabel.Visible = true;
                                    modeLabel.Text = Utils.GetString(12768);
                                    if (modeCheckBox.Checked)
                                        migrationInfoLabel.Text = Utils.GetString(691);
                                    // Each time one of these indices is picked, the single-account
                                    // option is reset to selected, discarding any earlier choice.
                                    singleAccountRadioButton.Visible = true;
                                    multipleAccountsRadioButton.Visible = true;
                                    singleAccountRadioButton.Checked = true;
                                    multipleAccountsRadioButton.Checked = false;
                                }
                                else
                                    if (m_nMigrateToType == 25)
                                    {
                                        accountsTabPage.Text = Utils.GetString(12643);
                                        accountsHeaderLabel.Text = Utils.GetString(12674);
                                        serverLabel.Text = Utils.GetString(12902);
                                        adminOptionsPanel.Visible = true;
                                        useFilterCheckBox.Visible = true;
                                        filterSettingsButton.Visible = true;
                                        useFilterCheckBox.Enabled = true;
                                        if (useFilterCheckBox.Checked)
                                            filterSettingsButton.Enabled = true;
                                        else
                                            filterSettingsButton.Enabled = false;
                                        modeCheckBox.Visible = true;
                                        modeLabel.Visible = true;
                                        modeLabel.Text = Utils.GetString(4501);
                                        if (modeCheckBox.Checked)
                                            migrationInfoLabel.Text = Utils.GetString(691);
                                        singleAccountRadioButton.Visible = true;
                                        multipleAccountsRadioButton.Visible = true;
                                        singleAccountRadioButton.Checked = true;
                                        multipleAccountsRadioButton.Checked = false;
                                    }
                                    else
                                        if (m_nMigrateToType == 26)
                                        {
                                            accountsTabPage.Text = Utils.GetString(12643);
                                            accountsHeaderLabel.Text = Utils.GetString(12674);
                                            serverLabel.Text = Utils.GetString(12939);
                                            adminOptionsPanel.Visible = true;
                                            useFilterCheckBox.Visible = true;
                                            filterSettingsButton.Visible = true;
                                            useFilterCheckBox.Enabled = true;
                                            if (useFilterCheckBox.Checked)
                                                filterSettingsButton.Enabled = true;
                                            else
                                                filterSettingsButton.Enabled = false;
                                            modeCheckBox.Visible = true;
                                            modeLabel.Visible = true;
                                            modeLabel.Text = Utils.GetString(4501);
                                            if (modeCheckBox.Checked)
                                                migrationInfoLabel.Text = Utils.GetString(691);
                                            singleAccountRadioButton.Visible = true;
                                            multipleAccountsRadioButton.Visible = true;
                                            singleAccountRadioButton.Checked = true;
                                            multipleAccountsRadioButton.Checked = false;
                                        }
                                        else
                                            if (m_nMigrateToType == 27)
                                                serverLabel.Text = Utils.GetString(12986);
                                            else
                                                if (m_nMigrateToType == 28)
                                                    serverLabel.Text = Utils.GetString(13039);
                                                else
                                                    if (m_nMigrateToType == 29)
                                                        serverLabel.Text = Utils.GetString(13084);
                                                    else
                                                        if (m_nMigrateToType == 30)
                                                            serverLabel.Text = Utils.GetString(13121);
                    // These settings sit after the label chain, so they apply to all ten server
                    // indices alike.
                    strimportMethod = Utils.GetString(3279);
                    saveInSourceFolderCheckBox.Visible = false;
                    namingOptionsComboBox.Enabled = false;
                    namingOptionsComboBox.Visible = false;
                    namingOptionsLabel.Visible = false;
                    // The extra options panel is shown for 21, 23 and 27 to 30, and kept hidden
                    // for 22, 24, 25 and 26.
                    if (m_nMigrateToType == 22 ||
                        m_nMigrateToType == 24 ||
                        m_nMigrateToType == 25 ||
                        m_nMigrateToType == 26)
                        additionalOptionsPanel.Visible = false;
                    else
                        additionalOptionsPanel.Visible = true;
                    // The file destination controls are hidden, but their text is still written on
                    // the next lines.
                    destinationPathLabel.Visible = false;
                    destinationPathTextBox.Visible = false;
                    browseDestinationButton.Visible = false;
                    serverLabel.Visible = true;
                    serverTextBox.Visible = true;
                    credentialsLabel.Visible = true;
                    credentialsTextBox.Visible = true;
                    // The hidden destination box receives only the formatted timestamp, so for
                    // server targets it holds no folder path.
                    destinationPathTextBox.Text = DateTime.Now.ToString(Utils.GetString(1624));
                    // modeCheckBox is enabled here only for 24, 25 and 26. For the other server
                    // indices it keeps its previous Enabled state but stays hidden from the reset
                    // at the top.
                    if (m_nMigrateToType == 24)
                    {
                        modeCheckBox.Enabled = true;
                    }
                    else
                        if (m_nMigrateToType == 25 || m_nMigrateToType == 26)
                        {
                            // Indices 25 and 26 show one extra server option field. Index 30 shows
                            // both extra fields but retitles only the first label. The remaining
                            // server indices hide both.
                            serverOptionLabel.Visible = true;
                            serverOptionLabel.Text = Utils.GetString(13164);
                            serverOptionTextBox.Visible = true;
                            secondaryOptionLabel.Visible = false;
                            secondaryOptionTextBox.Visible = false;
                            modeCheckBox.Enabled = true;
                        }
                        else
                            if (m_nMigrateToType == 30)
                            {
                                serverOptionLabel.Visible = true;
                                serverOptionLabel.Text = Utils.GetString(13191);
                                secondaryOptionLabel.Visible = true;
                                serverOptionTextBox.Visible = true;
                                secondaryOptionTextBox.Visible = true;
                            }
                            else
                            {
                                serverOptionLabel.Visible = false;
                                secondaryOptionLabel.Visible = false;
                                serverOptionTextBox.Visible = false;
                                secondaryOptionTextBox.Visible = false;
                            }
                }
                else
                {
                    // Index 14 mirrors the index 0 file branch but uses a different save-dialog
                    // filter and trailing string, and offers no format options or filtering.
                    if (m_nMigrateToType == 14)
                    {
                        destinationPathLabel.Visible = true;
                        destinationPathTextBox.Visible = true;
                        browseDestinationButton.Visible = true;
                        serverLabel.Visible = false;
                        serverTextBox.Visible = false;
                        credentialsLabel.Visible = false;
                        credentialsTextBox.Visible = false;
                        serverOptionLabel.Visible = false;
                        secondaryOptionLabel.Visible = false;
                        serverOptionTextBox.Visible = false;
                        secondaryOptionTextBox.Visible = false;
                        saveInSourceFolderCheckBox.Visible = false;
                        namingOptionsComboBox.Enabled = false;
                        namingOptionsComboBox.Visible = false;
                        namingOptionsLabel.Visible = false;
                        destinationPathTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                        saveFileDialog.InitialDirectory = destinationPathTextBox.Text;
                        strimportMethod = Utils.GetString(3369);
                        string strDate = DateTime.Now.ToString(Utils.GetString(1624));
                        string strFileName = outputFilePrefix + Utils.GetString(3843) + strDate;
                        saveFileDialog.FileName = strFileName;
                        saveFileDialog.Filter = Utils.GetString(13222);
                        destinationPathTextBox.Text = destinationPathTextBox.Text + Utils.GetString(970) + strFileName + Utils.GetString(13253);
                    }
                    else
                    {
                        // All remaining indices start with naming options on and the file
                        // destination visible. The sub-branches below then narrow this.
                        namingOptionsComboBox.Enabled = true;
                        namingOptionsComboBox.Visible = true;
                        namingOptionsLabel.Visible = true;
                        destinationPathLabel.Visible = true;
                        destinationPathTextBox.Visible = true;
                        browseDestinationButton.Visible = true;
                        serverLabel.Visible = false;
                        serverTextBox.Visible = false;
                        credentialsLabel.Visible = false;
                        credentialsTextBox.Visible = false;
                        serverOptionLabel.Visible = false;
                        secondaryOptionLabel.Visible = false;
                        serverOptionTextBox.Visible = false;
                        secondaryOptionTextBox.Visible = false;
                        // Index 17 searches the roaming application data folder for a profile
                        // directory and shows the profile path as the destination.
                        if (m_nMigrateToType == 17)
                        {
                            saveInSourceFolderCheckBox.Visible = false;
                            profileFound = false;
                            namingOptionsComboBox.Enabled = false;
                            string strWorkingDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                            strWorkingDirectory += Utils.GetString(13262);
                            // If the base folder is missing, a warning appears and the handler
                            // returns early. The destination text then stays empty, profileFound
                            // stays false, and strimportMethod keeps whatever value it had before.
                            if (!System.IO.Directory.Exists(strWorkingDirectory))
                            {
                                string strMsg = Utils.GetString(13305);
                                System.Windows.Forms.MessageBoxButtons objButton = System.Windows.Forms.MessageBoxButtons.OK;
                                System.Windows.Forms.MessageBox.Show(strMsg, messageTitle, objButton, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                return;
                            }
                            // strFile stays empty unless the resource file can be read.
                            string strFile = string.Empty;
                            try
                            {
                                string strOutlookResource = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                                strOutlookResource += Utils.GetString(13445);
                                // Only the second line of the file is used, and the first is
                                // skipped. If the file is missing, the empty catch leaves strFile
                                // empty. If the file has one line, ReadLine returns null, Replace
                                // throws, and strFile is left null; both cases are handled by the
                                // null-or-empty test below.
                                using (System.IO.StreamReader sr = new System.IO.StreamReader(strOutlookResource))
                                {
                                    sr.ReadLine();
                                    strFile = sr.ReadLine();
                                    strFile = strFile.Replace(Utils.GetString(13496), "");
                                }
                            }
                            catch
                            {
                            }
                            strimportMethod = Utils.GetString(3279);
                            System.IO.DirectoryInfo objWorkingDirectory = new System.IO.DirectoryInfo(strWorkingDirectory);
                            string strDirName = string.Empty;
                            // The folder named in the resource file wins when it exists under the
                            // base folder. Otherwise the first subfolder whose name ends with a
                            // resource suffix is taken, in whatever order EnumerateDirectories
                            // yields them.
                            if (!string.IsNullOrEmpty(strFile) && System.IO.Directory.Exists(strWorkingDirectory + Utils.GetString(970) + strFile))
                            {
                                strDirName = strWorkingDirectory + Utils.GetString(970) + strFile;
                            }
                            else
                            {
                                // The loop stops at the first match, so later matching folders are
                                // never considered.
                                foreach (System.IO.DirectoryInfo objDirectoryInfo in objWorkingDirectory.EnumerateDirectories())
                                {
                                    if (objDirectoryInfo.Name.EndsWith(Utils.GetString(13531)) == true)
                                    {
                                        strDirName = objDirectoryInfo.FullName;
                                        break;
                                    }
                                }
                            }
                            // An empty strDirName means neither lookup found a folder. In that
                            // case a warning is shown, profileFound remains false and the
                            // destination box stays empty.
                            if (strDirName.Length > 0)
                            {
                                profileFound = true;
                                // A further resource path segment is appended before storing, so
                                // profilePath points below the found folder. Whether that deeper
                                // path exists is not checked here.
                                strDirName += Utils.GetString(13548);
                                profilePath = strDirName;
                                destinationPathTextBox.Text = profilePath;
                            }
                            else
                            {
                                string strMsg = Utils.GetString(13587);
                                System.Windows.Forms.MessageBoxButtons objButton = System.Windows.Forms.MessageBoxButtons.OK;
                                System.Windows.Forms.MessageBox.Show(strMsg, messageTitle, objButton, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                            if (m_nMigrateToType == 18)
                            {
                                // Index 18 checks the local application data folder instead, with
                                // two existence checks: the base folder, then the base plus the
                                // segment also used for index 17. The path is shown and
                                // profileFound is set only when both exist; otherwise nothing is
                                // reported and the destination stays empty.
                                saveInSourceFolderCheckBox.Visible = false;
                                profileFound = false;
                                namingOptionsComboBox.Enabled = false;
                                string strWorkingDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                                strWorkingDirectory += Utils.GetString(13755);
                                if (System.IO.Directory.Exists(strWorkingDirectory))
                                {
                                    // strimportMethod is set as soon as the base folder exists,
                                    // even if the deeper folder check then fails.
                                    strimportMethod = Utils.GetString(3279);
                                    strWorkingDirectory += Utils.GetString(13548);
                                    if (System.IO.Directory.Exists(strWorkingDirectory))
                                    {
                                        profileFound = true;
                                        profilePath = strWorkingDirectory;
                                        destinationPathTextBox.Text = profilePath;
                                    }
                                }
                            }
                            else
                            {
                                // Indices 5, 12 and 15 get naming options disabled and no
                                // source-folder choice. Index 16 hides the source-folder box below
                                // but keeps naming options enabled.
                                if (m_nMigrateToType == 5
                                    || m_nMigrateToType == 12
                                    || m_nMigrateToType == 15
                                    || m_nMigrateToType == 17
                                    || m_nMigrateToType == 18)
                                {
                                    namingOptionsComboBox.Enabled = false;
                                    saveInSourceFolderCheckBox.Visible = false;
                                }
                                else
                                {
                                    namingOptionsComboBox.Enabled = true;
                                    saveInSourceFolderCheckBox.Visible = true;
                                }
                                if (m_nMigrateToType == 16)
                                    saveInSourceFolderCheckBox.Visible = false;
                                if (saveInSourceFolderCheckBox.Checked)
                                {
                                    // Source-folder mode uses the parent of strSourceDirectory.
                                    // For example, "C:\data\mail" has its last separator at index
                                    // 7, giving "C:\data". A value with no separator is used
                                    // whole. The browse button is then disabled, so the
                                    // destination stays tied to the source.
                                    int i = strSourceDirectory.ToString().LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                                    if (i != -1)
                                    {
                                        destinationPathTextBox.Text = strSourceDirectory.Substring(0, i);
                                    }
                                    else destinationPathTextBox.Text = strSourceDirectory;
                                    strimportMethod = Utils.GetString(3279);
                                    browseDestinationButton.Enabled = false;
                                }
                                else
                                {
                                    // Otherwise the destination is a desktop path built from the
                                    // prefix and the timestamp. Index 19 uses a different
                                    // separator key plus an extra trailing string, while every
                                    // other index ends at the timestamp.
                                    string strDate = DateTime.Now.ToString(Utils.GetString(1624));
                                    string strDestination = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                                    if (m_nMigrateToType == 19)
                                    {
                                        strDestination = strDestination + Utils.GetString(970) + outputFilePrefix + Utils.GetString(13764) + strDate + Utils.GetString(13769);
                                    }
                                    else
                                    {
                                        strDestination = strDestination + Utils.GetString(970) + outputFilePrefix + Utils.GetString(3843) + strDate;
                                    }
                                    destinationPathTextBox.Text = strDestination;
                                    strimportMethod = Utils.GetString(3279);
                                }
                            }
                    }
                }
            }
        }
    }
}
