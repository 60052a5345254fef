/*
 * Holds a standard vertex's position, normal, color and texture coordinates, built either from raw
 * floats or from ready-made values. Equality compares all four parts. The ordering operators
 * compare them lexicographically in the order position, normal, color, texture coordinates, using
 * those types' own operators.
 */
using System;
using Irrlicht.Net.Core;

namespace Irrlicht.Net.Video {
	public class Vertex3D {
		internal Vector3D pos;
		internal Vector3D normal;
		internal Color color;
		internal Vector2D tCoords;

		public Vertex3D(float x, float y, float z, float nx, float ny, float nz, Color c, float tu, float tv) {
			pos = new Vector3D(x, y, z);
			normal = new Vector3D(nx, ny, nz);
			color = c;
			tCoords = new Vector2D(tu, tv);
		}


		public Vertex3D(Vector3D pos, Vector3D normal, Color color, Vector2D tcoords) {
			this.pos = pos;
			this.normal = normal;
			this.color = color;
			this.tCoords = tcoords;
		}


		public Vector3D Pos { get { return pos; } }
		public Vector3D Normal { get { return normal; } }
		public Vector2D TCoords { get { return tCoords; } }
		public Color Color { get { return color; } }
		public VertexTypes Type { get { return VertexTypes.Standard; } }

		/// <summary>
		/// Both operands are dereferenced, so comparing with null throws instead of returning
		/// false.
		/// </summary>
		public static bool operator == (Vertex3D vertex1, Vertex3D vertex2) {
			return vertex1.Pos == vertex2.Pos && vertex1.Normal == vertex2.Normal && vertex1.Color == vertex2.Color && vertex1.TCoords == vertex2.TCoords;
		}

		public static bool operator != (Vertex3D vertex1, Vertex3D vertex2) {
			return vertex1.Pos != vertex2.Pos || vertex1.Normal != vertex2.Normal || vertex1.Color != vertex2.Color || vertex1.TCoords != vertex2.TCoords;
		}

		/// <summary>
		/// A later part decides only when all earlier parts are equal; equal positions with a
		/// smaller first normal make the first vertex less.
		/// </summary>
		public static bool operator < (Vertex3D vertex1, Vertex3D vertex2) {
			return (vertex1.Pos<vertex2.Pos) || 
				((vertex1.Pos==vertex2.Pos) && (vertex1.Normal<vertex2.Normal)) || 
				((vertex1.Pos==vertex2.Pos) && (vertex1.Normal==vertex2.Normal) && (vertex1.Color<vertex2.Color)) ||
				((vertex1.Pos==vertex2.Pos) && (vertex1.Normal==vertex2.Normal) && (vertex1.Color==vertex2.Color) && (vertex1.TCoords<vertex2.TCoords));
		}

		public static bool operator > (Vertex3D vertex1, Vertex3D vertex2) {
			return (vertex1.Pos>vertex2.Pos) || 
				((vertex1.Pos==vertex2.Pos) && (vertex1.Normal>vertex2.Normal)) || 
				((vertex1.Pos==vertex2.Pos) && (vertex1.Normal==vertex2.Normal) && (vertex1.Color>vertex2.Color)) ||
				((vertex1.Pos==vertex2.Pos) && (vertex1.Normal==vertex2.Normal) && (vertex1.Color==vertex2.Color) && (vertex1.TCoords>vertex2.TCoords));
		}

		public override bool Equals(object obj) {
			if(!(obj is Vertex3D))
				return false;
			// Reached only for a Vertex3D, so the cast never yields null.
			return this == (obj as Vertex3D);
		}

		public override int GetHashCode() {
			// Sums the position, normal and texture coordinate components, converts the sum with
			// Convert.ToInt32, then adds the color value cast to int.
			return Convert.ToInt32(Pos.X+Pos.Y+Pos.Z+Normal.X+Normal.Y+Normal.Z+TCoords.X+TCoords.Y)+(int)this.Color.ColorValue;
		}
	}
}
