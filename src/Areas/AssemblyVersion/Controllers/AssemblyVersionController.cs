/*
 * Serves MVC actions that report on the host web application's assembly: its version, embedded
 * release notes split into lines, and its referenced assemblies sorted by name. Every action finds
 * that assembly through GetAssembly, which needs a live HttpContext.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;

namespace AssemblyVersionPortableArea.Areas.AssemblyVersion.Controllers
{
	public class AssemblyVersionController : Controller
	{
		public ActionResult Index()
		{
			// The cast to object makes the string the view model rather than a view name.
			return View((object)GetApplicationVersion());
		}

		public ActionResult ReleaseNotes()
		{
			return View("", "Site", GetReleaseNotes());
		}

		private string[] GetReleaseNotes()
		{
			Assembly assembly = GetAssembly();

			string[] resources = assembly.GetManifestResourceNames();

			if (resources.Any(name => IsReleaseNote(name)))
			{
				using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resources.First(s => IsReleaseNote(s)))))
				{
					// Trailing newlines are trimmed first so the split leaves no empty last line;
					// "a\r\nb\r\n" gives ["a","b"].
					return reader.ReadToEnd().TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
				}
			}

			return new string[0];
		}

		private bool IsReleaseNote(string name)
		{
			return name.EndsWith("releasenotes.txt", true, null);
		}

		public ActionResult List()
		{
			return View("", "Site", GetReferencedAssemblies());
		}

		private AssemblyName[] GetReferencedAssemblies()
		{
			return GetAssembly().GetReferencedAssemblies().OrderBy(name => name.Name).ToArray();
		}

		private Assembly GetAssembly()
		{
			return HttpContext.ApplicationInstance.GetType().BaseType.Assembly;
		}

		private string GetApplicationVersion()
		{
			return GetAssembly().GetName().Version.ToString();
		}
	}
}
