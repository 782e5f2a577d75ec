/*
 * Moves the main window between four wizard steps by renaming the first tab, adding or removing
 * tab pages and showing or hiding the step's controls. Calls from other threads are passed to the
 * UI thread first.
 */
using System.Windows.Forms;

namespace RenvoVo
{
	public partial class MainWindow : Form
	{
		private void goto_step(int step)
		{
			try
			{
				// Off the UI thread, Invoke runs this same method again on the UI thread with the
				// same step and waits for it to finish.
				if (mainTabControl.InvokeRequired)
					this.Invoke(new D_goto_step(goto_step), step);
				else
				{
					// Step values other than 1 to 4 leave the window unchanged.
					if (step == 1)
					{
						mainTabControl.TabPages[0].Text = restStrings.P_load;
						// Steps 1 to 3 remove both extra pages, so tabPageBig appears only when
						// step 4 inserts it.
						mainTabControl.TabPages.Remove(tabPageBig);

						mainTabControl.TabPages.Remove(tabPageBlockingPST);
						// Step 1 shows only the rich text box and hides every listed control.
						_rtbMain.Visible = true;

						_btnStart.Visible = false;
						_lblLog.Visible = false;
						tbContainerXMLFilePath.Visible = false;
						_btnStop.Visible = false;
						_btnNext.Visible = false;
						_lblTitle.Visible = false;
						_panelMigrate.Visible = false;
						treeViewFolders.Visible = false;
						_panelMigrateReserve.Visible = false;
						_btnAddDestination.Visible = false;
					}
					else if (step == 2)
					{
						mainTabControl.TabPages[0].Text = restStrings.P_destination;
						mainTabControl.TabPages.Remove(tabPageBig);
						mainTabControl.TabPages.Remove(tabPageBlockingPST);

						_btnStart.Visible = true;

						_panelMigrate.Visible = true;
						_lblLog.Visible = true;
						tbContainerXMLFilePath.Visible = true;
						_btnStop.Visible = true;
						_btnNext.Visible = true;
						_lblTitle.Visible = true;

						//disable
						_rtbMain.Visible = false;
						treeViewFolders.Visible = false;
						_panelMigrateReserve.Visible = false;
						_btnAddDestination.Visible = false;
					}
					else if (step == 3)
					{
						mainTabControl.TabPages[0].Text = restStrings.P_migrate;
						mainTabControl.TabPages.Remove(tabPageBig);
						mainTabControl.TabPages.Remove(tabPageBlockingPST);

						treeViewFolders.Visible = true;

						_btnStart.Visible = true;
						_lblLog.Visible = false;
						_panelMigrate.Visible = true;
						_btnStop.Visible = false;
						_btnNext.Visible = false;
						_lblTitle.Visible = false;

						//disable
						_rtbMain.Visible = false;
						_panelMigrateReserve.Visible = false;
						tbContainerXMLFilePath.Visible = false;

						btnStartMigration.Text = restStrings.B_migrate;
					}
					else if (step == 4)
					{
						mainTabControl.TabPages[0].Text = restStrings.P_result;

						_panelMigrateReserve.Visible = true;

						//disable
						treeViewFolders.Visible = false;

						btnStartMigration.Text = restStrings.B_result;

						// Only these three type values with the mode box checked get the
						// add-destination label instead of the result label.
						if ((m_nMigrateToType == 24 || m_nMigrateToType == 25 || m_nMigrateToType == 26) && modeCheckBox.Checked == true)
						{
							btnStartMigration.Text = restStrings.B_addDestination;
						}

						// Index 1 places the page directly after the renamed first tab.
						mainTabControl.TabPages.Insert(1, tabPageBig);

						InitPstMigrateSettings();
					}
				}
			}
			catch { }
		}
	}
}
