/*
 * Produces moved and resized copies of System.Drawing.Rectangle values without touching the input,
 * since Rectangle is a struct passed by value. Inflate grows or shrinks a rectangle evenly on all
 * four sides, and Offset shifts it by a distance in one of eight directions while keeping its
 * size.
 */
namespace App.Connections
{
    internal class RectangleHelper
    {
        /// <summary>
        /// Eight movement directions, each with its own branch in Offset; the diagonal members move
        /// the rectangle on both axes.
        /// </summary>
        internal enum Direction2
        {
            Up,
            Right,
            Down,
            Left,
            UpRight,
            DownRight,
            DownLeft,
            UpLeft
        }
        /// <summary>
        /// Moves the corner out by amount and adds twice amount to each size, so amount 2 turns
        /// (10,10,50,30) into (8,8,54,34) and amount -3 turns it into (13,13,44,24).
        /// </summary>
        internal static System.Drawing.Rectangle Inflate(System.Drawing.Rectangle rectangle, int amount)
        {
            if (amount < 0)
            {
                // A negative amount shrinks the rectangle, but only when X, Y, Width and Height
                // are each at least amount; otherwise the input comes back unchanged.
                if (rectangle.X >= amount && rectangle.Y >= amount && rectangle.Width >= amount && rectangle.Height >= amount)
                {
                    return new System.Drawing.Rectangle(rectangle.X + amount * -1, rectangle.Y + amount * -1, rectangle.Width + amount * 2, rectangle.Height + amount * 2);
                }
                return rectangle;
            }
            else
            {
                return new System.Drawing.Rectangle(rectangle.X + amount * -1, rectangle.Y + amount * -1, rectangle.Width + amount * 2, rectangle.Height + amount * 2);
            }
        }
        /// <summary>
        /// Up subtracts from Y, so Y grows downward; diagonals add the full distance on both axes,
        /// so UpRight by 5 moves (10,10) to (15,5).
        /// </summary>
        internal static System.Drawing.Rectangle Offset(System.Drawing.Rectangle rectangle, int distance, RectangleHelper.Direction2 direction)
        {
            if (direction == RectangleHelper.Direction2.Up)
            {
                return new System.Drawing.Rectangle(rectangle.X, rectangle.Y - distance, rectangle.Width, rectangle.Height);
            }
            if (direction == RectangleHelper.Direction2.Down)
            {
                return new System.Drawing.Rectangle(rectangle.X, rectangle.Y + distance, rectangle.Width, rectangle.Height);
            }
            if (direction == RectangleHelper.Direction2.Right)
            {
                return new System.Drawing.Rectangle(rectangle.X + distance, rectangle.Y, rectangle.Width, rectangle.Height);
            }
            if (direction == RectangleHelper.Direction2.Left)
            {
                return new System.Drawing.Rectangle(rectangle.X - distance, rectangle.Y, rectangle.Width, rectangle.Height);
            }
            if (direction == RectangleHelper.Direction2.DownRight)
            {
                return new System.Drawing.Rectangle(rectangle.X + distance, rectangle.Y + distance, rectangle.Width, rectangle.Height);
            }
            if (direction == RectangleHelper.Direction2.UpRight)
            {
                return new System.Drawing.Rectangle(rectangle.X + distance, rectangle.Y - distance, rectangle.Width, rectangle.Height);
            }
            if (direction == RectangleHelper.Direction2.DownLeft)
            {
                return new System.Drawing.Rectangle(rectangle.X - distance, rectangle.Y + distance, rectangle.Width, rectangle.Height);
            }
            if (direction == RectangleHelper.Direction2.UpLeft)
            {
                return new System.Drawing.Rectangle(rectangle.X - distance, rectangle.Y - distance, rectangle.Width, rectangle.Height);
            }
            // A value outside the eight named members returns the rectangle unmoved.
            return rectangle;
        }
    }
}
