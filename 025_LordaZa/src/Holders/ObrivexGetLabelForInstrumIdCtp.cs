namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: a CTP instrument id as its contract label for a MATLAB matrix (as the positions feed,
    /// window1.CtpFunc.cs, writes it).
    /// </summary>
    public static class ObrivexGetLabelForInstrumIdCtp
    {
        public static int EncodeInstrumentId(string instrumentId) { return LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(instrumentId); }
    }
}
