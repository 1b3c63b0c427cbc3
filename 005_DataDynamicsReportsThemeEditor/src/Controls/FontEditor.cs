using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;
using DataDynamics.Reports.ThemeEditor.Tools;
using DataDynamics.Reports.ThemeEditor.Properties;
using Font = DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Font;

namespace DataDynamics.Reports.ThemeEditor.Controls
{
    /// <summary>
    /// This control is used inside ThemePageUserControl to edit the Font properties.
    /// </summary>
    internal sealed class FontEditor : UserControl
    {
        #region Public Methods

        /// <summary>
        /// Setting the title also puts it into the preview label, so the preview shows the title
        /// text in the edited font. For example, "Heading" becomes the label "Heading:".
        /// </summary>
        public string FontTitle
        {
            get
            {
                return _fontTitle;
            }
            set
            {
                _fontTitle = value;
                lblFontTitle.Text = string.Format("{0}:", _fontTitle);
                txtFontPreview.Text = _fontTitle;
            }
        }

        /// <summary>
        /// Gets and sets font. 
        /// </summary>
        /// <value>The edited font.</value>
        [Browsable(false)]
        internal Font EditedFont
        {
            get { return _font; }
            // This keeps the given object rather than a copy. Empty fields are filled with
            // defaults on the caller's object itself.
            set
            {
                _font = value;
                if (string.IsNullOrEmpty(_font.Family))
                    _font.Family = DefaultFontFamily;
                if (string.IsNullOrEmpty(_font.Style))
                    _font.Style = "Normal";
                if (_font.Size.IsUndefined)
                    _font.Size = DefaultFontSize;
                if (string.IsNullOrEmpty(_font.Weight))
                    _font.Weight = DefaultFontWeight;
                // Changing the list selections raises the selection handlers. They write the
                // selected values back into this font and may set the dirty flag.
                UpdateLists();
            }
        }
        #endregion Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public FontEditor()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the list boxes are created there.
            InitializeLists();
        }

        #region Private Methods

        /// <summary>
        /// Initializes the values in the lists. 
        /// </summary>
        private void InitializeLists()
        {
            // add font families to the font family list
            foreach (FontFamily family in FontFamily.Families)
            {
                // Only families with a Regular face are listed. The sample text and the preview
                // build fonts in that style, and the System.Drawing.Font constructor throws for a
                // style the family lacks.
                if (family.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                    this.listFontFamilies.Items.Add(new FontFamilyWrapper(family));
            }

            // add font sizes to the font sizes list
            for (int size = 2; size < 38; size += 2)
                this.listFontSizes.Items.Add(new Length(size + "pt"));

            // add font styles to the font styles list
            this.listFontStyles.Items.Add(System.Drawing.FontStyle.Regular);
            // These four entries cover every value ResolveFontStyle can return, so
            // UpdateStylesList always finds a match.
            this.listFontStyles.Items.Add(System.Drawing.FontStyle.Bold);
            this.listFontStyles.Items.Add(System.Drawing.FontStyle.Italic);
            this.listFontStyles.Items.Add(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
        }

        /// <summary>
        /// Ensures that there are selected items in each of the list controls.
        /// </summary>
        private void UpdateLists()
        {
            UpdateFamiliesList();
            UpdateSizesList();
            UpdateStylesList();
        }

        /// <summary>
        /// Updates the font style list. 
        /// </summary>
        private void UpdateStylesList()
        {
            // makes sure that there is a selected item in the font style list by seeking 
            // out the current edited font style.
            System.Drawing.FontStyle resolvedFontStyle = ResolveFontStyle(this.EditedFont);
            // This fallback is never the result. The resolved style is always one of the four
            // listed entries.
            System.Drawing.FontStyle itemToSelect = System.Drawing.FontStyle.Regular;
            foreach (System.Drawing.FontStyle fontstyle in this.listFontStyles.Items)
            {
                if (fontstyle == resolvedFontStyle)
                    itemToSelect = fontstyle;
            }
            this.listFontStyles.SelectedItem = itemToSelect;
        }

        /// <summary>
        /// Updates the font sizes list.
        /// </summary>
        private void UpdateSizesList()
        {
            // make sure that the list of sizes has an item selected that matches 
            // the edited font size
            Length sizeToSelect = null; // nothing selected
            // The list holds only even sizes from 2pt to 36pt. A size such as 11pt or 40pt matches
            // nothing, and the current selection is left as it was.
            Length selectedSize = EditedFont.Size;
            if (selectedSize.IsValid)
            {
                foreach (Length size in this.listFontSizes.Items)
                {
                    // Sizes are compared in points, so a size stored in another unit still selects
                    // the equal entry.
                    if (size.ToPoints() == selectedSize.ToPoints())
                        sizeToSelect = size;
                }
            }

            if (sizeToSelect != null)
                this.listFontSizes.SelectedItem = sizeToSelect;
        }

        /// <summary>
        /// Updates the font families list.
        /// </summary>
        private void UpdateFamiliesList()
        {
            // make sure that the list contains an item that matches
            // the edited font family
            FontFamilyWrapper familyToSelect = null;
            foreach (FontFamilyWrapper fontFamily in this.listFontFamilies.Items)
            {
                // The match ignores case. If the family is not installed, nothing matches and the
                // previous selection stays.
                if (string.Compare(fontFamily.ToString(), this.EditedFont.Family, true) == 0)
                    familyToSelect = fontFamily;
            }
            if (familyToSelect != null)
                this.listFontFamilies.SelectedItem = familyToSelect;
        }

        /// <summary>
        /// Resolves the font derived from the style and weight attributes.
        /// </summary>
        /// <param name="font">Font</param>
        /// <returns></returns>
        private static System.Drawing.FontStyle ResolveFontStyle(Font font)
        {
            // resolve the font style corresponding to RPL style and weight properties.
            System.Drawing.FontStyle resolvedFontStyle = System.Drawing.FontStyle.Regular;

            // resolve the Italic style
            string style = font.Style;
            // A style equal to ItalicFontStyle, ignoring case, reads as italic.
            // OnFontStyleChanged writes that same constant, so the choice reads back the same.
            if (string.Compare(style, ItalicFontStyle, /*ignoreCase:*/true) == 0)
                resolvedFontStyle = System.Drawing.FontStyle.Italic;

            // resolve the Bold style
            FontWeight weight = FontWeight.Normal;
            string fontWeight = font.Weight;
            if (!string.IsNullOrEmpty(fontWeight))
            {
                try
                {
                    // Enum.Parse also accepts digits. "7" parses to Bold, while "700" gives a
                    // value with no name that matches no case below, so it stays non-bold.
                    weight = (FontWeight)Enum.Parse(typeof(FontWeight), fontWeight, true);
                }
                catch (ArgumentException)
                {
                    // An unknown weight name is treated as Normal rather than failing.
                    weight = FontWeight.Normal;
                }
            }

            switch (weight)
            {
                // SemiBold and heavier, plus Bolder, render as bold. Medium and lighter do not.
                case FontWeight.SemiBold:
                case FontWeight.Bold:
                case FontWeight.ExtraBold:
                case FontWeight.Heavy:
                case FontWeight.Bolder:
                    resolvedFontStyle |= System.Drawing.FontStyle.Bold;
                    break;
            }

            return resolvedFontStyle;
        }

        /// <summary>
        /// Draws the font names in the font family listbox. Each item shows
        /// a sample "ab" in the font followed by the font name.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnDrawFontFamily(object sender, DrawItemEventArgs e)
        {
            ListBox listbox = sender as ListBox;
            // This is true when the item is selected. Selected items get the highlight fill and
            // text colour.
            bool hasFocus = (e.State & DrawItemState.Selected) != 0;
            if (hasFocus)
            {
                // fill it differently
                Rectangle rect = e.Bounds;
                using (Brush brush = new SolidBrush(SystemColors.Highlight))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
            else
            {
                e.DrawBackground();
            }

            // DrawItem can be raised with an index outside the items, for example -1 when the list
            // is empty. In that case only the background and focus rectangle are drawn.
            if (e.Index >= 0 && e.Index < listbox.Items.Count)
            {
                FontFamilyWrapper wrapper = listbox.Items[e.Index] as FontFamilyWrapper;
                if (wrapper != null)
                {
                    string name = wrapper.ToString();

                    Color color = hasFocus ? SystemColors.HighlightText : SystemColors.ControlText;
                    using (Brush abBrush = new SolidBrush(color))
                    {
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                        // The first ABTextWidth pixels hold the "ab" sample drawn in the family
                        // itself. The name follows in the list's own font.
                        RectangleF abBounds = new RectangleF(e.Bounds.X, e.Bounds.Y, ABTextWidth, e.Bounds.Height);
                        DrawSampleText(name, e, "ab", abBrush, abBounds);                            
                    }

                    Brush nameBrush = new SolidBrush(color);
                    try
                    {
                        RectangleF nameBounds = new RectangleF(ABTextWidth, e.Bounds.Y, e.Bounds.Width - ABTextWidth, e.Bounds.Height);
                        e.Graphics.DrawString(name, e.Font, nameBrush, nameBounds);
                    }
                    finally
                    {
                        if (nameBrush != null)
                            nameBrush.Dispose();
                    }
                }
            }

            // draw the focus rectangle
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws the sample text in the drop-down lists of font families.
        /// </summary>
        /// <param name="name">Font name</param>
        /// <param name="e">Draw item event args</param>
        /// <param name="sampleText">Sample text to draw</param>
        /// <param name="abBrush">Brush for sample text</param>
        /// <param name="abBounds">Sample text bounds</param>
        private void DrawSampleText(string name, DrawItemEventArgs e, string sampleText, Brush abBrush, RectangleF abBounds)
        {
            using (StringFormat abFormat = new StringFormat())
            {
                abFormat.LineAlignment = StringAlignment.Center;
                abFormat.Alignment = StringAlignment.Center;
                abFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                // The sample follows the control's right-to-left setting.
                if (this.RightToLeft == RightToLeft.Yes)
                    abFormat.FormatFlags |= System.Drawing.StringFormatFlags.DirectionRightToLeft;
                using (FontFamily family = new FontFamily(name))
                {
                    // A Regular font is created only when the family has a Regular face, since the
                    // constructor would otherwise throw.
                    if (family.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                    {
                        using (System.Drawing.Font abFont = new System.Drawing.Font(family, 10f))
                        {
                            e.Graphics.DrawString(sampleText, abFont, abBrush, abBounds, abFormat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the font preview label.
        /// </summary>
        private void UpdatePreview()
        {
            string fontName = EditedFont.Family;
            float fontSize = EditedFont.Size.ToPoints();
            System.Drawing.FontStyle fontStyle = ResolveFontStyle(this.EditedFont);
            // A new font is built on every change, from the family, the size in points and the
            // style resolved from Style and Weight. The previous one is disposed unless it is the
            // font inherited from this editor.
            System.Drawing.Font previousFont = this.txtFontPreview.Font;
            this.txtFontPreview.Font = new System.Drawing.Font(fontName, fontSize, fontStyle);
            if (previousFont != this.Font)
                previousFont.Dispose();
        }

        /// <summary>
        /// Updates the font family when the user changes the font family selection. Also updates
        /// the preview label.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnFontFamilyChanged(object sender, EventArgs e)
        {
            string fontName = this.listFontFamilies.SelectedItem.ToString();
            // The dirty flag is set only when the name really differs, ignoring case. The name is
            // still written, so its casing follows the list entry.
            if (string.Compare(this.EditedFont.Family, fontName, true) != 0)
                this._isDirty = true;

            this.EditedFont.Family = fontName;
            this.txtFontName.Text = this.EditedFont.Family;

            UpdatePreview();
        }

        /// <summary>
        /// Updates the font style when the user changes the font style selection. Also updates
        /// the preview label.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnFontStyleChanged(object sender, EventArgs e)
        {
            System.Drawing.FontStyle resolvedStyle = (System.Drawing.FontStyle)this.listFontStyles.SelectedItem;
            string fontStyle = string.Empty;
            string fontWeight = string.Empty;
            // Each list entry maps to a Style and Weight pair that ResolveFontStyle maps back to
            // the same entry. For example, Bold | Italic becomes Style ItalicFontStyle with
            // Weight "Bold".
            switch (resolvedStyle)
            {
                case System.Drawing.FontStyle.Regular:
                    fontStyle = "Normal";
                    fontWeight = "Normal";
                    break;
                case System.Drawing.FontStyle.Italic:
                    fontStyle = ItalicFontStyle;
                    fontWeight = "Normal";
                    break;
                case System.Drawing.FontStyle.Bold:
                    fontStyle = "Normal";
                    fontWeight = "Bold";
                    break;
                case System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic:
                    fontStyle = ItalicFontStyle;
                    fontWeight = "Bold";
                    break;
            }
            // The flag is set only if either field differs, ignoring case.
            if (string.Compare(this.EditedFont.Style, fontStyle, true) != 0 ||
                string.Compare(this.EditedFont.Weight, fontWeight, true) != 0)
            {
                this._isDirty = true;
            }

            this.EditedFont.Style = fontStyle;
            this.EditedFont.Weight = fontWeight;
            // For the combined entry, the flags enum prints "Bold, Italic".
            this.txtFontStyle.Text = resolvedStyle.ToString();

            UpdatePreview();
        }

        /// <summary>
        /// Updates the font size when the user changes the font size selection. Also updates
        /// the preview label.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnFontSizeChanged(object sender, EventArgs e)
        {
            // With no selection, the size becomes Length.Empty.
            Length newSize = this.listFontSizes.SelectedItem != null ? (Length)this.listFontSizes.SelectedItem : Length.Empty;
            if (newSize != this.EditedFont.Size)            
                this._isDirty = true;

            this.EditedFont.Size = newSize;
            this.txtFontSize.Text = EditedFont.Size.ToString();

            UpdatePreview();
        }

        /// <summary>
        /// Validates the font size entered by the user when the user tabs
        /// away from the textbox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void OnFontSizeValidating(object sender, CancelEventArgs e)
        {
            string fontSizeText = this.txtFontSize.Text.Trim();

            // Bare numbers are taken as points, so "12" becomes "12pt".
            if (!fontSizeText.EndsWith("pt"))
                fontSizeText += "pt";

            Length size = null;
            try
            {
                size = new Length(fontSizeText);
            }
            catch (ArgumentException)
            {
                // Each of these parse failures is handled the same way. Cancel keeps focus in the
                // text box and the error icon is shown.
                e.Cancel = true;
                this.errorProvider.SetError(this.txtFontSize, Resources.InvalidFontSize);
                return;
            }
            catch (OverflowException)
            {
                e.Cancel = true;
                this.errorProvider.SetError(this.txtFontSize, Resources.InvalidFontSize);
                return;
            }
            catch (FormatException)
            {
                e.Cancel = true;
                this.errorProvider.SetError(this.txtFontSize, Resources.InvalidFontSize);
                return;
            }

            // Only sizes from 1pt to 200pt inclusive are accepted. For example, "0.5" and "250"
            // are rejected, but "150" passes even though the list stops at 36pt.
            if (size.IsValid && size.ToPoints() >= 1.0 && size.ToPoints() <= 200.0)
            {
                e.Cancel = false;
                this.errorProvider.SetError(this.txtFontSize, string.Empty);
                // The box shows the normalized text, including the appended "pt".
                this.txtFontSize.Text = fontSizeText;
                this.EditedFont.Size = size.ToString();

                // The list is reselected so that an accepted even size such as 24pt highlights its
                // entry.
                UpdateSizesList();
                UpdatePreview();
                // A valid entry always marks the editor dirty, even when the size is unchanged.
                this._isDirty = true;
            }
            else
            {
                e.Cancel = true;
                this.errorProvider.SetError(this.txtFontSize, Resources.InvalidFontSize);
            }
        }

        #endregion Private Methods

        #region Private types

        /// <summary>
        /// Wrapper for the System.Drawing.FontFamily that shows the
        /// name of the family in the overridden ToString().
        /// </summary>
        private sealed class FontFamilyWrapper
        {
            public FontFamilyWrapper(FontFamily fontFamily)
            {
                this._fontFamily = fontFamily;
            }

            public FontFamily WrappedObject
            {
                get { return this._fontFamily; }
            }

            public override string ToString()
            {
                return this._fontFamily.Name;
            }

            private FontFamily _fontFamily;
        }

        /// <summary>
        /// Enumeration of font weights
        /// </summary>
        private enum FontWeight
        {
            /// <summary>
            /// Weight strings are parsed against these names, ignoring case.
            /// </summary>
            Lighter,
            Thin,
            ExtraLight,
            Light,
            Normal,
            Medium,
            SemiBold,
            Bold,
            ExtraBold,
            Heavy,
            Bolder,
        }

        #endregion Private types

        #region Private Data

        /// <summary>
        /// The font title.
        /// </summary>
        private string _fontTitle;
        /// <summary>
        /// This starts as a new font, so the getter is never null before the first assignment.
        /// </summary>
        private Font _font = new Font();

        /// <summary>
        /// Specifies whether there are any changes made using this editor. 
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Text width of 'ab' before the font family name.
        /// </summary>
        private const int ABTextWidth = 30;

        /// <summary>
        /// The default font family
        /// </summary>
        private const string DefaultFontFamily = "Arial";

        /// <summary>
        /// The font style that reads as italic
        /// </summary>
        private const string ItalicFontStyle = "Italic";

        /// <summary>
        /// The default font size
        /// </summary>
        private const string DefaultFontSize = "10pt";

        /// <summary>
        /// The default font weight
        /// </summary>
        private const string DefaultFontWeight = "Normal";

        #endregion Private Data

        /// <summary>
        /// If IsDirty is this returns true, otherwise false.
        /// </summary>
        public bool IsDirty
        {
            // This is true after any user change in this editor, until ResetIsDirtyState is
            // called.
            get { return _isDirty; }
        }

        /// <summary>
        /// Resets the IsDirty state.
        /// </summary>
        public void ResetIsDirtyState()
        {
            _isDirty = false;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listFontSizes;
        private System.Windows.Forms.TextBox txtFontSize;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.ListBox listFontStyles;
        private System.Windows.Forms.TextBox txtFontStyle;
        private System.Windows.Forms.Label lblFontStyle;
        private System.Windows.Forms.ListBox listFontFamilies;
        private System.Windows.Forms.TextBox txtFontName;
        private System.Windows.Forms.Label lblFontName;
        private System.Windows.Forms.Label lblFontTitle;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label txtFontPreview;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontEditor));
            this.listFontSizes = new System.Windows.Forms.ListBox();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.listFontStyles = new System.Windows.Forms.ListBox();
            this.txtFontStyle = new System.Windows.Forms.TextBox();
            this.lblFontStyle = new System.Windows.Forms.Label();
            this.listFontFamilies = new System.Windows.Forms.ListBox();
            this.txtFontName = new System.Windows.Forms.TextBox();
            this.lblFontName = new System.Windows.Forms.Label();
            this.lblFontTitle = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtFontPreview = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // listFontSizes
            // 
            this.listFontSizes.FormattingEnabled = true;
            resources.ApplyResources(this.listFontSizes, "listFontSizes");
            this.listFontSizes.Name = "listFontSizes";
            this.listFontSizes.SelectedValueChanged += new System.EventHandler(this.OnFontSizeChanged);
            // 
            // txtFontSize
            // 
            resources.ApplyResources(this.txtFontSize, "txtFontSize");
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.TabStop = false;
            this.txtFontSize.Validating += new System.ComponentModel.CancelEventHandler(this.OnFontSizeValidating);
            // 
            // lblFontSize
            // 
            resources.ApplyResources(this.lblFontSize, "lblFontSize");
            this.lblFontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFontSize.Name = "lblFontSize";
            // 
            // listFontStyles
            // 
            this.listFontStyles.FormattingEnabled = true;
            resources.ApplyResources(this.listFontStyles, "listFontStyles");
            this.listFontStyles.Name = "listFontStyles";
            this.listFontStyles.SelectedValueChanged += new System.EventHandler(this.OnFontStyleChanged);
            // 
            // txtFontStyle
            // 
            resources.ApplyResources(this.txtFontStyle, "txtFontStyle");
            this.txtFontStyle.Name = "txtFontStyle";
            this.txtFontStyle.ReadOnly = true;
            this.txtFontStyle.TabStop = false;
            // 
            // lblFontStyle
            // 
            resources.ApplyResources(this.lblFontStyle, "lblFontStyle");
            this.lblFontStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFontStyle.Name = "lblFontStyle";
            // 
            // listFontFamilies
            // 
            this.listFontFamilies.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listFontFamilies.FormattingEnabled = true;
            resources.ApplyResources(this.listFontFamilies, "listFontFamilies");
            this.listFontFamilies.Name = "listFontFamilies";
            this.listFontFamilies.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawFontFamily);
            this.listFontFamilies.SelectedIndexChanged += new System.EventHandler(this.OnFontFamilyChanged);
            // 
            // txtFontName
            // 
            resources.ApplyResources(this.txtFontName, "txtFontName");
            this.txtFontName.Name = "txtFontName";
            this.txtFontName.ReadOnly = true;
            this.txtFontName.TabStop = false;
            // 
            // lblFontName
            // 
            resources.ApplyResources(this.lblFontName, "lblFontName");
            this.lblFontName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFontName.Name = "lblFontName";
            // 
            // lblFontTitle
            // 
            resources.ApplyResources(this.lblFontTitle, "lblFontTitle");
            this.lblFontTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFontTitle.Name = "lblFontTitle";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // txtFontPreview
            // 
            this.txtFontPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFontPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.txtFontPreview, "txtFontPreview");
            this.txtFontPreview.Name = "txtFontPreview";
            // 
            // FontEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtFontPreview);
            this.Controls.Add(this.listFontSizes);
            this.Controls.Add(this.txtFontSize);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.listFontStyles);
            this.Controls.Add(this.txtFontStyle);
            this.Controls.Add(this.lblFontStyle);
            this.Controls.Add(this.listFontFamilies);
            this.Controls.Add(this.txtFontName);
            this.Controls.Add(this.lblFontName);
            this.Controls.Add(this.lblFontTitle);
            this.Name = "FontEditor";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
