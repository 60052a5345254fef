/*
 * Declares a GUI element whose constructor passes a native pointer to Element.
 */
using System;
using Irrlicht.Net;
using Irrlicht.Net.Core;
using Irrlicht.Net.Video;

namespace Irrlicht.Net.GUI
{
	public class Image : Element
	{
		public Image(IntPtr pointer) : base(pointer) { }
		
	}
}
