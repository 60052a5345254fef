/*
 * Wraps a native animated mesh handle; its internal factory stores the pointer it is given.
 */
using System;

namespace Irrlicht.Net.Video
{
    public sealed class AnimatedMesh : Mesh
    {
        internal static AnimatedMesh CreateAnimatedMesh(IntPtr pointer)
        { AnimatedMesh mesh = new AnimatedMesh(); mesh.pointer = pointer; return mesh; }
    }
}
