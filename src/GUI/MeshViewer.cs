namespace Irrlicht.Net.GUI {
	/// <summary>
	/// Element for viewing 3d meshes in the debug gui.
	/// </summary>
	public class MeshViewer : Element {
		/// <summary>
		/// Only calls the base Element constructor; no native element is attached here.
		/// </summary>
		public MeshViewer() : base() { }
	}
}
