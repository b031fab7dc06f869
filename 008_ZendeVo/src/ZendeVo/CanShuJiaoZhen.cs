namespace ZendeVo
{
    using Holders;
    using SolbeTix;
    using System;
    using System.Collections.Generic;

    public class CanShuJiaoZhen
    {
        public CanShuJiaoZhen()
        {
        }

        /// <summary>
        /// Converts valueCurrent to the type named by type, with valueDefault parsed first as the
        /// fallback. A null or unrecognised type, or any exception, returns the initial
        /// StateHolder23 value.
        /// </summary>
        public static object JqbZhiBiaoMoXingShuXingValueCurrentXiouZheng(string type, string valueCurrent, string valueDefault)
        {
            int index = default(int);
            object result = StateHolder23.Invoke();
            try
            {
                string text = type;
                if (text != null)
                {
                    // The name-to-index map is built on the first call only and then reused. Its
                    // 14 entries must match cases 0 to 13 below.
                    if (TypeCache.FirstKeyMap == null)
                    {
                        Dictionary<string, int> typeIndexByName = TypeCodeMapFactory.Invoke(14);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1500), 0);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1509), 1);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1518), 2);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1533), 3);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1544), 4);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1555), 5);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1568), 6);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1579), 7);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1592), 8);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1605), 9);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1618), 10);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1633), 11);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1644), 12);
                        StateHolder112.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1657), 13);
                        TypeCache.FirstKeyMap = typeIndexByName;
                    }
                    // An unknown type name leaves result at its initial value.
                    if (StateHolder14.Invoke(TypeCache.FirstKeyMap, text, ref index))
                    {
                        switch (index)
                        {
                            // In every case the default is parsed before the current value is
                            // resolved, so a bad valueDefault throws even when valueCurrent is
                            // valid.
                            case 0:
                                {
                                    result = StateHolder125.Invoke(valueCurrent, StateHolder36.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 1:
                                {
                                    result = IntValueResolver.Invoke(valueCurrent, StateHolder31.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 2:
                                {
                                    result = StateHolder116.Invoke(valueCurrent, LongDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 3:
                                {
                                    result = FloatValueResolver.Invoke(valueCurrent, StateHolder16.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 4:
                                {
                                    result = DoubleValueResolver.Invoke(valueCurrent, StateHolder38.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 5:
                                {
                                    result = SingletonHolder010.Invoke(valueCurrent, DecimalDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 6:
                                {
                                    result = SingletonHolder145.Invoke(valueCurrent, StringDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 7:
                                {
                                    result = SingletonHolder043.Invoke(valueCurrent, DateDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 8:
                                {
                                    result = InternalInstanceHolder09.Invoke(valueCurrent, SingletonHolder102.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 9:
                                {
                                    result = InternalInstanceHolder02.Invoke(valueCurrent, SingletonHolder027.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 10:
                                {
                                    result = SingletonHolder113.Invoke(valueCurrent, StateHolder21.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 11:
                                {
                                    result = CharValueResolver.Invoke(valueCurrent, SpareHelperNine.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 12:
                                {
                                    result = UIntValueResolver.Invoke(valueCurrent, StateHolder90.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 13:
                                {
                                    // Index 13 passes the text through unchanged and ignores
                                    // valueDefault.
                                    result = valueCurrent;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get the initial value and never see
                // an exception.
                StateHolder101.Invoke(ExceptionFormatter.InvokeOnTarget(ex));
            }
            return result;
        }
    }
}
