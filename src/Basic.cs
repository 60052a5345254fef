/*
 * Defines the managed base for native wrappers. INative stores an unmanaged address, and
 * ReferenceCounted forwards grab, drop, reference-count and debug-name calls for that address to
 * Cdecl exports of IrrlichtW.dll. Subclasses set pointer, either through the IntPtr constructor or
 * directly, before any other member is used.
 */
using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net
{
    public class INative
    {
        /// <summary>
        /// new IntPtr() equals IntPtr.Zero. The field is internal so that wrappers in this assembly
        /// can assign it.
        /// </summary>
        internal IntPtr pointer = new IntPtr();

        public INative()
        {

        }
    }

    public class ReferenceCounted : INative, IDisposable
    {
        [DllImport("IrrlichtW.dll",CallingConvention=CallingConvention.Cdecl)]
        internal static extern bool ReferenceCounted_Drop(IntPtr rc);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void ReferenceCounted_Grab(IntPtr rc);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ReferenceCounted_GetReferenceCount(IntPtr rc);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ReferenceCounted_GetDebugName(IntPtr rc);

        public ReferenceCounted()
        {

        }

        public ReferenceCounted(IntPtr pointer)
        {
            this.pointer = pointer;
        }

        public void Dispose()
        {
            // Forwards to the native drop and discards its bool result.
            ReferenceCounted_Drop(pointer);
        }

        public void Grab()
        {
            ReferenceCounted_Grab(pointer);
        }

        public int ReferenceCount
        {
            get { return ReferenceCounted_GetReferenceCount(pointer); }
        }

        public string DebugName
        {
            // The name is read as ANSI, and PtrToStringAnsi returns null for a zero address.
            get { return Marshal.PtrToStringAnsi(ReferenceCounted_GetDebugName(pointer)); }
        }

    }
    
    
}
