namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A new quote-grid row.
    /// </summary>
    public static class NewJqbReportObservableClass
    {
        public static ObservableClass.JqbReportObservableClass Invoke() { return new ObservableClass.JqbReportObservableClass(); }
    }
}
