// Stand-in for MvcContrib's PortableAreaRegistration, which no registry here serves:
// maps the area's route and serves its views from the library's embedded resources.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;

namespace MvcContrib.PortableAreas
{
	public abstract class PortableAreaRegistration : AreaRegistration
	{
		public override void RegisterArea(AreaRegistrationContext context)
		{
			// This stub maps one fixed route itself; MvcContrib's version instead hands route
			// setup to a RegisterArea overload that also receives an application bus.
			context.MapRoute(AreaName, AreaName + "/{controller}/{action}", new { action = "Index" });
			HostingEnvironment.RegisterVirtualPathProvider(new EmbeddedViews { Area = this });
		}

		private class EmbeddedViews : VirtualPathProvider
		{
			public PortableAreaRegistration Area;

			// ~/Areas/{AreaName}/a/b.aspx is the resource {namespace}.a.b.aspx; other paths match none.
			private string Find(string virtualPath)
			{
				Type type = Area.GetType();
				string name = Regex.Replace(VirtualPathUtility.ToAppRelative(virtualPath), "^~/Areas/" + Area.AreaName + "/", type.Namespace + ".", RegexOptions.IgnoreCase).Replace('/', '.');
				return type.Assembly.GetManifestResourceNames().FirstOrDefault(s => s.Equals(name, StringComparison.OrdinalIgnoreCase));
			}

			public override bool FileExists(string virtualPath)
			{
				return Find(virtualPath) != null || Previous.FileExists(virtualPath);
			}

			public override VirtualFile GetFile(string virtualPath)
			{
				string name = Find(virtualPath);
				return name == null ? Previous.GetFile(virtualPath) : new EmbeddedView(virtualPath, () => Area.GetType().Assembly.GetManifestResourceStream(name));
			}
		}

		private class EmbeddedView : VirtualFile
		{
			private readonly Func<Stream> open;

			public EmbeddedView(string virtualPath, Func<Stream> open) : base(virtualPath)
			{
				this.open = open;
			}

			public override Stream Open()
			{
				return open();
			}
		}
	}
}
