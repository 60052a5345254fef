namespace Irrlicht.Net {
	/// <summary>
	/// objects used to store a mouse inputevent. used in the classical IO EventReceiver
	/// </summary>
	public struct MouseInput {
		/// <summary>
		/// Cursor position in pixels at the time of the event.
		/// </summary>
		public int X;
		public int Y;
		/// <summary>
		/// Wheel movement; only meaningful for wheel events.
		/// </summary>
		public double Wheel;
		public uint Modifiers;
		/// <summary>
		/// Bit 0 left, bit 1 right, bit 2 middle button; for example 5 means left and middle were
		/// down.
		/// </summary>
		public uint ButtonStates;
		public MouseInputEvents Event;

		//! Returns true if the left button was down before this event
		public bool isLeftPressed() {
			return 0 == ((ButtonStates & 0x00000001u)) ? false : true;
		}

		//! Returns true if the right button was down before this event
		public bool isRightPressed() {
			return 0 == ((ButtonStates & 0x00000002u)) ? false : true;
		}

		//! Returns true if the middle button wasss down before this event
		public bool isMiddlePressed() {
			return 0 == ((ButtonStates & 0x00000004u)) ? false : true;
		}

		/// <summary>
		/// Modifier bits: 1 is Shift and 2 is Control; for example 3 means both were held.
		/// </summary>
		public bool Shift { get { return 0 == ((Modifiers & (uint)MouseInputModifierMasks.ShiftMask)) ? false : true; } }
		public bool Control { get { return 0 == ((Modifiers & (uint)MouseInputModifierMasks.ControlMask)) ? false : true; } }

		private enum MouseInputModifierMasks {
			ShiftMask = 0x00000001,
			ControlMask = 0x00000002
		}
	}
}
