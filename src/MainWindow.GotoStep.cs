using System.Windows.Forms;

namespace RenvoVo
{
	public partial class MainWindow : Form
	{
		private void goto_step(int step)
		{
			try
			{
				if (_tabControlP1.InvokeRequired)
					this.Invoke(new D_goto_step(goto_step), step);
				else
				{
					if (step == 1)
					{
						_tabControlP1.TabPages[0].Text = restStrings.P_load;
						_tabControlP1.TabPages.Remove(tabPageBig);

						_tabControlP1.TabPages.Remove(tabPageBlockingPST);
						_rtbMain.Visible = true;

						_btnStart.Visible = false;
						_lblLog.Visible = false;
						_txtUrl.Visible = false;
						_btnStop.Visible = false;
						_btnNext.Visible = false;
						_lblTitle.Visible = false;
						_panelMigrate.Visible = false;
						_migrateTree.Visible = false;
						_panelMigrateReserve.Visible = false;
						_groupBoxLog.Visible = false;
						_btnAddDestination.Visible = false;
					}
					else if (step == 2)
					{
						_tabControlP1.TabPages[0].Text = restStrings.P_destination;
						_tabControlP1.TabPages.Remove(tabPageBig);
						_tabControlP1.TabPages.Remove(tabPageBlockingPST);

						_btnStart.Visible = true;

						_panelMigrate.Visible = true;
						_lblLog.Visible = true;
						_txtUrl.Visible = true;
						_btnStop.Visible = true;
						_btnNext.Visible = true;
						_lblTitle.Visible = true;

						//disable
						_rtbMain.Visible = false;
						_migrateTree.Visible = false;
						_panelMigrateReserve.Visible = false;
						_groupBoxLog.Visible = false;
						_btnAddDestination.Visible = false;
					}
					else if (step == 3)
					{
						_tabControlP1.TabPages[0].Text = restStrings.P_migrate;
						_tabControlP1.TabPages.Remove(tabPageBig);
						_tabControlP1.TabPages.Remove(tabPageBlockingPST);

						_migrateTree.Visible = true;

						_btnStart.Visible = true;
						_lblLog.Visible = false;
						_panelMigrate.Visible = true;
						_btnStop.Visible = false;
						_btnNext.Visible = false;
						_lblTitle.Visible = false;

						//disable
						_rtbMain.Visible = false;
						_panelMigrateReserve.Visible = false;
						_txtUrl.Visible = false;

						_btnAddSource.Text = restStrings.B_migrate;
					}
					else if (step == 4)
					{
						_tabControlP1.TabPages[0].Text = restStrings.P_result;

						_panelMigrateReserve.Visible = true;

						//disable
						_migrateTree.Visible = false;

						_btnAddSource.Text = restStrings.B_result;

						if ((msg_src_id == 24 || msg_src_id == 25 || msg_src_id == 26) && _cbOST2PST.Checked == true)
						{
							_btnAddSource.Text = restStrings.B_addDestination;
						}

						_tabControlP1.TabPages.Insert(1, tabPageBig);

						InitPstMigrateSettings();
					}
				}
			}
			catch { }
		}
	}
}
