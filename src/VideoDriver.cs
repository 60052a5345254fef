using System;
using System.Runtime.InteropServices;
using Irrlicht.Net.Enums;
using Irrlicht.Net.Core;
using Irrlicht.Net.Math;
using Irrlicht.Net.Video;
using Irrlicht.Net.Scene;

namespace Irrlicht.Net
{
    /// <summary>
    /// Thin wrapper over a native driver pointer; each call forwards that pointer unchanged, so a
    /// wrapper built with a zero pointer passes zero to every native call.
    /// </summary>
    public sealed class VideoDriver : ReferenceCounted
    {
        #region External methods

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool Driver_beginScene(IntPtr driver, bool backBuffer, bool zBuffer, uint a, uint r, uint g, uint b);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool Driver_endScene(IntPtr driver);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Driver_getTexture(IntPtr driver, [MarshalAs(UnmanagedType.AnsiBStr)]string path);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Driver_getFPS(IntPtr driver);

        #endregion

        #region Methods

        /// <summary>
        /// Only way the wrapper gets a pointer; the pointer is not checked and the wrapper takes no
        /// ownership step here.
        /// </summary>
        internal static VideoDriver CreateVideoDriver(IntPtr pointer)
        {
            VideoDriver driver = new VideoDriver();
            driver.pointer = pointer;
            return driver;
        }

        /// <summary>
        /// Simple BeginScene
        /// </summary>
        /// <returns></returns>
        public bool BeginScene()
        {
            // Clears both back buffer and depth buffer to opaque black: alpha 255, red, green and
            // blue 0.
            return Driver_beginScene(pointer, true, true, 255, 0, 0, 0);
        }

        /// <summary>
        /// Begin scene with color
        /// </summary>
        /// <returns></returns>
        public bool BeginScene(Irrlicht.Net.Video.Color color)
        {
            // Passes the channels in the order a, r, g, b, matching the native signature; swapping
            // them changes the clear colour.
            return Driver_beginScene(pointer, true, true, color.a, color.r, color.g, color.b);
        }

        /// <summary>
        /// Begin scene with back buffer and depth buffer as parameters with a specific color
        /// </summary>
        /// <param name="backBuffer"></param>
        /// <param name="zBuffer"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public bool BeginScene(bool backBuffer, bool zBuffer, Irrlicht.Net.Video.Color color)
        {
            return Driver_beginScene(pointer, backBuffer, zBuffer, color.a, color.r, color.g, color.b);
        }

        /// <summary>
        /// Always needs to be called after we are done with DrawAll
        /// </summary>
        /// <returns></returns>
        public bool EndScene()
        {
            // Must pair with a preceding BeginScene; the result of the native call is returned as
            // is.
            return Driver_endScene(pointer);
        }

        /// <summary>
        /// Gets the FPS, doesn't need to be called within drawall (as oppose to C++ which requires it to be within drawall)
        /// </summary>
        /// <returns></returns>
        public int GetFPS()
        {
            return Driver_getFPS(pointer);
        }

        /// <summary>
        /// Gets the texture
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public Texture GetTexture(string path)
        {
            // A missing file is not checked here; whatever pointer the native call returns,
            // including zero, is wrapped.
            return Texture.CreateTexture(Driver_getTexture(pointer, path));
        }

        #endregion
    }
}
