/*
 * Registers a portable MVC area named AssemblyVersion and exposes that name as a constant.
 */
using MvcContrib.PortableAreas;

namespace AssemblyVersionPortableArea.Areas.AssemblyVersion
{
	public class AssemblyVersionRegistration : PortableAreaRegistration
	{
		public const string Name = "AssemblyVersion";

		public override string AreaName
		{
			get { return Name; }
		}
	}
}
