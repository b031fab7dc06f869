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
            object obj1 = StateHolder23.Invoke();
            try
            {
                string text = type;
                if (text != null)
                {
                    // The name-to-index map is built on the first call only and then reused. Its
                    // 14 entries must match cases 0 to 13 below.
                    if (TypeCache.FirstKeyMap == null)
                    {
                        Dictionary<string, int> dictionary1 = TypeCodeMapFactory.Invoke(14);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1500), 0);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1509), 1);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1518), 2);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1533), 3);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1544), 4);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1555), 5);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1568), 6);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1579), 7);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1592), 8);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1605), 9);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1618), 10);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1633), 11);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1644), 12);
                        StateHolder112.Invoke(dictionary1, EncodedStringTable.ReadEncodedString(1657), 13);
                        TypeCache.FirstKeyMap = dictionary1;
                    }
                    // An unknown type name leaves obj1 at its initial value.
                    if (StateHolder14.Invoke(TypeCache.FirstKeyMap, text, ref index))
                    {
                        switch (index)
                        {
                            // In every case the default is parsed before the current value is
                            // resolved, so a bad valueDefault throws even when valueCurrent is
                            // valid.
                            case 0:
                                {
                                    obj1 = StateHolder125.Invoke(valueCurrent, StateHolder36.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 1:
                                {
                                    obj1 = IntValueResolver.Invoke(valueCurrent, StateHolder31.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 2:
                                {
                                    obj1 = StateHolder116.Invoke(valueCurrent, LongDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 3:
                                {
                                    obj1 = FloatValueResolver.Invoke(valueCurrent, StateHolder16.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 4:
                                {
                                    obj1 = DoubleValueResolver.Invoke(valueCurrent, StateHolder38.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 5:
                                {
                                    obj1 = SingletonHolder010.Invoke(valueCurrent, DecimalDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 6:
                                {
                                    obj1 = SingletonHolder145.Invoke(valueCurrent, StringDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 7:
                                {
                                    obj1 = SingletonHolder043.Invoke(valueCurrent, DateDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 8:
                                {
                                    obj1 = InternalInstanceHolder09.Invoke(valueCurrent, SingletonHolder102.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 9:
                                {
                                    obj1 = InternalInstanceHolder02.Invoke(valueCurrent, SingletonHolder027.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 10:
                                {
                                    obj1 = SingletonHolder113.Invoke(valueCurrent, StateHolder21.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 11:
                                {
                                    obj1 = CharValueResolver.Invoke(valueCurrent, SpareHelperNine.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 12:
                                {
                                    obj1 = UIntValueResolver.Invoke(valueCurrent, StateHolder90.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 13:
                                {
                                    // Index 13 passes the text through unchanged and ignores
                                    // valueDefault.
                                    obj1 = valueCurrent;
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
            return obj1;
        }
    }
}
