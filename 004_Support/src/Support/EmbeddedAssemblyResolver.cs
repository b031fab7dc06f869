/*
 * Loads an assembly and its manifest resources from bytes embedded in the executing assembly.
 * RegisterHandlers hooks AppDomain's AssemblyResolve and ResourceResolve events; ResolveAssembly
 * answers any request whose name starts with the derived resource name, and ResolveResource lazily
 * loads that same assembly once and returns it when it holds the requested resource.
 */
namespace Support {
	using System;
	using System.Reflection;
	using System.IO;

	internal class EmbeddedAssemblyResolver {
		internal static void RegisterHandlers() {
			AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(ResolveResource);
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
		}

		private static Assembly ResolveAssembly(object sender, ResolveEventArgs args) {
			Assembly main = Assembly.GetExecutingAssembly();
			string fileName = GetResourceName(main);
			if (args.Name.StartsWith(fileName)) {
				Stream fs = main.GetManifestResourceStream(fileName);
				byte[] block = StreamHelper.ReadAllBytes(fs);

				return Assembly.Load(block);
			}
			return null;
		}

		private static string GetResourceName(Assembly assembly) {
			string full = assembly.FullName;
			int comma = full.IndexOf(',');
			if (comma >= 0) {
				full = full.Substring(0, comma);
			}

			// The simple name before the first comma, repeated three times: "Abc, Culture=neutral"
			// gives "AbcAbcAbc".
			return full + full + full;
		}

		private static Assembly ResolveResource(object sender, ResolveEventArgs args) {
			if (resourceAssembly == null) {
				Assembly main = Assembly.GetExecutingAssembly();
				string fileName = GetResourceName(main);
				// Cached in resourceAssembly so the load happens once per AppDomain.
				resourceAssembly = Assembly.Load(fileName);
			}

			if (resourceAssembly != null) {
				// Only an exact name match returns the assembly; otherwise null lets resolution
				// fail as usual.
				foreach (string resource in resourceAssembly.GetManifestResourceNames()) {
					if (resource == args.Name) {
						return resourceAssembly;
                    }
                }

				return null;
			}

			return resourceAssembly;
		}

		private static Assembly resourceAssembly;

	}
}
