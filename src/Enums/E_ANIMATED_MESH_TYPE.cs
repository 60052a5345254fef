/*
 * Animated mesh formats, each with a fixed integer value.
 */
namespace Irrlicht.Net.Enums
{
	public enum E_ANIMATED_MESH_TYPE
	{
		Unknown = 0,

		Md2,

		Md3,

		/// <summary>
		/// Set to 4, so no member takes the value 3.
		/// </summary>
		Obj = 4,

		Bsp = 5,

		Max3DStudio = 6,

		My3D = 7,

		PulsarLMTools = 8,

		CartographyShop = 9,

		Oct = 10,

		Skinned = 11
	}
}
