using System;

namespace Irrlicht.Net {
	/// <summary>
	/// objects used to store a keyevent? used in the classical IO EventReceiver
	/// </summary>
	public struct KeyInput {
		/// <summary>
		/// Character produced by the key, alongside the key code.
		/// </summary>
		public char Char;
		public KeyCodes Key;
		/// <summary>
		/// Bit 0 pressed down, bit 1 Shift, bit 2 Control; for example 5 is a Control key press.
		/// </summary>
		public uint KeyModifiers;

		public bool PressedDown { get { return 0 == ((KeyModifiers & (uint)KeyInputModifierMasks.PressedDownMask)) ? false : true; } }
		public bool Shift { get { return 0 == ((KeyModifiers & (uint)KeyInputModifierMasks.ShiftMask)) ? false : true; } }
		public bool Control { get { return 0 == ((KeyModifiers & (uint)KeyInputModifierMasks.ControlMask)) ? false : true; } }


		private enum KeyInputModifierMasks {
			PressedDownMask = 0x00000001,
			ShiftMask = 0x00000002,
			ControlMask = 0x00000004
		}
	}
}
