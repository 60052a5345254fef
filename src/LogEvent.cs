namespace Irrlicht.Net {
	/// <summary>
	/// A message the engine logged, copied out of native memory.
	/// </summary>
	public struct LogEvent {
		public string Text;
		public LogLevel Level;
	}
}
