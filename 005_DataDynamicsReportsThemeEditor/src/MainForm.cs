/*
 * Runs the main window of a theme editor. The window holds one current theme and the path it was
 * last read from or written to. It assigns the theme's major and minor fonts, images and colors to
 * four editor controls. Files are read through XmlThemeReader and written through XmlThemeWriter,
 * and every successful open, save or new theme clears the editors' IsDirty flags. Closing the
 * window or starting a new theme asks about unsaved changes while any editor is dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;

using DataDynamics.Reports.ThemeEditor.Controls;
using DataDynamics.Reports.ThemeEditor.Properties;
using DataDynamics.Reports.ThemeEditor.Tools;

namespace DataDynamics.Reports.ThemeEditor
{
	internal class MainForm : Form
	{
		private IContainer components;
		private MenuStrip mainMenu;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem exitToolStripMenuItem;
		private TabControl themeEditor;
		private TabPage tabPageColors;
		private TabPage tabPageFonts;
		private TabPage tabPageImages;
		private FontEditor minorFontEditor;
		private FontEditor majorFontEditor;
		private ImagesEditor imagesEditor;
		private ColorsEditor colorsEditor;

		/// <summary>
		/// Starts from the default theme, so the editors have content before any file is opened.
		/// </summary>
		private Theme _currentTheme = Utils.GetDefaultTheme(true);
        /// <summary>
        /// An empty path means the theme has no file yet, which makes SaveTheme fall back to the
        /// Save As dialog.
        /// </summary>
        private string _currentThemeUri = string.Empty;

		public MainForm(string[] args)
		{
			InitializeComponent();

            // Only the first argument is used. A path that does not exist is skipped silently, and
            // the default theme stays.
            if (args != null && args.Length > 0)
            {
                FileInfo themeFile = new FileInfo(args[0]);

                if (themeFile.Exists)
                {
                    OpenTheme(args[0]);
                }
            }

			// Covers the case where no file was opened. After a successful OpenTheme it assigns
			// the same values a second time.
			InitializeEditors();
		}

		#region helpers

		/// <summary>
		/// Must run whenever _currentTheme is replaced, or the editors keep showing parts of the
		/// previous theme.
		/// </summary>
		private void InitializeEditors()
		{
			majorFontEditor.EditedFont = _currentTheme.Fonts.MajorFont;
			minorFontEditor.EditedFont = _currentTheme.Fonts.MinorFont;
			imagesEditor.Images = _currentTheme.Images;
			colorsEditor.Colors = _currentTheme.Colors;
		}

		/// <summary>
		/// Theme and path are assigned only after the read succeeds. On InvalidOperationException
		/// the previous theme, path and dirty state all stay as they were. Other exceptions
		/// propagate to the caller.
		/// </summary>
		private void OpenTheme(string fileName)
		{
			try
			{
				_currentTheme = DataDynamics.Reports.ThemeEditor.ThemeReader.XmlThemeReader.ReadTheme(new FileInfo(fileName));
			    _currentThemeUri = fileName;
				InitializeEditors();
				// Runs after the editors receive the new values, so the freshly loaded theme
				// counts as unchanged.
				ResetEditorsIsDirtyState();
			}
			catch (InvalidOperationException)
			{
				MessageBox.Show(Resources.InvalidThemeMessage, Resources.InvalidThemeCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion helpers

		#region events

		private void OnThemeOpened(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = Resources.OpenThemeFilter;
			// The dialog refuses names of missing files, so OpenTheme is only given existing
			// paths.
			openFileDialog.CheckFileExists = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				OpenTheme(openFileDialog.FileName);
			}
		}

        private void OnThemeSave(object sender, EventArgs e)
        {
            SaveTheme();
        }

        /// <summary>
        /// Saves current theme. 
        /// If theme is already saved somewhere, then it simply overwrites the old one,
        /// otherwise displays dialog for selecting path and file name to save to.
        /// Returns false when the save was cancelled or failed.
        /// </summary>
        private bool SaveTheme()
        {
            // A theme without a file goes through the dialog, and the dialog's outcome is
            // returned.
            if (string.IsNullOrEmpty(_currentThemeUri))
            {
                return SaveAsTheme();
            }

            bool saveSuccessful = true;

            // Only UnauthorizedAccessException and SecurityException are caught here. Any other
            // exception leaves this method.
            try
            {
                DataDynamics.Reports.ThemeEditor.ThemeReader.XmlThemeWriter.WriteTheme(_currentTheme,
                                                                                       new FileInfo(_currentThemeUri));
                ResetEditorsIsDirtyState();
            }
            catch (UnauthorizedAccessException)
            {
                saveSuccessful = false;
            }
            catch (SecurityException)
            {
                saveSuccessful = false;
            }
            finally
            {
                // The flag is false only when one of the two caught exceptions occurred. That is
                // the only case that shows the error message.
                if (!saveSuccessful)
                {
                    string caption = Resources.UnableToSaveThemeCaption;
                    string message = Resources.UnableToSaveThemeText;

                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return saveSuccessful;
        }

        /// <summary>
        /// Returns false when the dialog is cancelled. After a successful write the chosen path
        /// becomes the current one, so later plain saves overwrite that file.
        /// </summary>
        private bool SaveAsTheme()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = Resources.OpenThemeFilter;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                bool saveSuccessful = true;
            
                try
                {
                    DataDynamics.Reports.ThemeEditor.ThemeReader.XmlThemeWriter.WriteTheme(_currentTheme,
                                                                                           new FileInfo(saveFileDialog.FileName));
                    // The path is kept only once the theme was written to it.
                    _currentThemeUri = saveFileDialog.FileName;
                    ResetEditorsIsDirtyState();
                }
                catch (UnauthorizedAccessException)
                {
                    saveSuccessful = false;
                }
                catch (SecurityException)
                {
                    saveSuccessful = false;
                }
                finally
                {
                    if (!saveSuccessful)
                    {
                        string caption = Resources.UnableToSaveThemeCaption;
                        string message = Resources.UnableToSaveThemeText;

                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                return saveSuccessful;
            }
            return false;
        }

        private void OnSaveAs(object sender, EventArgs e)
        {
            // The result is not needed here, because failures already show their own message.
            SaveAsTheme();
        }

		private void OnExit(object sender, EventArgs e)
		{
			Close();
		}

		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// With no dirty editor the form closes without asking.
			if ( colorsEditor.IsDirty || majorFontEditor.IsDirty || minorFontEditor.IsDirty || imagesEditor.IsDirty )
			{
                DialogResult result = MessageBox.Show(Resources.UnsavedChangesText, Resources.UnsavedChangesCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Cancel keeps the form open. No closes and discards the edits. Yes closes only
                // once the theme is saved.
                if ( result == DialogResult.Cancel )
                {
                    e.Cancel = true;
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    // For example, if the Save As dialog is cancelled, SaveTheme returns false, so
                    // e.Cancel becomes true and the form stays open.
                    e.Cancel = !SaveTheme();
                    return;
                }

				// Reached only on No, which lets the close go ahead with the edits discarded.
				e.Cancel = false;
			}
		}

		private void OnRemoveMenuClicked(object sender, EventArgs e)
		{
			// Removal is done only while the images editor is visible.
			if (imagesEditor.Visible)
			{
				imagesEditor.Remove();
			}
		}

		private void OnNewTheme(object sender, EventArgs e)
		{
            // Asks the same three-way question as closing: Cancel keeps everything, and Yes
            // continues only after a successful save.
            if (colorsEditor.IsDirty || majorFontEditor.IsDirty || minorFontEditor.IsDirty || imagesEditor.IsDirty)
            {
                DialogResult result = MessageBox.Show(Resources.UnsavedChangesText,
                                                      Resources.UnsavedChangesCaption, 
                                                      MessageBoxButtons.YesNoCancel, 
                                                      MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    // A cancelled or failed save keeps the current theme and its edits.
                    if (!SaveTheme())
                        return;
                }
            }

            _currentTheme = Utils.GetDefaultTheme(true);
            // Clearing the path makes the next Save ask for a file name instead of overwriting the
            // previous one.
            _currentThemeUri = string.Empty;
            InitializeEditors();
            ResetEditorsIsDirtyState();
            themeEditor.SelectTab(tabPageColors);
		}

        /// <summary>
        /// Clears all four editors together, since closing and new-theme prompts check all four
        /// flags.
        /// </summary>
        private void ResetEditorsIsDirtyState()
        {
            colorsEditor.ResetIsDirtyState();
            majorFontEditor.ResetIsDirtyState();
            minorFontEditor.ResetIsDirtyState();
            imagesEditor.ResetIsDirtyState();
        }

		#endregion events

		#region designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Connects the menu items to the open, save, save-as, new and exit handlers, and
		/// FormClosing to OnClosing. Texts and layout come from the form's resources, and the
		/// window has a fixed dialog border with no maximize box.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			mainMenu = new MenuStrip();
			fileToolStripMenuItem = new ToolStripMenuItem();
			newToolStripMenuItem = new ToolStripMenuItem();
			openToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator = new ToolStripSeparator();
			saveToolStripMenuItem = new ToolStripMenuItem();
			saveAsToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			exitToolStripMenuItem = new ToolStripMenuItem();
			themeEditor = new TabControl();
			tabPageColors = new TabPage();
			colorsEditor = new ColorsEditor();
			tabPageFonts = new TabPage();
			minorFontEditor = new FontEditor();
			majorFontEditor = new FontEditor();
			tabPageImages = new TabPage();
			imagesEditor = new ImagesEditor();
			mainMenu.SuspendLayout();
			themeEditor.SuspendLayout();
			tabPageColors.SuspendLayout();
			tabPageFonts.SuspendLayout();
			tabPageImages.SuspendLayout();
			SuspendLayout();
			// 
			// mainMenu
			// 
			mainMenu.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem });
			resources.ApplyResources(mainMenu, "mainMenu");
			mainMenu.Name = "mainMenu";
			// 
			// fileToolStripMenuItem
			// 
			fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				newToolStripMenuItem,
				openToolStripMenuItem,
				toolStripSeparator,
				saveToolStripMenuItem,
				saveAsToolStripMenuItem,
				toolStripSeparator1,
				exitToolStripMenuItem
			});
			fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// newToolStripMenuItem
			// 
			resources.ApplyResources(newToolStripMenuItem, "newToolStripMenuItem");
			newToolStripMenuItem.Name = "newToolStripMenuItem";
			newToolStripMenuItem.Click += OnNewTheme;
			// 
			// openToolStripMenuItem
			// 
			resources.ApplyResources(openToolStripMenuItem, "openToolStripMenuItem");
			openToolStripMenuItem.Name = "openToolStripMenuItem";
			openToolStripMenuItem.Click += OnThemeOpened;
			// 
			// toolStripSeparator
			// 
			toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(toolStripSeparator, "toolStripSeparator");
			// 
			// saveToolStripMenuItem
			// 
			resources.ApplyResources(saveToolStripMenuItem, "saveToolStripMenuItem");
			saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			saveToolStripMenuItem.Click += OnThemeSave;
			// 
			// saveAsToolStripMenuItem
			// 
			saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			resources.ApplyResources(saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
			saveAsToolStripMenuItem.Click += OnSaveAs;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
			// 
			// exitToolStripMenuItem
			// 
			exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(exitToolStripMenuItem, "exitToolStripMenuItem");
			exitToolStripMenuItem.Click += OnExit;
			// 
			// themeEditor
			// 
			themeEditor.Controls.Add(tabPageColors);
			themeEditor.Controls.Add(tabPageFonts);
			themeEditor.Controls.Add(tabPageImages);
			resources.ApplyResources(themeEditor, "themeEditor");
			themeEditor.Name = "themeEditor";
			themeEditor.SelectedIndex = 0;
			// 
			// tabPageColors
			// 
			tabPageColors.BackColor = Color.Transparent;
			tabPageColors.Controls.Add(colorsEditor);
			resources.ApplyResources(tabPageColors, "tabPageColors");
			tabPageColors.Name = "tabPageColors";
			tabPageColors.UseVisualStyleBackColor = true;
			// 
			// colorsEditor
			// 
			colorsEditor.BackColor = Color.Transparent;
			resources.ApplyResources(colorsEditor, "colorsEditor");
			colorsEditor.Name = "colorsEditor";
			// 
			// tabPageFonts
			// 
			tabPageFonts.BackColor = Color.Transparent;
			tabPageFonts.Controls.Add(minorFontEditor);
			tabPageFonts.Controls.Add(majorFontEditor);
			resources.ApplyResources(tabPageFonts, "tabPageFonts");
			tabPageFonts.Name = "tabPageFonts";
			tabPageFonts.UseVisualStyleBackColor = true;
			// 
			// minorFontEditor
			// 
			minorFontEditor.BackColor = Color.Transparent;
			minorFontEditor.FontTitle = "Minor Font";
			resources.ApplyResources(minorFontEditor, "minorFontEditor");
			minorFontEditor.Name = "minorFontEditor";
			// 
			// majorFontEditor
			// 
			majorFontEditor.BackColor = Color.Transparent;
			majorFontEditor.FontTitle = "Major Font";
			resources.ApplyResources(majorFontEditor, "majorFontEditor");
			majorFontEditor.Name = "majorFontEditor";
			// 
			// tabPageImages
			// 
			tabPageImages.BackColor = Color.Transparent;
			tabPageImages.Controls.Add(imagesEditor);
			resources.ApplyResources(tabPageImages, "tabPageImages");
			tabPageImages.Name = "tabPageImages";
			tabPageImages.UseVisualStyleBackColor = true;
			// 
			// imagesEditor
			// 
			imagesEditor.BackColor = Color.Transparent;
			resources.ApplyResources(imagesEditor, "imagesEditor");
			imagesEditor.Name = "imagesEditor";
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(themeEditor);
			Controls.Add(mainMenu);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			Name = "MainForm";
			FormClosing += OnClosing;
			mainMenu.ResumeLayout(false);
			mainMenu.PerformLayout();
			themeEditor.ResumeLayout(false);
			tabPageColors.ResumeLayout(false);
			tabPageFonts.ResumeLayout(false);
			tabPageImages.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion designer
	}
}
