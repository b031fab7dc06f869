using System.Reflection;

// Plug-in discovery reads these six attributes of a plug-in assembly; the test plug-in in
// PlugInTests lives in this assembly.
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyCompany("Tests")]
[assembly: AssemblyProduct("Tests")]
[assembly: AssemblyTitle("Tests")]
[assembly: AssemblyCopyright("Tests")]
[assembly: AssemblyDescription("Tests")]
