// Stand-in for Visifire.Charts.RenderAs (WPFVisifire.Charts, not served): how a series is drawn.
namespace Visifire.Charts
{
    public enum RenderAs
    {
        Column,
        Line,
        Area,
        Point,
        Spline
    }
}
