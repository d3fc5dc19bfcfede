/*
 * Counts, across the files in a chosen folder, how many log lines reference each configured site
 * name, then writes the totals to a stats file. The Parse button runs ParseLogs, which opens each
 * file and hands it to ParseFile. ParseFile locates the URL column from each #Fields header and
 * passes data lines to CheckSiteHit, which tallies into the shared SiteAndCount dictionary. The
 * date box is enabled only while the check box is cleared, and it limits counting to lines dated
 * on or before it.
 */
namespace WebLogCounter
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Site names from SITE_NAMES, in config order; CheckSiteHit tests them in this order, so
        /// an earlier name wins when a URL contains several.
        /// </summary>
        private string[] Sites;
        /// <summary>
        /// Keys are upper-cased site names, so "Foo" and "foo" in config share one total; cleared
        /// at the start of each run.
        /// </summary>
        private Dictionary<string, int> SiteAndCount = new Dictionary<string, int>();
    
        public MainForm()
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.StatusLabel.Text = this.FileCountLabel.Text = "";
            // Removing ", " first lets commas be followed by a space or not: "a.com, b.com" gives
            // ["a.com", "b.com"].
            this.Sites = ConfigurationManager.AppSettings["SITE_NAMES"].Replace(", ", ",").Split(',');
        }
    
        private void SelectFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog openFolder = new FolderBrowserDialog();
            DialogResult result = openFolder.ShowDialog();
            if (result == DialogResult.OK)
                this.LogFolderPath.Text = openFolder.SelectedPath.Replace(@"\\", @"\");
            openFolder.Dispose();
        }

        private void ParseLogs()
        {
            string[] AllLogFiles = null; SiteAndCount.Clear();
            // Only files directly in the folder are read; a bad path shows the message and ends
            // the run.
            try { AllLogFiles = Directory.GetFiles(this.LogFolderPath.Text); }
            catch (Exception ex) { MessageBox.Show("An exception occurred in ParseLogs() of 'MainForm.cs' while loading log files. Error Msg: " + ex.Message); return; }

            if (AllLogFiles.Length != 0)
            {
                int FileCount = 1;
                StreamWriter STWriter;
                StreamReader SReader;
                foreach (string FileName in AllLogFiles)
                {
                    SReader = new StreamReader(FileName);
                    this.StatusLabel.Text = "Parsing file: " + FileName;
                    // FileCount is post-incremented, so with 3 files the label shows 1, 2, 3 and
                    // FileCount ends at 4, hence FileCount-1 below.
                    this.FileCountLabel.Text = "Processing file: " + FileCount++ + " of " + AllLogFiles.Count().ToString();
                    // Lets the form repaint the labels between files, since parsing runs on the UI
                    // thread.
                    Application.DoEvents();
                    try { ParseFile(SReader, ConfigurationManager.AppSettings["URL_HEADER"]); }
                    finally { SReader.Close(); }
                }
                
                // Written once after all files, one line per site with at least one hit.
                STWriter = new StreamWriter(ConfigurationManager.AppSettings["STAT_FILE_NAME"]);
                foreach(KeyValuePair<string, int> KVP in SiteAndCount)
                {
                    STWriter.WriteLine(KVP.Key + ":\t" + KVP.Value);
                }
                 
                this.StatusLabel.Text = "Finished parsing.";
                this.FileCountLabel.Text = "Processed file: " + (FileCount-1) + " of " + AllLogFiles.Count().ToString();

                STWriter.Close();
                MessageBox.Show("Finished parsing. Please see the stats in file: " + ConfigurationManager.AppSettings["STAT_FILE_NAME"]);
            }        
        }

        private void ParseFile(StreamReader SReader, string UrlHeader)
        {
            string Line = "",CurrentSite = "";
            DateTime dt = DateTime.Now;
            bool UrlDateFound = false;
            string[] LogFields;
            // Local, so each file starts without a column; only the first #Fields header in a file
            // sets it.
            int UrlHeaderIndex = -1;
            string LastSite = "";

            while (Line != null)
            {
                // First, find the Url header from the '#Fields' header.
                while((Line = SReader.ReadLine()) != null && !Line.StartsWith("#Fields", StringComparison.Ordinal)) ;
                if (Line == null) break;
                LogFields = Line.Split(' ');
                if(UrlHeaderIndex == -1)
                {
                    for(int i = 0; i <= LogFields.GetUpperBound(0); i++)
                    {
                        // Minus one because the header starts with a "#Fields:" token that data
                        // lines lack: in "#Fields: date time cs-uri-stem" the name is at 3 but its
                        // value at 2.
                        if (LogFields[i].Equals(UrlHeader)) { UrlHeaderIndex = i-1; break; }
                    }
                }
                
                // Then parse log entries.
                Line = SReader.ReadLine();
                // Stops at the next directive line; the outer loop then scans on to the next
                // #Fields header.
                while (Line != null && !Line.StartsWith("#", StringComparison.Ordinal))
                {
                    bool SiteHitFound = false;
                    LogFields = Line.Split(' ');
                    
                    if (!CheckFindAllHits.Checked)
                    {
                        Regex DateRegex = new Regex(@"\d{4}-\d{2}-\d{2}", RegexOptions.Compiled );
                        UrlDateFound = DateRegex.Match(LogFields[0]).Success;
                        // A line without a date in its first field keeps the previous line's date,
                        // or the time of this call for a file's first lines.
                        if (UrlDateFound) dt = Convert.ToDateTime(LogFields[0]);

                        // Inclusive: a line dated on the cutoff day has midnight time, equal to
                        // the parsed cutoff, so it counts.
                        if (dt <= DateTime.ParseExact(HitsBeforeThisDate.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture))
                            CheckSiteHit(ref CurrentSite, LogFields, UrlHeaderIndex, ref LastSite, ref SiteHitFound);
                    }
                    else        // Check all hits
                        CheckSiteHit(ref CurrentSite, LogFields, UrlHeaderIndex, ref LastSite, ref SiteHitFound);
                    
                    Line = SReader.ReadLine();
                }
            }
        }

        private void CheckSiteHit(ref string CurrentSite, string[] LogFields, int UrlIndex, ref string LastSite, ref bool SiteHitFound)
        {
            foreach (string site in Sites)
            {
                if (UrlIndex < LogFields.Length && LogFields[UrlIndex].IndexOf(site, StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    // LastSite survives lines that match nothing, so hits A, none, A, B, A count A
                    // twice and B once; a URL matching LastSite can still count for a later site
                    // in the list.
                    if (LastSite.Equals(site)) { } // Preventing multiple count of same site for consecutive lines.
                    else
                    {
                        SiteHitFound = true;
                        CurrentSite = LastSite = site;
                        break;
                    }
                }
            }
            int Count;
            if (SiteHitFound)
                if (!SiteAndCount.TryGetValue(CurrentSite.ToUpper(), out Count))
                    SiteAndCount.Add(CurrentSite.ToUpper(), 1);
                else
                    SiteAndCount[CurrentSite.ToUpper()] = Count + 1;
        }

        private void ParseButton_Click(object sender, EventArgs e)
        {
            ParseLogs();
        }

        private void CheckFindAllHits_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing on every toggle means a re-enabled box must be filled again before parsing
            // with dates.
            this.HitsBeforeThisDate.Text = "";
            this.HitsBeforeThisDate.Enabled = !CheckFindAllHits.Checked;           
        }
        
        private void HitsBeforeThisDate_Leave(object sender, EventArgs e)
        {
            if(!String.IsNullOrEmpty(HitsBeforeThisDate.Text))
            {                
                // The dd/mm/yyyy shape is checked here; DateTime.TryParseExact then reads the text
                // as dd/MM/yyyy, whatever the current culture.
                Regex BeforeDateRegex = new Regex(@"\d{2}/\d{2}/\d{4}", RegexOptions.Compiled);
                bool DateMatches =  BeforeDateRegex.Match(HitsBeforeThisDate.Text).Success;            
                // Focus returns to the box so the text is corrected before moving on; empty text
                // skips both checks.
                if (!DateMatches) { MessageBox.Show("Enter date in correct format (dd/mm/yyyy)."); HitsBeforeThisDate.Focus(); }
                else
                {
                    DateTime dt;
                    // Rejects impossible dates such as 31/02/2020 and extra characters around a
                    // date, which the unanchored regex lets through.
                    bool IsDate = DateTime.TryParseExact(HitsBeforeThisDate.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                    if(!IsDate){ MessageBox.Show("This is not a valid date."); HitsBeforeThisDate.Focus(); }
                }
            }
        }
    }
}
