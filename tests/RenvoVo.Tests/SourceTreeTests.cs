/*
 * Loads a source tree with nested, dotted, IMAP-encoded and empty folders into step 3's tree view
 * and checks the node names, counts and tag paths. Source adds to the standard three messages an
 * Inbox subfolder, Sent Items, Drafts, a dotted archive folder, an encoded name and an empty
 * Maildata folder.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenvoVo.Tests
{
    public class SourceTreeTests
    {
        private static string Source()
        {
            string source = Wizard.Source();
            Wizard.Write(source, "alice/Inbox/4.eml", "Subject: four\r\n\r\n4\r\n");
            Wizard.Write(source, "alice/Inbox/Sub/5.eml", "Subject: five\r\n\r\n5\r\n");
            Wizard.Write(source, "alice/Sent Items/6.eml", "Subject: six\r\n\r\n6\r\n");
            Wizard.Write(source, "alice/Drafts/7.eml", "Subject: seven\r\n\r\n7\r\n");
            Wizard.Write(source, "alice/.Archive.2019/8.eml", "Subject: eight\r\n\r\n8\r\n");
            Wizard.Write(source, "alice/Gr&APw-n/9.eml", "Subject: nine\r\n\r\n9\r\n");
            Directory.CreateDirectory(Path.Combine(source, "Maildata"));
            return source;
        }

        [Fact]
        public void TheTreeShowsTheSourceFoldersWithTheirCounts()
        {
            string source = Source();
            using (Wizard wizard = new Wizard())
            {
                wizard.Load(source, 0);
                TreeNode root = wizard.Get<TreeView>("treeViewFolders").Nodes[0];
                Assert.Equal(source, root.Text);
                Assert.True(root.IsExpanded);
                // Each user node below the root shows a bracketed count; alice's six folders,
                // Inbox/Sub included, and bob's single Inbox line up with the expected 6 and 1.
                Assert.Equal(new[] { "Maildata (0)", "alice (6)", "bob (1)" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t, System.StringComparer.Ordinal));
                // The dotted name .Archive.2019 shows as an Archive node without a count, holding
                // a 2019 node. Gr&APw-n, in IMAP modified UTF-7, shows decoded as Grün.
                Assert.Equal(new[] { "Archive", "Drafts (0)", "Grün (0)", "Inbox (0)", "Sent Items (0)" }, wizard.Node("alice (6)").Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t, System.StringComparer.Ordinal));
                // Tags hold the full folder path followed by a backslash.
                Assert.Equal(Path.Combine(source, "alice", "Inbox", "Sub") + "\\", wizard.Node("alice (6)", "Inbox (0)", "Sub (0)").Tag);
                Assert.Equal(Path.Combine(source, "alice", ".Archive.2019") + "\\", wizard.Node("alice (6)", "Archive", "2019 (0)").Tag);
                Assert.False(wizard.Get<Label>("lblLoading").Visible);
            }
        }

        [Fact]
        public void NextCollectsTheCheckedFoldersBelowTheUsers()
        {
            string source = Source();
            using (Wizard wizard = new Wizard())
            {
                wizard.Load(source, 0);
                // Checking the user node alice and the grouping node Archive adds no folder: only
                // the two checked Inbox paths are collected, and both user names end up in
                // m_skipSubFolder.
                wizard.Node("alice (6)").Checked = true;
                wizard.Node("alice (6)", "Archive").Checked = true;
                wizard.Node("alice (6)", "Inbox (0)").Checked = true;
                wizard.Node("bob (1)", "Inbox (0)").Checked = true;
                wizard.Next();
                Assert.Equal(new[] { Path.Combine(source, "alice", "Inbox") + "\\", Path.Combine(source, "bob", "Inbox") + "\\" }, wizard.Get<ArrayList>("srcFoldersList").Cast<string>().OrderBy(t => t, System.StringComparer.Ordinal));
                Assert.Equal(new[] { "alice", "bob" }, wizard.Get<List<string>>("m_skipSubFolder").OrderBy(t => t, System.StringComparer.Ordinal));
                Assert.Equal(4, wizard.Step);
            }
        }
    }
}
