/*
 * Declares Mesh as a ReferenceCounted subclass that adds no members of its own.
 */
namespace Irrlicht.Net.Video
{
	public class Mesh : ReferenceCounted
	{
	}
}
