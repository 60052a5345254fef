/*
 * Holds a mutable pair of uint width and height, with componentwise +, -, * and / operators that
 * each return a new instance and leave both operands unchanged.
 */
namespace Irrlicht.Net.Core
{
    public class Dimension2D
    {
        internal uint width;
        internal uint height;
        public Dimension2D(uint width,uint height)
        {
            this.width = width;
            this.height = height;
        }

        public uint Width
        {
            get { return width; }
            set { width = value; }
        }

        public uint Height
        {
            get { return height; }
            set { height = value; }
        }


        public static Dimension2D operator+(Dimension2D dim1,Dimension2D dim2)
        {
            return new Dimension2D(dim1.width + dim2.width, dim1.height + dim2.height);
        }

        public static Dimension2D operator -(Dimension2D dim1, Dimension2D dim2)
        {
            // Unsigned subtraction wraps in an unchecked context, so 3 - 5 gives 4294967294.
            return new Dimension2D(dim1.width - dim2.width, dim1.height - dim2.height);
        }

        public static Dimension2D operator *(Dimension2D dim1, Dimension2D dim2)
        {
            return new Dimension2D(dim1.width * dim2.width, dim1.height * dim2.height);
        }

        public static Dimension2D operator /(Dimension2D dim1, Dimension2D dim2)
        {
            // Integer division truncates, so 7 / 2 is 3. A zero width or height in dim2 throws
            // DivideByZeroException.
            return new Dimension2D(dim1.width / dim2.width, dim1.height / dim2.height);
        }

    }

}
