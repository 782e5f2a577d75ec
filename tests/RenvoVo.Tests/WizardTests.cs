/*
 * Walks the wizard forward with the Next button, checking each step's tab title, button label and
 * visible controls. It also checks that Next stays on the step when a check fails. The second test
 * meets the failures in order: no source, no checked folder, an empty destination, and two option
 * boxes checked together.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenvoVo.Tests
{
    public class WizardTests
    {
        [Fact]
        public void NextWalksThroughTheFourSteps()
        {
            using (Wizard wizard = new Wizard())
            {
                TabControl tabs = wizard.Get<TabControl>("mainTabControl");
                Button button = wizard.Get<Button>("btnStartMigration");
                // Help shows a box with the text of _rtbMain.
                wizard.Get<Button>("btnHelp").PerformClick();
                Assert.Equal(wizard.Get<RichTextBox>("_rtbMain").Text, wizard.Messages.Single());
                wizard.Next();
                Assert.Equal(restStrings.P_destination, tabs.TabPages[0].Text);
                Assert.True(wizard.Get<TextBox>("tbContainerXMLFilePath").Visible);
                Assert.True(wizard.Get<ComboBox>("targetFormatComboBox").Visible);
                wizard.Get<TextBox>("tbContainerXMLFilePath").Text = Wizard.Source();
                // No target is picked, so the initially selected index 0 stays.
                wizard.Next();
                wizard.Wait(() => wizard.Get<bool>("m_bSourceFilesLoaded"));
                Assert.Equal(restStrings.P_migrate, tabs.TabPages[0].Text);
                Assert.Equal(restStrings.B_migrate, button.Text);
                Assert.True(wizard.Get<TreeView>("treeViewFolders").Visible);
                Assert.False(wizard.Get<TextBox>("tbContainerXMLFilePath").Visible);
                wizard.Node("bob (1)", "Inbox (0)").Checked = true;
                wizard.Next();
                Assert.Equal(4, wizard.Step);
                Assert.Equal(restStrings.P_result, tabs.TabPages[0].Text);
                Assert.Equal(restStrings.B_result, button.Text);
                Assert.False(wizard.Get<TreeView>("treeViewFolders").Visible);
                Assert.True(wizard.Get<ProgressBar>("prgProgress").Visible);
                // At step 4, tabPageBig has become the second tab page.
                Assert.Same(wizard.Get<TabPage>("tabPageBig"), tabs.TabPages[1]);
                // Only the help box appeared along the way.
                Assert.Single(wizard.Messages);
            }
        }

        [Fact]
        public void ChecksOnTheWayKeepTheStep()
        {
            using (Wizard wizard = new Wizard())
            {
                wizard.Next();
                // Next on step 2 with an empty source path shows box 708 and keeps step 2 and its
                // tab title.
                wizard.Next();
                Assert.Equal(Utils.GetString(708), wizard.Messages.Last());
                Assert.Equal(Utils.GetString(572), wizard.Get<TabControl>("mainTabControl").TabPages[0].Text);
                Assert.Equal(2, wizard.Step);

                wizard.Get<TextBox>("tbContainerXMLFilePath").Text = Wizard.Source();
                wizard.Next();
                wizard.Wait(() => wizard.Get<bool>("m_bSourceFilesLoaded"));
                // Without a checked folder, Next shows box 797 and stays on step 3.
                wizard.Next();
                Assert.Equal(Utils.GetString(797), wizard.Messages.Last());
                Assert.Equal(3, wizard.Step);

                wizard.Node("bob (1)", "Inbox (0)").Checked = true;
                wizard.Next();
                TextBox destination = wizard.Get<TextBox>("destinationPathTextBox");
                destination.Text = "";
                // With an empty destination, the start shows box 3382 and refills the destination
                // with a default ending in string 12540 instead of running.
                wizard.Next();
                Assert.Equal(Utils.GetString(3382), wizard.Messages.Last());
                Assert.EndsWith(Utils.GetString(12540), destination.Text);

                wizard.Get<CheckBox>("chkUserFolder").Checked = true;
                wizard.Get<CheckBox>("chkMessages").Checked = true;
                // With chkUserFolder and chkMessages both checked, the start shows box 1113 and
                // starts no migration thread, so the button and the step stay the same.
                wizard.Next();
                Assert.Equal(Utils.GetString(1113), wizard.Messages.Last());
                Assert.Equal(restStrings.B_result, wizard.Get<Button>("btnStartMigration").Text);
                Assert.Null(wizard.Get<System.Threading.Thread>("m_thrMigrationThread"));
                Assert.Equal(4, wizard.Step);
            }
        }
    }
}
