/*
 * Registers all MVC areas once when the web application starts.
 */
using System.Web;
using System.Web.Mvc;

namespace Example
{
	public class Global : HttpApplication
	{
		protected void Application_Start()
		{
			AreaRegistration.RegisterAllAreas();
		}
	}
}
