/*
 * Declares an INative class whose only member is an empty constructor.
 */
namespace Irrlicht.Net.Scene.Quake3
{
	public class Noiser : INative
	{
		public Noiser () { }
	}
}
