namespace RenvoVo
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.tabPageSteps = new System.Windows.Forms.TabPage();
            this._rtbMain = new System.Windows.Forms.RichTextBox();
            this._lblTitle = new System.Windows.Forms.Label();
            this.tbContainerXMLFilePath = new System.Windows.Forms.TextBox();
            this._lblLog = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.treeViewFolders = new System.Windows.Forms.TreeView();
            this._panelMigrateReserve = new System.Windows.Forms.GroupBox();
            this.prgProgress = new System.Windows.Forms.ProgressBar();
            this.chkUserFolder = new System.Windows.Forms.CheckBox();
            this.chkMessages = new System.Windows.Forms.CheckBox();
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.chkMessageState = new System.Windows.Forms.CheckBox();
            this.txtMessageState = new System.Windows.Forms.TextBox();
            this.chkCustomProperties = new System.Windows.Forms.CheckBox();
            this.txtCustomProperties = new System.Windows.Forms.TextBox();
            this.chkMapiProperties = new System.Windows.Forms.CheckBox();
            this.txtMapiProperties = new System.Windows.Forms.TextBox();
            this.chkContacts = new System.Windows.Forms.CheckBox();
            this.txtContacts = new System.Windows.Forms.TextBox();
            this.chkTasks = new System.Windows.Forms.CheckBox();
            this.txtTasks = new System.Windows.Forms.TextBox();
            this._panelMigrate = new System.Windows.Forms.Panel();
            this.targetFormatComboBox = new System.Windows.Forms.ComboBox();
            this.migrationInfoLabel = new System.Windows.Forms.Label();
            this.destinationPathLabel = new System.Windows.Forms.Label();
            this.destinationPathTextBox = new System.Windows.Forms.TextBox();
            this.browseDestinationButton = new System.Windows.Forms.Button();
            this.serverLabel = new System.Windows.Forms.Label();
            this.serverTextBox = new System.Windows.Forms.TextBox();
            this.credentialsLabel = new System.Windows.Forms.Label();
            this.credentialsTextBox = new System.Windows.Forms.TextBox();
            this.serverOptionLabel = new System.Windows.Forms.Label();
            this.serverOptionTextBox = new System.Windows.Forms.TextBox();
            this.secondaryOptionLabel = new System.Windows.Forms.Label();
            this.secondaryOptionTextBox = new System.Windows.Forms.TextBox();
            this.modeCheckBox = new System.Windows.Forms.CheckBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.namingOptionsLabel = new System.Windows.Forms.Label();
            this.namingOptionsComboBox = new System.Windows.Forms.ComboBox();
            this.saveInSourceFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.useFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.filterSettingsButton = new System.Windows.Forms.Button();
            this.formatOptionsButton = new System.Windows.Forms.Button();
            this.additionalOptionsPanel = new System.Windows.Forms.Panel();
            this.chkUseCloudServer = new System.Windows.Forms.CheckBox();
            this.lblUseCloudServer = new System.Windows.Forms.Label();
            this.chkCloudUserInsert = new System.Windows.Forms.CheckBox();
            this.adminOptionsPanel = new System.Windows.Forms.Panel();
            this.singleAccountRadioButton = new System.Windows.Forms.RadioButton();
            this.multipleAccountsRadioButton = new System.Windows.Forms.RadioButton();
            this._btnStart = new System.Windows.Forms.Button();
            this._btnStop = new System.Windows.Forms.Button();
            this._btnNext = new System.Windows.Forms.Button();
            this._btnAddDestination = new System.Windows.Forms.Button();
            this.tabPageBig = new System.Windows.Forms.TabPage();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.tabPageBlockingPST = new System.Windows.Forms.TabPage();
            this.accountsTabPage = new System.Windows.Forms.TabPage();
            this.accountsHeaderLabel = new System.Windows.Forms.Label();
            this.btnStartMigration = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.PopulateSourceFileBgWorker = new System.ComponentModel.BackgroundWorker();
            this.LoginThread = new System.ComponentModel.BackgroundWorker();
            this.mainTabControl.SuspendLayout();
            this.tabPageSteps.SuspendLayout();
            this._panelMigrateReserve.SuspendLayout();
            this._panelMigrate.SuspendLayout();
            this.additionalOptionsPanel.SuspendLayout();
            this.adminOptionsPanel.SuspendLayout();
            this.tabPageBig.SuspendLayout();
            this.accountsTabPage.SuspendLayout();
            this.SuspendLayout();
            //
            // mainTabControl
            //
            this.mainTabControl.Controls.Add(this.tabPageSteps);
            this.mainTabControl.Controls.Add(this.tabPageBig);
            this.mainTabControl.Controls.Add(this.tabPageBlockingPST);
            this.mainTabControl.Controls.Add(this.accountsTabPage);
            this.mainTabControl.Location = new System.Drawing.Point(12, 12);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(736, 450);
            this.mainTabControl.TabIndex = 0;
            //
            // tabPageSteps
            //
            this.tabPageSteps.Controls.Add(this._rtbMain);
            this.tabPageSteps.Controls.Add(this._lblTitle);
            this.tabPageSteps.Controls.Add(this.tbContainerXMLFilePath);
            this.tabPageSteps.Controls.Add(this._lblLog);
            this.tabPageSteps.Controls.Add(this.lblLoading);
            this.tabPageSteps.Controls.Add(this.picLoading);
            this.tabPageSteps.Controls.Add(this.treeViewFolders);
            this.tabPageSteps.Controls.Add(this._panelMigrateReserve);
            this.tabPageSteps.Controls.Add(this._panelMigrate);
            this.tabPageSteps.Controls.Add(this._btnStart);
            this.tabPageSteps.Controls.Add(this._btnStop);
            this.tabPageSteps.Controls.Add(this._btnNext);
            this.tabPageSteps.Controls.Add(this._btnAddDestination);
            this.tabPageSteps.Location = new System.Drawing.Point(4, 22);
            this.tabPageSteps.Name = "tabPageSteps";
            this.tabPageSteps.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSteps.Size = new System.Drawing.Size(728, 424);
            this.tabPageSteps.TabIndex = 0;
            //
            // _rtbMain
            //
            this._rtbMain.Location = new System.Drawing.Point(6, 6);
            this._rtbMain.Name = "_rtbMain";
            this._rtbMain.ReadOnly = true;
            this._rtbMain.Size = new System.Drawing.Size(716, 412);
            this._rtbMain.TabIndex = 0;
            this._rtbMain.Text = "RenvoVo migrates mail folders, a folder tree of message files, to files, folders, mail profiles and mail servers.\n\nStep 1: read this page and press Next.\nStep 2: choose the source folder and the target, with its destination or server.\nStep 3: check the folders to migrate.\nStep 4: press Start; Stop cancels the migration. The Log page shows what was done.";
            //
            // _lblTitle
            //
            this._lblTitle.Location = new System.Drawing.Point(6, 9);
            this._lblTitle.Name = "_lblTitle";
            this._lblTitle.Size = new System.Drawing.Size(100, 20);
            this._lblTitle.TabIndex = 1;
            this._lblTitle.Text = "Source folder:";
            //
            // tbContainerXMLFilePath
            //
            this.tbContainerXMLFilePath.Location = new System.Drawing.Point(112, 6);
            this.tbContainerXMLFilePath.Name = "tbContainerXMLFilePath";
            this.tbContainerXMLFilePath.Size = new System.Drawing.Size(610, 20);
            this.tbContainerXMLFilePath.TabIndex = 2;
            //
            // _lblLog
            //
            this._lblLog.Location = new System.Drawing.Point(6, 34);
            this._lblLog.Name = "_lblLog";
            this._lblLog.Size = new System.Drawing.Size(716, 20);
            this._lblLog.TabIndex = 3;
            //
            // lblLoading
            //
            this.lblLoading.Location = new System.Drawing.Point(36, 396);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(200, 20);
            this.lblLoading.TabIndex = 4;
            this.lblLoading.Text = "Loading the folders...";
            this.lblLoading.Visible = false;
            //
            // picLoading
            //
            this.picLoading.Location = new System.Drawing.Point(6, 392);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(24, 24);
            this.picLoading.TabIndex = 5;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            //
            // treeViewFolders
            //
            this.treeViewFolders.CheckBoxes = true;
            this.treeViewFolders.Location = new System.Drawing.Point(6, 6);
            this.treeViewFolders.Name = "treeViewFolders";
            this.treeViewFolders.Size = new System.Drawing.Size(300, 380);
            this.treeViewFolders.TabIndex = 6;
            //
            // _panelMigrateReserve
            //
            this._panelMigrateReserve.Controls.Add(this.prgProgress);
            this._panelMigrateReserve.Controls.Add(this.chkUserFolder);
            this._panelMigrateReserve.Controls.Add(this.chkMessages);
            this._panelMigrateReserve.Controls.Add(this.txtMessages);
            this._panelMigrateReserve.Controls.Add(this.chkMessageState);
            this._panelMigrateReserve.Controls.Add(this.txtMessageState);
            this._panelMigrateReserve.Controls.Add(this.chkCustomProperties);
            this._panelMigrateReserve.Controls.Add(this.txtCustomProperties);
            this._panelMigrateReserve.Controls.Add(this.chkMapiProperties);
            this._panelMigrateReserve.Controls.Add(this.txtMapiProperties);
            this._panelMigrateReserve.Controls.Add(this.chkContacts);
            this._panelMigrateReserve.Controls.Add(this.txtContacts);
            this._panelMigrateReserve.Controls.Add(this.chkTasks);
            this._panelMigrateReserve.Controls.Add(this.txtTasks);
            this._panelMigrateReserve.Location = new System.Drawing.Point(6, 6);
            this._panelMigrateReserve.Name = "_panelMigrateReserve";
            this._panelMigrateReserve.Size = new System.Drawing.Size(300, 380);
            this._panelMigrateReserve.TabIndex = 7;
            this._panelMigrateReserve.TabStop = false;
            this._panelMigrateReserve.Text = "Progress";
            //
            // prgProgress
            //
            this.prgProgress.Location = new System.Drawing.Point(8, 22);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(284, 23);
            this.prgProgress.TabIndex = 0;
            //
            // chkUserFolder
            //
            this.chkUserFolder.Location = new System.Drawing.Point(8, 54);
            this.chkUserFolder.Name = "chkUserFolder";
            this.chkUserFolder.Size = new System.Drawing.Size(284, 20);
            this.chkUserFolder.TabIndex = 1;
            this.chkUserFolder.Text = "Export the user folders";
            //
            // chkMessages
            //
            this.chkMessages.Location = new System.Drawing.Point(8, 80);
            this.chkMessages.Name = "chkMessages";
            this.chkMessages.Size = new System.Drawing.Size(130, 20);
            this.chkMessages.TabIndex = 2;
            this.chkMessages.Text = "Messages:";
            //
            // txtMessages
            //
            this.txtMessages.Location = new System.Drawing.Point(144, 79);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.Size = new System.Drawing.Size(148, 20);
            this.txtMessages.TabIndex = 3;
            //
            // chkMessageState
            //
            this.chkMessageState.Location = new System.Drawing.Point(8, 106);
            this.chkMessageState.Name = "chkMessageState";
            this.chkMessageState.Size = new System.Drawing.Size(130, 20);
            this.chkMessageState.TabIndex = 4;
            this.chkMessageState.Text = "Message state:";
            //
            // txtMessageState
            //
            this.txtMessageState.Location = new System.Drawing.Point(144, 105);
            this.txtMessageState.Name = "txtMessageState";
            this.txtMessageState.Size = new System.Drawing.Size(148, 20);
            this.txtMessageState.TabIndex = 5;
            //
            // chkCustomProperties
            //
            this.chkCustomProperties.Location = new System.Drawing.Point(8, 132);
            this.chkCustomProperties.Name = "chkCustomProperties";
            this.chkCustomProperties.Size = new System.Drawing.Size(130, 20);
            this.chkCustomProperties.TabIndex = 6;
            this.chkCustomProperties.Text = "Custom properties:";
            //
            // txtCustomProperties
            //
            this.txtCustomProperties.Location = new System.Drawing.Point(144, 131);
            this.txtCustomProperties.Name = "txtCustomProperties";
            this.txtCustomProperties.Size = new System.Drawing.Size(148, 20);
            this.txtCustomProperties.TabIndex = 7;
            //
            // chkMapiProperties
            //
            this.chkMapiProperties.Location = new System.Drawing.Point(8, 158);
            this.chkMapiProperties.Name = "chkMapiProperties";
            this.chkMapiProperties.Size = new System.Drawing.Size(130, 20);
            this.chkMapiProperties.TabIndex = 8;
            this.chkMapiProperties.Text = "MAPI properties:";
            //
            // txtMapiProperties
            //
            this.txtMapiProperties.Location = new System.Drawing.Point(144, 157);
            this.txtMapiProperties.Name = "txtMapiProperties";
            this.txtMapiProperties.Size = new System.Drawing.Size(148, 20);
            this.txtMapiProperties.TabIndex = 9;
            //
            // chkContacts
            //
            this.chkContacts.Location = new System.Drawing.Point(8, 184);
            this.chkContacts.Name = "chkContacts";
            this.chkContacts.Size = new System.Drawing.Size(130, 20);
            this.chkContacts.TabIndex = 10;
            this.chkContacts.Text = "Contacts:";
            //
            // txtContacts
            //
            this.txtContacts.Location = new System.Drawing.Point(144, 183);
            this.txtContacts.Name = "txtContacts";
            this.txtContacts.Size = new System.Drawing.Size(148, 20);
            this.txtContacts.TabIndex = 11;
            //
            // chkTasks
            //
            this.chkTasks.Location = new System.Drawing.Point(8, 210);
            this.chkTasks.Name = "chkTasks";
            this.chkTasks.Size = new System.Drawing.Size(130, 20);
            this.chkTasks.TabIndex = 12;
            this.chkTasks.Text = "Tasks:";
            //
            // txtTasks
            //
            this.txtTasks.Location = new System.Drawing.Point(144, 209);
            this.txtTasks.Name = "txtTasks";
            this.txtTasks.Size = new System.Drawing.Size(148, 20);
            this.txtTasks.TabIndex = 13;
            //
            // _panelMigrate
            //
            this._panelMigrate.Controls.Add(this.targetFormatComboBox);
            this._panelMigrate.Controls.Add(this.migrationInfoLabel);
            this._panelMigrate.Controls.Add(this.destinationPathLabel);
            this._panelMigrate.Controls.Add(this.destinationPathTextBox);
            this._panelMigrate.Controls.Add(this.browseDestinationButton);
            this._panelMigrate.Controls.Add(this.serverLabel);
            this._panelMigrate.Controls.Add(this.serverTextBox);
            this._panelMigrate.Controls.Add(this.credentialsLabel);
            this._panelMigrate.Controls.Add(this.credentialsTextBox);
            this._panelMigrate.Controls.Add(this.serverOptionLabel);
            this._panelMigrate.Controls.Add(this.serverOptionTextBox);
            this._panelMigrate.Controls.Add(this.secondaryOptionLabel);
            this._panelMigrate.Controls.Add(this.secondaryOptionTextBox);
            this._panelMigrate.Controls.Add(this.modeCheckBox);
            this._panelMigrate.Controls.Add(this.modeLabel);
            this._panelMigrate.Controls.Add(this.namingOptionsLabel);
            this._panelMigrate.Controls.Add(this.namingOptionsComboBox);
            this._panelMigrate.Controls.Add(this.saveInSourceFolderCheckBox);
            this._panelMigrate.Controls.Add(this.useFilterCheckBox);
            this._panelMigrate.Controls.Add(this.filterSettingsButton);
            this._panelMigrate.Controls.Add(this.formatOptionsButton);
            this._panelMigrate.Controls.Add(this.additionalOptionsPanel);
            this._panelMigrate.Controls.Add(this.adminOptionsPanel);
            this._panelMigrate.Location = new System.Drawing.Point(316, 60);
            this._panelMigrate.Name = "_panelMigrate";
            this._panelMigrate.Size = new System.Drawing.Size(406, 326);
            this._panelMigrate.TabIndex = 8;
            //
            // targetFormatComboBox
            //
            this.targetFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.targetFormatComboBox.Items.AddRange(new object[] {
            "Mbox file (new)",
            "Exchange 2003",
            "OXtender",
            "OXtender 2",
            "Outlook for Mac (OLM)",
            "Lotus Notes export",
            "Lotus Domino",
            "Lotus Domino 8",
            "Notes Migrator 8.5",
            "iNotes",
            "iWarp",
            "OXtender for Outlook",
            "Zimbra export",
            "Gmail export",
            "Mbox file (add to existing)",
            "Estimate only",
            "Open-Xchange 2",
            "Thunderbird profile",
            "Thunderbird local profile",
            "IMAP package",
            "IMAP CSV list",
            "IMAP server",
            "Gmail (IMAP)",
            "Office 365 (IMAP)",
            "Exchange (IMAP, admin)",
            "Zimbra (IMAP, admin)",
            "Open-Xchange (IMAP, admin)",
            "Yahoo Mail (IMAP)",
            "Outlook.com (IMAP)",
            "iCloud Mail (IMAP)",
            "Domino (IMAP)"});
            this.targetFormatComboBox.Location = new System.Drawing.Point(3, 3);
            this.targetFormatComboBox.Name = "targetFormatComboBox";
            this.targetFormatComboBox.Size = new System.Drawing.Size(397, 21);
            this.targetFormatComboBox.TabIndex = 0;
            this.targetFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.targetFormatComboBox_SelectedIndexChanged);
            //
            // migrationInfoLabel
            //
            this.migrationInfoLabel.Location = new System.Drawing.Point(3, 30);
            this.migrationInfoLabel.Name = "migrationInfoLabel";
            this.migrationInfoLabel.Size = new System.Drawing.Size(397, 26);
            this.migrationInfoLabel.TabIndex = 1;
            //
            // destinationPathLabel
            //
            this.destinationPathLabel.Location = new System.Drawing.Point(3, 65);
            this.destinationPathLabel.Name = "destinationPathLabel";
            this.destinationPathLabel.Size = new System.Drawing.Size(150, 20);
            this.destinationPathLabel.TabIndex = 2;
            this.destinationPathLabel.Text = "Destination:";
            //
            // destinationPathTextBox
            //
            this.destinationPathTextBox.Location = new System.Drawing.Point(156, 62);
            this.destinationPathTextBox.Name = "destinationPathTextBox";
            this.destinationPathTextBox.Size = new System.Drawing.Size(210, 20);
            this.destinationPathTextBox.TabIndex = 3;
            //
            // browseDestinationButton
            //
            this.browseDestinationButton.Location = new System.Drawing.Point(370, 61);
            this.browseDestinationButton.Name = "browseDestinationButton";
            this.browseDestinationButton.Size = new System.Drawing.Size(30, 22);
            this.browseDestinationButton.TabIndex = 4;
            this.browseDestinationButton.Text = "...";
            this.browseDestinationButton.Click += new System.EventHandler(this.browseDestinationButton_Click);
            //
            // serverLabel
            //
            this.serverLabel.Location = new System.Drawing.Point(3, 65);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(150, 20);
            this.serverLabel.TabIndex = 5;
            //
            // serverTextBox
            //
            this.serverTextBox.Location = new System.Drawing.Point(156, 62);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.Size = new System.Drawing.Size(244, 20);
            this.serverTextBox.TabIndex = 6;
            //
            // credentialsLabel
            //
            this.credentialsLabel.Location = new System.Drawing.Point(3, 92);
            this.credentialsLabel.Name = "credentialsLabel";
            this.credentialsLabel.Size = new System.Drawing.Size(150, 20);
            this.credentialsLabel.TabIndex = 7;
            this.credentialsLabel.Text = "User:password:";
            //
            // credentialsTextBox
            //
            this.credentialsTextBox.Location = new System.Drawing.Point(156, 89);
            this.credentialsTextBox.Name = "credentialsTextBox";
            this.credentialsTextBox.Size = new System.Drawing.Size(244, 20);
            this.credentialsTextBox.TabIndex = 8;
            //
            // serverOptionLabel
            //
            this.serverOptionLabel.Location = new System.Drawing.Point(3, 119);
            this.serverOptionLabel.Name = "serverOptionLabel";
            this.serverOptionLabel.Size = new System.Drawing.Size(150, 20);
            this.serverOptionLabel.TabIndex = 9;
            //
            // serverOptionTextBox
            //
            this.serverOptionTextBox.Location = new System.Drawing.Point(156, 116);
            this.serverOptionTextBox.Name = "serverOptionTextBox";
            this.serverOptionTextBox.Size = new System.Drawing.Size(244, 20);
            this.serverOptionTextBox.TabIndex = 10;
            //
            // secondaryOptionLabel
            //
            this.secondaryOptionLabel.Location = new System.Drawing.Point(3, 146);
            this.secondaryOptionLabel.Name = "secondaryOptionLabel";
            this.secondaryOptionLabel.Size = new System.Drawing.Size(150, 20);
            this.secondaryOptionLabel.TabIndex = 11;
            this.secondaryOptionLabel.Text = "Secondary option:";
            //
            // secondaryOptionTextBox
            //
            this.secondaryOptionTextBox.Location = new System.Drawing.Point(156, 143);
            this.secondaryOptionTextBox.Name = "secondaryOptionTextBox";
            this.secondaryOptionTextBox.Size = new System.Drawing.Size(244, 20);
            this.secondaryOptionTextBox.TabIndex = 12;
            //
            // modeCheckBox
            //
            this.modeCheckBox.Location = new System.Drawing.Point(3, 172);
            this.modeCheckBox.Name = "modeCheckBox";
            this.modeCheckBox.Size = new System.Drawing.Size(20, 20);
            this.modeCheckBox.TabIndex = 13;
            //
            // modeLabel
            //
            this.modeLabel.Location = new System.Drawing.Point(26, 173);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Size = new System.Drawing.Size(374, 20);
            this.modeLabel.TabIndex = 14;
            //
            // namingOptionsLabel
            //
            this.namingOptionsLabel.Location = new System.Drawing.Point(3, 200);
            this.namingOptionsLabel.Name = "namingOptionsLabel";
            this.namingOptionsLabel.Size = new System.Drawing.Size(150, 20);
            this.namingOptionsLabel.TabIndex = 15;
            this.namingOptionsLabel.Text = "Naming:";
            //
            // namingOptionsComboBox
            //
            this.namingOptionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.namingOptionsComboBox.Location = new System.Drawing.Point(156, 197);
            this.namingOptionsComboBox.Name = "namingOptionsComboBox";
            this.namingOptionsComboBox.Size = new System.Drawing.Size(244, 21);
            this.namingOptionsComboBox.TabIndex = 16;
            //
            // saveInSourceFolderCheckBox
            //
            this.saveInSourceFolderCheckBox.Location = new System.Drawing.Point(3, 226);
            this.saveInSourceFolderCheckBox.Name = "saveInSourceFolderCheckBox";
            this.saveInSourceFolderCheckBox.Size = new System.Drawing.Size(397, 20);
            this.saveInSourceFolderCheckBox.TabIndex = 17;
            this.saveInSourceFolderCheckBox.Text = "Save beside the source folder";
            //
            // useFilterCheckBox
            //
            this.useFilterCheckBox.Location = new System.Drawing.Point(3, 252);
            this.useFilterCheckBox.Name = "useFilterCheckBox";
            this.useFilterCheckBox.Size = new System.Drawing.Size(150, 20);
            this.useFilterCheckBox.TabIndex = 18;
            this.useFilterCheckBox.Text = "Use a filter";
            //
            // filterSettingsButton
            //
            this.filterSettingsButton.Location = new System.Drawing.Point(156, 250);
            this.filterSettingsButton.Name = "filterSettingsButton";
            this.filterSettingsButton.Size = new System.Drawing.Size(120, 24);
            this.filterSettingsButton.TabIndex = 19;
            this.filterSettingsButton.Text = "Filter settings...";
            //
            // formatOptionsButton
            //
            this.formatOptionsButton.Location = new System.Drawing.Point(280, 250);
            this.formatOptionsButton.Name = "formatOptionsButton";
            this.formatOptionsButton.Size = new System.Drawing.Size(120, 24);
            this.formatOptionsButton.TabIndex = 20;
            this.formatOptionsButton.Text = "Format options...";
            //
            // additionalOptionsPanel
            //
            this.additionalOptionsPanel.Controls.Add(this.chkUseCloudServer);
            this.additionalOptionsPanel.Controls.Add(this.lblUseCloudServer);
            this.additionalOptionsPanel.Controls.Add(this.chkCloudUserInsert);
            this.additionalOptionsPanel.Location = new System.Drawing.Point(3, 280);
            this.additionalOptionsPanel.Name = "additionalOptionsPanel";
            this.additionalOptionsPanel.Size = new System.Drawing.Size(397, 40);
            this.additionalOptionsPanel.TabIndex = 21;
            //
            // chkUseCloudServer
            //
            this.chkUseCloudServer.Location = new System.Drawing.Point(0, 2);
            this.chkUseCloudServer.Name = "chkUseCloudServer";
            this.chkUseCloudServer.Size = new System.Drawing.Size(20, 20);
            this.chkUseCloudServer.TabIndex = 0;
            //
            // lblUseCloudServer
            //
            this.lblUseCloudServer.Location = new System.Drawing.Point(22, 4);
            this.lblUseCloudServer.Name = "lblUseCloudServer";
            this.lblUseCloudServer.Size = new System.Drawing.Size(180, 20);
            this.lblUseCloudServer.TabIndex = 1;
            this.lblUseCloudServer.Text = "Use a cloud server";
            //
            // chkCloudUserInsert
            //
            this.chkCloudUserInsert.Location = new System.Drawing.Point(210, 2);
            this.chkCloudUserInsert.Name = "chkCloudUserInsert";
            this.chkCloudUserInsert.Size = new System.Drawing.Size(187, 20);
            this.chkCloudUserInsert.TabIndex = 2;
            this.chkCloudUserInsert.Text = "Insert the cloud users";
            //
            // adminOptionsPanel
            //
            this.adminOptionsPanel.Controls.Add(this.singleAccountRadioButton);
            this.adminOptionsPanel.Controls.Add(this.multipleAccountsRadioButton);
            this.adminOptionsPanel.Location = new System.Drawing.Point(3, 280);
            this.adminOptionsPanel.Name = "adminOptionsPanel";
            this.adminOptionsPanel.Size = new System.Drawing.Size(397, 40);
            this.adminOptionsPanel.TabIndex = 22;
            //
            // singleAccountRadioButton
            //
            this.singleAccountRadioButton.Location = new System.Drawing.Point(0, 2);
            this.singleAccountRadioButton.Name = "singleAccountRadioButton";
            this.singleAccountRadioButton.Size = new System.Drawing.Size(190, 20);
            this.singleAccountRadioButton.TabIndex = 0;
            this.singleAccountRadioButton.Text = "One account";
            //
            // multipleAccountsRadioButton
            //
            this.multipleAccountsRadioButton.Location = new System.Drawing.Point(200, 2);
            this.multipleAccountsRadioButton.Name = "multipleAccountsRadioButton";
            this.multipleAccountsRadioButton.Size = new System.Drawing.Size(190, 20);
            this.multipleAccountsRadioButton.TabIndex = 1;
            this.multipleAccountsRadioButton.Text = "Several accounts";
            //
            // _btnStart
            //
            this._btnStart.Enabled = false;
            this._btnStart.Location = new System.Drawing.Point(316, 392);
            this._btnStart.Name = "_btnStart";
            this._btnStart.Size = new System.Drawing.Size(96, 26);
            this._btnStart.TabIndex = 9;
            this._btnStart.Text = "Start";
            //
            // _btnStop
            //
            this._btnStop.Enabled = false;
            this._btnStop.Location = new System.Drawing.Point(418, 392);
            this._btnStop.Name = "_btnStop";
            this._btnStop.Size = new System.Drawing.Size(96, 26);
            this._btnStop.TabIndex = 10;
            this._btnStop.Text = "Stop";
            //
            // _btnNext
            //
            this._btnNext.Enabled = false;
            this._btnNext.Location = new System.Drawing.Point(520, 392);
            this._btnNext.Name = "_btnNext";
            this._btnNext.Size = new System.Drawing.Size(96, 26);
            this._btnNext.TabIndex = 11;
            this._btnNext.Text = "Next";
            //
            // _btnAddDestination
            //
            this._btnAddDestination.Enabled = false;
            this._btnAddDestination.Location = new System.Drawing.Point(622, 392);
            this._btnAddDestination.Name = "_btnAddDestination";
            this._btnAddDestination.Size = new System.Drawing.Size(100, 26);
            this._btnAddDestination.TabIndex = 12;
            this._btnAddDestination.Text = "Add destination";
            //
            // tabPageBig
            //
            this.tabPageBig.Controls.Add(this.rtbLog);
            this.tabPageBig.Location = new System.Drawing.Point(4, 22);
            this.tabPageBig.Name = "tabPageBig";
            this.tabPageBig.Size = new System.Drawing.Size(728, 424);
            this.tabPageBig.TabIndex = 1;
            this.tabPageBig.Text = "Log";
            //
            // rtbLog
            //
            this.rtbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbLog.Location = new System.Drawing.Point(0, 0);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.ReadOnly = true;
            this.rtbLog.Size = new System.Drawing.Size(728, 424);
            this.rtbLog.TabIndex = 0;
            this.rtbLog.Text = "";
            //
            // tabPageBlockingPST
            //
            this.tabPageBlockingPST.Location = new System.Drawing.Point(4, 22);
            this.tabPageBlockingPST.Name = "tabPageBlockingPST";
            this.tabPageBlockingPST.Size = new System.Drawing.Size(728, 424);
            this.tabPageBlockingPST.TabIndex = 2;
            this.tabPageBlockingPST.Text = "Blocking PST";
            //
            // accountsTabPage
            //
            this.accountsTabPage.Controls.Add(this.accountsHeaderLabel);
            this.accountsTabPage.Location = new System.Drawing.Point(4, 22);
            this.accountsTabPage.Name = "accountsTabPage";
            this.accountsTabPage.Size = new System.Drawing.Size(728, 424);
            this.accountsTabPage.TabIndex = 3;
            this.accountsTabPage.Text = "Accounts";
            //
            // accountsHeaderLabel
            //
            this.accountsHeaderLabel.Location = new System.Drawing.Point(6, 6);
            this.accountsHeaderLabel.Name = "accountsHeaderLabel";
            this.accountsHeaderLabel.Size = new System.Drawing.Size(716, 20);
            this.accountsHeaderLabel.TabIndex = 0;
            //
            // btnStartMigration
            //
            this.btnStartMigration.Location = new System.Drawing.Point(648, 472);
            this.btnStartMigration.Name = "btnStartMigration";
            this.btnStartMigration.Size = new System.Drawing.Size(100, 28);
            this.btnStartMigration.TabIndex = 2;
            this.btnStartMigration.Click += new System.EventHandler(this.btnStartMigration_Click);
            //
            // btnHelp
            //
            this.btnHelp.Location = new System.Drawing.Point(542, 472);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(100, 28);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            //
            // PopulateSourceFileBgWorker
            //
            this.PopulateSourceFileBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PopulateSourceFileBgWorker_DoWork);
            this.PopulateSourceFileBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PopulateSourceFileBgWorker_RunWorkerCompleted);
            //
            // LoginThread
            //
            this.LoginThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoginThread_DoWork);
            this.LoginThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoginThread_RunWorkerCompleted);
            //
            // MainWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 512);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnStartMigration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RenvoVo";
            this.mainTabControl.ResumeLayout(false);
            this.tabPageSteps.ResumeLayout(false);
            this.tabPageSteps.PerformLayout();
            this._panelMigrateReserve.ResumeLayout(false);
            this._panelMigrateReserve.PerformLayout();
            this._panelMigrate.ResumeLayout(false);
            this._panelMigrate.PerformLayout();
            this.additionalOptionsPanel.ResumeLayout(false);
            this.adminOptionsPanel.ResumeLayout(false);
            this.tabPageBig.ResumeLayout(false);
            this.accountsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage tabPageSteps;
        private System.Windows.Forms.RichTextBox _rtbMain;
        private System.Windows.Forms.Label _lblTitle;
        private System.Windows.Forms.TextBox tbContainerXMLFilePath;
        private System.Windows.Forms.Label _lblLog;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.TreeView treeViewFolders;
        private System.Windows.Forms.TreeView tvMessageDirs;
        private System.Windows.Forms.GroupBox _panelMigrateReserve;
        private System.Windows.Forms.ProgressBar prgProgress;
        private System.Windows.Forms.CheckBox chkUserFolder;
        private System.Windows.Forms.CheckBox chkMessages;
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.CheckBox chkMessageState;
        private System.Windows.Forms.TextBox txtMessageState;
        private System.Windows.Forms.CheckBox chkCustomProperties;
        private System.Windows.Forms.TextBox txtCustomProperties;
        private System.Windows.Forms.CheckBox chkMapiProperties;
        private System.Windows.Forms.TextBox txtMapiProperties;
        private System.Windows.Forms.CheckBox chkContacts;
        private System.Windows.Forms.TextBox txtContacts;
        private System.Windows.Forms.CheckBox chkTasks;
        private System.Windows.Forms.TextBox txtTasks;
        private System.Windows.Forms.Panel _panelMigrate;
        private System.Windows.Forms.ComboBox targetFormatComboBox;
        private System.Windows.Forms.Label migrationInfoLabel;
        private System.Windows.Forms.Label destinationPathLabel;
        private System.Windows.Forms.TextBox destinationPathTextBox;
        private System.Windows.Forms.Button browseDestinationButton;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.TextBox serverTextBox;
        private System.Windows.Forms.Label credentialsLabel;
        private System.Windows.Forms.TextBox credentialsTextBox;
        private System.Windows.Forms.Label serverOptionLabel;
        private System.Windows.Forms.TextBox serverOptionTextBox;
        private System.Windows.Forms.Label secondaryOptionLabel;
        private System.Windows.Forms.TextBox secondaryOptionTextBox;
        private System.Windows.Forms.CheckBox modeCheckBox;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label namingOptionsLabel;
        private System.Windows.Forms.ComboBox namingOptionsComboBox;
        private System.Windows.Forms.CheckBox saveInSourceFolderCheckBox;
        private System.Windows.Forms.CheckBox useFilterCheckBox;
        private System.Windows.Forms.Button filterSettingsButton;
        private System.Windows.Forms.Button formatOptionsButton;
        private System.Windows.Forms.Panel additionalOptionsPanel;
        private System.Windows.Forms.CheckBox chkUseCloudServer;
        private System.Windows.Forms.Label lblUseCloudServer;
        private System.Windows.Forms.CheckBox chkCloudUserInsert;
        private System.Windows.Forms.Panel adminOptionsPanel;
        private System.Windows.Forms.RadioButton singleAccountRadioButton;
        private System.Windows.Forms.RadioButton multipleAccountsRadioButton;
        private System.Windows.Forms.Button _btnStart;
        private System.Windows.Forms.Button _btnStop;
        private System.Windows.Forms.Button _btnNext;
        private System.Windows.Forms.Button _btnAddDestination;
        private System.Windows.Forms.TabPage tabPageBig;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.TabPage tabPageBlockingPST;
        private System.Windows.Forms.TabPage accountsTabPage;
        private System.Windows.Forms.Label accountsHeaderLabel;
        private System.Windows.Forms.Button btnStartMigration;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.ComponentModel.BackgroundWorker PopulateSourceFileBgWorker;
        private System.ComponentModel.BackgroundWorker LoginThread;
    }
}
