/*
 * Drives whole migrations through the wizard and checks what lands on disk, in the log, in the
 * message boxes and in the registry. Each test builds the three-message source with Wizard.Source
 * and checks both Inbox folders through ToStep4. It then runs with a target index. Single-file
 * targets are checked by counting "From - " separator lines, and folder targets by the files made
 * for each user and folder. The last test makes the source larger so that a second click can stop
 * the run before it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RenvoVo.Tests
{
    public class MigrationTests
    {
        /// <summary>
        /// In multiline mode ^ matches after every newline, so each line starting with "From - "
        /// counts as one message, and a body line such as "From here" does not match.
        /// </summary>
        private static int Messages(string mbox)
        {
            return Regex.Matches(File.ReadAllText(mbox), "^From - ", RegexOptions.Multiline).Count;
        }

        [Fact]
        public void TheSingleFileTargetsWriteANewMboxOrAppend()
        {
            string mbox = Path.Combine(Wizard.Temp(), "out.mbox");
            // Text left in the file before the run shows whether index 0 replaces the file or adds
            // to it.
            File.WriteAllText(mbox, "old text\n");
            using (Wizard wizard = new Wizard())
            {
                wizard.ToStep4(Wizard.Source(), 0);
                wizard.Run(mbox);
                Assert.Equal(3, Messages(mbox));
                Assert.DoesNotContain("old text", File.ReadAllText(mbox));
            }
            using (Wizard wizard = new Wizard())
            {
                // Index 14 adds to the file: the 3 messages from the first block plus two runs of
                // 3 each give 9.
                wizard.ToStep4(Wizard.Source(), 14);
                wizard.Run(mbox);
                // null leaves the destination box as the previous Run set it, so the second run
                // writes to the same file.
                wizard.Run(null);
                Assert.Equal(9, Messages(mbox));
            }
        }

        [Fact]
        public void OfficeHtmlIsCleanedAndFromLinesEscaped()
        {
            string mbox = Path.Combine(Wizard.Temp(), "out.mbox");
            using (Wizard wizard = new Wizard())
            {
                wizard.ToStep4(Wizard.Source(), 0);
                wizard.Run(mbox);
            }
            string text = File.ReadAllText(mbox);
            // Message 1 has a body line "From here on"; in the output it must carry a leading '>'
            // so that it is not counted as a new message.
            Assert.Contains("\n>From here on", text);
            // The Office HTML of message 2 keeps its MsoNormal class but loses the <![if !mso]>
            // conditional and the background:white declaration.
            Assert.Contains("MsoNormal", text);
            Assert.DoesNotContain("<![if !mso]>", text);
            Assert.DoesNotContain("background:white", text);
        }

        [Fact]
        public void ThePackageTargetsWriteAnMboxPerFolderWithLogProgressAndOptions()
        {
            string destination = Wizard.Temp();
            using (Wizard wizard = new Wizard())
            {
                // Index 12 writes one mbox for each checked folder, as
                // destination/user/Folder.mbox: alice's Inbox gets messages 1 and 2, and bob's
                // gets message 3.
                wizard.ToStep4(Wizard.Source(), 12);
                wizard.Run(destination);
                Assert.Equal(2, Messages(Path.Combine(destination, "alice", "Inbox.mbox")));
                Assert.Equal(1, Messages(Path.Combine(destination, "bob", "Inbox.mbox")));
                // The progress bar ends at 2, which matches the two checked folders.
                Assert.Equal(2, wizard.Get<ProgressBar>("prgProgress").Value);
                string log = wizard.Get<RichTextBox>("rtbLog").Text;
                Assert.Contains(Utils.GetString(1657), log);
                Assert.Contains(Utils.GetString(2310), log);
                // The folder's summary line is string 13773 filled with the folder name, its 2
                // messages and the summed byte sizes of 1.eml and 2.eml as they lie in
                // strSourceDirectory.
                Assert.Contains(string.Format(Utils.GetString(13773), "alice/Inbox", 2, new FileInfo(Path.Combine(wizard.Get<string>("strSourceDirectory"), "alice", "Inbox", "1.eml")).Length + new FileInfo(Path.Combine(wizard.Get<string>("strSourceDirectory"), "alice", "Inbox", "2.eml")).Length), log);
                // The log text must also be in the file whose path _lblLog shows, read after its
                // backslashes are turned into slashes.
                Assert.Contains(log.Trim(), File.ReadAllText(wizard.Get<Label>("_lblLog").Text.Replace('\\', '/')));
                Assert.Equal(Utils.GetString(13775), wizard.Messages.Last());
                Assert.True(wizard.Get<Button>("btnHelp").Enabled);
                Assert.Equal(restStrings.B_result, wizard.Get<Button>("btnStartMigration").Text);
            }
            // A finished run stores the chosen target index and the destination as values under
            // the current user's registry key named by string 13780.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Utils.GetString(13780)))
            {
                Assert.Equal(12, key.GetValue("targetFormatComboBox"));
                Assert.Equal(destination, key.GetValue("destinationPathTextBox"));
            }
        }

        [Fact]
        public void TheEstimateWritesAReportAndCopiesNothing()
        {
            string destination = Wizard.Temp();
            using (Wizard wizard = new Wizard())
            {
                // Index 15 only counts: it writes one report whose name ends with string 3317,
                // with a line for each folder and a total line, and no mbox anywhere below the
                // destination.
                wizard.ToStep4(Wizard.Source(), 15);
                wizard.Run(destination);
            }
            string report = File.ReadAllText(Directory.GetFiles(destination, "*" + Utils.GetString(3317)).Single());
            Assert.Contains("alice/Inbox: 2 messages", report);
            Assert.Contains("bob/Inbox: 1 messages", report);
            Assert.Contains("Total: 2 folders, 3 messages", report);
            Assert.Empty(Directory.GetFiles(destination, "*.mbox", SearchOption.AllDirectories));
        }

        [Fact]
        public void TheProfileTargetWritesIntoTheLocalFolders()
        {
            string localFolders;
            using (Wizard wizard = new Wizard())
            {
                // Profiles left by an earlier test are removed, so test.default is the only
                // profile the target can find.
                string profiles = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Thunderbird", "Profiles");
                if (Directory.Exists(profiles))
                    Directory.Delete(profiles, true);
                localFolders = Path.Combine(profiles, "test.default", "Mail", "Local Folders");
                Directory.CreateDirectory(localFolders);
                wizard.ToStep4(Wizard.Source(), 17);
                // No destination is given, so index 17 fills it from the profile found, and each
                // folder becomes a file named after the folder under Local Folders/user.
                wizard.Run(null);
            }
            Assert.Equal(2, Messages(Path.Combine(localFolders, "alice", "Inbox")));
            Assert.Equal(1, Messages(Path.Combine(localFolders, "bob", "Inbox")));
        }

        [Fact]
        public void TheCsvTargetListsEveryMessage()
        {
            string destination = Wizard.Temp();
            using (Wizard wizard = new Wizard())
            {
                // Index 20 writes Messages.csv with header string 13779 and one quoted folder,file
                // row for each message.
                wizard.ToStep4(Wizard.Source(), 20);
                wizard.Run(destination);
            }
            string[] lines = File.ReadAllLines(Path.Combine(destination, "Messages.csv"));
            Assert.Equal(Utils.GetString(13779), lines[0]);
            // Only the text before the last comma is compared, because the last column isn't fixed
            // here; the rows are sorted because their order isn't fixed either.
            Assert.Equal(new[] { "\"alice/Inbox\",\"1.eml\"", "\"alice/Inbox\",\"2.eml\"", "\"bob/Inbox\",\"3.eml\"" }, lines.Skip(1).Select(l => l.Substring(0, l.LastIndexOf(','))).OrderBy(l => l, StringComparer.Ordinal));
        }

        [Fact]
        public void StopCancelsTheRun()
        {
            string source = Wizard.Source();
            // 300 small messages in alice/Inbox keep the run busy while Stop is clicked; a full
            // run would write 303.
            for (int i = 0; i < 300; i++)
                Wizard.Write(source, "alice/Inbox/m" + i + ".eml", "Subject: " + i + "\r\n\r\nbody\r\n");
            string mbox = Path.Combine(Wizard.Temp(), "out.mbox");
            using (Wizard wizard = new Wizard())
            {
                wizard.ToStep4(source, 0);
                wizard.Get<TextBox>("destinationPathTextBox").Text = mbox;
                // From here on every box is closed with Yes.
                wizard.Answer = DialogResult.Yes;
                wizard.Next();
                // The first click starts the run and relabels the button with string 973; the
                // second click stops the run.
                Assert.Equal(Utils.GetString(973), wizard.Get<Button>("btnStartMigration").Text);
                wizard.Next();
                // The test waits for box 13776, and the first box seen after the clicks must be
                // 982.
                wizard.Wait(() => wizard.Messages.Contains(Utils.GetString(13776)));
                Assert.Equal(Utils.GetString(982), wizard.Messages[0]);
                Assert.Contains(Utils.GetString(13776), wizard.Get<RichTextBox>("rtbLog").Text);
            }
            // Either no file was written or fewer than all 303 messages got into it.
            Assert.True(!File.Exists(mbox) || Messages(mbox) < 303);
        }
    }
}
