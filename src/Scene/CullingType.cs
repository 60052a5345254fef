namespace Irrlicht.Net.Scene {
	/// <summary>
	/// How a node is culled, in the engine's numbering.
	/// </summary>
	public enum CullingType {
		Off = 0,
		Box = 1,
		FrustumBox = 2,
		FrustumSphere = 4,
		OcclusionQuery = 8
	}
}
