/*
 * Converts a text value into an object of a kind picked by a type name. On first use, the method
 * builds a static name-to-index map in TypeCache.FirstKeyMap with fourteen entries numbered 0 to
 * 13. It then switches on the index found for the given name. Each case parses valueDefault with
 * its own parser and passes that result, together with valueCurrent, to a matching resolver,
 * except case 13, which hands back valueCurrent unchanged. Failures are logged through
 * ExceptionLogWriter rather than rethrown.
 */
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
        /// NewObject value.
        /// </summary>
        public static object JqbZhiBiaoMoXingShuXingValueCurrentXiouZheng(string type, string valueCurrent, string valueDefault)
        {
            // index is passed by ref to the TryGetValue wrapper, so it needs a definite value
            // before the call.
            int index = default(int);
            object result = NewObject.Invoke();
            try
            {
                string text = type;
                if (text != null)
                {
                    // The map is filled on the first call with a non-null type and reused
                    // afterwards; the 14 passed to TypeCodeMapFactory equals the number of entries
                    // added.
                    if (TypeCache.FirstKeyMap == null)
                    {
                        Dictionary<string, int> typeIndexByName = TypeCodeMapFactory.Invoke(14);
                        // Each index given here must match its case in the switch below, so adding
                        // a type means a new entry here and a new case there.
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1500), 0);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1509), 1);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1518), 2);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1533), 3);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1544), 4);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1555), 5);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1568), 6);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1579), 7);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1592), 8);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1605), 9);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1618), 10);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1633), 11);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1644), 12);
                        StringIntDictionaryAdd.Invoke(typeIndexByName, EncodedStringTable.ReadEncodedString(1657), 13);
                        // The map is published only after every add succeeds, so an exception part
                        // way leaves FirstKeyMap null and the next call builds it again.
                        TypeCache.FirstKeyMap = typeIndexByName;
                    }
                    // An unknown type name leaves result at its initial value.
                    if (StringIntDictionaryTryGetValue.Invoke(TypeCache.FirstKeyMap, text, ref index))
                    {
                        // For example, a name mapped to 2 sends valueDefault through
                        // LongDefaultParser and then gives LongValueResolver both valueCurrent and
                        // that parsed long.
                        switch (index)
                        {
                            case 0:
                                {
                                    // valueDefault is parsed before valueCurrent is looked at. If
                                    // a default parser throws, the call ends in the catch whatever
                                    // valueCurrent holds, and this applies to every case below.
                                    result = Case0ValueResolver.Invoke(valueCurrent, Case0DefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 1:
                                {
                                    result = IntValueResolver.Invoke(valueCurrent, IntDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 2:
                                {
                                    result = LongValueResolver.Invoke(valueCurrent, LongDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 3:
                                {
                                    result = FloatValueResolver.Invoke(valueCurrent, FloatDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 4:
                                {
                                    result = DoubleValueResolver.Invoke(valueCurrent, DoubleDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 5:
                                {
                                    result = DecimalValueResolver.Invoke(valueCurrent, DecimalDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 6:
                                {
                                    result = StringValueResolver.Invoke(valueCurrent, StringDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 7:
                                {
                                    result = DateValueResolver.Invoke(valueCurrent, DateDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 8:
                                {
                                    result = Case8ValueResolver.Invoke(valueCurrent, Case8DefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 9:
                                {
                                    result = Case9ValueResolver.Invoke(valueCurrent, Case9DefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 10:
                                {
                                    result = Case10ValueResolver.Invoke(valueCurrent, Case10DefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 11:
                                {
                                    result = CharValueResolver.Invoke(valueCurrent, CharDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 12:
                                {
                                    result = UIntValueResolver.Invoke(valueCurrent, UIntDefaultParser.Invoke(
                                        valueDefault));
                                    break;
                                }
                            case 13:
                                {
                                    // No parsing happens here: valueDefault is ignored and the
                                    // text comes back as given, so a null valueCurrent yields
                                    // null.
                                    result = valueCurrent;
                                    break;
                                }
                            // Only indices 0 to 13 are put in the map, so this branch is reached
                            // only if the map gains an index without a matching case.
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
                // Only the text from ExceptionFormatter is logged. result keeps the value it held
                // before the failing step, which is the initial object unless a resolver had
                // already returned.
                ExceptionLogWriter.Invoke(ExceptionFormatter.InvokeOnTarget(ex));
            }
            return result;
        }
    }
}
