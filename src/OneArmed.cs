/*
 * Keeps a list of picture files, each with a check mark and a display style, and sets one checked
 * picture as the desktop wallpaper at start-up, on a timer tick or on request. The constructor
 * either reads the settings file with LoadDataFile or, when it is missing, seeds the list with
 * SetupDefaults; WriteDataFile rewrites the whole file after list edits, timer changes and each
 * wallpaper change. CurrentWallpaper and CurrentStyle are the shared state: SelectPaperRandom or
 * SelectPaperInOrder set them, HangNewPaper applies them through Wallpaper.Set, and WriteDataFile
 * stores the path so the in-order rotation resumes after a restart. The Interval timer is
 * restarted with a period from CalcInterval, and each tick calls HangNewPaper. Closing the window
 * only hides it to the notification area unless an Exit command or the end of the Windows session
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
namespace PaperHanger
{
    public class OneArmed : System.Windows.Forms.Form
    {
        /// <summary>
        /// Settings file under the user's application data folder, one value per line in this
        /// order: current wallpaper path, YES/NO for change at start-up, YES/NO for the interval,
        /// then the count and unit lines only when the interval is YES, YES/NO for random order,
        /// then one line per picture. LoadDataFile reads in exactly the order WriteDataFile writes,
        /// so both must change together.
        /// </summary>
        private string DataFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                 + "\\TORTETRA Software\\Paper Hanger\\PaperHanger.dat";
        private string HelpFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PaperHanger.chm";
        private string ImageFilePath = string.Empty;
        /// <summary>
        /// Full path of the picture last chosen or tested. Empty means none chosen yet, which makes
        /// SelectPaperInOrder start at the first checked item and HangNewPaper skip the wallpaper
        /// call.
        /// </summary>
        private string CurrentWallpaper = string.Empty;
        private Wallpaper.Style CurrentStyle = Wallpaper.Style.Center;
        /// <summary>
        /// Semicolon-separated patterns used as the first filter of the Add dialog.
        /// </summary>
        internal const string PictureFiles = "*.bmp;*.dib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.tif;*.tiff;*.png";
        /// <summary>
        /// Style name last returned by the SelectDisplayStyle dialog; it is passed back as the
        /// default for the next picture added.
        /// </summary>
        private string defaultStyle = "Center";
        /// <summary>
        /// One minute in milliseconds. CalcInterval returns it as the fallback for invalid input,
        /// and every caller starts the timer only when the computed period is at least this value.
        /// </summary>
        private int defaultTime = 60000; //1 min
        /// <summary>
        /// Entry name passed to AutoStart to set, test and clear start-with-Windows.
        /// </summary>
        private String keyName = "TORTETRAPaperHanger";
        private string EXELocation = Assembly.GetExecutingAssembly().Location;
        /// <summary>
        /// Set by the Exit commands just before Close so OneArmed_FormClosing lets the form close
        /// instead of hiding it.
        /// </summary>
        bool ExitFlag;
        /// <summary>
        /// Primary screen size in pixels, read once in the constructor to label and scale the
        /// preview.
        /// </summary>
        int screenWidth;
        int screenHeight;
        /// <summary>
        /// Controls must exist before anything else, and the Interval timer must be created before
        /// ChangeNow runs, so InitializeComponent comes first and the timer setup comes after the
        /// settings are loaded.
        /// </summary>
        public OneArmed(bool minimized)
        {
            InitializeComponent();
           
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            System.Windows.Forms.Screen s = System.Windows.Forms.Screen.PrimaryScreen;
            screenWidth = s.Bounds.Width;
            screenHeight = s.Bounds.Height;
            if (minimized)
            {
                this.ShowInTaskbar = false;
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }

            
            gbScreen.Text = String.Format("Screen Size: {0} by {1} pixels", screenWidth, screenHeight);
            // Screens smaller than 2048 by 1400 get a preview one tenth of the screen size,
            // centred in the group box. For 1920 by 1080 the picture box is 192 by 108 and the
            // panel 200 by 116, placed at x = (222 - 200) / 2 = 11 and y = (165 - 116) / 2 + 5 =
            // 29 inside a 222 by 165 group box. Larger screens keep the preview size set in
            // InitializeComponent.
            if ( screenWidth < 2048 || screenHeight < 1400)
            {
                int newWidth = screenWidth / 10;
                int newHeight = screenHeight / 10;


                this.pnlScreen.Width = newWidth + 8;
                this.pnlScreen.Height = newHeight + 8;
                this.pnlScreen.Location = new System.Drawing.Point((this.gbScreen.Width - this.pnlScreen.Width) / 2, (this.gbScreen.Height - this.pnlScreen.Height) / 2 + 5);

                this.pbScreen.Width = newWidth;
                this.pbScreen.Height = newHeight;
            }
            
            
            
            cboDisplayStyle.Items.Clear();
            cboDisplayStyle.Items.AddRange(DisplayStyles());
            // No style is shown until a picture is selected. The handler is attached only after
            // this, so clearing and filling the combo box raise no style change.
            cboDisplayStyle.SelectedIndex = -1;
            cboDisplayStyle.SelectedIndexChanged += new System.EventHandler(this.cboDisplayStyle_SelectedIndexChanged);

            // Only ticks the menu item when an entry already exists; otherwise it keeps the
            // unchecked state set in InitializeComponent.
            if (AutoStart.IsAutoStartEnabled(keyName))
            {
                this.tsAutoStart.Checked = true;
            }
            // On first run SetupDefaults also writes the file and registers auto start, so the
            // next launch takes the LoadDataFile branch.
            if (!File.Exists(DataFilePath))
            {
                SetupDefaults();
            }
            else
            {
                LoadDataFile();
            }
            // With an empty list, the commands that act on a selected or listed picture are
            // disabled. Add and Load Directory enable them again.
            if (checkedListBox1.Items.Count == 0) ButtonsEnabled(false);
            // The rotation timer is created here and not in InitializeComponent. Its Tick goes to
            // the HangNewPaper(Object, EventArgs) overload.
            Interval = new System.Windows.Forms.Timer();
            Interval.Stop();
            Interval.Tick += new System.EventHandler(this.HangNewPaper);
            // ChangeNow both restarts the timer (when the interval box is checked) and hangs a
            // picture at once.
            if (chkAtStartUp.Checked)
            {
                ChangeNow();
            }
            else if (chkInterval.Checked)
            {
                // Without a change at start-up the saved interval still starts the timer.
                Interval.Interval = CalcInterval();
                if (Interval.Interval >= defaultTime) Interval.Start();
            }

            this.Resize += new System.EventHandler(OneArmed_Resize);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(OneArmed_FormClosing);
            notifyIcon1.DoubleClick += new EventHandler(notifyIcon1_DoubleClick);

        }
        /// <summary>
        /// The style names offered here and in the dialogs that add pictures.
        /// </summary>
        internal static object[] DisplayStyles()
        {
            // The strings must match the names GetStyle accepts and the Wallpaper.Style names that
            // checkedListBox1_SelectedIndexChanged selects by ToString.
            if (DetermineOS.VistaOrNewer()) { return new object[] { "Fill", "Fit", "Stretch", "Center", "Tile" }; }
            else { return new object[] { "Stretch", "Center", "Tile" }; }
        }
        /// <summary>
        /// First-run defaults: change at start-up, change every 1 hour, random order, and auto
        /// start with the /minimized argument. The list is seeded from a Photos folder beside the
        /// executable, with each picture checked.
        /// </summary>
        private void SetupDefaults()
        {
            chkAtStartUp.Checked = true;
            chkInterval.Checked = true;
            txtInterval.Text = "1";
            cboInterval.Text = "Hour(s)";
            cmdResetTimer.Text = "Reset Timer";
            chkRandom.Checked = true;
            String pathName = Path.GetDirectoryName(EXELocation) + "\\Photos\\";
            if (Directory.Exists(pathName))
            {
                string[] filePaths = Directory.GetFiles(pathName);
                foreach (string fileName in filePaths)
                {
                    // Only .jpg files are picked up, with the extension compared in lower case;
                    // .jpeg and other picture types in that folder are skipped.
                    if (Path.GetExtension(fileName).ToLower() == ".jpg")
                    {
                        checkedListBox1.Items.Add(new ImageHelper(Path.GetFileName(fileName), Path.GetFullPath(fileName)
                                                , DefaultsStyle(Path.GetFileName(fileName))), true);
                    }
                }
            }
           

            tsAutoStart.Checked = true;
            AutoStart.SetAutoStart(keyName, EXELocation + " /minimized");

            // Persisting here means the file exists before the constructor reads the check boxes
            // to decide on ChangeNow.
            WriteDataFile();
        }
        /// <summary>
        /// Two bundled file names, compared in lower case, default to Center; every other picture
        /// defaults to Stretch.
        /// </summary>
        private Wallpaper.Style DefaultsStyle(string ImageName)
        {
            if (ImageName.ToLower() == "amarilis.jpg" || ImageName.ToLower() == "jupiter and io.jpg")
            {
                return Wallpaper.Style.Center;
            }
            else
            {
                return Wallpaper.Style.Stretch;
            }
        }
        /// <summary>
        /// Reads the lines in the order WriteDataFile writes them. Check boxes are only ever set to
        /// true here, so any value other than YES leaves the unchecked state from
        /// InitializeComponent.
        /// </summary>
        private void LoadDataFile()
        {
            if (System.IO.File.Exists(DataFilePath))
            {
                using (StreamReader sr = System.IO.File.OpenText(DataFilePath))
                {
                    string s = sr.ReadLine();
                    CurrentWallpaper = s;
                    s = sr.ReadLine();
                    if (s == "YES")
                    {
                        chkAtStartUp.Checked = true;
                    }
                    s = sr.ReadLine();
                    // The count and unit lines are present only when this line is YES; reading
                    // them on NO would shift the random-order flag and the picture lines by two.
                    if (s == "YES")
                    {
                        chkInterval.Checked = true;
                        s = sr.ReadLine();
                        txtInterval.Text = s;
                        s = sr.ReadLine();
                        cboInterval.Text = s;
                        cmdResetTimer.Text = "Reset Timer";
                    }
                    else
                    {
                        // With the interval off, the fields are disabled and the button reads
                        // Start Timer, the same state chkInterval_CheckedChanged produces on
                        // unchecking.
                        txtInterval.Enabled = false;
                        cboInterval.Enabled = false;
                        cmdResetTimer.Text = "Start Timer";
                        cmdResetTimer.Enabled = false;
                    }
                    s = sr.ReadLine();
                    if (s == "YES")
                    {
                        chkRandom.Checked = true;
                    }
                    bool isChecked = false;

                    // Each picture line is a check flag, a one-letter style and the full path. For
                    // example, 1SC:\Pics\a.jpg loads as checked, Stretch, path C:\Pics\a.jpg, with
                    // the name shown as a.jpg.
                    while (((s = sr.ReadLine()) != null))
                    {
                        isChecked = false;
                        if (s.Substring(0, 1) == "1") isChecked = true;
                        checkedListBox1.Items.Add(new ImageHelper(Path.GetFileName(s.Substring(2)),
                                                          Path.GetFullPath(s.Substring(2)), GetStyle(s.Substring(1, 1))), isChecked);
                    }
                }
            }
        }
        /// <summary>
        /// Toggles the commands that need a selected or listed picture. Add and Load Directory are
        /// not affected.
        /// </summary>
        private void ButtonsEnabled(bool YesNo)
        {
            tsRemove.Enabled = YesNo;
            cmdTest.Enabled = YesNo;
            tsChangeNow.Enabled = YesNo;
            cmdUp.Enabled = YesNo;
            cmdDown.Enabled = YesNo;
        }
        /// <summary>
        /// Accepts both the one-letter codes from the data file and the full names from the style
        /// combo box. L stands for Fill because F is taken by Fit. Unknown input falls back to
        /// Center. GetShortStyle is the inverse.
        /// </summary>
        private Wallpaper.Style GetStyle(string style)
        {
            switch (style)
            {
                case "T":
                case "Tile":
                    return Wallpaper.Style.Tile;
                case "C":
                case "Center":
                    return Wallpaper.Style.Center;
                case "S":
                case "Stretch":
                    return Wallpaper.Style.Stretch;
                case "F":
                case "Fit":
                    return Wallpaper.Style.Fit;
                case "L":
                case "Fill":
                    return Wallpaper.Style.Fill;
                default:
                    return Wallpaper.Style.Center;
            }
        }
        /// <summary>
        /// Produces the one-letter code that WriteDataFile stores and GetStyle reads back.
        /// </summary>
        private string GetShortStyle(Wallpaper.Style style)
        {
            switch (style)
            {
                case Wallpaper.Style.Tile:
                    return "T";
                case Wallpaper.Style.Center:
                    return "C";
                case Wallpaper.Style.Stretch:
                    return "S";
                case Wallpaper.Style.Fit:
                    return "F";
                case Wallpaper.Style.Fill:
                    return "L";
                default:
                    return "C";
            }
        }
        /// <summary>
        /// The timer is stopped first so the next tick counts from this change. CalcInterval may
        /// show a warning and reset the fields to 1 minute before the picture is hung.
        /// </summary>
        private void ChangeNow()
        {
            Interval.Stop();
            if (chkInterval.Checked)
            {
                Interval.Interval = CalcInterval();
                if (Interval.Interval >= defaultTime) Interval.Start();
            }
            HangNewPaper();
        }
        /// <summary>
        /// Converts the count and unit fields into milliseconds. For example, 2 Hour(s) gives 2 *
        /// 60 * 60 * 1000 = 7,200,000. Invalid input shows a warning, resets the fields to 1
        /// Minute(s) and returns defaultTime.
        /// </summary>
        private int CalcInterval()
        {
            int? tInterval = 0;
            if (cboInterval.Text == "")   {cboInterval.Text = "Minute(s)"; }
            // Days are tested before the general 1..99 check, so days are capped at 24 while
            // minutes and hours may go to 99: 25 days of milliseconds no longer fit in an int.
            if (cboInterval.Text == "Day(s)" && IntegerText(txtInterval.Text) > 24)
            {
                MessageBox.Show("Please enter a whole number between 1 and 24", "Invalid Interval", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtInterval.Text = "1";
                cboInterval.Text = "Minute(s)";
                return defaultTime;
            }
            // IntegerText returns null for empty or non-numeric text, so null, values below 1 and
            // values above 99 all take the fallback path.
            if (IntegerText(txtInterval.Text) == null || IntegerText(txtInterval.Text) < 1 || IntegerText(txtInterval.Text) > 99)
            {
                MessageBox.Show("Please enter a whole number between 1 and 99", "Invalid Interval", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtInterval.Text = "1";
                cboInterval.Text = "Minute(s)";
                return defaultTime;
            }
            if (cboInterval.Text == "Minute(s)")
            {
                tInterval = (IntegerText(txtInterval.Text) * 60) * 1000;
            }
            if (cboInterval.Text == "Hour(s)")
            {
                tInterval = (IntegerText(txtInterval.Text) * 60 * 60) * 1000;
            }
            if (cboInterval.Text == "Day(s)")
            {
                // The largest allowed value, 24 days, gives 2,073,600,000 milliseconds, just below
                // the int maximum of 2,147,483,647.
                tInterval = (IntegerText(txtInterval.Text) * 60 * 60 * 24) * 1000;
            }
            // If the unit matches none of the three names, tInterval stays 0, and the callers'
            // test against defaultTime then keeps the timer stopped.
            return (int)tInterval;
        }
        /// <summary>
        /// Chooses the next picture, applies it and saves the state. When no item is checked,
        /// neither selector changes CurrentWallpaper, so the previous picture is applied again if
        /// its file still exists.
        /// </summary>
        private void HangNewPaper()
        {
            if (checkedListBox1.Items.Count == 0) return;
            if (chkRandom.Checked) { SelectPaperRandom(); } else { SelectPaperInOrder(); }
            // Selecting the chosen item refreshes the preview; its index is kept for the
            // missing-file branch below to uncheck it. If the path is not among the checked
            // items, the previous selection stays and nothing is unchecked.
            int indx = -1;
            foreach (Object o in checkedListBox1.CheckedItems)
            {
                if ((o as ImageHelper).FullPath == CurrentWallpaper)
                {
                    indx = checkedListBox1.Items.IndexOf(o);
                    checkedListBox1.SelectedIndex = indx;
                    break;
                }
            }

            // An empty path means no picture has ever been chosen, for example when the list had
            // no checked items on first run.
            if (CurrentWallpaper != string.Empty)
            {
                if (File.Exists(CurrentWallpaper))
                {
                    try
                    {
                        Wallpaper.Set(new System.Uri(CurrentWallpaper), CurrentStyle);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format("Unable to display wallpaper! - {0}\n\r\n\r{1}",ex.Message, CurrentWallpaper), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // A missing file is unchecked so later rotations skip it; WriteDataFile below
                    // saves that change.
                    if (indx >= 0) checkedListBox1.SetItemChecked(indx, false);
                    MessageBox.Show("Unable to Display wallpaper! - File Not Found\n\r\n\r" + CurrentWallpaper, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Runs even after a failure, so the data file always holds the last chosen path for
            // the in-order rotation.
            WriteDataFile();
        }
        /// <summary>
        /// Walks the checked items in list order. strFound stays empty until the current path is
        /// seen, becomes Next after it, and Found once a picture is chosen. With A, B and C checked
        /// and B current, C is chosen; with C current, the fallback loop wraps to A. If the current
        /// path is not among the checked items, Next is never set and the first checked item is
        /// used.
        /// </summary>
        public void SelectPaperInOrder()
        {
            string strFound = string.Empty;
            if (CurrentWallpaper == string.Empty)
            {
                foreach (Object o in checkedListBox1.CheckedItems)
                {
                    CurrentWallpaper = (o as ImageHelper).FullPath;
                    CurrentStyle = (o as ImageHelper).Style;
                    strFound = "Found";
                    break;
                }
            }
            else
            {
                foreach (Object o in checkedListBox1.CheckedItems)
                {
                    if ((o as ImageHelper).FullPath == CurrentWallpaper) strFound = "Next";
                    // The inequality test skips further items that share the current path, so
                    // duplicates do not stall the rotation.
                    if ((o as ImageHelper).FullPath != CurrentWallpaper && strFound == "Next")
                    {
                        CurrentWallpaper = (o as ImageHelper).FullPath;
                        CurrentStyle = (o as ImageHelper).Style;
                        strFound = "Found";
                        break;
                    }
                }
                if (strFound != "Found")
                {
                    foreach (Object o in checkedListBox1.CheckedItems)
                    {
                        CurrentWallpaper = (o as ImageHelper).FullPath;
                        CurrentStyle = (o as ImageHelper).Style;
                        strFound = "Found";
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// With one checked item it is chosen even if it is already current. Otherwise indexes are
        /// drawn over the whole list and redrawn until an item is both checked and different from
        /// the current path. For example, with 10 items, 3 checked and one of them current, each
        /// draw succeeds with odds of 2 in 10.
        /// </summary>
        public void SelectPaperRandom()
        {
            if (checkedListBox1.CheckedItems.Count == 0) return;
            if (checkedListBox1.CheckedItems.Count == 1)
            {
                CurrentWallpaper = (checkedListBox1.CheckedItems[0] as ImageHelper).FullPath;
                CurrentStyle = (checkedListBox1.CheckedItems[0] as ImageHelper).Style;
                return;
            }
            // A new Random is created on each call, seeded from the system clock.
            Random rand = new Random();
            int indx = rand.Next(checkedListBox1.Items.Count);
            while (CurrentWallpaper == (checkedListBox1.Items[indx] as ImageHelper).FullPath || checkedListBox1.GetItemChecked(indx) == false)
            {
                indx = rand.Next(checkedListBox1.Items.Count);
            }
            CurrentWallpaper = (checkedListBox1.Items[indx] as ImageHelper).FullPath;
            CurrentStyle = (checkedListBox1.Items[indx] as ImageHelper).Style;
        }
        /// <summary>
        /// Rewrites the whole settings file, creating its folder if needed. Errors are shown in a
        /// message box and not rethrown, so callers continue.
        /// </summary>
        private void WriteDataFile()
        {
            string toFileText = string.Empty;
            try
            {
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(DataFilePath)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DataFilePath));
                }
                using (TextWriter tw = new StreamWriter(DataFilePath, false))
                {
                    tw.WriteLine(CurrentWallpaper);
                    tw.WriteLine(chkAtStartUp.Checked ? "YES" : "NO");
                    // An invalid count unchecks the interval box before saving, so the file never
                    // stores an out-of-range count. The uncheck also raises
                    // chkInterval_CheckedChanged, which stops the timer and disables the fields.
                    if (this.IntegerText(txtInterval.Text) == null || this.IntegerText(txtInterval.Text) < 1 || this.IntegerText(txtInterval.Text) > 99)
                    {
                        chkInterval.Checked = false;
                    }
                    tw.WriteLine(chkInterval.Checked ? "YES" : "NO");
                    if (chkInterval.Checked)
                    {
                        tw.WriteLine(txtInterval.Text);
                        tw.WriteLine(cboInterval.Text);
                    }
                    tw.WriteLine(chkRandom.Checked ? "YES" : "NO");
                    foreach (Object o in checkedListBox1.Items)
                    {
                        // The check state is looked up by the item's index in the list, so the
                        // saved flag matches the item's position.
                        toFileText = checkedListBox1.GetItemChecked(checkedListBox1.Items.IndexOf(o)) ? "1" : "0";
                        toFileText += GetShortStyle((o as ImageHelper).Style);
                        toFileText += (o as ImageHelper).FullPath;
                        tw.WriteLine(toFileText);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Unable to update data file! - {0}\n\r\n\r{1}", ex.Message, DataFilePath), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Returns null for null, empty or non-numeric text. Int32.TryParse also accepts a sign and
        /// surrounding white space, so -5 parses to -5 and is then rejected by the callers' range
        /// checks.
        /// </summary>
        public int? IntegerText(String text)
        {
            if (String.IsNullOrEmpty(text)) return null;
            int value;
            if (Int32.TryParse(text, out value)) return value;
            return null;
        }
        /// <summary>
        /// Applies the selected picture at once, checked or not, without touching the timer or the
        /// data file. CurrentWallpaper still changes, so the next in-order pick continues after the
        /// tested picture.
        /// </summary>
        private void cmdTest_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedItem == null) return;
            CurrentWallpaper = (checkedListBox1.SelectedItem as ImageHelper).FullPath;
            CurrentStyle = (checkedListBox1.SelectedItem as ImageHelper).Style;
            if (File.Exists(CurrentWallpaper))
            {
                Wallpaper.Set(new System.Uri(CurrentWallpaper), CurrentStyle);
            }
            else
            {
                MessageBox.Show("Unable to display wallpaper - File Not Found!\n\r\n\r" + CurrentWallpaper, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Swaps the selected item with the one above it. Check states are read before the swap and
        /// reapplied, and the moved item stays selected. Nothing happens at the top, with fewer
        /// than two items or with none selected.
        /// </summary>
        private void Up_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.Items.Count <= 1 || checkedListBox1.SelectedItem == null) return;
            if (checkedListBox1.Items.IndexOf(checkedListBox1.SelectedItem) == 0) return;
            //PreviousPosition
            int indx = checkedListBox1.Items.IndexOf(checkedListBox1.SelectedItem) - 1;
            object itemPrev = checkedListBox1.Items[indx];
            bool isCheckedPrev = checkedListBox1.GetItemChecked(indx);

            //CurrentPosition
            int indx2 = checkedListBox1.Items.IndexOf(checkedListBox1.SelectedItem);
            object itemCurr = checkedListBox1.Items[indx2];
            bool isCheckedCurr = checkedListBox1.GetItemChecked(indx2);

            //Replace Item and CheckedState
            checkedListBox1.Items[indx] = itemCurr;
            checkedListBox1.SetItemChecked(indx, isCheckedCurr);

            checkedListBox1.Items[indx2] = itemPrev;
            checkedListBox1.SetItemChecked(indx2, isCheckedPrev);

            // Reselecting the moved item raises SelectedIndexChanged, which redraws the preview
            // and style for it.
            checkedListBox1.SelectedIndex = indx;
            // The saved order is the order SelectPaperInOrder follows.
            WriteDataFile();
        }
        /// <summary>
        /// Mirror of Up_Click: swaps the selected item with the one below it and keeps both check
        /// states. It returns when the item is last, when nothing is selected or when the list has
        /// fewer than two items.
        /// </summary>
        private void Down_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.Items.Count <= 1 || checkedListBox1.SelectedItem == null) return;
            if (checkedListBox1.Items.IndexOf(checkedListBox1.SelectedItem) == checkedListBox1.Items.Count - 1) return;

            //CurrentPosition
            int indx2 = checkedListBox1.Items.IndexOf(checkedListBox1.SelectedItem);
            object itemCurr = checkedListBox1.Items[indx2];
            bool isCheckedCurr = checkedListBox1.GetItemChecked(indx2);

            //NextPosition
            int indx = checkedListBox1.Items.IndexOf(checkedListBox1.SelectedItem) + 1;
            object itemNext = checkedListBox1.Items[indx];
            bool isCheckedNext = checkedListBox1.GetItemChecked(indx);

            //Replace Item and CheckedState
            checkedListBox1.Items[indx] = itemCurr;
            checkedListBox1.SetItemChecked(indx, isCheckedCurr);

            checkedListBox1.Items[indx2] = itemNext;
            checkedListBox1.SetItemChecked(indx2, isCheckedNext);

            checkedListBox1.SelectedIndex = indx;
            WriteDataFile();

        }
        /// <summary>
        /// Restarts the countdown from now without changing the wallpaper. The label goes back to
        /// Reset Timer because it reads Start Timer after the interval has been switched off.
        /// </summary>
        private void cmdResetTimer_Click(object sender, EventArgs e)
        {

            Interval.Stop();
            if (this.chkInterval.Checked)
            {
                Interval.Interval = CalcInterval();
                if (Interval.Interval >= defaultTime) Interval.Start();
            }
            cmdResetTimer.Text = "Reset Timer";
            WriteDataFile();
        }
        /// <summary>
        /// Show undoes Hide from OneArmed_FormClosing, and setting Normal restores a minimized
        /// window; OneArmed_Resize then brings back the taskbar button.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
        private void openPaperHangerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// ExitFlag must be set before Close, or OneArmed_FormClosing would cancel the close and
        /// only hide the window.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitFlag = true;
            this.Close();
        }
        /// <summary>
        /// The dialog is given the list box itself. Afterwards, if the list holds any pictures, the
        /// first is selected and the commands are enabled. The file is saved even if nothing was
        /// added.
        /// </summary>
        private void tsLoadDirectory_Click(object sender, EventArgs e)
        {
            using (LoadDirectory ldDir = new LoadDirectory(checkedListBox1))
            {
                ldDir.StartPosition = FormStartPosition.CenterParent;
                ldDir.ShowDialog(this);
            }
            if (checkedListBox1.Items.Count > 0)
            {
                checkedListBox1.SelectedIndex = 0;
                ButtonsEnabled(true);
            }
            WriteDataFile();
        }
        /// <summary>
        /// Clears the list, the preview and the style choice after confirmation. CurrentWallpaper
        /// is kept, so it is still written as the first line of the file.
        /// </summary>
        private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure?", "Remove all Images", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel) return;
            checkedListBox1.Items.Clear();
            pbScreen.Image = null;
            this.cboDisplayStyle.SelectedIndex = -1;
            this.ButtonsEnabled(false);
            WriteDataFile();
        }
        private void changeNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeNow();
        }
        private void tsChangeNow_Click(object sender, EventArgs e)
        {
            ChangeNow();
        }
        private void tsExit_Click(object sender, EventArgs e)
        {
            ExitFlag = true;
            this.Close();
        }
        /// <summary>
        /// Duplicates are detected by comparing full paths and are rejected with a warning. The
        /// chosen style becomes the default for the next add, and a new picture is always added
        /// checked.
        /// </summary>
        private void tsAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "All Picture Files|" + PictureFiles +
                            "|All Images|*.*" +
                            "|Bitmap Files|*.bmp;*.dib" +
                            "|JPEG Files|*.jpg;*.jpeg;*.jpe;*.jfif" +
                            "|GIF Images|*.gif" +
                            "|TIFF Images|*.tif;*.tiff" +
                            "|PNG Images|*.png";
                ofd.Title = "Select Wallpaper";
                ofd.ValidateNames = true;
                ofd.CheckFileExists = true;
                ofd.Multiselect = false;
                if (ofd.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(ofd.FileName))
                {
                    foreach (Object o in checkedListBox1.Items)
                    {
                        if ((o as ImageHelper).FullPath == Path.GetFullPath(ofd.FileName))
                        {
                            MessageBox.Show(String.Format("File: {0} Already loaded.", Path.GetFullPath(ofd.FileName))
                                , "Duplicate Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    defaultStyle = SelectDisplayStyle.Display(ofd.FileName, this.defaultStyle);
                    checkedListBox1.Items.Add(new ImageHelper(Path.GetFileName(ofd.FileName), Path.GetFullPath(ofd.FileName)
                                                , GetStyle(defaultStyle)), true);

                }

            }
            // Only when the new picture is the first in the list is it selected and are the
            // commands enabled; the file is saved even when the dialog was cancelled.
            if (checkedListBox1.Items.Count == 1)
            {
                checkedListBox1.SelectedIndex = 0;
                ButtonsEnabled(true);
            }
            WriteDataFile();
        }
        /// <summary>
        /// After removal the same index is selected, which now holds the next picture, unless the
        /// removed picture was last; then the one before it is selected. For 5 items, removing
        /// index 4 selects 3, and removing index 2 selects the former index 3, now at 2.
        /// </summary>
        private void tsRemove_Click(object sender, EventArgs e)
        {
            int indx = checkedListBox1.SelectedIndex;
            if (checkedListBox1.SelectedIndex == checkedListBox1.Items.Count - 1)
            {
                indx = checkedListBox1.SelectedIndex - 1;
                if (indx < 0) indx = 0;
            }
            checkedListBox1.Items.Remove(checkedListBox1.SelectedItem as ImageHelper);
            if (checkedListBox1.Items.Count == 0)
            {
                pbScreen.Image = null;
                ButtonsEnabled(false);
                WriteDataFile();
                return;
            }
            checkedListBox1.SelectedIndex = indx;
            WriteDataFile();
        }
        /// <summary>
        /// Opens the help page in the default browser through the shell.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/PaperHanger/Help/Index.html");
        }
        private void tsAbout_Click(object sender, EventArgs e)
        {
            using (AboutBox Aform = new AboutBox())
            {
                Aform.StartPosition = FormStartPosition.CenterParent;
                Aform.ShowDialog(this);
            }
        }
        /// <summary>
        /// Unchecking stops the timer at once. Checking only enables the fields; the timer starts
        /// again only through the timer button, ChangeNow or the constructor at the next launch.
        /// </summary>
        private void chkInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (chkInterval.Checked)
            {
                txtInterval.Enabled = true;
                cboInterval.Enabled = true;
                cmdResetTimer.Enabled = true;
            }
            else
            {
                Interval.Stop();
                txtInterval.Enabled = false;
                cboInterval.Enabled = false;
                cmdResetTimer.Text = "Start Timer";
                cmdResetTimer.Enabled = false;
            }
        }
        private void tsInfo_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedItem == null) return;
            string message = String.Format("Image Location: {0}", (checkedListBox1.SelectedItem as ImageHelper).FullPath);
            MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// The menu item has CheckOnClick set, so Checked already holds the new state when this
        /// handler runs.
        /// </summary>
        private void tsAutoStart_Click(object sender, EventArgs e)
        {
            if (tsAutoStart.Checked)
            {
                AutoStart.SetAutoStart(keyName, EXELocation + " /minimized");
            }
            else
            {
                AutoStart.UnSetAutoStart(keyName);
            }
        }
        private void paperHangerWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/PaperHanger/Index.html");
        }
        private void makeADonationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/PaperHanger/Donate.html");
        }
        /// <summary>
        /// Shows the selected picture in the preview. Setting the combo box raises
        /// cboDisplayStyle_SelectedIndexChanged, which writes the same style back and redraws.
        /// </summary>
        private void checkedListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (checkedListBox1.SelectedItem == null) return;
            // Stored so cboDisplayStyle_SelectedIndexChanged can redraw the same file without
            // looking it up again.
            ImageFilePath = (checkedListBox1.SelectedItem as ImageHelper).FullPath;
            if (File.Exists(ImageFilePath))
            {
                // Wallpaper.Style is cast to Thumbnail.Style by its underlying value, so both
                // enums must number their members the same way.
                Thumbnail.Display(pbScreen, Image.FromFile(ImageFilePath)
                          , (Thumbnail.Style)(checkedListBox1.SelectedItem as ImageHelper).Style);
                cboDisplayStyle.SelectedItem = (checkedListBox1.SelectedItem as ImageHelper).Style.ToString();
            }
        }
        /// <summary>
        /// Stores the chosen style on the selected picture and redraws the preview. The data file
        /// is not written here; the new style is saved by the next WriteDataFile call.
        /// </summary>
        private void cboDisplayStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedItem == null) return;
            (checkedListBox1.SelectedItem as ImageHelper).Style = GetStyle(this.cboDisplayStyle.SelectedItem.ToString());
            if (File.Exists(ImageFilePath))
            {
                Thumbnail.Display(pbScreen, Image.FromFile(ImageFilePath)
                    , (Thumbnail.Style)(checkedListBox1.SelectedItem as ImageHelper).Style);
            }
        }
        /// <summary>
        /// Tick adapter for the Interval timer; it ignores its arguments.
        /// </summary>
        public void HangNewPaper(Object sender, EventArgs eArgs)
        {
            HangNewPaper();
        }
        /// <summary>
        /// Releases the components container created in InitializeComponent, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneArmed));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmdTest = new System.Windows.Forms.Button();
            this.cboDisplayStyle = new System.Windows.Forms.ComboBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openPaperHangerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cmdUp = new System.Windows.Forms.Button();
            this.cmdDown = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsLoadDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsChangeNow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAutoStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAdd = new System.Windows.Forms.ToolStripButton();
            this.tsInfo = new System.Windows.Forms.ToolStripButton();
            this.tsRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paperHangerWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.makeADonationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.gbScreen = new System.Windows.Forms.GroupBox();
            this.pnlScreen = new System.Windows.Forms.Panel();
            this.pbScreen = new System.Windows.Forms.PictureBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cmdResetTimer = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkRandom = new System.Windows.Forms.CheckBox();
            this.chkInterval = new System.Windows.Forms.CheckBox();
            this.cboInterval = new System.Windows.Forms.ComboBox();
            this.chkAtStartUp = new System.Windows.Forms.CheckBox();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbScreen.SuspendLayout();
            this.pnlScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScreen)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new System.Drawing.Point(492, 201);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(81, 21);
            this.cmdTest.TabIndex = 4;
            this.cmdTest.Text = "&Test";
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cboDisplayStyle
            // 
            this.cboDisplayStyle.Location = new System.Drawing.Point(351, 201);
            this.cboDisplayStyle.Name = "cboDisplayStyle";
            this.cboDisplayStyle.Size = new System.Drawing.Size(135, 21);
            this.cboDisplayStyle.TabIndex = 3;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Paper Hanger";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openPaperHangerToolStripMenuItem,
            this.changeNowToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 76);
            // 
            // openPaperHangerToolStripMenuItem
            // 
            this.openPaperHangerToolStripMenuItem.Name = "openPaperHangerToolStripMenuItem";
            this.openPaperHangerToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.openPaperHangerToolStripMenuItem.Text = "Open Paper Hanger";
            this.openPaperHangerToolStripMenuItem.Click += new System.EventHandler(this.openPaperHangerToolStripMenuItem_Click);
            // 
            // changeNowToolStripMenuItem
            // 
            this.changeNowToolStripMenuItem.Name = "changeNowToolStripMenuItem";
            this.changeNowToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.changeNowToolStripMenuItem.Text = "Change Now";
            this.changeNowToolStripMenuItem.Click += new System.EventHandler(this.changeNowToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdUp.Image")));
            this.cmdUp.Location = new System.Drawing.Point(315, 82);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(30, 30);
            this.cmdUp.TabIndex = 1;
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.Up_Click);
            // 
            // cmdDown
            // 
            this.cmdDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdDown.Image")));
            this.cmdDown.Location = new System.Drawing.Point(315, 118);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(30, 30);
            this.cmdDown.TabIndex = 2;
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.Down_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.tsFile,
            this.toolStripSeparator2,
            this.tsAdd,
            this.tsInfo,
            this.tsRemove,
            this.toolStripSeparator5,
            this.tsHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(584, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip2";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsFile
            // 
            this.tsFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLoadDirectory,
            this.removeAllToolStripMenuItem,
            this.tsChangeNow,
            this.toolStripSeparator4,
            this.tsAutoStart,
            this.toolStripSeparator7,
            this.tsExit});
            this.tsFile.Image = ((System.Drawing.Image)(resources.GetObject("tsFile.Image")));
            this.tsFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFile.Name = "tsFile";
            this.tsFile.Size = new System.Drawing.Size(38, 22);
            this.tsFile.Text = "&File";
            // 
            // tsLoadDirectory
            // 
            this.tsLoadDirectory.Name = "tsLoadDirectory";
            this.tsLoadDirectory.Size = new System.Drawing.Size(289, 22);
            this.tsLoadDirectory.Text = "&Load Directory";
            this.tsLoadDirectory.Click += new System.EventHandler(this.tsLoadDirectory_Click);
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.removeAllToolStripMenuItem.Text = "&Remove All";
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // tsChangeNow
            // 
            this.tsChangeNow.Name = "tsChangeNow";
            this.tsChangeNow.Size = new System.Drawing.Size(289, 22);
            this.tsChangeNow.Text = "&Change Now";
            this.tsChangeNow.Click += new System.EventHandler(this.tsChangeNow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(286, 6);
            // 
            // tsAutoStart
            // 
            this.tsAutoStart.CheckOnClick = true;
            this.tsAutoStart.Name = "tsAutoStart";
            this.tsAutoStart.Size = new System.Drawing.Size(289, 22);
            this.tsAutoStart.Text = "Start Paper Hanger when Windows Starts";
            this.tsAutoStart.Click += new System.EventHandler(this.tsAutoStart_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(286, 6);
            // 
            // tsExit
            // 
            this.tsExit.Name = "tsExit";
            this.tsExit.Size = new System.Drawing.Size(289, 22);
            this.tsExit.Text = "&Exit";
            this.tsExit.Click += new System.EventHandler(this.tsExit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsAdd
            // 
            this.tsAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsAdd.Image")));
            this.tsAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAdd.Name = "tsAdd";
            this.tsAdd.Size = new System.Drawing.Size(49, 22);
            this.tsAdd.Text = "&Add";
            this.tsAdd.Click += new System.EventHandler(this.tsAdd_Click);
            // 
            // tsInfo
            // 
            this.tsInfo.Image = ((System.Drawing.Image)(resources.GetObject("tsInfo.Image")));
            this.tsInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(48, 22);
            this.tsInfo.Text = "&Info";
            this.tsInfo.Click += new System.EventHandler(this.tsInfo_Click);
            // 
            // tsRemove
            // 
            this.tsRemove.Image = ((System.Drawing.Image)(resources.GetObject("tsRemove.Image")));
            this.tsRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRemove.Name = "tsRemove";
            this.tsRemove.Size = new System.Drawing.Size(70, 22);
            this.tsRemove.Text = "&Remove";
            this.tsRemove.Click += new System.EventHandler(this.tsRemove_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsHelp
            // 
            this.tsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.paperHangerWebsiteToolStripMenuItem,
            this.toolStripSeparator3,
            this.makeADonationToolStripMenuItem,
            this.toolStripSeparator8,
            this.tsAbout});
            this.tsHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsHelp.Image")));
            this.tsHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsHelp.Name = "tsHelp";
            this.tsHelp.Size = new System.Drawing.Size(45, 22);
            this.tsHelp.Text = "&Help";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.helpToolStripMenuItem.Text = "Paper Hanger &Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // paperHangerWebsiteToolStripMenuItem
            // 
            this.paperHangerWebsiteToolStripMenuItem.Name = "paperHangerWebsiteToolStripMenuItem";
            this.paperHangerWebsiteToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.paperHangerWebsiteToolStripMenuItem.Text = "Paper Hanger &Website";
            this.paperHangerWebsiteToolStripMenuItem.Click += new System.EventHandler(this.paperHangerWebsiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(190, 6);
            // 
            // makeADonationToolStripMenuItem
            // 
            this.makeADonationToolStripMenuItem.Name = "makeADonationToolStripMenuItem";
            this.makeADonationToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.makeADonationToolStripMenuItem.Text = "&Make a Donation";
            this.makeADonationToolStripMenuItem.Click += new System.EventHandler(this.makeADonationToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(190, 6);
            // 
            // tsAbout
            // 
            this.tsAbout.Name = "tsAbout";
            this.tsAbout.Size = new System.Drawing.Size(193, 22);
            this.tsAbout.Text = "&About Paper Hanger";
            this.tsAbout.Click += new System.EventHandler(this.tsAbout_Click);
            // 
            // gbScreen
            // 
            this.gbScreen.Controls.Add(this.pnlScreen);
            this.gbScreen.Location = new System.Drawing.Point(351, 28);
            this.gbScreen.Name = "gbScreen";
            this.gbScreen.Size = new System.Drawing.Size(222, 165);
            this.gbScreen.TabIndex = 39;
            this.gbScreen.TabStop = false;
            this.gbScreen.Text = "Screen Size:";
            // 
            // pnlScreen
            // 
            this.pnlScreen.BackColor = System.Drawing.Color.Black;
            this.pnlScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScreen.Controls.Add(this.pbScreen);
            this.pnlScreen.Location = new System.Drawing.Point(6, 16);
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.Size = new System.Drawing.Size(210, 143);
            this.pnlScreen.TabIndex = 31;
            // 
            // pbScreen
            // 
            this.pbScreen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbScreen.Location = new System.Drawing.Point(3, 3);
            this.pbScreen.Name = "pbScreen";
            this.pbScreen.Size = new System.Drawing.Size(202, 135);
            this.pbScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbScreen.TabIndex = 24;
            this.pbScreen.TabStop = false;
            // 
            // cmdResetTimer
            // 
            this.cmdResetTimer.Location = new System.Drawing.Point(171, 39);
            this.cmdResetTimer.Name = "cmdResetTimer";
            this.cmdResetTimer.Size = new System.Drawing.Size(81, 21);
            this.cmdResetTimer.TabIndex = 4;
            this.cmdResetTimer.Text = "Reset Timer";
            this.cmdResetTimer.UseVisualStyleBackColor = true;
            this.cmdResetTimer.Click += new System.EventHandler(this.cmdResetTimer_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkRandom);
            this.groupBox1.Controls.Add(this.chkInterval);
            this.groupBox1.Controls.Add(this.cboInterval);
            this.groupBox1.Controls.Add(this.chkAtStartUp);
            this.groupBox1.Controls.Add(this.txtInterval);
            this.groupBox1.Controls.Add(this.cmdResetTimer);
            this.groupBox1.Location = new System.Drawing.Point(315, 239);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(258, 93);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Change Wallpaper Options:";
            // 
            // chkRandom
            // 
            this.chkRandom.AutoSize = true;
            this.chkRandom.Location = new System.Drawing.Point(6, 66);
            this.chkRandom.Name = "chkRandom";
            this.chkRandom.Size = new System.Drawing.Size(143, 17);
            this.chkRandom.TabIndex = 5;
            this.chkRandom.Text = "Display in Random Order";
            this.chkRandom.UseVisualStyleBackColor = true;
            // 
            // chkInterval
            // 
            this.chkInterval.AutoSize = true;
            this.chkInterval.Location = new System.Drawing.Point(6, 42);
            this.chkInterval.Name = "chkInterval";
            this.chkInterval.Size = new System.Drawing.Size(53, 17);
            this.chkInterval.TabIndex = 1;
            this.chkInterval.Text = "Every";
            this.chkInterval.UseVisualStyleBackColor = true;
            this.chkInterval.CheckedChanged += new System.EventHandler(this.chkInterval_CheckedChanged);
            // 
            // cboInterval
            // 
            this.cboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInterval.FormattingEnabled = true;
            this.cboInterval.Items.AddRange(new object[] {
            "Minute(s)",
            "Hour(s)",
            "Day(s)"});
            this.cboInterval.Location = new System.Drawing.Point(96, 40);
            this.cboInterval.Name = "cboInterval";
            this.cboInterval.Size = new System.Drawing.Size(69, 21);
            this.cboInterval.TabIndex = 3;
            // 
            // chkAtStartUp
            // 
            this.chkAtStartUp.AutoSize = true;
            this.chkAtStartUp.Location = new System.Drawing.Point(6, 19);
            this.chkAtStartUp.Name = "chkAtStartUp";
            this.chkAtStartUp.Size = new System.Drawing.Size(78, 17);
            this.chkAtStartUp.TabIndex = 0;
            this.chkAtStartUp.Text = "At Start Up";
            this.chkAtStartUp.UseVisualStyleBackColor = true;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(65, 40);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(25, 20);
            this.txtInterval.TabIndex = 2;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 28);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(297, 304);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // OneArmed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 343);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdUp);
            this.Controls.Add(this.cmdDown);
            this.Controls.Add(this.gbScreen);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.cboDisplayStyle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OneArmed";
            this.Text = "Paper Hanger";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbScreen.ResumeLayout(false);
            this.pnlScreen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbScreen)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// When the window is restored to Normal its taskbar button returns; the button is hidden
        /// when the form starts minimized. Other states change nothing.
        /// </summary>
        private void OneArmed_Resize(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case FormWindowState.Normal:
                    this.ShowInTaskbar = true;
                    break;
                case FormWindowState.Minimized:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Closing the window only hides it to the tray and cancels the close. The Exit commands,
        /// which set ExitFlag, and the end of the Windows session let the form close and save the
        /// settings.
        /// </summary>
        private void OneArmed_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (ExitFlag == true || e.CloseReason == CloseReason.WindowsShutDown)
            {
                WriteDataFile();
            }
            else
            {
                // Hiding and cancelling keeps the process, the notification icon and the timer
                // running.
                this.Hide();
                e.Cancel = true;
            }
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button cmdTest;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.ComboBox cboDisplayStyle;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openPaperHangerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeNowToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton tsFile;
        private System.Windows.Forms.ToolStripMenuItem tsLoadDirectory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsExit;
        private System.Windows.Forms.ToolStripMenuItem tsChangeNow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsAdd;
        private System.Windows.Forms.ToolStripButton tsRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.GroupBox gbScreen;
        private System.Windows.Forms.Panel pnlScreen;
        private System.Windows.Forms.PictureBox pbScreen;
        private System.Windows.Forms.ToolStripDropDownButton tsHelp;
        private System.Windows.Forms.ToolStripMenuItem tsAbout;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private HelpProvider helpProvider1;
        private Button cmdResetTimer;
        private ToolStripMenuItem removeAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsAutoStart;
        private ToolStripSeparator toolStripSeparator7;
        private GroupBox groupBox1;
        private CheckBox chkRandom;
        private CheckBox chkInterval;
        private ComboBox cboInterval;
        private CheckBox chkAtStartUp;
        private TextBox txtInterval;
        private ToolStripButton tsInfo;
        private ToolStripMenuItem paperHangerWebsiteToolStripMenuItem;
        private ToolStripMenuItem makeADonationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Rotation timer, created in the constructor; its period comes from CalcInterval, and each
        /// tick calls HangNewPaper.
        /// </summary>
        private Timer Interval;
    }
}
