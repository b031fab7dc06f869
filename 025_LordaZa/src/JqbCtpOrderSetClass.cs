using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace LordaZa
{
    /// <summary>
    /// The order panel's presets (Window1.jqbCtpOrderSetClass, set in the "修改自动发单常量" panel):
    /// the volume of an order, overall (volOpen) and per product, and how many price steps beyond
    /// the best price an opening order (forPriceOpen) or a close (forPriceClose) is sent, saved in
    /// the settings folder.
    /// </summary>
    [Serializable]
    public class JqbCtpOrderSetClass
    {
        public Dictionary<string, int> jqbCtpOrderVolDict = new Dictionary<string, int>();
        public int forPriceOpen;
        public int forPriceClose;
        public int volOpen = 1;
        public int DefaultPrice;
        public Dictionary<string, bool[]> ObrivexSuocroduankongBool = new Dictionary<string, bool[]>();
        public float priceAdd;

        public void Serialize(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new BinaryFormatter().Serialize(stream, this);
            }
        }
    }
}
