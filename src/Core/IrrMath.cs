/*
 * Declares an internal class whose only member is an empty public constructor.
 */
namespace Irrlicht.Net.Core
{
	internal class IrrMath
	{
		public IrrMath () { }
	}
}
