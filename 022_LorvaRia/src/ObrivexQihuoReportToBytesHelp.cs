/*
 * Packs four values of one ObrivexQiHuo into a fixed 16-byte array, casting mfVolume to float so
 * every slot is four bytes.
 */
using System;
using ObrivexQiHuoClass;
namespace LorvaRia
{
	public class ObrivexQihuoReportToBytesHelp
	{
		public static byte[] ObrivexQihuoToReportBytes(ObrivexQiHuo obrivexQihuo)
		{
			byte[] array = new byte[16];
			BitConverter.GetBytes(obrivexQihuo.mtime).CopyTo(array, 0);
			BitConverter.GetBytes(obrivexQihuo.mfNewPrice).CopyTo(array, 4);
			BitConverter.GetBytes((float)obrivexQihuo.mfVolume).CopyTo(array, 8);
			BitConverter.GetBytes(obrivexQihuo.settlePrice).CopyTo(array, 12);
			return array;
		}
	}
}
