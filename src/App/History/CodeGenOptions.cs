/*
 * Holds code-generation settings as a bit set of option flags, plus a default length of 32768.
 */
namespace App.History
{
    internal class CodeGenOptions
    {
        public const long OptionFlagOne = 1L;
        public const long OptionFlagTwo = 2L;
        private long flags;
        public int DefaultLength = 32768;

        public bool HasOption(long option)
        {
            // True only when every bit in option is set, so passing 3 needs both flags; passing 0
            // is always true.
            return (flags & option) == option;
        }

        public void SetOption(long option)
        {
            flags |= option;
        }
    }
}
