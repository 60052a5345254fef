/*
 * Reference-counted type whose only own member is an empty constructor.
 */
using Irrlicht.Net;
using Irrlicht.Net.Enums;

namespace Irrlicht.Net.GUI
{
    public class ElemntFactory : ReferenceCounted
    {
        public ElemntFactory()
        {

        }
    }
}
