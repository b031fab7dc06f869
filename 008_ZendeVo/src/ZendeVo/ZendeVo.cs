/*
 * Loads plugin assemblies from in-memory byte arrays inside a remotable proxy object, then lets a
 * caller reflect over them and run their methods. JqbproxyClientCreateHelp creates JqbProxyClient
 * inside a given AppDomain and hands back a proxy, so later calls run in that domain.
 * LoadAssemblyFromBytesDict must come first: it picks the main assembly out of a name-to-bytes
 * dictionary and keeps that dictionary for resolving dependencies. The query and call methods then
 * read the loaded assembly and catch and log most exceptions through LogClass. A short remoting
 * lease governs how long an idle proxy lives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;

using SolbeTix;
using ClientMethodClass;

namespace ZendeVo
{
    //***********************代理对像相关****************************
    /// <summary>
    /// 代理类，与客户端程序运行在同一应用程序的主域里，
    /// 代理类可以访问客户端程序的所有数据与方法 focus on System.MarshalByRefObject
    /// 
    /// </summary>
    public class JqbProxyClient : MarshalByRefObject
    {
        /// <summary>
        /// Null until LoadAssemblyFromBytesDict finds bytes for the requested file, and set back to
        /// null when a later load finds none; Invoke checks for null, while GetTypes, GetValue and
        /// SetValue just land in their catch blocks.
        /// </summary>
        private Assembly assembly;//需要调用的程序集

        /// <summary>
        /// Public and replaced wholesale on each load; CurrentDomain_AssemblyResolve reads it
        /// whenever the runtime asks for a dependency, so it has to hold the main assembly's
        /// references under the same bare-name keys.
        /// </summary>
        public Dictionary<string, byte[]> bytesDict = new Dictionary<string,byte[]>();

        public JqbProxyClient()
        {

        }
        //代理类是在需要执行方法时，读取dll到内存中，载入程序集进行执行，然后程序集类型声明就消失，
        //此时dll文件不被占用，修改后再在需要执行方法是，读取修改后的程序，再载入。
        /// <summary>
        /// 载入程序集,显示加载制定的程序集,需要直接给与程序集实例对象,
        /// byte数组(程序集的完整路径,DateTime最后修改时间)
        /// </summary>
        /// <param name="bytesDict"></param>
        /// <param name="dllPathAndFullName"></param>
        /// <returns></returns>
        public bool LoadAssemblyFromBytesDict(Dictionary<string, byte[]> bytesDict, string dllPathAndFullName)
        {
            // The key is the part after the last path separator, so bytesDict must be keyed by
            // bare file names such as "x.dll". A path without a separator yields null and the
            // lookup finds nothing.
            string dllfileName = JqbGetFileNameFromFullPath(dllPathAndFullName);

            // Stored before loading so that the resolve handler sees this dictionary if loading or
            // later use needs a referenced assembly.
            this.bytesDict = bytesDict;
            byte[] bytes = null;
            if (bytesDict.ContainsKey(dllfileName))
            {
                bytes = bytesDict[dllfileName];
            }

            // Loading from a byte array leaves the file on disk unlocked; bytes that are not a
            // valid image throw here, outside any catch. The resolve handler below is attached on
            // every call, even a failed one, so repeated loads stack handlers that all read the
            // current bytesDict.
            assembly = bytes == null ? null : Assembly.Load(bytes);

            //set assemblyResolve event
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            if (assembly == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Example: "C:\plug\x.dll" or "plug/x.dll" gives "x.dll"; a bare "x.dll" has no separator,
        /// splits into one piece and gives null; a trailing separator gives an empty string.
        /// </summary>
        public static string JqbGetFileNameFromFullPath(string dllPathAndFullName)
        {
            if (string.IsNullOrEmpty(dllPathAndFullName))
                return null;

            string[] str = dllPathAndFullName.Split(new char[] { '\\', '/' });
            if (str.Length > 1)
            {
                return str[str.Length - 1];
            }

            return null;

        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string fileFullName = ((args.Name).Split(new char[] { ',' })[0]) + ConstStringValueClass.dllString;
            if (bytesDict.ContainsKey(fileFullName))
            {
                return Assembly.Load(bytesDict[fileFullName]);
            }
            return null;
        }

        /// <summary>
        /// 代理类执行方法
        /// 
        /// </summary>
        /// <param name="fullClassName"></param>
        /// <param name="methodName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public string Invoke(string fullClassName, ref List<Object> listOut, string methodName, params object[] args)
        {
            // Checks run in order: no loaded assembly, then unknown type (the full name includes
            // the namespace), then unknown method; each case returns its own message instead of
            // throwing.
            if (assembly == null)
            {
                return "静态法方调用程序,没有打开的文件！";
            }

            Type type = assembly.GetType(fullClassName);//包含命名空间
            if (type == null)
            {
                return "代理程序中 构造方法调用时出错,没有找到要调用的类型！";
            }

            // GetMethod sees public methods only, matches the name case-sensitively, and throws
            // AmbiguousMatchException outside the try when the name is overloaded.
            MethodInfo method = type.GetMethod(methodName);
            if (method == null)
            {
                return "代理程序中 方法中,效验失败,没有该 方法名,注意大小写！";
            }


            try
            {
                // A fresh instance is made for every call; listOut receives the return value only
                // when it is a List<Object>, and becomes null for any other return value.
                Object ob = AssemblyDeal.AssemblyActiveCreateInstance(type);//调用类的缺省构造方法

                listOut = method.Invoke(ob, args) as List<Object>;

            }
            catch (Exception ex)
            {
                // After logging, control falls through to the normal-end message, so a caller can
                // tell a thrown call apart only through listOut, left as passed in, or through the
                // log.
                LogClass.ExceptionLogSaveInsertStatic(ex.ToString());
            }
            return "代理程序正常结束,查看输出数据!";
        }


        /// <summary>
        /// 获取全部指标模型集(剔除重复的)
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, ObrivexZhiBiaoMoXingInfoClass> GetZhiBiaoMoXingInfoClass(string indTeZhengString, string dllFullPath)
        {
            // Whatever was added before an exception is still returned, because the catch only
            // logs.
            Dictionary<string, ObrivexZhiBiaoMoXingInfoClass> zhiBiaoDict = new Dictionary<string, ObrivexZhiBiaoMoXingInfoClass>();
            try
            {

                if (assembly != null)
                {
                    Type[] types = assembly.GetTypes();//获取程序集中的所有类型

                    foreach (Type t in types)
                    {

                        MethodInfo[] methods = t.GetMethods();//获取类型中的所有方法

                        foreach (MethodInfo method in methods)
                        {

                            if (method.Name.Equals(indTeZhengString))
                            {
                                // Entries are keyed by simple type name, so the first type with a
                                // method named indTeZhengString wins; same-named types in other
                                // namespaces and further overloads of that method are skipped.
                                if (!zhiBiaoDict.ContainsKey(t.Name))
                                {
                                    string key = t.Name;

                                    zhiBiaoDict[key] = new ObrivexZhiBiaoMoXingInfoClass();

                                    //此处赋值,构建新的信息类，用来展示方法类中的所有信息。
                                    zhiBiaoDict[key].dllPath = dllFullPath;
                                    zhiBiaoDict[key].nameSpace = t.Namespace;
                                    zhiBiaoDict[key].className = t.Name;
                                    zhiBiaoDict[key].methodName = method.Name;


                                    // Each of the six attributes must be present on the assembly;
                                    // a missing one makes [0] throw, which ends the scan with the
                                    // current entry left half-filled.
                                    AssemblyFileVersionAttribute fileVersion = assembly.GetCustomAttributes(
                                        typeof(AssemblyFileVersionAttribute), false)[0] as AssemblyFileVersionAttribute;

                                    AssemblyCompanyAttribute company = assembly.GetCustomAttributes(
                                        typeof(AssemblyCompanyAttribute), false)[0] as AssemblyCompanyAttribute;

                                    AssemblyProductAttribute product = assembly.GetCustomAttributes(
                                        typeof(AssemblyProductAttribute), false)[0] as AssemblyProductAttribute;

                                    AssemblyTitleAttribute title = assembly.GetCustomAttributes(
                                        typeof(AssemblyTitleAttribute), false)[0] as AssemblyTitleAttribute;

                                    AssemblyCopyrightAttribute copyright = assembly.GetCustomAttributes(
                                        typeof(AssemblyCopyrightAttribute), false)[0] as AssemblyCopyrightAttribute;

                                    AssemblyDescriptionAttribute description = assembly.GetCustomAttributes(
                                        typeof(AssemblyDescriptionAttribute), false)[0] as AssemblyDescriptionAttribute;


                                    zhiBiaoDict[key].version = fileVersion.Version;
                                    zhiBiaoDict[key].company = company.Company;
                                    zhiBiaoDict[key].product = product.Product;
                                    zhiBiaoDict[key].title = title.Title;
                                    zhiBiaoDict[key].copyright = copyright.Copyright;
                                    zhiBiaoDict[key].description = description.Description;

                                    FileInfo fileInfo = new FileInfo(dllFullPath);
                                    zhiBiaoDict[key].lastWriteDataTime = fileInfo.LastWriteTime;
                                    // Size is in whole kilobytes by integer division, e.g. a
                                    // 1500-byte file gives 1.
                                    zhiBiaoDict[key].size = fileInfo.Length / 1024;
                                    zhiBiaoDict[key].canShuDict = new Dictionary<string, CanShu>();



                                    FieldInfo[] fields = t.GetFields(BindingFlags.Public | BindingFlags.Static);
                                    foreach (FieldInfo field in fields)
                                    {
                                        if (field.IsPublic)
                                        {
                                            CanShu canShu = new CanShu();
                                            canShu.name = field.Name;
                                            canShu.type = field.FieldType.Name.ToString();
                                            // Only the class's own public static fields are
                                            // parameters; a null value ends the whole listing.
                                            canShu.valueDefaul = field.GetValue(null).ToString();

                                            zhiBiaoDict[key].canShuDict.Add(field.Name, canShu);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                LogClass.ExceptionLogSaveInsertStatic(ex.ToString());
            }
            return zhiBiaoDict;

        }

        /// <summary>
        /// 获取类型集
        /// </summary>
        /// <returns></returns>
        public List<string> GetTypes()
        {
            List<string> listStr = new List<string>();
            try
            {
                // With no loaded assembly this throws on the null field, the catch logs it and an
                // empty list comes back; only simple names are listed, so types from different
                // namespaces may repeat.
                Type[] types = assembly.GetTypes();//获取程序集中的所有类型
                foreach (var t in types)
                {
                    listStr.Add((t.Name).ToString());
                }
            }
            catch (Exception ex)
            {

                LogClass.ExceptionLogSaveInsertStatic(ex.ToString());
            }
            return listStr;
        }

        public object GetValue(string typeName, string fieldName)
        {
            try
            {
                // Only static fields can be read, because the target is null; an unknown type or
                // field throws, gets logged and turns into null, which looks the same as a field
                // holding null.
                return assembly.GetType(typeName).GetField(fieldName).GetValue(null);
            }
            catch (Exception ex)
            {
                LogClass.ExceptionLogSaveInsertStatic(ex.ToString());
                return null;
            }
        }

        public void SetValue(string typeName, string fieldName, Object value)
        {
            try
            {
                // Uses the same lookup as GetValue; the value must be assignable to the field
                // type, and any failure is only logged, so the caller gets no signal.
                assembly.GetType(typeName).GetField(fieldName).SetValue(null, value);
            }
            catch (Exception ex)
            {
                LogClass.ExceptionLogSaveInsertStatic(ex.ToString());

            }
        }
        /// <summary>
        ///设置当前代理类对象的生命周期
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            // Lease times can only be changed while the lease is still in its Initial state, hence
            // the check.
            if (lease.CurrentState == LeaseState.Initial)
            {
                // With one second of initial time and one second of renewal per call, a proxy left
                // idle for more than a second after its last call can be disconnected, and later
                // calls through it then fail.
                lease.InitialLeaseTime = TimeSpan.FromMilliseconds(1000);//初始化时间
                lease.SponsorshipTimeout = TimeSpan.FromMilliseconds(1000);// 租借时间为1000毫秒后
                //租期结束,然后 CLR（公共语言运行时）会将TimeSpan.FromMilliseconds(1000)添加到生存期中，
                //然后再让用户发送信号，以正常调用方法。如果这个方法借调用多次，那么它断开的可能性就越小
                lease.RenewOnCallTime = TimeSpan.FromMilliseconds(1000);//可以延长代理对象的生命周期
            }
            return lease;
        }

    }



    public class JqbproxyClientCreateHelp
    {
        //获取代理对象
        public static JqbProxyClient CreateInstanceFromAndUnwrap(AppDomain appDomain)
        {

            // The assembly path is JqbStartUpPath concatenated with the related class name and
            // ConstStringValueClass.dllString, and the type is created by full name in the target
            // domain; the result is a proxy, so any assemblies it loads live in that domain.
            return (JqbProxyClient)appDomain.CreateInstanceFromAndUnwrap(
                                JqbAppStartPathClassHelp.JqbStartUpPath +
                                ConstStringValueClass.JqbRelatedAppStartPathClassName + ConstStringValueClass.dllString,
                                "ZendeVo.JqbProxyClient");
        }

    }

    public class JqbAppStartPathClassHelp
    {

        private static string jqbAppStartPath;

        public static string JqbStartUpPath { 
            get{
                // Computed on first read from the executing assembly's directory and then cached;
                // assigning a value overrides it, and assigning null or empty brings back the
                // computed default on the next read.
                if (string.IsNullOrEmpty(jqbAppStartPath))
                {
                    jqbAppStartPath = Path.GetFullPath(
                                       Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                    return jqbAppStartPath;
                }
                else
                {
                    return jqbAppStartPath;
                }
            }

            set { jqbAppStartPath = value; }

        }
    }

    public class ProxyDefaults
    {

    }
}
