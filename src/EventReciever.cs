/*
 * Wraps a native pointer that only this assembly can set.
 */
using System;

namespace Irrlicht.Net
{
    public class EventReciever
    {
        internal IntPtr pointer;

        public EventReciever()
        {
            
        }
    }
}
