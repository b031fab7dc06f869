/*
 * Converts report records to and from fixed 16-byte blocks: the time as 4 bytes at offset 0, then
 * new price, volume and amount at offsets 4, 8 and 12. A list is encoded by laying one block per
 * report end to end in list order, and decoded by slicing the array back into blocks.
 * ObrivexReportListToDict turns a decoded list into a lookup keyed by time. Byte order follows
 * BitConverter on the running machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolbeTix;

namespace ClientMethodClass
{
    public class ObrivexReportToBytesHelp
    {
        public ObrivexReportToBytesHelp()
        { }

        public static byte[] ObrivexReportBytes(ObrivexReport obrivexReport)
        {
            // The 16-byte block size is hard-coded here and in the list encoder and decoder, so a
            // change to the field set must change all three.
            byte[] bytesGet = new byte[16];
            BitConverter.GetBytes(obrivexReport.mtime).CopyTo(bytesGet, 0);
            BitConverter.GetBytes(obrivexReport.mfNewPrice).CopyTo(bytesGet, 4);
            BitConverter.GetBytes(obrivexReport.mfVolume).CopyTo(bytesGet, 8);
            BitConverter.GetBytes(obrivexReport.mfAmount).CopyTo(bytesGet, 12);
            return bytesGet;
        }

        /// <summary>
        /// Same layout as the ObrivexReport overload, so both decode with
        /// ObrivexBytesToReportForClientDictList.
        /// </summary>
        public static byte[] ObrivexReportBytes(ObrivexReportForClientDict obrivexReport)
        {
            byte[] bytesGet = new byte[16];
            BitConverter.GetBytes(obrivexReport.mtime).CopyTo(bytesGet, 0);
            BitConverter.GetBytes(obrivexReport.mfNewPrice).CopyTo(bytesGet, 4);
            BitConverter.GetBytes(obrivexReport.mfVolume).CopyTo(bytesGet, 8);
            BitConverter.GetBytes(obrivexReport.mfAmount).CopyTo(bytesGet, 12);
            return bytesGet;
        }

        public static byte[] ObrivexReportForClientListToBytes(List<ObrivexReportForClientDict> obrivexReportForClientList)
        {
            // Each report takes 16 bytes in list order with duplicates kept, so 3 reports give 48
            // bytes and an empty list gives an empty array.
            int length = 16 * obrivexReportForClientList.Count();
            byte[] bytesGet = new byte[length];
            int i = 0;
            foreach (ObrivexReportForClientDict obrivexReport in obrivexReportForClientList)
            {
                ObrivexReportBytes(obrivexReport).CopyTo(bytesGet, i);
                i = i + 16;
            }
            return bytesGet;
        }

        public static List<ObrivexReportForClientDict> ObrivexBytesToReportForClientDictList(byte[] bytesGet)
        {
            // A trailing partial block is dropped: 40 bytes give 2 reports and the last 8 bytes
            // are ignored.
            int count = bytesGet.Length / 16;
            List<ObrivexReportForClientDict> obrivexReportForClientDictList = new List<ObrivexReportForClientDict>();
            int i = 0;
            for (int j = 0; j < count; j++)
            {
                obrivexReportForClientDictList.Add(new ObrivexReportForClientDict());
                obrivexReportForClientDictList[j].mtime = BitConverter.ToUInt32(bytesGet, i);
                // Each field moves i by 4, so after a report i sits on the next 16-byte boundary.
                i = i + sizeof(int);
                obrivexReportForClientDictList[j].mfNewPrice = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
                obrivexReportForClientDictList[j].mfVolume = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
                obrivexReportForClientDictList[j].mfAmount = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
            }
            return obrivexReportForClientDictList;
        }

        public static Dictionary<uint, ObrivexReportForClientDict> ObrivexReportListToDict(List<ObrivexReportForClientDict> obrivexReportList)
        {
            Dictionary<uint, ObrivexReportForClientDict> obrivexReportDict = new Dictionary<uint, ObrivexReportForClientDict>();

            for (int i = 0; i < obrivexReportList.Count(); i++)
            {
                // Only the first report for each time is kept. Times 5, 5, 7 give keys 5 and 7,
                // and key 5 holds the first time-5 report.
                if (!obrivexReportDict.ContainsKey(obrivexReportList[i].mtime))
                {
                    obrivexReportDict.Add(obrivexReportList[i].mtime, obrivexReportList[i]);
                }
            }
            return obrivexReportDict;
        }
    }
}
