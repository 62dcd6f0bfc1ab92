/*
 * Extension methods that render or link to the AssemblyVersion controller's actions. Each call
 * passes an Area route value so the route resolves into that area rather than the caller's current
 * area.
 */
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;

namespace AssemblyVersionPortableArea
{
	public static class HtmlHelperExtensions
	{
		public static void ShowApplicationVersion(this HtmlHelper helper)
		{
			// RenderAction writes the child action's output straight into the response.
			helper.RenderAction("index", "AssemblyVersion", GetAreaDictionary());
		}

		private static RouteValueDictionary GetAreaDictionary()
		{
			return new RouteValueDictionary(new { Area = "AssemblyVersion" });
		}

		public static string GetAssemblyListUrl(this UrlHelper urlHelper)
		{
			return urlHelper.Action("list", "AssemblyVersion", GetAreaDictionary());
		}

		public static string GetReleaseNotesUrl(this UrlHelper urlHelper)
		{
			return urlHelper.Action("releasenotes", "AssemblyVersion", GetAreaDictionary());
		}
	}
}
