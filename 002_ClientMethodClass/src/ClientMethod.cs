using System;

namespace ClientMethodClass
{
    public class ClientMethod
    {
        public static float HighPrice(float price1, float price2)
        {
            return Math.Max(price1, price2);
        }

        public static float LowPrice(float price1, float price2)
        {
            return Math.Min(price1, price2);
        }
    }
}
