namespace Irrlicht.Core
{
	/// <summary>
	/// 2D Position
	/// </summary>
	public struct Position2Df
	{
        /// <summary>
        /// Create a position
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        public Position2Df(float x, float y)
        {
            // A struct constructor must assign every field before returning.
            X = x;
            Y = y;
        }

		public float X;
		public float Y;
	}
}
