namespace LordaZa
{
    /// <summary>
    /// The client of the IB login notice service (IbServerLoginMan), on the endpoint of app.config.
    /// </summary>
    public static class IbServerLoginManClass
    {
        public static LordaZa.IbServerLoginMan.RecSombodyLoginedClient ObrivexGetRecSombodyLoginedClient()
        {
            return new LordaZa.IbServerLoginMan.RecSombodyLoginedClient();
        }
    }
}
