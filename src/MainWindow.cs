using System;

namespace RenvoVo
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private void targetFormatComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            migrationInfoLabel.Text = Localization.Strings.Get(630);
            serverOptionLabel.Visible = false;
            serverOptionTextBox.Visible = false;
            secondaryOptionLabel.Visible = false;
            secondaryOptionTextBox.Visible = false;
            modeLabel.Visible = false;
            modeCheckBox.Visible = false;
            destinationPathTextBox.Text = "";
            browseDestinationButton.Enabled = true;
            saveInSourceFolderCheckBox.Checked = false;
            additionalOptionsPanel.Visible = false;
            adminOptionsPanel.Visible = false;
            useFilterCheckBox.Visible = false;
            filterSettingsButton.Visible = false;
            useFilterCheckBox.Enabled = false;
            filterSettingsButton.Enabled = false;
            singleAccountRadioButton.Visible = false;
            multipleAccountsRadioButton.Visible = false;
            mainTabControl.TabPages.Remove(accountsTabPage);
            selectedTargetIndex = targetFormatComboBox.SelectedIndex;
            if (selectedTargetIndex == 0)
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
                if (useFilterCheckBox.Checked)
                    filterSettingsButton.Enabled = true;
                else
                    filterSettingsButton.Enabled = false;
                saveInSourceFolderCheckBox.Visible = false;
                namingOptionsComboBox.Enabled = false;
                namingOptionsComboBox.Visible = false;
                namingOptionsLabel.Visible = false;
                destinationPathTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                saveFileDialog.InitialDirectory = destinationPathTextBox.Text;
                outputKind = Localization.Strings.Get(3369);
                System.DateTime a = DateTime.Now;
                string b = a.ToString(Localization.Strings.Get(1624));
                string c = outputFilePrefix + Localization.Strings.Get(3843) + b;
                saveFileDialog.FileName = c;
                saveFileDialog.Filter = Localization.Strings.Get(12006);
                destinationPathTextBox.Text = destinationPathTextBox.Text + Localization.Strings.Get(970) + c + Localization.Strings.Get(12540);
                formatOptionsButton.Enabled = true;
            }
            else
            {
                formatOptionsButton.Enabled = false;
                formatOptionsButton.Visible = false;
                useFilterCheckBox.Visible = false;
                filterSettingsButton.Visible = false;
                useFilterCheckBox.Enabled = false;
                filterSettingsButton.Enabled = false;
                if (selectedTargetIndex == 21 ||
                    selectedTargetIndex == 22 ||
                    selectedTargetIndex == 23 ||
                    selectedTargetIndex == 24 ||
                    selectedTargetIndex == 25 ||
                    selectedTargetIndex == 26 ||
                    selectedTargetIndex == 27 ||
                    selectedTargetIndex == 28 ||
                    selectedTargetIndex == 29 ||
                    selectedTargetIndex == 30)
                {
                    if (selectedTargetIndex == 21)
                        serverLabel.Text = Localization.Strings.Get(12549);
                    else
                        if (selectedTargetIndex == 22)
                            serverLabel.Text = Localization.Strings.Get(6089);
                        else
                            if (selectedTargetIndex == 23)
                                serverLabel.Text = Localization.Strings.Get(12598);
                            else
                                if (selectedTargetIndex == 24)
                                {
                                    accountsTabPage.Text = Localization.Strings.Get(12643);
                                    accountsHeaderLabel.Text = Localization.Strings.Get(12674);
                                    serverLabel.Text = Localization.Strings.Get(12723);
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
                                    modeLabel.Text = Localization.Strings.Get(12768);
                                    if (modeCheckBox.Checked)
                                        migrationInfoLabel.Text = Localization.Strings.Get(691);
                                    singleAccountRadioButton.Visible = true;
                                    multipleAccountsRadioButton.Visible = true;
                                    singleAccountRadioButton.Checked = true;
                                    multipleAccountsRadioButton.Checked = false;
                                }
                                else
                                    if (selectedTargetIndex == 25)
                                    {
                                        accountsTabPage.Text = Localization.Strings.Get(12643);
                                        accountsHeaderLabel.Text = Localization.Strings.Get(12674);
                                        serverLabel.Text = Localization.Strings.Get(12902);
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
                                        modeLabel.Text = Localization.Strings.Get(4501);
                                        if (modeCheckBox.Checked)
                                            migrationInfoLabel.Text = Localization.Strings.Get(691);
                                        singleAccountRadioButton.Visible = true;
                                        multipleAccountsRadioButton.Visible = true;
                                        singleAccountRadioButton.Checked = true;
                                        multipleAccountsRadioButton.Checked = false;
                                    }
                                    else
                                        if (selectedTargetIndex == 26)
                                        {
                                            accountsTabPage.Text = Localization.Strings.Get(12643);
                                            accountsHeaderLabel.Text = Localization.Strings.Get(12674);
                                            serverLabel.Text = Localization.Strings.Get(12939);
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
                                            modeLabel.Text = Localization.Strings.Get(4501);
                                            if (modeCheckBox.Checked)
                                                migrationInfoLabel.Text = Localization.Strings.Get(691);
                                            singleAccountRadioButton.Visible = true;
                                            multipleAccountsRadioButton.Visible = true;
                                            singleAccountRadioButton.Checked = true;
                                            multipleAccountsRadioButton.Checked = false;
                                        }
                                        else
                                            if (selectedTargetIndex == 27)
                                                serverLabel.Text = Localization.Strings.Get(12986);
                                            else
                                                if (selectedTargetIndex == 28)
                                                    serverLabel.Text = Localization.Strings.Get(13039);
                                                else
                                                    if (selectedTargetIndex == 29)
                                                        serverLabel.Text = Localization.Strings.Get(13084);
                                                    else
                                                        if (selectedTargetIndex == 30)
                                                            serverLabel.Text = Localization.Strings.Get(13121);
                    outputKind = Localization.Strings.Get(3279);
                    saveInSourceFolderCheckBox.Visible = false;
                    namingOptionsComboBox.Enabled = false;
                    namingOptionsComboBox.Visible = false;
                    namingOptionsLabel.Visible = false;
                    if (selectedTargetIndex == 22 ||
                        selectedTargetIndex == 24 ||
                        selectedTargetIndex == 25 ||
                        selectedTargetIndex == 26)
                        additionalOptionsPanel.Visible = false;
                    else
                        additionalOptionsPanel.Visible = true;
                    destinationPathLabel.Visible = false;
                    destinationPathTextBox.Visible = false;
                    browseDestinationButton.Visible = false;
                    serverLabel.Visible = true;
                    serverTextBox.Visible = true;
                    credentialsLabel.Visible = true;
                    credentialsTextBox.Visible = true;
                    DateTime d = DateTime.Now;
                    string a = d.ToString(Localization.Strings.Get(1624));
                    destinationPathTextBox.Text = a;
                    if (selectedTargetIndex == 24)
                    {
                        modeCheckBox.Enabled = true;
                    }
                    else
                        if (selectedTargetIndex == 25 || selectedTargetIndex == 26)
                        {
                            serverOptionLabel.Visible = true;
                            serverOptionLabel.Text = Localization.Strings.Get(13164);
                            serverOptionTextBox.Visible = true;
                            secondaryOptionLabel.Visible = false;
                            secondaryOptionTextBox.Visible = false;
                            modeCheckBox.Enabled = true;
                        }
                        else
                            if (selectedTargetIndex == 30)
                            {
                                serverOptionLabel.Visible = true;
                                serverOptionLabel.Text = Localization.Strings.Get(13191);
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
                    if (selectedTargetIndex == 14)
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
                        outputKind = Localization.Strings.Get(3369);
                        System.DateTime a = DateTime.Now;
                        string b = a.ToString(Localization.Strings.Get(1624));
                        string c = outputFilePrefix + Localization.Strings.Get(3843) + b;
                        saveFileDialog.FileName = c;
                        saveFileDialog.Filter = Localization.Strings.Get(13222);
                        destinationPathTextBox.Text = destinationPathTextBox.Text + Localization.Strings.Get(970) + c + Localization.Strings.Get(13253);
                    }
                    else
                    {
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
                        if (selectedTargetIndex == 17)
                        {
                            saveInSourceFolderCheckBox.Visible = false;
                            profileFound = false;
                            namingOptionsComboBox.Enabled = false;
                            string strWorkingDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                            strWorkingDirectory += Localization.Strings.Get(13262);
                            if (!System.IO.Directory.Exists(strWorkingDirectory))
                            {
                                string strMsg = Localization.Strings.Get(13305);
                                System.Windows.Forms.MessageBoxButtons objButton = System.Windows.Forms.MessageBoxButtons.OK;
                                var k = System.Windows.Forms.MessageBox.Show(strMsg, messageTitle, objButton, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                return;
                            }
                            string strFile = string.Empty;
                            try
                            {
                                string strOutlookResource = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                                strOutlookResource += Localization.Strings.Get(13445);
                                using (System.IO.StreamReader sr = new System.IO.StreamReader(strOutlookResource))
                                {
                                    string strLine = sr.ReadLine();
                                    strFile = sr.ReadLine();
                                    strFile = strFile.Replace(Localization.Strings.Get(13496), "");
                                }
                            }
                            catch
                            {
                            }
                            outputKind = Localization.Strings.Get(3279);
                            System.IO.DirectoryInfo objWorkingDirectory = new System.IO.DirectoryInfo(strWorkingDirectory);
                            string strDirName = string.Empty;
                            if (!string.IsNullOrEmpty(strFile) && System.IO.Directory.Exists(strWorkingDirectory + Localization.Strings.Get(970) + strFile))
                            {
                                strDirName = strWorkingDirectory + Localization.Strings.Get(970) + strFile;
                            }
                            else
                            {
                                foreach (System.IO.DirectoryInfo objDirectoryInfo in objWorkingDirectory.EnumerateDirectories())
                                {
                                    if (objDirectoryInfo.Name.EndsWith(Localization.Strings.Get(13531)) == true)
                                    {
                                        strDirName = objDirectoryInfo.FullName;
                                        break;
                                    }
                                }
                            }
                            if (strDirName.Length > 0)
                            {
                                profileFound = true;
                                strDirName += Localization.Strings.Get(13548);
                                profilePath = strDirName;
                                destinationPathTextBox.Text = profilePath;
                            }
                            else
                            {
                                string strMsg = Localization.Strings.Get(13587);
                                System.Windows.Forms.MessageBoxButtons objButton = System.Windows.Forms.MessageBoxButtons.OK;
                                var k = System.Windows.Forms.MessageBox.Show(strMsg, messageTitle, objButton, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                            if (selectedTargetIndex == 18)
                            {
                                saveInSourceFolderCheckBox.Visible = false;
                                profileFound = false;
                                namingOptionsComboBox.Enabled = false;
                                string strWorkingDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                                strWorkingDirectory += Localization.Strings.Get(13755);
                                if (System.IO.Directory.Exists(strWorkingDirectory))
                                {
                                    outputKind = Localization.Strings.Get(3279);
                                    strWorkingDirectory += Localization.Strings.Get(13548);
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
                                if (selectedTargetIndex == 5
                                    || selectedTargetIndex == 12
                                    || selectedTargetIndex == 15
                                    || selectedTargetIndex == 17
                                    || selectedTargetIndex == 18)
                                {
                                    namingOptionsComboBox.Enabled = false;
                                    saveInSourceFolderCheckBox.Visible = false;
                                }
                                else
                                {
                                    namingOptionsComboBox.Enabled = true;
                                    saveInSourceFolderCheckBox.Visible = true;
                                }
                                if (selectedTargetIndex == 16)
                                    saveInSourceFolderCheckBox.Visible = false;
                                if (saveInSourceFolderCheckBox.Checked)
                                {
                                    int i = strSourceDirectory.ToString().LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                                    if (i != -1)
                                    {
                                        destinationPathTextBox.Text = strSourceDirectory.Substring(0, i);
                                    }
                                    else destinationPathTextBox.Text = strSourceDirectory;
                                    outputKind = Localization.Strings.Get(3279);
                                    browseDestinationButton.Enabled = false;
                                }
                                else
                                {
                                    DateTime objDateTime = DateTime.Now;
                                    string a = objDateTime.ToString(Localization.Strings.Get(1624));
                                    string d = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                                    if (selectedTargetIndex == 19)
                                    {
                                        d = d + Localization.Strings.Get(970) + outputFilePrefix + Localization.Strings.Get(13764) + a + Localization.Strings.Get(13769);
                                    }
                                    else
                                    {
                                        d = d + Localization.Strings.Get(970) + outputFilePrefix + Localization.Strings.Get(3843) + a;
                                    }
                                    destinationPathTextBox.Text = d;
                                    outputKind = Localization.Strings.Get(3279);
                                }
                            }
                    }
                }
            }
        }
    }
}
