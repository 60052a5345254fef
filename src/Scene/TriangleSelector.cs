/*
 * Wraps a native triangle selector handle by passing it to ReferenceCounted.
 */
using System;

namespace Irrlicht.Net.Scene {
	public class TriangleSelector : ReferenceCounted {
		public TriangleSelector(IntPtr pointer) : base(pointer) {}
	}
}
