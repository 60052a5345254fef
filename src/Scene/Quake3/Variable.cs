/*
 * Declares an empty INative class with no state and only a parameterless constructor.
 */
using Irrlicht.Net.Video;

namespace Irrlicht.Net.Scene.Quake3
{
    public class Variable : INative
    {
        public Variable()
        {
        }
    }
}
