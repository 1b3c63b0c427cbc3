/*
 * Helpers for the gallery UI that break text into lines near a target width and find a control's
 * effective right-to-left setting by walking up its parents.
 */
using System.Text;
using System.Windows.Forms;
using DataDynamics.Reports.SampleGallery.Xml;

namespace DataDynamics.Reports.SampleGallery
{
    internal static class Utils
    {
        internal static string WordWrapText(string text, int length)
        {
            StringBuilder sb = new StringBuilder();
            int index = 0;
            while (index < text.Length)
            {
                // Near the end, the chunk shrinks to whatever text remains. The change to length
                // lasts, but this only happens on the final pass.
                if (index + length >= text.Length)
                    length = text.Length - index;

                string buffer = text.Substring(index, length);
                sb.Append(buffer);
                index += length;
                // A chunk that ends inside a word is extended to that word's end, so lines can be
                // longer than the given length. For example, "aaa bbb cc" with length 4 takes "aaa
                // ", extends it to "aaa bbb", skips the space, and ends with "cc".
                while (index < text.Length && text[index] != ' ')
                    sb.Append(text[index++]);

                while (index < text.Length && text[index] == ' ')
                    index++;

                // A line break is added only when text remains, so the result never ends with a
                // newline.
                if (index < text.Length)
                    sb.AppendLine();
            }
            return sb.ToString();
        }

        internal static bool IsRightToLeft(Control control)
        {
            Control model = control;
            do
            {
                // In a do-while loop, continue jumps to the condition, so an Inherit setting moves
                // on to the parent. The method returns false when the whole chain is Inherit.
                if (model.RightToLeft == RightToLeft.Inherit)
                    continue;

                return model.RightToLeft == RightToLeft.Yes;
            }
            while ((model = model.Parent) != null);
            return false;
        }
    }
}
