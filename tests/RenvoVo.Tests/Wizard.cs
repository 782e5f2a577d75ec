/*
 * Opens a real MainWindow and clicks through its wizard as a user would, reading and setting its
 * private fields by reflection. A UI-thread timer polls for open message boxes, records their text
 * in Messages and closes them with Answer. This only happens while events are pumped, which Next
 * and Wait do through Application.DoEvents. Load and ToStep4 combine Next and Wait to reach steps
 * 3 and 4, and Run waits for one of the boxes a run ends with. Tests share environment variables,
 * the registry, profile folders and Application.OpenForms, so parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenvoVo.Tests
{
    // One MainWindow driven as a user drives it; every message box it shows is recorded and answered with Answer.
    public sealed class Wizard : IDisposable
    {
        /// <summary>
        /// One temp folder per test process holds the user folders set up in the static
        /// constructor.
        /// </summary>
        public static readonly string Home = Temp();
        public readonly MainWindow Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        static Wizard()
        {
            // These are set before any MainWindow exists, so folder lookups that read these
            // variables resolve under Home, and the profile tests delete and create folders only
            // there.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "roaming"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "local"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Home, "Desktop"));
        }

        public Wizard()
        {
            timer.Interval = 50;
            // The tick also runs inside a modal box's own message loop, and setting DialogResult
            // closes the box. The text comes from the private msgbox_text field of forms whose
            // type is named MessageBoxForm.
            timer.Tick += delegate
            {
                // ToList takes a snapshot, because closing boxes changes OpenForms during the
                // loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = Answer;
                }
            };
            // The timer starts before the window, so boxes shown while MainWindow is built or
            // shown are handled too.
            timer.Start();
            Form = new MainWindow();
            Form.Show();
        }

        public static string Temp()
        {
            // CreateDirectory returns the new folder's info, which gives back the full path of the
            // randomly named folder.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        // alice/Inbox holds a message with a body line "From " and an Office HTML message; bob/Inbox holds one plain message.
        public static string Source()
        {
            string source = Temp();
            Write(source, "alice/Inbox/1.eml", "From: a@example.com\r\nSubject: one\r\n\r\nFirst line\r\nFrom here on\r\n");
            Write(source, "alice/Inbox/2.eml", "From: a@example.com\r\nSubject: two\r\nContent-Type: text/html\r\n\r\n<p class=MsoNormal style='mso-margin-top-alt:auto;background:white'><![if !mso]>Hello<![endif]></p>\r\n");
            Write(source, "bob/Inbox/3.eml", "From: b@example.com\r\nSubject: three\r\n\r\nThird\r\n");
            return source;
        }

        public static void Write(string folder, string file, string text)
        {
            string path = Path.Combine(folder, file);
            // Creates any missing parent folders from a relative path such as alice/Inbox.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        public T Get<T>(string name)
        {
            // Only non-public instance fields declared on MainWindow are found; for an unknown
            // name GetField returns null and the call throws.
            return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public int Step
        {
            get { return Get<int>("m_nCurrentStep"); }
        }

        public void Next()
        {
            Get<Button>("btnStartMigration").PerformClick();
            // Lets the click's queued work, including timer ticks, run before the caller checks
            // the window.
            Application.DoEvents();
        }

        public void Wait(Func<bool> done)
        {
            // Pumps events every 10 ms until done holds; after 60 seconds the assertion fails with
            // "timed out".
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Steps 1 and 2: the source and the target; Next loads the tree of step 3.
        public void Load(string source, int target)
        {
            Next();
            Get<TextBox>("tbContainerXMLFilePath").Text = source;
            Get<ComboBox>("targetFormatComboBox").SelectedIndex = target;
            Next();
            // The tree fills in the background, and m_bSourceFilesLoaded marks it ready.
            Wait(() => Get<bool>("m_bSourceFilesLoaded"));
        }

        public TreeNode Node(params string[] texts)
        {
            TreeNode node = Get<TreeView>("treeViewFolders").Nodes[0];
            foreach (string text in texts)
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == text || n.Text.StartsWith(text + " ("));
            return node;
        }

        // Loads the source, checks both Inbox folders and goes to step 4.
        public void ToStep4(string source, int target)
        {
            Load(source, target);
            Node("alice", "Inbox").Checked = true;
            Node("bob", "Inbox").Checked = true;
            Next();
        }

        // Start at step 4, then wait until the run's last message box is closed.
        public void Run(string destination)
        {
            if (destination != null)
                Get<TextBox>("destinationPathTextBox").Text = destination;
            // Only boxes shown after this click count, so an ending box from an earlier Run does
            // not end the wait.
            int shown = Messages.Count;
            Next();
            Wait(() => Messages.Skip(shown).Any(m => m == Utils.GetString(13775) || m == Utils.GetString(13776) || m.StartsWith(Utils.GetString(13781))));
        }

        public void Dispose()
        {
            // The timer is disposed of first, so no ticks fire while the form closes.
            timer.Dispose();
            Form.Close();
            Form.Dispose();
        }
    }
}
