/*
 * Converts lists of ObrivexQiHuoForTrans, a reduced quote record, to and from a packed byte array.
 * The encoder sizes its buffer from a shared constant and writes the fields back to back. The
 * decoder counts records by dividing the input length by the marshalled size in
 * sizeOfObrivexQiHuoForTrans. Both methods use the same field order, so they must change together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ObrivexQiHuoClass;
namespace LorvaRia
{
	public class ObrivexQihuoForTransToBytesHelp
	{
		/// <summary>
		/// Evaluated once, when the class is first used; only the decoder reads it.
		/// </summary>
		public static int sizeOfObrivexQiHuoForTrans = Marshal.SizeOf(typeof(ObrivexQiHuoForTrans));

		/// <summary>
		/// Writes each trade quote as 10 four-byte fields in a fixed order that
		/// ObrivexBytesToListForTrans reads back identically.
		/// </summary>
		public static byte[] ObrivexListToBytes(List<ObrivexQiHuoForTrans> obrivexReportListForSend)
		{
			int num = obrivexReportListForSend.Count;
			// Sized from ObrivexConstForQihuo.sizeOfQiHuoForTrans, which must agree with
			// sizeOfObrivexQiHuoForTrans used by the decoder.
			int byteCount = num * ObrivexConstForQihuo.sizeOfQiHuoForTrans;
			byte[] array = new byte[byteCount];
			int offset = 0;
			// Offset carries across records, so record i begins at byte i*40; for example, record
			// 2 begins at 80.
			for (int i = 0; i < obrivexReportListForSend.Count; i++)
			{
				BitConverter.GetBytes(obrivexReportListForSend[i].mlabel).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mtime).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfNewPrice).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].mfVolume).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].openInterest).CopyTo(array, offset);
				offset += 4;
				BitConverter.GetBytes(obrivexReportListForSend[i].settlePrice).CopyTo(array, offset);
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
		/// Returns an empty list for an empty array and ignores trailing bytes short of a whole
		/// record.
		/// </summary>
		public static List<ObrivexQiHuoForTrans> ObrivexBytesToListForTrans(byte[] obrivexBytesRec)
		{
			int num = 0;
			List<ObrivexQiHuoForTrans> list = new List<ObrivexQiHuoForTrans>();
			int recordCount = obrivexBytesRec.Length / ObrivexQihuoForTransToBytesHelp.sizeOfObrivexQiHuoForTrans;
			for (int i = 0; i < recordCount; i++)
			{
				list.Add(new ObrivexQiHuoForTrans());
				// The read types here (Int32, UInt32, Single) must match the writer's fields.
				// Reading mfVolume as Single, for instance, would turn the same four bytes into a
				// different number.
				list[i].mlabel = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].mtime = BitConverter.ToUInt32(obrivexBytesRec, num);
				num += 4;
				list[i].mfNewPrice = BitConverter.ToSingle(obrivexBytesRec, num);
				num += 4;
				list[i].mfVolume = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].openInterest = BitConverter.ToInt32(obrivexBytesRec, num);
				num += 4;
				list[i].settlePrice = BitConverter.ToSingle(obrivexBytesRec, num);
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
