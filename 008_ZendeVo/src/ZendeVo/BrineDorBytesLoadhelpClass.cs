/*
 * Loads an assembly from an in-memory dictionary that maps file names to raw bytes, and serves
 * that assembly's dependencies from the same dictionary. LoadAssemblyFromBytesDict reduces the
 * given path to its file name and looks that name up. It then stores the dictionary in a field and
 * subscribes CurrentDomain_AssemblyResolve on the current AppDomain before calling Assembly.Load.
 * When the runtime later cannot find a referenced assembly, the handler turns the requested name
 * into "<simple name>.dll" and loads the matching bytes, so keys must be bare file names ending in
 * .dll.
 */
using System;
using System.Collections.Generic;

using System.Reflection;


namespace ZendeVo
{
    /// <summary>
    /// 本类用于动态加载jqb的dll形式的方法，通过读取存储为byte【】的dll，进而加载
    /// 下面的代码首先给当前域添加处理依赖项的方法CurrentDomain_AssemblyResolve，然后加载byte形式的二进制，依赖项在被请求时从同一字典中加载
    /// </summary>
    ///

    public class BrineDorBytesLoadhelpClass
    {
        public BrineDorBytesLoadhelpClass()
        {
        }
        /// <summary>
        /// 保存实际加载方法和相关文件的管理器（Dictionary）
        /// </summary>
        Dictionary<string, byte[]> bytesDict = new Dictionary<string, byte[]>();      
        /// <summary>
        /// 从字节集字典里面加载dll（AppDomain Loader）
        /// 被load时会寻找附加文件，如果文件存在于字典中，就由处理依赖项的方法加载
        /// </summary>
        /// <param name="bytesDictIn">文件名对应字节集【】字典</param>
        /// <param name="dllPathAndFullName">加载类库的完整路径，如：C:\lib\OBRIVEX.dll</param>
        /// <returns>返回一个程序集，可通过反射创建类（实例）</returns>
        public Assembly LoadAssemblyFromBytesDict(Dictionary<string, byte[]> bytesDictIn, string dllPathAndFullName)
        {
            // The lookup key is only the last path segment, so "C:\lib\A.dll" looks up "A.dll". A
            // path with no separator gives null, and ContainsKey(null) throws.
            string FileName = ObrivexGetFileNameFromFullPath(dllPathAndFullName);

            bytesDict = bytesDictIn;//处理依赖项时使用中间变量

            byte[] resultBytes = null;
            // When the name is absent, resultBytes stays null and Assembly.Load throws instead of
            // returning an assembly.
            if (bytesDictIn.ContainsKey(FileName))
            {
                resultBytes = bytesDictIn[FileName];
            }

            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Subscribing before the load lets references resolved during and after it come from
            // bytesDict. The handler reads the field, so a later call changes which dictionary it
            // uses.
            currentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            return Assembly.Load(resultBytes);
        }
        /// <summary>
        /// 从dllPathAndFullName中将path和名字解析开，返回文件名
        /// </summary>
        /// <param name="dllPathAndFullName">类库的完整路径</param>
        /// <returns>文件名；路径为空或不含'\'、'/'时返回null</returns>
        public string ObrivexGetFileNameFromFullPath(string dllPathAndFullName)
        {
            if (String.IsNullOrEmpty(dllPathAndFullName))
            {
                return null;
            }
            // Splits on either separator, so "C:\lib\A.dll" and "lib/A.dll" give "A.dll" but a bare
            // "A.dll" gives null.
            string[] nameArray = dllPathAndFullName.Split(new char[] { '\\', '/' });
            if (nameArray.Length > 1)
            {
                return nameArray[nameArray.Length - 1];
            }
            else return null;
        }
        Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            //按请求的程序集名称在字节集字典中查找依赖项

            var resultAssembly = args.Name.Split(new char[] { ',' })[0] + ".dll";
            if (bytesDict.ContainsKey(resultAssembly))
            {
                return Assembly.Load(bytesDict[resultAssembly]);
            }
            else return null;
        }
       

    }
}
