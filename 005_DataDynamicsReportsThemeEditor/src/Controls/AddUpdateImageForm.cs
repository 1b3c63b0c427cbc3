/*
 * Builds a modal dialog in code that names an image and can load a new file for it. OnBrowse keeps
 * the chosen file's bytes and MIME type in fields, and OnOK checks them together with the name
 * before copying them into the edited image. The edited image therefore changes only when OK
 * succeeds; Cancel closes the form and leaves it untouched. The caller passes the theme's images
 * so the name can be checked against the others.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;

namespace DataDynamics.Reports.ThemeEditor.Controls
{
    /// <summary>
    /// Picks an image file and a name for it, and fills the edited image with them on OK. A name
    /// that another image of the theme has already is refused.
    /// </summary>
    internal sealed class AddUpdateImageForm : Form
    {
        private readonly DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image edited;
        private readonly DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image original;
        private readonly Images images;
        private readonly TextBox imageName = new TextBox();
        private readonly Label fileName = new Label();
        /// <summary>
        /// These stay null until a file is picked; OK then keeps the edited image's existing data
        /// and MIME type.
        /// </summary>
        private byte[] data;
        private string mimeType;

        /// <summary>
        /// The original is the image being updated, or null when one is added.
        /// </summary>
        public AddUpdateImageForm(DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image edited,
            DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image original, Images images)
        {
            this.edited = edited;
            this.original = original;
            this.images = images;

            Label nameLabel = new Label();
            nameLabel.Text = "&Name:";
            nameLabel.SetBounds(12, 15, 60, 20);
            imageName.Text = edited.Name;
            imageName.SetBounds(80, 12, 260, 20);
            Button browse = new Button();
            browse.Text = "&File...";
            browse.SetBounds(12, 44, 60, 24);
            browse.Click += OnBrowse;
            fileName.SetBounds(80, 48, 260, 20);
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(184, 84, 75, 24);
            ok.Click += OnOK;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(265, 84, 75, 24);

            Text = original == null ? "Add Image" : "Update Image";
            ClientSize = new Size(352, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            // Enter runs OnOK, while Escape or Cancel close the dialog through Cancel's
            // DialogResult without running OnOK.
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { nameLabel, imageName, browse, fileName, ok, cancel });
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                data = File.ReadAllBytes(dialog.FileName);
                string extension = Path.GetExtension(dialog.FileName).TrimStart('.').ToLowerInvariant();
                // The extension gives the MIME subtype, with jpg mapped to jpeg: "Logo.JPG" gives
                // "image/jpeg" and "map.png" gives "image/png".
                mimeType = "image/" + (extension == "jpg" ? "jpeg" : extension);
                fileName.Text = Path.GetFileName(dialog.FileName);
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, so " Logo " is checked and stored as "Logo".
            string name = imageName.Text.Trim();
            string problem = null;
            if (name.Length == 0)
                problem = "Enter a name for the image.";
            else if (data == null && edited.ImageData == null)
                problem = "Choose the image file.";
            // Names clash case-insensitively, so "logo" clashes with "Logo". The original and the
            // edited image are skipped, so keeping the current name passes. A clash found here
            // replaces any earlier problem, and only one message is shown.
            foreach (DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image in images)
            {
                if (image != original && image != edited && string.Compare(image.Name, name, true) == 0)
                    problem = string.Format("An image named '{0}' exists already.", image.Name);
            }
            if (problem != null)
            {
                MessageBox.Show(this, problem, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            edited.Name = name;
            if (data != null)
            {
                edited.ImageData = data;
                edited.MIMEType = mimeType;
            }
            // Setting DialogResult closes the modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
