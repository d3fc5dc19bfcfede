/*
 * Tests drive the main form without showing it: private click handlers are called by reflection,
 * and any dialog they open is answered by a timer. Log folders are built fresh in a temporary
 * location. Parsing results are read back from the statistics file named in the app settings, and
 * that file is deleted before each parse.
 */
namespace WebLogCounter.Tests
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class MainFormTests
    {
        private static readonly string StatFileName = ConfigurationManager.AppSettings["STAT_FILE_NAME"];

        // Runs an action while a timer answers each dialog that it opens (by default, closing it);
        // tells whether any dialog opened.
        private static bool Run(Action Act, Action<Form> Answer = null)
        {
            bool DialogOpened = false;
            // This Windows Forms timer ticks only while messages are pumped, which happens while a
            // modal dialog runs its own loop inside the action.
            Timer Answerer = new Timer { Interval = 100 };
            Answerer.Tick += (sender, e) =>
            {
                // Copying the forms to a list first keeps the loop valid when closing a dialog
                // changes the set of open forms.
                foreach (Form Dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList())
                {
                    DialogOpened = true;
                    (Answer ?? (d => d.Close()))(Dialog);
                }
            };
            Answerer.Start();
            // Disposing in the finally block stops the timer even when the action throws, so it
            // cannot answer dialogs in a later test.
            try { Act(); }
            finally { Answerer.Dispose(); }
            return DialogOpened;
        }

        private static void Handle(MainForm Form, string Handler)
        {
            // Passing the form as the sender mimics a real click on the hidden form.
            typeof(MainForm).GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
        }

        private static string LogFolder()
        {
            // A random folder name keeps separate runs from reading each other's logs.
            string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            // Sites appear in different letter case and on different days, which the case and
            // cut-off tests depend on.
            File.WriteAllText(Path.Combine(Folder, "u_ex240120.log"),
                "#Software: Microsoft Internet Information Services 10.0\n" +
                "#Fields: date time cs-method cs-uri-stem sc-status\n" +
                "2024-01-20 09:00:00 GET /example.com/index.html 200\n" +
                "2024-01-20 09:00:01 GET /Example.com/about.html 200\n" +
                "2024-01-25 09:00:02 GET /example.org/index.html 200\n" +
                "2024-01-26 09:00:03 GET /example.com/index.html 200\n");
            // This file starts with a blank line, lists fewer fields and ends with empty lines.
            File.WriteAllText(Path.Combine(Folder, "u_ex240121.log"),
                "\n" +
                "#Fields: date time cs-method cs-uri-stem\n" +
                "2024-01-20 09:00:00 GET /example.net/a\n\n");
            return Folder;
        }

        private static string[] ParseAndReadStats(MainForm Form)
        {
            // Deleting the file first means the lines read back can only come from this parse.
            File.Delete(StatFileName);
            Assert.True(Run(() => Handle(Form, "ParseButton_Click")));
            Assert.Equal("Finished parsing.", Form.Controls["StatusLabel"].Text);
            // Sorting makes the comparison independent of the order in which sites are written.
            return File.ReadAllLines(StatFileName).OrderBy(l => l).ToArray();
        }

        [Fact]
        public void ParseCountsHitsPerSiteAndRewritesTheStatistics()
        {
            MainForm Form = new MainForm();
            Form.Controls["LogFolderPath"].Text = LogFolder();
            string[] Expected = { "EXAMPLE.COM:\t2", "EXAMPLE.NET:\t1", "EXAMPLE.ORG:\t1" };

            Assert.Equal(Expected, ParseAndReadStats(Form));
            // The file is deleted again before this parse, so an equal result shows that counts
            // are not carried over from the first parse.
            Assert.Equal(Expected, ParseAndReadStats(Form));
        }

        [Fact]
        public void ParseOfAMissingFolderShowsAMessageAndWritesNoStatistics()
        {
            MainForm Form = new MainForm();
            // The random path is never created, so the folder is missing.
            Form.Controls["LogFolderPath"].Text = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.Delete(StatFileName);

            Assert.True(Run(() => Handle(Form, "ParseButton_Click")));
            Assert.False(File.Exists(StatFileName));
        }

        [Fact]
        public void SelectFolderPutsTheChosenFolderIntoThePathBox()
        {
            MainForm Form = new MainForm();

            Run(() => Handle(Form, "SelectFolderButton_Click"), Dialog =>
            {
                // The answer picks the tree node labelled "Personal" under the first root and then
                // clicks OK.
                TreeView Folders = Dialog.Controls.OfType<TreeView>().Single();
                Folders.SelectedNode = Folders.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                Dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Form.Controls["LogFolderPath"].Text);
        }

        [Fact]
        public void ParseWithACutOffCountsOnlyHitsOnOrBeforeThatDate()
        {
            MainForm Form = new MainForm();
            Form.Controls["LogFolderPath"].Text = LogFolder();
            ((CheckBox)Form.Controls["CheckFindAllHits"]).Checked = false;
            // The cut-off is written day first, and one site's only hit falls on that same day.
            Form.Controls["HitsBeforeThisDate"].Text = "25/01/2024";

            // That hit is still counted, so the cut-off day is included.
            Assert.Equal(new[] { "EXAMPLE.COM:\t1", "EXAMPLE.NET:\t1", "EXAMPLE.ORG:\t1" }, ParseAndReadStats(Form));
        }

        [Fact]
        public void DateBoxFollowsTheCheckboxAndChecksTheDateOnLeaving()
        {
            MainForm Form = new MainForm();
            CheckBox FindAllHits = (CheckBox)Form.Controls["CheckFindAllHits"];
            TextBox DateBox = (TextBox)Form.Controls["HitsBeforeThisDate"];
            // OnLeave is protected, so reflection raises Leave without moving focus.
            MethodInfo OnLeave = typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<string, bool> LeaveWith = Text =>
            {
                DateBox.Text = Text;
                return Run(() => OnLeave.Invoke(DateBox, new object[] { EventArgs.Empty }));
            };

            DateBox.Text = "x";
            // Unchecking enables the box and clears the "x" typed earlier.
            FindAllHits.Checked = false;
            Assert.True(DateBox.Enabled);
            Assert.Equal("", DateBox.Text);
            // Year-first dates and impossible days each open a dialog, while a valid day-first
            // date opens none.
            Assert.True(LeaveWith("2024-01-25"));
            Assert.True(LeaveWith("31/02/2024"));
            Assert.False(LeaveWith("25/01/2024"));

            // Checking the box again disables it and clears its text.
            FindAllHits.Checked = true;
            Assert.False(DateBox.Enabled);
            Assert.Equal("", DateBox.Text);
        }
    }
}
