/*
 * Tests the binding's pure value types without any device. Dimension2D arithmetic is per component
 * and wraps as uint. Vertex3D equality and ordering go by position, then normal, then colour, then
 * texture coordinates, and its hash rounds the float sum and adds the colour. The joystick, key
 * and mouse structs expose bit flags as booleans.
 */
using System;
using Irrlicht.Net.Core;
using Irrlicht.Net.Video;
using Xunit;

namespace Irrlicht.Net.Tests {
	public class ValueTypeTests {
		/// <summary>
		/// Builds vertices that differ only in x, normal x, red or tu, so each comparison isolates
		/// one part.
		/// </summary>
		static Vertex3D Vertex(float x = 0, float nx = 0, uint red = 0, float tu = 0) {
			return new Vertex3D(x, 0, 0, nx, 0, 0, new Color(255, red, 0, 0), tu, 0);
		}

		[Fact]
		public void Dimension2DWorksPerComponentAndWrapsAround() {
			var sum = new Dimension2D(3, 7) + new Dimension2D(5, 2);
			Assert.Equal(new uint[] { 8, 9 }, new[] { sum.Width, sum.Height });
			var difference = new Dimension2D(3, 7) - new Dimension2D(5, 2);
			// 3 − 5 wraps in uint to 2^32 − 2 = 4294967294.
			Assert.Equal(new uint[] { 4294967294, 5 }, new[] { difference.Width, difference.Height });
			var product = new Dimension2D(65536, 3) * new Dimension2D(65536, 4);
			// 65536 × 65536 = 2^32, which wraps to 0; the height gives 3 × 4 = 12.
			Assert.Equal(new uint[] { 0, 12 }, new[] { product.Width, product.Height });
			// Integer division truncates: 7/2 = 3 and 9/3 = 3.
			var quotient = new Dimension2D(7, 9) / new Dimension2D(2, 3);
			Assert.Equal(new uint[] { 3, 3 }, new[] { quotient.Width, quotient.Height });
			// A zero component in the divisor throws, even though the other component is non-zero.
			Assert.Throws<DivideByZeroException>(() => new Dimension2D(7, 9) / new Dimension2D(2, 0));
		}

		[Fact]
		public void VerticesCompareByPositionThenNormalThenColorThenTextureCoordinates() {
			Assert.True(Vertex(1) == Vertex(1));
			Assert.False(Vertex(1) != Vertex(1));
			Assert.True(Vertex(1).Equals(Vertex(1)));
			// Equals returns false for null and for other types instead of throwing.
			Assert.False(Vertex(1).Equals(null));
			Assert.False(Vertex(1).Equals("vertex"));
			Assert.Equal(VertexTypes.Standard, Vertex().Type);
			// Each part alone makes two vertices unequal, and orders them.
			Vertex3D[][] pairs = {
				new[] { Vertex(x: 1), Vertex(x: 2) },
				new[] { Vertex(nx: 1), Vertex(nx: 2) },
				new[] { Vertex(red: 1), Vertex(red: 2) },
				new[] { Vertex(tu: 1), Vertex(tu: 2) },
			};
			foreach (var pair in pairs) {
				Assert.True(pair[0] != pair[1]);
				Assert.False(pair[0] == pair[1]);
				Assert.False(pair[0].Equals(pair[1]));
				Assert.True(pair[0] < pair[1]);
				Assert.False(pair[1] < pair[0]);
				Assert.True(pair[1] > pair[0]);
				Assert.False(pair[0] > pair[1]);
			}
			// An earlier part decides over every later one.
			Assert.True(Vertex(x: 1, nx: 9, red: 9, tu: 9) < Vertex(x: 2));
			Assert.True(Vertex(nx: 1, red: 9, tu: 9) < Vertex(nx: 2));
			Assert.True(Vertex(red: 1, tu: 9) < Vertex(red: 2));
			Assert.True(Vertex(x: 2) > Vertex(x: 1, nx: 9, red: 9, tu: 9));
		}

		[Fact]
		public void VertexHashRoundsTheSumOfItsFloatsAndAddsTheColor() {
			var color = new Color(0, 0, 0, 5);
			// The floats sum to 1 + 1 + 0.6 = 2.6, which rounds to 3; the colour Color(0,0,0,5)
			// adds 5.
			Assert.Equal(3 + 5, new Vertex3D(1, 1, 0.6f, 0, 0, 0, color, 0, 0).GetHashCode());
			Assert.Equal(2 + 5, new Vertex3D(1, 1, 0.4f, 0, 0, 0, color, 0, 0).GetHashCode());
			// Convert.ToInt32 rounds a half to the even neighbour.
			Assert.Equal(2 + 5, new Vertex3D(1, 1, 0, 0, 0, 0, color, 0.5f, 0).GetHashCode());
			// With all floats zero, the hash is just the colour; alpha 255 in the top byte becomes
			// 0xFF000000, a negative int.
			Assert.Equal(unchecked((int)0xFF000000u), new Vertex3D(0, 0, 0, 0, 0, 0, new Color(255, 0, 0, 0), 0, 0).GetHashCode());
		}

		[Fact]
		public void JoystickButtonsAreBitsBelowCount() {
			// 0x80000008 sets bits 3 and 31 only.
			var joystick = new JoystickEvent { ButtonStates = 0x80000008 };
			Assert.True(joystick.IsButtonPressed(3));
			Assert.False(joystick.IsButtonPressed(2));
			Assert.True(joystick.IsButtonPressed(31));
			// Button numbers of 32 and above always read as not pressed, even with every bit set.
			Assert.False(new JoystickEvent { ButtonStates = 0xFFFFFFFF }.IsButtonPressed(32));
			Assert.False(new JoystickEvent { ButtonStates = 0xFFFFFFFF }.IsButtonPressed(33));
		}

		[Fact]
		public void KeyAndMouseModifiersAndButtonsReadTheirBits() {
			// 5 sets bits 1 and 4, which are PressedDown and Control; 2 alone is Shift.
			var key = new KeyInput { KeyModifiers = 5 };
			Assert.Equal(new[] { true, false, true }, new[] { key.PressedDown, key.Shift, key.Control });
			key.KeyModifiers = 2;
			Assert.Equal(new[] { false, true, false }, new[] { key.PressedDown, key.Shift, key.Control });
			// Mouse Modifiers 1 is Shift and 2 is Control; ButtonStates bit 1 is left, 2 is right
			// and 4 is middle, so 5 means left and middle.
			var mouse = new MouseInput { Modifiers = 1, ButtonStates = 5 };
			Assert.Equal(new[] { true, false }, new[] { mouse.Shift, mouse.Control });
			Assert.Equal(new[] { true, false, true }, new[] { mouse.isLeftPressed(), mouse.isRightPressed(), mouse.isMiddlePressed() });
			mouse = new MouseInput { Modifiers = 2, ButtonStates = 2 };
			Assert.Equal(new[] { false, true }, new[] { mouse.Shift, mouse.Control });
			Assert.Equal(new[] { false, true, false }, new[] { mouse.isLeftPressed(), mouse.isRightPressed(), mouse.isMiddlePressed() });
		}
	}
}
