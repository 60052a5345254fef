/*
 * Reference-counted native wrapper with no members beyond those it inherits.
 */
namespace Irrlicht.Net.Scene.Quake3
{
    public class ShaderManager : ReferenceCounted
    {
    }
}
