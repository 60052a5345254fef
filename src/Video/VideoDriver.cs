/*
 * Wraps a native video driver address and forwards scene begin and end, texture lookup, frame-rate
 * and name queries to IrrlichtW.dll. CreateVideoDriver builds an instance with the implicit
 * constructor, then assigns its pointer. The three BeginScene overloads differ only in which of
 * the buffer flags and colour channels are fixed and which come from arguments.
 */
using System;
using System.Runtime.InteropServices;
using Irrlicht.Net.Video;

namespace Irrlicht.Net.Video
{
    public sealed class VideoDriver : ReferenceCounted
    {
        
        #region Native
        
        /// <summary>
        /// Colour channels cross as four uints in a, r, g, b order, after the two buffer flags.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool Driver_beginScene(IntPtr driver, bool backBuffer, bool zBuffer, uint a, uint r, uint g, uint b);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool Driver_endScene(IntPtr driver);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Driver_getTexture(IntPtr driver,[MarshalAs(UnmanagedType.AnsiBStr)]String path);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Driver_getFPS(IntPtr driver);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Driver_getName(IntPtr driver);

        #endregion

        internal static VideoDriver CreateVideoDriver(IntPtr pointer)
        {
            VideoDriver driver = new VideoDriver();
            driver.pointer = pointer;
            return driver;
        }

        public string Name
        {
            get
            {
                // The name is read as UTF-16 with PtrToStringUni, unlike the ANSI reads in
                // SceneNode and ReferenceCounted.
                return Marshal.PtrToStringUni(Driver_getName(pointer));
            }
        }

        public int FPS
        {
            get
            {
                return Driver_getFPS(pointer);
            }
        }

        public bool BeginScene()
        {
            // Both buffer flags are true, and the colour is 255, 0, 0, 0 in a, r, g, b order.
            return Driver_beginScene(pointer, true, true, 255, 0, 0, 0);
        }

        public bool BeginScene(Color color)
        {
            // Uses the same buffer flags as the parameterless form, with the channels taken from
            // color.
            return Driver_beginScene(pointer, true, true, color.Alpha, color.Red, color.Green, color.Blue);
        }

        public bool BeginScene(bool backBuffer,bool zBuffer,Color color)
        {
            return Driver_beginScene(pointer, backBuffer, zBuffer, color.Alpha, color.Red, color.Green, color.Blue);
        }

        public bool EndScene()
        {
            // Returns the native bool unchanged.
            return Driver_endScene(pointer);
        }

        public Texture GetTexture(string path)
        {
            // The path is sent as an ANSI BSTR. Each call wraps the returned address in a new
            // Texture, with no zero check.
            return new Texture(Driver_getTexture(pointer,path));
        }
    }



}
