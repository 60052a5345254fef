/*
 * Holds an axis-aligned box as six separate min and max coordinates of any element type, with
 * read-write properties and a constructor that sets them in order.
 */
namespace Irrlicht.Net.Core {
	public struct AABBox3D<T> {
		/// <summary>
		/// Fields are internal so code in the same assembly can read them without the property
		/// getters.
		/// </summary>
		internal T minX, minY, minZ;
		internal T maxX, maxY, maxZ;
		public T MinX { get { return minX; } set { minX=value; } }
		public T MinY { get { return minY; } set { minY=value; } }
		public T MinZ { get { return minZ; } set { minZ=value; } }

		public T MaxX { get { return maxX; } set { maxX=value; } }
		public T MaxY { get { return maxY; } set { maxY=value; } }
		public T MaxZ { get { return maxZ; } set { maxZ=value; } }

		public AABBox3D(T minX, T minY, T minZ, T maxX, T maxY, T maxZ) {
			this.minX = minX;
			this.minY = minY;
			this.minZ = minZ;
			this.maxX = maxX;
			this.maxY = maxY;
			this.maxZ = maxZ;
		}
	}
}
