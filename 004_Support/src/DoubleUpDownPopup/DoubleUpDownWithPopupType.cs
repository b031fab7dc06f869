namespace DoubleUpDownPopup
{
    /// <summary>
    /// What a DoubleUpDownPopupControl holds: a volume, a price offset, stop-loss or take-profit in points
    /// (sl, tp), as a rate (slBi, tpBi), or chosen from the typed value (slAuto, tpAuto).
    /// </summary>
    public enum DoubleUpDownWithPopupType
    {
        vol,
        offsetForPrice,
        sl,
        tp,
        slBi,
        tpBi,
        slAuto,
        tpAuto
    }
}
