/*
 * Declares a reference-counted logger whose constructor only calls its base.
 */
namespace Irrlicht.Net {
	public class Logger : Irrlicht.Net.ReferenceCounted {
		public Logger() : base() { }
	}
}
