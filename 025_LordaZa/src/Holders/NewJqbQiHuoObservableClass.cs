namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A new futures quote-grid row.
    /// </summary>
    public static class SingletonHolder0122
    {
        public static ObservableClass.JqbQiHuoObservableClass c1ab25d2111fab45102c54cee2e5cc5fd() { return new ObservableClass.JqbQiHuoObservableClass(); }
    }
}
