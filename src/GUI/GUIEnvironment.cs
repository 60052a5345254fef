/*
 * Forwards GUI drawing and element creation to the native library through a stored environment
 * handle. The internal factory sets that handle after construction, and every public method passes
 * it as the first native argument. Rectangles given as position plus size are turned into corner
 * pairs before the call, and each returned native pointer is wrapped in a new managed object.
 * Shorter overloads fill in defaults for the missing arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net.GUI {
	/// <summary>
	/// The Graphical Environment.
	/// </summary>
	public sealed class GUIEnvironment : Irrlicht.Net.ReferenceCounted {
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern bool GUI_DrawAll(IntPtr guienv);
		/// <summary>
		/// Takes the two corners of the text rectangle plus border, word-wrap, id and
		/// fill-background flags, and marshals the text as a BSTR.
		/// </summary>
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern IntPtr GUI_addStaticText(IntPtr gui, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string text, int x, int y, int x2, int y2, bool border, bool wordWrap, int id, bool fillBackground);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern IntPtr GUI_addImage(IntPtr gui, int rectX1, int rectY1, int rectX2, int rectY2, IntPtr parent, int id, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string text);
		/// <summary>
		/// Takes a texture handle and a top-left position instead of rectangle corners.
		/// </summary>
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern IntPtr GUI_addImage2(IntPtr gui, IntPtr image, int xPos, int yPos, bool useAlphaChannel, IntPtr parent, int id, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string text);

		internal static GUIEnvironment CreateGUIEnvironment(IntPtr pointer) {
			GUIEnvironment newEnv = new GUIEnvironment();
			newEnv.pointer = pointer;
			return newEnv;
		}

		public void DrawAll() { GUI_DrawAll(pointer); }
		/// <summary>
		/// Converts size to the far corner: X 10 with Width 100 gives x2 110. It uses no border,
		/// word wrap on, id -1 and no background fill.
		/// </summary>
		public StaticText AddStaticText(string text, Core.Rectangle<int> rect) { return StaticText.CreateStaticText(GUI_addStaticText(pointer, text, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, false, true, -1, false)); }
		public StaticText AddStaticText(string text, Core.Rectangle<int> rect, bool border) { return StaticText.CreateStaticText(GUI_addStaticText(pointer, text, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, border, true, -1, false)); }
		/// <summary>
		/// Passes a null parent pointer, id -1 and empty text when those are not given.
		/// </summary>
		public Image AddImage(Core.Rectangle<int> rect) { return new Image(GUI_addImage(pointer, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, IntPtr.Zero, -1, string.Empty)); }
		/// <summary>
		/// The parent must not be null, because its pointer field is read before the native call.
		/// </summary>
		public Image AddImage(Core.Rectangle<int> rect, Element parent) { return new Image(GUI_addImage(pointer, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, parent.pointer, -1, string.Empty)); }
		public Image AddImage(Core.Rectangle<int> rect, Element parent, int id) { return new Image(GUI_addImage(pointer, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, parent.pointer, id, string.Empty)); }
		public Image AddImage(Core.Rectangle<int> rect, Element parent, int id, string text) { return new Image(GUI_addImage(pointer, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, parent.pointer, id, text)); }
		/// <summary>
		/// Defaults to using the alpha channel, with no parent, id -1 and empty text.
		/// </summary>
		public Image AddImage(Video.Texture image, Core.Position2D<int> position) { return new Image(GUI_addImage2(pointer, image.pointer, position.X, position.Y, true, IntPtr.Zero, -1, string.Empty)); }
		public Image AddImage(Video.Texture image, Core.Position2D<int> position, bool useAlphaChannel) { return new Image(GUI_addImage2(pointer, image.pointer, position.X, position.Y, useAlphaChannel, IntPtr.Zero, -1, string.Empty)); }
		public Image AddImage(Video.Texture image, Core.Position2D<int> position, bool useAlphaChannel, Element parent) { return new Image(GUI_addImage2(pointer, image.pointer, position.X, position.Y, useAlphaChannel, parent.pointer, -1, string.Empty)); }
		public Image AddImage(Video.Texture image, Core.Position2D<int> position, bool useAlphaChannel, Element parent, int id) { return new Image(GUI_addImage2(pointer, image.pointer, position.X, position.Y, useAlphaChannel, parent.pointer, id, string.Empty)); }
		public Image AddImage(Video.Texture image, Core.Position2D<int> position, bool useAlphaChannel, Element parent, int id, string text) { return new Image(GUI_addImage2(pointer, image.pointer, position.X, position.Y, useAlphaChannel, parent.pointer, id, text)); }
	}
}
