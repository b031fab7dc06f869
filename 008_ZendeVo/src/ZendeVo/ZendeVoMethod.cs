using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZendeVo
{
    /// <summary>
    /// Rich text box helpers of the trade client's model tab (LordaZa Window1.StyleConnectorAndNestedTypes): one-line, digits-only boxes and the
    /// first paragraph's text; the error text of a failed call.
    /// </summary>
    public static class ZendeVoMethod
    {
        public static void DisableRichTextBoxEnter(RichTextBox richTextBox)
        {
            richTextBox.AcceptsReturn = false;
        }

        public static void SetupOnlyIntergerInRichTextBox(RichTextBox richTextBox)
        {
            richTextBox.PreviewTextInput += (sender, e) => e.Handled = !e.Text.All(char.IsDigit);
        }

        public static bool IsHaveStringInRichTextBox(RichTextBox richTextBox)
        {
            return !string.IsNullOrWhiteSpace(new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Text);
        }

        /// <summary>The box's first paragraph, or null when it holds none.</summary>
        public static Paragraph GetRichTextBoxAndBeginOnePara(RichTextBox richTextBox)
        {
            return richTextBox.Document.Blocks.FirstBlock as Paragraph;
        }

        public static string GetGridFirstTextInRichTextBox(Paragraph paragraph)
        {
            return paragraph == null ? string.Empty : new TextRange(paragraph.ContentStart, paragraph.ContentEnd).Text;
        }

        /// <summary>True when the box's text is not the one kept (its caller reruns the model on a change).</summary>
        public static bool IsTwoStringIsIndentify(string kept, string text)
        {
            return !string.Equals(kept, text);
        }

        public static string FangFaErrInfoMsg(Exception ex)
        {
            return ex.ToString();
        }
    }
}
