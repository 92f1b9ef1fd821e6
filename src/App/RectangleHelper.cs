/*
 * Rectangle arithmetic that returns new values and leaves the input unchanged: Inflate grows or
 * shrinks a rectangle evenly on every side, and Shift moves it by a distance in one of eight
 * directions.
 */
using System.Drawing;

namespace App
{
    internal class RectangleHelper
    {
        internal static Rectangle Inflate ( Rectangle rect, int amount )
        {
            // With a negative amount the rectangle comes back unchanged if any of X, Y, Width or
            // Height is below amount, e.g. amount -25 with X at -30.
            if (amount < 0 && (rect.X < amount || rect.Y < amount || rect.Width < amount || rect.Height < amount))
            {
                return rect;
            }
            // The origin moves by -amount and each size by 2 * amount, so (0,0,850,1100) with -25
            // becomes (25,25,800,1050).
            return new Rectangle(rect.X + amount * -1, rect.Y + amount * -1, rect.Width + amount * 2, rect.Height + amount * 2);
        }

        internal static Rectangle Shift ( Rectangle rect, int distance, Direction direction )
        {
            // Y grows downward in GDI+, so Up subtracts from Y and Down adds to it; a direction
            // not listed returns rect as is.
            if (direction == Direction.Up)
            {
                return new Rectangle(rect.X, rect.Y - distance, rect.Width, rect.Height);
            }
            if (direction == Direction.Down)
            {
                return new Rectangle(rect.X, rect.Y + distance, rect.Width, rect.Height);
            }
            if (direction == Direction.Right)
            {
                return new Rectangle(rect.X + distance, rect.Y, rect.Width, rect.Height);
            }
            if (direction == Direction.Left)
            {
                return new Rectangle(rect.X - distance, rect.Y, rect.Width, rect.Height);
            }
            if (direction == Direction.DownRight)
            {
                return new Rectangle(rect.X + distance, rect.Y + distance, rect.Width, rect.Height);
            }
            if (direction == Direction.UpRight)
            {
                return new Rectangle(rect.X + distance, rect.Y - distance, rect.Width, rect.Height);
            }
            if (direction == Direction.DownLeft)
            {
                return new Rectangle(rect.X - distance, rect.Y + distance, rect.Width, rect.Height);
            }
            if (direction == Direction.UpLeft)
            {
                return new Rectangle(rect.X - distance, rect.Y - distance, rect.Width, rect.Height);
            }
            return rect;
        }

        internal enum Direction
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
    }
}
