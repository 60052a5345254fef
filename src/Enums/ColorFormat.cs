/*
 * Pixel formats numbered from zero; Unknown comes last at 10.
 */
namespace Irrlicht.Net.Enums
{
	public enum ColorFormat
	{
		A1R5G5B5 = 0,

		R5G6B5,

		R8G8B8,

		A8R8G8B8,

		R16F,

		G16R16F,

		A16B16G16R16F,

		R32F,

		G32R32F,

		A32B32G32R32F,

		Unknown
	}
}
