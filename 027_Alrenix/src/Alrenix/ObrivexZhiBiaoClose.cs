/*
 * Draws the closing-price series as it stands. ZhiBiao指标 loads the input through DataGet, copies
 * CLOSE into vTmp1 without change, draws it once, and returns DataReturn's output. The public
 * static fields above it set sample values, mostly the maximum of each built-in numeric type.
 * ZhiBiao指标 reads none of them.
 */
using System;
using System.Collections.Generic;
using ObrivexZhiBiaoMoXingBase = EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类;
using SolbeTix;
using EldeLio;
using ObrivexHanShu = EldeLio.ObrivexHanShu函数;


namespace Alrenix
{
    public class ObrivexZhiBiaoClose:EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /*****起什么名字也是自己定的
         * 1*******************************/
        public static float ScaleFactor = 1.02F;
        public static byte MaxByte = Byte.MaxValue;
        public static char MaxChar = '\uFFFF';
        public static char NullChar = '\u0000';
        public static bool FlagTrue = true;
        public static bool FlagFalse = false;
        /// <summary>
        /// 127 is the same value as sbyte.MaxValue.
        /// </summary>
        public static sbyte SByteMax = 127;
        public static sbyte SByteSample = 3;
        public static int IntMax = int.MaxValue;
        public static Int16 ShortMax = Int16.MaxValue;
        /// <summary>
        /// Int32 is the same type as int, so this holds the same value as IntMax. In the same way,
        /// UIntMaxAlt below matches UIntMax.
        /// </summary>
        public static Int32 IntMaxAlt = Int32.MaxValue;
        public static Int64 LongMax = Int64.MaxValue;

        public static uint UIntMax = uint.MaxValue;
        public static UInt16 UShortMax = UInt16.MaxValue;
        public static UInt32 UIntMaxAlt = UInt32.MaxValue;
        public static UInt64 ULongMax = UInt64.MaxValue;

        public static Single single1 = Single.MaxValue;
        public static double DoubleMax = double.MaxValue;
        /// <summary>
        /// DecimalPrimary and DecimalSecondary both start at decimal.MaxValue. Since they are
        /// static and mutable, either can be changed on its own.
        /// </summary>
        public static decimal DecimalPrimary = decimal.MaxValue;
        public static decimal DecimalSecondary = decimal.MaxValue;

        public static string SampleText = "s2mm";

        public static string addString = "add string";

        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            // Assigns CLOSE directly with no arithmetic, so the drawn line follows the closing
            // price exactly.
            vTmp1 = CLOSE; 
            Draw(vTmp1);
            return DataReturn();
        }
        
    }
}
