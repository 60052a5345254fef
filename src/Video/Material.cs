using System;
using System.Runtime.InteropServices;
using Irrlicht.Net.Enums;

namespace Irrlicht.Net.Video
{
	/// <summary>
	/// Every flag and texture accessor reads or writes the native material directly; nothing is
	/// cached on the managed side.
	/// </summary>
	public class Material : ReferenceCounted
	{
        /// <summary>
        /// Not referenced by GetTexture or SetTexture, so texture slot indices are passed through
        /// without any range check.
        /// </summary>
        private const uint MaxTextures = 4;

		/// <summary>
		/// The MaterialFlags value is marshalled as its underlying integer, so the enum values must
		/// match the native flag numbering.
		/// </summary>
		[DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Material_GetFlag(IntPtr material, MaterialFlags flag);

		[DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Material_SetFlag(IntPtr material, MaterialFlags flag, bool value);

		/// <summary>
		/// Returns a raw texture pointer that GetTexture wraps in a new object on every call.
		/// </summary>
		[DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Material_GetTexture(IntPtr material, uint i);

		[DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Material_IsTransparent(IntPtr material);

		[DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Material_SetTexture(IntPtr material, uint i, IntPtr tex);

        /// <summary>
        /// Wraps an existing native material pointer; the base class holds it.
        /// </summary>
        public Material(IntPtr pointer)
            : base(pointer)
        {
        }

        /// <summary>
        /// Asked of the native material on every read, so the value follows later flag or type
        /// changes.
        /// </summary>
        public bool IsTransparent
        { get { return Material_IsTransparent(pointer); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool BackfaceCulling
        { get { return GetFlag(MaterialFlags.BackFaceCulling); } set { SetFlag(MaterialFlags.BackFaceCulling, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool FogEnabled
        { get { return GetFlag(MaterialFlags.FogEnabled); } set { SetFlag(MaterialFlags.FogEnabled, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool FrontFaceCulling
        { get { return GetFlag(MaterialFlags.FrontFaceCulling); } set { SetFlag(MaterialFlags.FrontFaceCulling, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool GouraudShading
        { get { return GetFlag(MaterialFlags.GouraudShading); } set { SetFlag(MaterialFlags.GouraudShading, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool Lighting
        { get { return GetFlag(MaterialFlags.Lighting); } set { SetFlag(MaterialFlags.Lighting, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool NormalizeNormals
        { get { return GetFlag(MaterialFlags.NormalizeNormals); } set { SetFlag(MaterialFlags.NormalizeNormals, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool PointCloud
        { get { return GetFlag(MaterialFlags.PointCloud); } set { SetFlag(MaterialFlags.PointCloud, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool WireFrame
        { get { return GetFlag(MaterialFlags.WireFrame); } set { SetFlag(MaterialFlags.WireFrame, value); } }

        /// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool ZWriteEnabled
        { get { return GetFlag(MaterialFlags.ZWriteEnabled); } set { SetFlag(MaterialFlags.ZWriteEnabled, value); } }

		/// <summary>
        /// Gets a flag for this material
        /// </summary>
        public bool GetFlag(MaterialFlags flag)
		{ return Material_GetFlag(pointer, flag); }

        /// <summary>
        /// Sets a flag to a material
        /// </summary>
        public void SetFlag(MaterialFlags flag, bool value)
		{ Material_SetFlag(pointer, flag, value); }

		/// <summary>
		/// Returns a new wrapper even when the native slot is empty, in which case it holds a zero
		/// pointer.
		/// </summary>
		public Texture GetTexture(uint id)
		{ return new Texture(Material_GetTexture(pointer, id)); }

		/// <summary>
		/// texture must not be null, since its pointer is read before the native call; the same
		/// slot index is passed through unchanged.
		/// </summary>
		public void SetTexture(uint id, Texture texture)
		{ Material_SetTexture(pointer, id, texture.pointer); }
   }
}
