/*
 * Lays out one button per NamedColor, each painted in that colour, and rebuilds them whenever a
 * collection is assigned or a colour changes. Clicking a button opens a colour dialog, and
 * SetColor writes the choice into the NamedColor held in the button's Tag. IsDirty then stays true
 * until ResetIsDirtyState is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;

namespace DataDynamics.Reports.ThemeEditor.Controls
{
    /// <summary>
    /// Edits the theme's colours: a button per colour, showing it; clicking one picks a new colour.
    /// </summary>
    internal sealed class ColorsEditor : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        /// <summary>
        /// No buttons appear until Colors is assigned; the constructor does not load this empty
        /// collection.
        /// </summary>
        private Colors colors = new Colors();
        private bool isDirty;

        public ColorsEditor()
        {
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            Controls.Add(panel);
        }

        /// <summary>
        /// Keeps the caller's collection and edits its colours in place.
        /// </summary>
        [Browsable(false)]
        internal Colors Colors
        {
            get { return colors; }
            set
            {
                colors = value;
                LoadButtons();
            }
        }

        public bool IsDirty
        {
            get { return isDirty; }
        }

        public void ResetIsDirtyState()
        {
            isDirty = false;
        }

        /// <summary>
        /// Stores the colour as #RRGGBB and marks the editor dirty.
        /// </summary>
        internal void SetColor(NamedColor color, Color value)
        {
            // Alpha is dropped: R 255, G 128, B 0 gives "#FF8000".
            color.Value = string.Format("#{0:X2}{1:X2}{2:X2}", value.R, value.G, value.B);
            isDirty = true;
            LoadButtons();
        }

        private void LoadButtons()
        {
            panel.Controls.Clear();
            foreach (NamedColor color in colors)
            {
                Button button = new Button();
                button.Size = new Size(120, 40);
                button.Text = color.Name;
                button.BackColor = ColorTranslator.FromHtml(color.Value);
                // Brightness below one half gets white text: navy #000080 has a brightness of
                // about 0.25, so its label is white.
                button.ForeColor = button.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
                button.Tag = color;
                button.Click += OnPickColor;
                panel.Controls.Add(button);
            }
        }

        private void OnPickColor(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens on the button's current colour.
                dialog.Color = button.BackColor;
                // Cancelling leaves the colour and the dirty flag as they were.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SetColor((NamedColor)button.Tag, dialog.Color);
            }
        }
    }
}
