namespace Irrlicht.Net.Video {
	/// <summary>
	/// Vertex layouts, in the engine's numbering.
	/// </summary>
	public enum VertexTypes {
		Standard = 0,
		TwoTCoords,
		Tangents
	}
}
