/*
 * Drives the theme editor's form and editors directly, using reflection to reach private fields
 * and methods, and checks the theme files made by the XML theme writer and reader. One test edits
 * a saved theme in the editors, saves it through the form's private SaveTheme and reads it back.
 * Another answers the form's dialogs from a timer to cancel a save. The rest check that files
 * which are not themes are refused and that font sizes are validated. Members are looked up by
 * name on the runtime type, so a renamed member makes a test fail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.ThemeEditor;
using DataDynamics.Reports.ThemeEditor.Controls;
using DataDynamics.Reports.ThemeEditor.ThemeReader;
using DataDynamics.Reports.ThemeEditor.Tools;
using Xunit;

namespace ReportTools.Tests
{
	[Collection("Windows Forms")]
	public class ThemeEditorTests
	{
		/// <summary>
		/// A wrong name makes GetField return null, and the call then throws
		/// NullReferenceException.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Call(object owner, string name, params object[] args)
		{
			// Invoke wraps any exception of the called method in TargetInvocationException.
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

		/// <summary>
		/// Builds a real 40 by 20 PNG in memory, so the image bytes can be compared byte for byte
		/// after the round trip.
		/// </summary>
		private static byte[] Png()
		{
			MemoryStream stream = new MemoryStream();
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(40, 20))
				bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			return stream.ToArray();
		}

		[Fact]
		public void ThemeEditedInTheEditorsIsSavedAndReadBack()
		{
			string file = Path.Combine(Run.TempFolder(), "Corporate.xml");
			// Starts from the default theme and adds one image, so the images editor has a known
			// first entry.
			Theme theme = Utils.GetDefaultTheme(true);
			DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image logo = new DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image();
			logo.Name = "Logo";
			logo.MIMEType = "image/png";
			logo.ImageData = Png();
			theme.Images.Add(logo);
			XmlThemeWriter.WriteTheme(theme, new FileInfo(file));

			// The form opens the file named in its argument array.
			using (MainForm form = new MainForm(new[] { file }))
			{
				ColorsEditor colors = Field<ColorsEditor>(form, "colorsEditor");
				FontEditor major = Field<FontEditor>(form, "majorFontEditor");
				ImagesEditor images = Field<ImagesEditor>(form, "imagesEditor");
				Assert.Equal(new[] { "Logo" }, new[] { Field<ListView>(images, "listImages").Items[0].Text });

				// Index 4 of the color list is the entry saved as Accent1, as the read-back
				// checks.
				colors.SetColor(colors.Colors[4], System.Drawing.Color.FromArgb(255, 0, 0));
				ListBox sizes = Field<ListBox>(major, "listFontSizes");
				// The size list holds Length values, so the 24pt entry is picked by its text.
				foreach (Length size in sizes.Items)
					if (size.ToString() == "24pt")
						sizes.SelectedItem = size;
				Field<ListBox>(major, "listFontStyles").SelectedItem = System.Drawing.FontStyle.Bold;
				Assert.True(colors.IsDirty);
				Assert.True(major.IsDirty);

				// Saving writes the file the form opened and clears each editor's dirty flag.
				Call(form, "SaveTheme");

				Assert.False(colors.IsDirty);
				Assert.False(major.IsDirty);
			}

			Theme saved = XmlThemeReader.ReadTheme(new FileInfo(file));
			Assert.Equal("Accent1", saved.Colors[4].Name);
			Assert.Equal("#FF0000", saved.Colors[4].Value);
			// Saving keeps all ten colors, not just the one that changed.
			Assert.Equal(10, saved.Colors.Count);
			Assert.Equal("24pt", saved.Fonts.MajorFont.Size.ToString());
			Assert.Equal("Bold", saved.Fonts.MajorFont.Weight);
			// Choosing Bold changes the weight, while the style stays Normal.
			Assert.Equal("Normal", saved.Fonts.MajorFont.Style);
			Assert.Equal("10pt", saved.Fonts.MinorFont.Size.ToString());
			// The untouched minor font gets the plain defaults.
			Assert.Equal("Normal", saved.Fonts.MinorFont.Style);
			Assert.Equal("Normal", saved.Fonts.MinorFont.Weight);
			Assert.Equal("Logo", saved.Images[0].Name);
			Assert.Equal("image/png", saved.Images[0].MIMEType);
			Assert.Equal(logo.ImageData, saved.Images[0].ImageData);
		}

		[Fact]
		public void UnsavedChangesStayWhenTheirSaveIsCancelled()
		{
			// With no file open, saving goes through the Save As dialog.
			using (MainForm form = new MainForm(null))
			{
				form.Show();
				ColorsEditor colors = Field<ColorsEditor>(form, "colorsEditor");
				colors.SetColor(colors.Colors[4], System.Drawing.Color.FromArgb(255, 0, 0));
				// Each dialog that opens is answered in turn: Yes to saving the changes, then
				// Cancel in the Save As dialog.
				Queue<DialogResult> answers = new Queue<DialogResult>();
				// A Windows Forms timer ticks on this thread even while a modal dialog's message
				// loop runs, so it can answer the dialogs that the calls below wait on.
				Timer timer = new Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					// Each tick answers the first visible form other than the main one, using one
					// answer; setting DialogResult closes a modal dialog.
					foreach (Form open in Application.OpenForms)
						if (open != form && open.Visible && answers.Count > 0)
						{
							open.DialogResult = answers.Dequeue();
							break;
						}
				};
				timer.Start();

				answers.Enqueue(DialogResult.Yes);
				answers.Enqueue(DialogResult.Cancel);
				// Cancelling Save As stops the new theme, so the red color remains.
				Call(form, "OnNewTheme", form, EventArgs.Empty);
				Assert.Equal("#FF0000", colors.Colors[4].Value);

				answers.Enqueue(DialogResult.Yes);
				answers.Enqueue(DialogResult.Cancel);
				// Closing asks the same two questions; the Cancel keeps the form open and the
				// change unsaved.
				form.Close();
				Assert.True(form.Visible);
				Assert.True(colors.IsDirty);
				timer.Stop();
			}
		}

		[Fact]
		public void FileThatIsNotAThemeIsRefused()
		{
			string folder = Run.TempFolder();
			string text = Path.Combine(folder, "notes.txt");
			File.WriteAllText(text, "not xml at all");
			string report = Path.Combine(folder, "report.xml");
			File.WriteAllText(report, "<Report><Name>Orders</Name></Report>");

			// Both plain text and XML with a different root element are refused with
			// InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => XmlThemeReader.ReadTheme(new FileInfo(text)));
			Assert.Throws<InvalidOperationException>(() => XmlThemeReader.ReadTheme(new FileInfo(report)));
		}

		[Fact]
		public void FontSizeOutsideOneToTwoHundredPointsIsAnError()
		{
			FontEditor editor = new FontEditor();
			editor.EditedFont = new DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Font();
			TextBox sizeBox = Field<TextBox>(editor, "txtFontSize");
			ErrorProvider errors = Field<ErrorProvider>(editor, "errorProvider");
			// Sets the text and calls the private validating handler as the text box would; true
			// means the value was accepted.
			Func<string, bool> validate = text =>
			{
				sizeBox.Text = text;
				CancelEventArgs e = new CancelEventArgs();
				Call(editor, "OnFontSizeValidating", sizeBox, e);
				return !e.Cancel;
			};

			Assert.False(validate("twelve"));
			Assert.Equal("Enter a font size from 1pt to 200pt.", errors.GetError(sizeBox));
			Assert.False(validate("250"));
			// Values below 1pt fail in the same way as values above 200pt.
			Assert.False(validate("0.5"));
			Assert.True(validate("18"));
			// An accepted value clears the error and sets the edited font's size, with pt added.
			Assert.Equal("", errors.GetError(sizeBox));
			Assert.Equal("18pt", editor.EditedFont.Size.ToString());
		}
	}
}
