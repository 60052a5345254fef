/*
 * Declares a mesh scene node that just passes its native handle to SceneNode.
 */
using System;

namespace Irrlicht.Net.Scene {
	public class MeshSceneNode : SceneNode {
		public MeshSceneNode(IntPtr pointer) : base(pointer) { }
	}
}
