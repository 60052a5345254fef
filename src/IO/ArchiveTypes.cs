namespace Irrlicht.Net.IO {
	/// <summary>
	/// Archive type ids in the engine's numbering: four characters packed low byte first.
	/// Unknown lets the engine find the type from the file.
	/// </summary>
	public enum ArchiveTypes : uint {
		Zip = 0x0050495A,
		GZip = 0x70697A67,
		Folder = 0x72646C66,
		Pak = 0x004B4150,
		Npk = 0x004B504E,
		Tar = 0x00524154,
		Wad = 0x00444157,
		Unknown = 0x6E6B6E75
	}
}
