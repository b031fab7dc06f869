/*
 * Loads a model assembly from an in-memory dictionary of bytes, creates one instance of a named
 * class in it, and drives that instance through a shared interface. The constructor keeps both the
 * assembly and the instance. Callers may then write text parameters into the class's public static
 * fields by reflection, each converted to the type named beside it, and finally run the indicator
 * or the model method. Errors while setting fields are swallowed, so a bad parameter leaves its
 * field unchanged rather than stopping the run.
 */
using System;
using System.Collections.Generic;
using SolbeTix;
using System.Reflection;
namespace ZendeVo
{
    public class DllRunHighHelp
    {
        /// <summary>
        /// Null when the created object does not implement InterfaceForDll; JiSuan then throws
        /// NullReferenceException.
        /// </summary>
        private InterfaceForDll cli;
        /// <summary>
        /// Kept so later static field writes go to the same loaded assembly the instance came from.
        /// </summary>
        private System.Reflection.Assembly assembly;

        /// <summary>
        /// 从字节加载模型dll并创建实例
        /// </summary>
        /// <param name="brineDorPathAndFullName"></param>
        public DllRunHighHelp(string brineDorPathAndFullName, string brineDorNamespaceName, string brineDorClassName, string methodName, Dictionary<string, byte[]> bytesDictForMoXingDll)
        {
            // Only AggregateException is caught; a wrong namespace or class name makes GetType
            // return null, so CreateInstance throws ArgumentNullException to the caller.
            try
            {
                BrineDorBytesLoadhelpClass brineDorBytesLoadHelp = new BrineDorBytesLoadhelpClass();
                this.assembly = brineDorBytesLoadHelp.LoadAssemblyFromBytesDict(bytesDictForMoXingDll, brineDorPathAndFullName);



                // 通过反射，获得类的Type
                Type brineDorType = assembly.GetType(brineDorNamespaceName + "." + brineDorClassName);
                // 通过Activator.CreateInstance（）创建此类型的对象实例
                object brineDor = Activator.CreateInstance(brineDorType);
                // The as cast gives null instead of throwing when the class lacks the interface.
                cli = brineDor as InterfaceForDll;

            }
            catch (AggregateException)
            {
            }
        }

        public SolbeTix.InterfaceForDll Cli
        {
            get { return cli; }

        }

        /// <summary>
        /// 指标模型方法_脚本设置指标值模型并计算
        /// </summary>
        /// <param name="brineDorNamespaceName"></param>
        /// <param name="brineDorClassName"></param>
        /// <param name="methodName"></param>
        /// <param name="canShuList"></param>
        /// <param name="inputClassForDll"></param>
        /// <returns></returns>
        public OutputClassForDll ZhiBaioMoXingSetValueAndJiSuan(string brineDorNamespaceName, string brineDorClassName, string methodName, List<CanShu> canShuList, InputClassForDll inputClassForDll)
        {
            // Fields are written before the run, so a model reading those static fields sees this
            // call's values.
            ZhiBiaoMoXingSetValue(brineDorNamespaceName, brineDorClassName, canShuList, this.assembly);
            return JiSuan(methodName, inputClassForDll);
        }

        /// <summary>
        /// Runs the indicator or the model method by its exact, case-sensitive name; any other name
        /// returns an empty OutputClassForDll without calling the model.
        /// </summary>
        public OutputClassForDll JiSuan(string methodName, InputClassForDll inputClassForDll)
        {

            OutputClassForDll outputClassForDll = new OutputClassForDll();
            // nameof yields the plain member names, so renaming an interface method changes the
            // string callers must pass.
            if (methodName.Equals(nameof(InterfaceForDll.ZhiBiao指标)))
            {

                outputClassForDll = cli.ZhiBiao指标(inputClassForDll);

            }
            else if (methodName.Equals(nameof(InterfaceForDll.MoXing模型)))
            {
                outputClassForDll = cli.MoXing模型(inputClassForDll);
            }

            return outputClassForDll;
        }

        /// <summary>
        /// 指标模型方法_脚本设置指标值模型
        /// </summary>
        /// <param name="brineDorNamespaceName"></param>
        /// <param name="brineDorClassName"></param>
        /// <param name="canShuList"></param>
        public void ZhiBiaoMoXingSetValue(string brineDorNamespaceName, string brineDorClassName, List<CanShu> canShuList)
        {
            ZhiBiaoMoXingSetValue(brineDorNamespaceName, brineDorClassName, canShuList, this.assembly);
        }

        /// <summary>
        /// 指标模型方法_脚本设置指标值模型
        /// </summary>
        /// <param name="brineDorNamespaceName"></param>
        /// <param name="brineDorClassName"></param>
        /// <param name="canShuList"></param>
        public void ZhiBiaoMoXingSetValue(string brineDorNamespaceName, string brineDorClassName, List<CanShu> canShuList, Assembly assembly)
        {
            try
            {
                // A null list or a null entry throws here and is swallowed, ending the remaining
                // writes silently.
                foreach (var p in canShuList)
                {

                    // Entries with null or empty text are skipped, so their fields keep whatever
                    // value they held before.
                    if (!string.IsNullOrEmpty(p.valueCurrent))
                    {
                        // This placeholder comes back unchanged for an unknown type name or a
                        // failed conversion; assigning it to a typed field then fails inside
                        // SetValue and is ignored.
                        object value = new object();
                        value = ObrivexZhiBiaoMoXingShuXingValueCurrentXiouZheng(p, value);
                        SetValue(assembly, brineDorNamespaceName + "." + brineDorClassName, p.name, value);

                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// NET通过反射给指定的类设置静态字段值
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="typeName"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public void SetValue(Assembly assembly, String typeName, String fieldName, Object value)
        {
            // A null target writes a static field; GetField without binding flags finds only
            // public fields, and a missing type or field gives a null that is caught, making the
            // call a no-op.
            try
            {
                //设置字段值
                assembly.GetType(typeName).GetField(fieldName).SetValue(null, value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 修正为了兼容旧版本而表格保存的是根据旧版本的数据类型而不是类型转换类的数据类型
        /// </summary>
        /// <param name="canShu"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public object ObrivexZhiBiaoMoXingShuXingValueCurrentXiouZheng(CanShu canShu, object value)
        {
            try
            {
                // Names are matched case-sensitively against CLR type names, e.g. type "Int32"
                // with "42" yields a boxed int 42, while "Byte" with "300" overflows and the
                // incoming value is returned.
                switch (canShu.type)
                {
                    case "SByte":
                        value = Convert.ToSByte(canShu.valueCurrent);
                        break;
                    case "Byte":
                        value = Convert.ToByte(canShu.valueCurrent);
                        break;
                    case "Int16":
                        value = Convert.ToInt16(canShu.valueCurrent);
                        break;
                    case "UInt16":
                        value = Convert.ToUInt16(canShu.valueCurrent);
                        break;
                    case "Int32":
                        value = Convert.ToInt32(canShu.valueCurrent);
                        break;
                    case "UInt32":
                        value = Convert.ToUInt32(canShu.valueCurrent);
                        break;
                    case "Int64":
                        value = Convert.ToInt64(canShu.valueCurrent);
                        break;
                    case "UInt64":
                        value = Convert.ToUInt64(canShu.valueCurrent);
                        break;
                    case "Char":
                        // Needs a string of exactly one character; otherwise the exception is
                        // caught.
                        value = Convert.ToChar(canShu.valueCurrent);
                        break;
                    case "Boolean":
                        // Accepts "true" or "false" in any letter case, nothing else.
                        value = Convert.ToBoolean(canShu.valueCurrent);
                        break;
                    case "Decimal":
                        value = Convert.ToDecimal(canShu.valueCurrent);
                        break;
                    case "Single":
                        value = Convert.ToSingle(canShu.valueCurrent);
                        break;
                    case "Double":
                        value = Convert.ToDouble(canShu.valueCurrent);
                        break;
                    case "String":
                        value = canShu.valueCurrent;
                        break;

                }
            }
            catch (Exception)
            {


            }

            // Either the converted boxed value or the caller's value untouched.
            return value;
        }
    }


}
