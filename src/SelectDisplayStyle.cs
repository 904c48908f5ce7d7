/*
 * Display is the only way in. It creates the dialog, shows it modally and reads the combo's choice
 * before the dialog is disposed. The combo is filled from OneArmed.DisplayStyles. Each selection
 * change reloads the picture from its path and redraws pbPreview through Thumbnail.Display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PaperHanger
{
    /// <summary>
    /// Shows a picture that is being added and lets the user pick the style it is displayed in.
    /// </summary>
    public class SelectDisplayStyle : System.Windows.Forms.Form
    {
        /// <summary>
        /// The path is kept so that each style change can reload the picture from disk.
        /// </summary>
        private string ImageFilePath;

        /// <summary>
        /// The constructor is private, so callers must use Display, which creates and disposes the
        /// dialog.
        /// </summary>
        private SelectDisplayStyle(string fileName, string defaultStyle)
        {
            InitializeComponent();
            ImageFilePath = fileName;
            cboDisplayStyle.Items.AddRange(OneArmed.DisplayStyles());
            // Selecting the default raises cboDisplayStyle_SelectedIndexChanged, which draws the
            // preview.
            cboDisplayStyle.SelectedItem = defaultStyle;
        }
        /// <summary>
        /// Shows the dialog and returns the style name picked. Cancel, or no style picked, keeps
        /// defaultStyle.
        /// </summary>
        public static string Display(string fileName, string defaultStyle)
        {
            using (SelectDisplayStyle dlg = new SelectDisplayStyle(fileName, defaultStyle))
            {
                // The choice is read inside the using block, before disposal. An OK press while
                // defaultStyle matched no combo item also leaves SelectedItem null.
                if (dlg.ShowDialog() == DialogResult.OK && dlg.cboDisplayStyle.SelectedItem != null)
                {
                    return dlg.cboDisplayStyle.SelectedItem.ToString();
                }
            }
            return defaultStyle;
        }
        private void cboDisplayStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The style names are those of Thumbnail.Style.
            Thumbnail.Display(pbPreview, Image.FromFile(ImageFilePath)
                , (Thumbnail.Style)Enum.Parse(typeof(Thumbnail.Style), cboDisplayStyle.SelectedItem.ToString()));
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.cboDisplayStyle = new System.Windows.Forms.ComboBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.Color.Black;
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPreview.Controls.Add(this.pbPreview);
            this.pnlPreview.Location = new System.Drawing.Point(12, 12);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(210, 143);
            this.pnlPreview.TabIndex = 0;
            // 
            // pbPreview
            // 
            this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPreview.Location = new System.Drawing.Point(3, 3);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(202, 135);
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            // 
            // cboDisplayStyle
            // 
            this.cboDisplayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplayStyle.Location = new System.Drawing.Point(12, 163);
            this.cboDisplayStyle.Name = "cboDisplayStyle";
            this.cboDisplayStyle.Size = new System.Drawing.Size(210, 21);
            this.cboDisplayStyle.TabIndex = 1;
            this.cboDisplayStyle.SelectedIndexChanged += new System.EventHandler(this.cboDisplayStyle_SelectedIndexChanged);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(60, 192);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(147, 192);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // SelectDisplayStyle
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(234, 227);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.cboDisplayStyle);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDisplayStyle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Display Style";
            this.pnlPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.ComboBox cboDisplayStyle;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
