/*
 * Builds an error form from an exception. The message sits in a 40-pixel strip at the top, the
 * full ToString text (type, message and stack trace) fills a read-only scrolling box below it, and
 * an OK button sits at the bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.Licensing.Client
{
    /// <summary>
    /// Shows an exception's message, and its details below it.
    /// </summary>
    public sealed class ExceptionDialog : Form
    {
        public ExceptionDialog(Exception exception)
        {
            Label message = new Label();
            // A null exception throws NullReferenceException here.
            message.Text = exception.Message;
            message.Dock = DockStyle.Top;
            message.Height = 40;

            TextBox details = new TextBox();
            details.Text = exception.ToString();
            details.Multiline = true;
            details.ReadOnly = true;
            details.ScrollBars = ScrollBars.Both;
            details.Dock = DockStyle.Fill;

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;

            Text = "Error";
            ClientSize = new Size(480, 260);
            StartPosition = FormStartPosition.CenterParent;
            // Enter presses OK, and the button's DialogResult closes the form when it was opened
            // with ShowDialog.
            AcceptButton = ok;
            // The Fill box is added first so it is docked last and takes only the space the Top
            // label and Bottom button leave.
            Controls.Add(details);
            Controls.Add(message);
            Controls.Add(ok);
        }
    }
}
