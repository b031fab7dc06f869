using System;

namespace MyLovePingZhongClass
{
    /// <summary>
    /// A product on the user's watch list; the bar builders key their dictionaries by label with it.
    /// </summary>
    [Serializable]
    public class MyLovePingZhong
    {
    }
}
