using System;
using Irrlicht.Net.Core;
using Irrlicht.Net.Video;

namespace Irrlicht.Net.Math
{
    /// <summary>
    /// Plain value type holding gamma settings; every field starts at 0 because the struct has no
    /// constructor, so a fresh ramp is all zeros, not identity.
    /// </summary>
    public struct GammaRamp 
	{
		/// <summary>
		/// Internal so the interop layer can read the fields directly; the public properties below
		/// only wrap them with no range checks.
		/// </summary>
		internal float r;	
		
		internal float g;		
		
		internal float b;		
		
		internal float brightness;		
		
		internal float contrast;		

        /// <summary>
        /// Red, default is 0
        /// </summary>
        public float Red
        {
            get { return r; }
            set { r = value; }
        }

        /// <summary>
        /// Green, default is 0
        /// </summary>
        public float Green
        {
            get { return g; }
            set { g = value; }
        }

        /// <summary>
        /// Blue, default is 0
        /// </summary>
        public float Blue
        {
            get { return b; }
            set { b = value; }
        }

        /// <summary>
        /// Relative brightness, default is 0
        /// </summary>
        public float RelativeBrightness
        {
            get { return brightness; }
            set { brightness = value; }
        }

        /// <summary>
        /// Relative Contrast, default is 0
        /// </summary>
        public float RelativeContrast
        {
            get { return contrast; }
            set { contrast = value; }
        }
    }
}
