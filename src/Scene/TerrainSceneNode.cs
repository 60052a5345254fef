using System;

namespace Irrlicht.Net.Scene {
	/// <summary>
	/// Wraps a native terrain scene node through the pointer passed to the base SceneNode.
	/// </summary>
	public class TerrainSceneNode : SceneNode {
		public TerrainSceneNode(IntPtr pointer) : base(pointer) { }

		internal static TerrainSceneNode CreateTerrainSceneNode(IntPtr pointer) {
			return new TerrainSceneNode(pointer);
		}
	}
}
