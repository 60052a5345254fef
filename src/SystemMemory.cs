namespace Irrlicht.Net {
	/// <summary>
	/// Total and available system memory, as the engine reports them.
	/// </summary>
	public struct SystemMemory {
		internal uint total;
		internal uint available;
		public uint Total { get { return total; } }
		public uint Available { get { return available; } }
	}
}
