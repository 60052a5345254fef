/*
 * Reference-counted native wrapper that SceneNode extends. It adds no members.
 */
namespace Irrlicht.Net.IO
{
    public class AttributeExchangingObject : ReferenceCounted
    {
        
    }
}
