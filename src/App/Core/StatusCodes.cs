/*
 * Integer status constants: -1 for not set, base 10000, and three consecutive codes above it.
 */
namespace App.Core
{
    internal class StatusCodes
    {
        public const int Base = 10000;
        public const int NotSet = -1;
        public const int First = 10001;
        public const int Second = 10002;
        public const int Third = 10003;

        public StatusCodes() { }
    }
}
