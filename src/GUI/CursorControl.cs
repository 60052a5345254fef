/*
 * Wraps a native cursor handle so its visibility can be read and set through the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net.GUI {
	public class CursorControl : Irrlicht.Net.ReferenceCounted {
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern bool CursorControl_isVisible(IntPtr pointer);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CursorControl_setVisible(IntPtr pointer, bool visible);

		/// <summary>
		/// Uses the parameterless constructor, then stores the given handle in the inherited
		/// pointer field.
		/// </summary>
		internal static CursorControl CreateCursorControl(IntPtr pointer) {
			CursorControl newCursor = new CursorControl();
			newCursor.pointer = pointer;
			return newCursor;
		}

		public bool Visible { get { return CursorControl_isVisible(pointer); } set { CursorControl_setVisible(pointer, value); } }
	}
}
