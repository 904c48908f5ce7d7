/*
 * Lets the user pick a folder and a display style, then appends ImageHelper entries for that
 * folder's pictures to a CheckedListBox owned by the caller. Browse fills the path box from a
 * folder dialog. OK checks that the folder exists, filters its files by extension against
 * OneArmed.PictureFiles and parses the chosen style name into Wallpaper.Style. The style names
 * come from OneArmed.DisplayStyles, so they must parse as Wallpaper.Style names.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PaperHanger
{
    /// <summary>
    /// Adds the pictures of a folder, checked and in one style, straight to the list box it is
    /// given.
    /// </summary>
    public class LoadDirectory : System.Windows.Forms.Form
    {
        /// <summary>
        /// This holds the caller's own list, so OK adds entries straight into it and the dialog
        /// hands back only a DialogResult.
        /// </summary>
        private CheckedListBox ImageList;

        public LoadDirectory(CheckedListBox imageList)
        {
            InitializeComponent();
            ImageList = imageList;
            cboDisplayStyle.Items.AddRange(OneArmed.DisplayStyles());
            // "Center" must be one of the strings DisplayStyles returns, because OK reads
            // SelectedItem and parses it.
            cboDisplayStyle.SelectedItem = "Center";
        }
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The folder dialog opens at the typed path; Cancel leaves the text as it was.
                fbd.SelectedPath = txtDirectory.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK) txtDirectory.Text = fbd.SelectedPath;
            }
        }
        /// <summary>
        /// Adds, in name order, each file of the folder whose extension the Add dialog's "All
        /// Picture Files" filter takes. A full path already listed is skipped. A missing folder
        /// adds nothing and keeps the dialog open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtDirectory.Text))
            {
                MessageBox.Show(String.Format("Directory: {0} not found.", txtDirectory.Text)
                    , "Load Directory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string[] pictureFiles = OneArmed.PictureFiles.Split(';');
            Wallpaper.Style style = (Wallpaper.Style)Enum.Parse(typeof(Wallpaper.Style), cboDisplayStyle.SelectedItem.ToString());
            string[] filePaths = Directory.GetFiles(txtDirectory.Text);
            // The paths are sorted with the default string comparer, and every file has the same
            // folder prefix, so the order is the order of the file names.
            Array.Sort(filePaths);
            foreach (string fileName in filePaths)
            {
                // The lowercased extension with "*" in front must equal a whole entry, so a.JPG
                // gives "*.jpg". A file with no extension gives "*" and is skipped unless that
                // entry is listed.
                if (Array.IndexOf(pictureFiles, "*" + Path.GetExtension(fileName).ToLower()) < 0) continue;
                // Duplicates are matched by exact string equality of full paths, both against
                // earlier items and against files added earlier in this loop.
                if (IsListed(Path.GetFullPath(fileName))) continue;
                // The list shows the bare file name, while FullPath is what the duplicate check
                // compares; true adds the item checked.
                ImageList.Items.Add(new ImageHelper(Path.GetFileName(fileName), Path.GetFullPath(fileName), style), true);
            }
            // cmdOK has no DialogResult of its own, so this assignment is what closes the form.
            this.DialogResult = DialogResult.OK;
        }
        private bool IsListed(string fullPath)
        {
            foreach (Object o in ImageList.Items)
            {
                // The list must hold only ImageHelper items, since the result of the as-cast is
                // dereferenced.
                if ((o as ImageHelper).FullPath == fullPath) return true;
            }
            return false;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDirectory = new System.Windows.Forms.Label();
            this.txtDirectory = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.lblDisplayStyle = new System.Windows.Forms.Label();
            this.cboDisplayStyle = new System.Windows.Forms.ComboBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDirectory
            // 
            this.lblDirectory.AutoSize = true;
            this.lblDirectory.Location = new System.Drawing.Point(12, 15);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(52, 13);
            this.lblDirectory.TabIndex = 0;
            this.lblDirectory.Text = "Directory:";
            // 
            // txtDirectory
            // 
            this.txtDirectory.Location = new System.Drawing.Point(84, 12);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.Size = new System.Drawing.Size(225, 20);
            this.txtDirectory.TabIndex = 1;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(315, 11);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(75, 22);
            this.cmdBrowse.TabIndex = 2;
            this.cmdBrowse.Text = "&Browse...";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // lblDisplayStyle
            // 
            this.lblDisplayStyle.AutoSize = true;
            this.lblDisplayStyle.Location = new System.Drawing.Point(12, 45);
            this.lblDisplayStyle.Name = "lblDisplayStyle";
            this.lblDisplayStyle.Size = new System.Drawing.Size(70, 13);
            this.lblDisplayStyle.TabIndex = 3;
            this.lblDisplayStyle.Text = "Display Style:";
            // 
            // cboDisplayStyle
            // 
            this.cboDisplayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplayStyle.Location = new System.Drawing.Point(84, 42);
            this.cboDisplayStyle.Name = "cboDisplayStyle";
            this.cboDisplayStyle.Size = new System.Drawing.Size(135, 21);
            this.cboDisplayStyle.TabIndex = 4;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(234, 75);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(315, 75);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // LoadDirectory
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(402, 110);
            this.Controls.Add(this.lblDirectory);
            this.Controls.Add(this.txtDirectory);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.lblDisplayStyle);
            this.Controls.Add(this.cboDisplayStyle);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadDirectory";
            this.ShowInTaskbar = false;
            this.Text = "Load Directory";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblDirectory;
        private System.Windows.Forms.TextBox txtDirectory;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.Label lblDisplayStyle;
        private System.Windows.Forms.ComboBox cboDisplayStyle;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
