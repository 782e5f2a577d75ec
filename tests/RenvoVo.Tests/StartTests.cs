/*
 * Opens the window and checks step 1: the first tab is titled P_load, tabPageBig and
 * tabPageBlockingPST are not in the tab control, and the Next button is visible.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenvoVo.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheWindowStartsAtStepOne()
        {
            using (Wizard wizard = new Wizard())
            {
                TabControl tabs = wizard.Get<TabControl>("mainTabControl");
                Assert.Equal(restStrings.P_load, tabs.TabPages[0].Text);
                Assert.DoesNotContain(wizard.Get<TabPage>("tabPageBig"), tabs.TabPages.Cast<TabPage>());
                Assert.DoesNotContain(wizard.Get<TabPage>("tabPageBlockingPST"), tabs.TabPages.Cast<TabPage>());
                Assert.True(wizard.Get<Button>("btnStartMigration").Visible);
                Assert.Equal(1, wizard.Step);
            }
        }
    }
}
