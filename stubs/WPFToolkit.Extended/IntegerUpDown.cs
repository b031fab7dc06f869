// Stand-in for the Extended WPF Toolkit 1.x (WPFToolkit.Extended.dll): IntegerUpDown, a number box for ints.
namespace Xceed.Wpf.Toolkit
{
    public class IntegerUpDown : UpDownBase<int>
    {
        public IntegerUpDown()
        {
            Increment = 1;
        }

        protected override bool TryParse(string text, out int value)
        {
            return int.TryParse(text, out value);
        }

        protected override int Add(int value, int step, int sign)
        {
            return value + sign * step;
        }
    }
}
