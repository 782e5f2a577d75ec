/*
 * Uploads the two Inbox folders to an IMAP server with target index 21 and compares the server's
 * folder counts before and after the run, once with an accepted login and once with a refused one.
 */
using System.Linq;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using Xunit;

namespace RenvoVo.Tests
{
    // Needs the IMAP server of tests/imap-server, which tests/run starts.
    public class ServerTests
    {
        private const string Server = "127.0.0.1:1143";

        /// <summary>
        /// Opens the folder read-only over an unencrypted connection and returns its message count;
        /// a folder the server lacks counts as 0.
        /// </summary>
        private static int Count(string name)
        {
            using (ImapClient client = new ImapClient())
            {
                client.Connect("127.0.0.1", 1143, MailKit.Security.SecureSocketOptions.None);
                client.Authenticate("renvovo", "renvovo");
                try
                {
                    IMailFolder folder = client.GetFolder(name);
                    folder.Open(FolderAccess.ReadOnly);
                    return folder.Count;
                }
                catch (FolderNotFoundException)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// The server box takes host:port and the credentials box takes user:password; the caller
        /// disposes of the returned wizard.
        /// </summary>
        private static Wizard Migrate(string credentials)
        {
            Wizard wizard = new Wizard();
            wizard.ToStep4(Wizard.Source(), 21);
            wizard.Get<TextBox>("serverTextBox").Text = Server;
            wizard.Get<TextBox>("credentialsTextBox").Text = credentials;
            wizard.Run(null);
            return wizard;
        }

        [Fact]
        public void TheServerTargetUploadsTheCheckedFolders()
        {
            // The counts are taken before the run, so the test holds even when earlier runs left
            // messages on the server.
            int alice = Count("alice/Inbox");
            int bob = Count("bob/Inbox");
            using (Wizard wizard = Migrate("renvovo:renvovo"))
                Assert.Equal(Utils.GetString(13775), wizard.Messages.Last());
            Assert.Equal(alice + 2, Count("alice/Inbox"));
            Assert.Equal(bob + 1, Count("bob/Inbox"));
        }

        [Fact]
        public void ARefusedLoginUploadsNothingAndGivesTheBoxesBack()
        {
            int bob = Count("bob/Inbox");
            // A refused login must end the run with a box that starts with string 13781, put the
            // same text in the log, and enable the server and credentials boxes again.
            using (Wizard wizard = Migrate("renvovo:wrong"))
            {
                Assert.StartsWith(Utils.GetString(13781), wizard.Messages.Last());
                Assert.Contains(Utils.GetString(13781), wizard.Get<RichTextBox>("rtbLog").Text);
                Assert.True(wizard.Get<TextBox>("serverTextBox").Enabled);
                Assert.True(wizard.Get<TextBox>("credentialsTextBox").Enabled);
                Assert.Equal(restStrings.B_result, wizard.Get<Button>("btnStartMigration").Text);
            }
            // Nothing was uploaded.
            Assert.Equal(bob, Count("bob/Inbox"));
        }
    }
}
