using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace ZendeVo
{
    /// <summary>
    /// Helpers of the client window's model boxes: one-line rich text boxes, their first
    /// paragraph's text, and the text of a handled error.
    /// </summary>
    public class ZendeVoMethod
    {
        /// <summary>
        /// The text a handler writes for an error it caught: the failing method and the message.
        /// </summary>
        public static string FangFaErrInfoMsg(Exception err)
        {
            string fangFa = err.TargetSite == null ? "" : err.TargetSite.DeclaringType + "." + err.TargetSite.Name;
            return fangFa + ": " + err.Message;
        }

        /// <summary>
        /// Enter no longer starts a new paragraph, so the box keeps one line.
        /// </summary>
        public static void DisableRichTextBoxEnter(RichTextBox richTextBox)
        {
            richTextBox.AcceptsReturn = false;
        }

        /// <summary>
        /// Typed text that is not all digits is refused.
        /// </summary>
        public static void SetupOnlyIntergerInRichTextBox(RichTextBox richTextBox)
        {
            richTextBox.PreviewTextInput -= OnlyIntergerTextInput;
            richTextBox.PreviewTextInput += OnlyIntergerTextInput;
        }

        private static void OnlyIntergerTextInput(object sender, TextCompositionEventArgs e)
        {
            foreach (char c in e.Text)
            {
                if (!char.IsDigit(c))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// True when the box holds any text other than white space.
        /// </summary>
        public static bool IsHaveStringInRichTextBox(RichTextBox richTextBox)
        {
            string text = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Text;
            return !string.IsNullOrWhiteSpace(text);
        }

        /// <summary>
        /// The box's first paragraph (null when the document does not begin with one).
        /// </summary>
        public static Paragraph GetRichTextBoxAndBeginOnePara(RichTextBox richTextBox)
        {
            return richTextBox.Document.Blocks.FirstBlock as Paragraph;
        }

        /// <summary>
        /// The text of the paragraph, trimmed; empty for no paragraph.
        /// </summary>
        public static string GetGridFirstTextInRichTextBox(Paragraph paragraph)
        {
            if (paragraph == null)
            {
                return "";
            }
            return new TextRange(paragraph.ContentStart, paragraph.ContentEnd).Text.Trim();
        }

        /// <summary>
        /// Tells the stored string from the new one: true when they differ (null counts as empty).
        /// </summary>
        public static bool IsTwoStringIsIndentify(string stored, string current)
        {
            return (stored ?? "") != (current ?? "");
        }
    }
}
