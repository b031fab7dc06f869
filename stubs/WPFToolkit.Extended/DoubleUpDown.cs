// Stand-in for the Extended WPF Toolkit 1.x (WPFToolkit.Extended.dll): DoubleUpDown, a number box for doubles.
namespace Xceed.Wpf.Toolkit
{
    public class DoubleUpDown : UpDownBase<double>
    {
        public DoubleUpDown()
        {
            Increment = 1;
        }

        protected override bool TryParse(string text, out double value)
        {
            return double.TryParse(text, out value);
        }

        protected override double Add(double value, double step, int sign)
        {
            return value + sign * step;
        }
    }
}
