using System.Reflection;
using System.Runtime.InteropServices;
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: Guid("d66b7157-7123-477a-8b33-544f9c500ecd")]
