/*
 * Declares a reference-counted class whose only member is an empty constructor.
 */
using Irrlicht.Net;
using Irrlicht.Net.Core;

namespace Irrlicht.Net.GUI
{
	public class ElementFactory : ReferenceCounted
	{
		public ElementFactory (){}
	}
}
