/*
 * Converts lists of ObrivexQiHuo quote records to and from a flat byte array for transfer.
 * ObrivexListToBytes writes 19 four-byte fields per record, back to back with no padding or
 * header. ObrivexBytesToList reads the same fields in the same order and types. The two methods
 * must change together: adding, removing or reordering a field in one without the other shifts
 * every later value. EmptyHolder has only an empty constructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using ObrivexQiHuoClass;
[assembly: AssemblyVersion("1.0.0.0")]
namespace LorvaRia
{
	public class EmptyHolder
	{
		public EmptyHolder()
		{
		}
	}
}
namespace LorvaRia
{
	public class ObrivexQihuoToBytesHelp
	{
		/// <summary>
		/// Marshal.SizeOf gives the unmanaged size of ObrivexQiHuo, computed once when this class
		/// is first used; the decoder divides the input length by it to count records.
		/// </summary>
		public static int sizeOfObrivexQiHuo = Marshal.SizeOf(typeof(ObrivexQiHuo));

		public static byte[] ObrivexListToBytes(List<ObrivexQiHuo> obrivexReportListForSend)
		{
			int num = obrivexReportListForSend.Count;
			// The buffer is sized from ObrivexConstForQihuo.sizeOfQiHuoClass, while decoding uses
			// sizeOfObrivexQiHuo; the two must agree. An empty list gives an empty array.
			int byteCount = num * ObrivexConstForQihuo.sizeOfQiHuoClass;
			byte[] array = new byte[byteCount];
			int offset = 0;
			// Offset runs on across records without reset, so with 19 fields record i starts at
			// byte i*76. BitConverter uses the host's byte order, so writer and reader must share
			// endianness.
			for (int i = 0; i < obrivexReportListForSend.Count; i++)
			{
				BitConverter.GetBytes(obrivexReportListForSend[i].mlabel).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mtime).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfOpen).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfNewPrice).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfHigh).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfLow).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfVolume).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].upperLimitPrice).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].lowerLimitPrice).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].openInterest).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfLastClose).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].preClosePrice).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].settlePrice).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].preOpenInterest).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].closePrice).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfBuyPrice1).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfBuyVolume1).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfSellPrice1).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfSellVolume1).CopyTo(array, offset);
				offset += 4;
			}
			return array;
		}

		/// <summary>
		/// Builds a fresh ObrivexQiHuo for each whole record found in the array, using the field
		/// order of ObrivexListToBytes.
		/// </summary>
		public static List<ObrivexQiHuo> ObrivexBytesToList(byte[] obrivexBytesRec)
		{
			int num = 0;
			List<ObrivexQiHuo> list = new List<ObrivexQiHuo>();
			// Integer division drops any trailing partial record, and an empty array yields an
			// empty list.
			int recordCount = obrivexBytesRec.Length / ObrivexQihuoToBytesHelp.sizeOfObrivexQiHuo;
			for (int i = 0; i < recordCount; i++)
			{
				list.Add(new ObrivexQiHuo());
				// num is never reset between records, so it equals i*76 plus the field position.
				// For example, record 1's mfVolume, the seventh field, is read at 76 + 24 = 100.
				list[i].mlabel = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].mtime = BitConverter.ToUInt32(obrivexBytesRec, num);
				num += 4;
				list[i].mfOpen = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].mfNewPrice = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].mfHigh = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].mfLow = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				// mfVolume, openInterest, preOpenInterest and the volume fields are read as Int32
				// among Single prices, so their types here must match what the writer emitted.
				list[i].mfVolume = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].upperLimitPrice = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].lowerLimitPrice = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].openInterest = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].mfLastClose = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].preClosePrice = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].settlePrice = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].preOpenInterest = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].closePrice = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].mfBuyPrice1 = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].mfBuyVolume1 = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].mfSellPrice1 = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].mfSellVolume1 = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
			}
			return list;
		}
	}
}
