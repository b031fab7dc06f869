namespace LordaZa
{
    /// <summary>
    /// The address schemes of the CTP fronts ("tcp://host:port") and of the udp ones.
    /// </summary>
    public static class JqbUdpSend
    {
        public const string addressSchemataU = "tcp";
        public const string addressSchemataT = "udp";
    }
}
