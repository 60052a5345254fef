/*
 * Holds one joystick's state and tests single buttons against its bitmask.
 */
using System;

namespace Irrlicht.Net {
	public struct JoystickEvent {
		public enum Buttons {
			Count = 32
		}

		public enum JoystickAxes {
			AxisX = 0,
			AxisY,
			AxisZ,
			AxisR,
			AxisU,
			AxisV,
			Count
		}
		public uint ButtonStates;
		public short[] Axis;
		public ushort POV;
		public byte Joystick;

		public bool IsButtonPressed(uint button) {
			// Indexes 32 and above return false before any shift; button 3 tests mask bit 0x08.
			if(button >= (uint)Buttons.Count)
				return false;
			if((ButtonStates & (0x01 << (int)button)) > 0)
				return true;
			return false;
		}
	};
}
