namespace LordaZa
{
    /// <summary>The drawing tool chosen in the chart's drawing pane (none, segment, straight line, ellipse, free ink, rectangle).</summary>
    public enum DrawCommand
    {
        dcNone,
        dcLine,
        dcZhiXian,
        dcEllipse,
        dcInk,
        dcRectangle
    }
}
