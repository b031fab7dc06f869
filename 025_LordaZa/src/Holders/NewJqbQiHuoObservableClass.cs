namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A new futures quote-grid row.
    /// </summary>
    public static class NewJqbQiHuoObservableClass
    {
        public static ObservableClass.JqbQiHuoObservableClass Invoke() { return new ObservableClass.JqbQiHuoObservableClass(); }
    }
}
