using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// 有关程序集的常规信息通过以下
// 特性集控制。更改这些特性值可修改
// 与程序集关联的信息
[assembly: AssemblyVersion("1.0.0.0")]
