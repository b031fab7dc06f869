namespace LordaZa
{
    /// <summary>
    /// Kind of an order's instrument, told from its ID: a futures contract carries its product
    /// letters ("rb1810"), a stock code is digits only ("600000").
    /// </summary>
    public class JqbOrderMethod
    {
        public static string JqbJudgeFutrueOrStockMethod(string instrumentId)
        {
            foreach (char c in instrumentId)
            {
                if (char.IsLetter(c))
                {
                    return "期货";
                }
            }
            return "股票";
        }
    }
}
