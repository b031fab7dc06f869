namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A new quote-grid row.
    /// </summary>
    public static class SingletonHolder136
    {
        public static ObservableClass.JqbReportObservableClass c1ab25d2111fab45102c54cee2e5cc5fd() { return new ObservableClass.JqbReportObservableClass(); }
    }
}
