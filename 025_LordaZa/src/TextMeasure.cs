/*
 * Estimates the size that a string takes up on screen in a given font. It first sums the glyph
 * advance widths from the font's GlyphTypeface and takes the tallest advance height. When the
 * typeface has no glyph data, or a character has no glyph, it falls back to MeasureTextSize, which
 * measures the string with FormattedText.
 */
using System.Globalization;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LordaZa
{
    public class TextMeasure
    {

        public static Size MeasureText(TextBlock textBlock)
        {
            // Reads the font settings off the TextBlock, so the result matches the text as that
            // block is set to draw it.
            Size sz = MeasureText(textBlock.Text, textBlock.FontFamily,
            textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch,
            textBlock.FontSize);
            return sz;
        }

        public static Size MeasureText(string text, FontFamily fontFamily,
         FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch,
         double fontSize)
        {
            Typeface face = new Typeface(fontFamily, fontStyle, fontWeight, fontStretch);
                GlyphTypeface glyph;
                // TryGetGlyphTypeface fails for some typefaces, such as composite fonts, so the
                // glyph path cannot always be taken.
                if (!face.TryGetGlyphTypeface(out glyph))
                {
                    return MeasureTextSize(text,fontFamily,fontStyle,fontWeight,fontStretch,fontSize);
                }
                double totalWidth = 0;
                double height = 0;
                // For empty text the loop never runs and the result is a size of zero by zero.
                for (int n = 0; n < text.Length; n++)
                {
                    // A character the font has no glyph for falls back to FormattedText.
                    ushort glyphIndex;
                    if (!glyph.CharacterToGlyphMap.TryGetValue(text[n], out glyphIndex))
                    {
                        return MeasureTextSize(text,fontFamily,fontStyle,fontWeight,fontStretch,fontSize);
                    }
                    // Advance widths are given as fractions of the em size, so a width of 0.5 at
                    // fontSize 12 adds 6 units.
                    double width = glyph.AdvanceWidths[glyphIndex] * fontSize;
                    double glyphHeight = glyph.AdvanceHeights[glyphIndex] * fontSize;
                    // The height is the tallest single glyph, not a sum, since the text is
                    // measured as one line.
                    if (glyphHeight > height)
                    {
                        height = glyphHeight;
                    }
                    totalWidth += width;
                }
                return new Size(totalWidth, height);
        }

        public static Size MeasureTextSize(string text, FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, double fontSize)
        {
            FormattedText ft = new FormattedText(text,
         CultureInfo.CurrentCulture,
         FlowDirection.LeftToRight,
         new Typeface(fontFamily, fontStyle, fontWeight, fontStretch),
         fontSize,
         Brushes.Black);
            return new Size(ft.Width, ft.Height);
        }
    }
}
