/*
 * Checks how choosing an entry in step 2's target combo box sets the fields a migration start
 * reads, and which option controls appear. The second test builds Thunderbird folders step by
 * step. It checks that the profile targets warn while no profile exists and later fill the
 * destination from profiles.ini or from the local profile folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenvoVo.Tests
{
    public class TargetTests
    {
        [Fact]
        public void TheTargetListSetsWhatStartReads()
        {
            using (Wizard wizard = new Wizard())
            {
                wizard.Next();
                ComboBox targets = wizard.Get<ComboBox>("targetFormatComboBox");
                TextBox destination = wizard.Get<TextBox>("destinationPathTextBox");
                // The default destination is a desktop path built from strings 970, 13770 and
                // 3843.
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Utils.GetString(970) + Utils.GetString(13770) + Utils.GetString(3843);
                Assert.Equal(31, targets.Items.Count);
                // Before any choice, index 0 is selected, with import method string 3369 and a
                // destination ending in string 12540.
                Assert.Equal(0, wizard.Get<int>("m_nMigrateToType"));
                Assert.Equal(Utils.GetString(3369), wizard.Get<string>("strimportMethod"));
                Assert.StartsWith(desktop, destination.Text);
                Assert.EndsWith(Utils.GetString(12540), destination.Text);

                // Index 12 switches the import method to string 3279, keeps the destination on the
                // desktop and shows the naming options.
                targets.SelectedIndex = 12;
                Assert.Equal(Utils.GetString(3279), wizard.Get<string>("strimportMethod"));
                Assert.StartsWith(desktop, destination.Text);
                Assert.True(wizard.Get<ComboBox>("namingOptionsComboBox").Visible);

                // Index 21 asks for a server and credentials instead of a destination path.
                targets.SelectedIndex = 21;
                Assert.Equal(21, wizard.Get<int>("m_nMigrateToType"));
                Assert.Equal(Utils.GetString(3279), wizard.Get<string>("strimportMethod"));
                Assert.True(wizard.Get<TextBox>("serverTextBox").Visible);
                Assert.True(wizard.Get<TextBox>("credentialsTextBox").Visible);
                Assert.False(destination.Visible);

                // Index 24 shows the admin panel and the mode check box with single account
                // preselected; index 30 hides the panel again.
                targets.SelectedIndex = 24;
                Assert.True(wizard.Get<Panel>("adminOptionsPanel").Visible);
                Assert.True(wizard.Get<CheckBox>("modeCheckBox").Visible);
                Assert.True(wizard.Get<RadioButton>("singleAccountRadioButton").Checked);

                targets.SelectedIndex = 30;
                Assert.True(wizard.Get<TextBox>("serverOptionTextBox").Visible);
                Assert.True(wizard.Get<TextBox>("secondaryOptionTextBox").Visible);
                Assert.False(wizard.Get<Panel>("adminOptionsPanel").Visible);
            }
        }

        [Fact]
        public void TheProfileTargetsFindTheProfileOrWarn()
        {
            using (Wizard wizard = new Wizard())
            {
                string thunderbird = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Thunderbird");
                // The test starts with no Thunderbird folder under ApplicationData.
                if (Directory.Exists(thunderbird))
                    Directory.Delete(thunderbird, true);
                wizard.Next();
                ComboBox targets = wizard.Get<ComboBox>("targetFormatComboBox");
                TextBox destination = wizard.Get<TextBox>("destinationPathTextBox");
                // Without a profile, index 17 shows box 13305 and empties the destination.
                targets.SelectedIndex = 17;
                Assert.Equal(Utils.GetString(13305), wizard.Messages.Last());
                Assert.Equal("", destination.Text);

                Directory.CreateDirectory(Path.Combine(thunderbird, "Profiles"));
                // Selecting the index that is already selected raises no SelectedIndexChanged, so
                // each check switches to 18 and back to 17 to rerun the lookup. With a Profiles
                // folder that holds no profile, box 13587 shows.
                targets.SelectedIndex = 18;
                targets.SelectedIndex = 17;
                Assert.Equal(Utils.GetString(13587), wizard.Messages.Last());

                // With two profiles, profiles.ini decides: its Path line names xyz.default, so the
                // destination becomes that profile's Mail/Local Folders and is also kept in
                // profilePath.
                Directory.CreateDirectory(Path.Combine(thunderbird, "Profiles", "abc.default"));
                Directory.CreateDirectory(Path.Combine(thunderbird, "Profiles", "xyz.default"));
                File.WriteAllText(Path.Combine(thunderbird, "profiles.ini"), "[Profile0]\nPath=Profiles/xyz.default\n");
                targets.SelectedIndex = 18;
                targets.SelectedIndex = 17;
                Assert.Equal(Path.Combine(thunderbird, "Profiles", "xyz.default", "Mail", "Local Folders"), destination.Text.Replace('\\', '/'));
                Assert.Equal(destination.Text, wizard.Get<string>("profilePath"));

                string localFolders = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Thunderbird", "Local Profile", "Mail", "Local Folders");
                Directory.CreateDirectory(localFolders);
                targets.SelectedIndex = 18;
                // Index 18 takes Thunderbird/Local Profile/Mail/Local Folders under
                // LocalApplicationData.
                Assert.Equal(localFolders, destination.Text.Replace('\\', '/'));
                // Only the two warning boxes appeared; the lookups that found a profile showed
                // none.
                Assert.Equal(2, wizard.Messages.Count);
            }
        }
    }
}
