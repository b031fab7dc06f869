using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
// 通过使用 Attributes 控制有关程序集的常规信息。
// 更改这些 Attributes 的值可修改与程序集关联的信息。
[assembly: AssemblyTitle("蓝鲸指标类")]
[assembly: AssemblyDescription("蓝鲸函数封装、指标封装")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("蓝鲸")]
[assembly: AssemblyProduct("蓝鲸指标类")]
[assembly: AssemblyCopyright("Copyright (c) 2020, 蓝鲸软件公司")]

namespace App.Indicators
{
    public class AssemblyInfoAttribute : Attribute
    {
        /// <summary>
        /// The string argument is discarded, so the attribute carries no data.
        /// </summary>
        public AssemblyInfoAttribute(string str)
        {

        }
    }
}
