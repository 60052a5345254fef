/*
 * Driver kinds numbered from zero, starting with Null.
 */
namespace Irrlicht.Net.Enums
{
	public enum DriverTypes
	{
		Null = 0,

		Software,

		BurningsVideo,

		Direct3D8,

		Direct3D9,

		OpenGL,

		/// <summary>
		/// Equals 6, the number of drivers listed before it.
		/// </summary>
		Count
	}
}
