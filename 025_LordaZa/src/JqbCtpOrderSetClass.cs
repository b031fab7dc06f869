using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace LordaZa
{
    /// <summary>
    /// The order panel's presets (Window1.jqbCtpOrderSetClass): volumes per order, overall and per
    /// product, and how many ticks beyond the best price an order or a close is sent (slippage),
    /// saved in the settings folder.
    /// </summary>
    [Serializable]
    public class JqbCtpOrderSetClass
    {
        public int jqbCtpOrderVol = 1;
        public Dictionary<string, int> jqbCtpOrderVolDict = new Dictionary<string, int>();
        public float jqbCtpOrderHuaDian;
        public float floHuaDian;
        public float fJqbSetPoint;
        public float jqbChanPinDanWeiBianDong;
        public float QiHuoZengJianJiaShu;
        public float QiHuoPingCangZengJianJiaShu;
        public int CtpDoubleOrderTimes;
        public Dictionary<string, int> CtpDoubleOrderTimesDict = new Dictionary<string, int>();
        public int varietyOrderAddNum;
        public Dictionary<string, int> varietyPinZhongGroupingDict = new Dictionary<string, int>();
        public int forPriceOpen;
        public int forPriceClose;
        public int volOpen;
        public Dictionary<string, int> dicFPZList = new Dictionary<string, int>();
        public int DefaultVolume;
        public int DefaultPrice;
        public Dictionary<string, bool[]> ObrivexSuocroduankongBool = new Dictionary<string, bool[]>();
        public float priceAdd;
        public float wuLiPoint;

        public void Serialize(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new BinaryFormatter().Serialize(stream, this);
            }
        }

        public object Deserialize(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
