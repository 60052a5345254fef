/*
 * Material switches, each a single bit from 1 up to 1 << 16, so several can be combined with
 * bitwise or.
 */
namespace Irrlicht.Net.Enums
{
	public enum MaterialFlags
	{
		WireFrame = 1 << 0,

		PointCloud = 1 << 1,

		GouraudShading = 1 << 2,

		Lighting = 1 << 3,

		ZBuffer = 1 << 4,

		ZWriteEnabled = 1 << 5,

		BackFaceCulling = 1 << 6,

		FrontFaceCulling = 1 << 7,

		BilinearFilter = 1 << 8,

		TrilinearFilter = 1 << 9,

		AnistropicFilter = 1 << 10,

		FogEnabled = 1 << 11,

		NormalizeNormals = 1 << 12,

		TextureWrap = 1 << 13,

		AntiAliasing = 1 << 14,

		ColorMask = 1 << 15,

		/// <summary>
		/// Highest bit: 1 &lt;&lt; 16 equals 65536.
		/// </summary>
		ColorMaterial = 1 << 16
	}
}
