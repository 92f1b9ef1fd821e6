/*
 * Status result whose IsAcceptable accepts only StatusOk (0), whatever the strict flag; other
 * constants mark abort, fatal and continue.
 */
namespace App.Search
{
    public class StatusResult : Dialogs2.ObjectNameFilter
    {
        public const int StatusAbort = -1;
        public const int StatusFatal = -2;
        public const int StatusOk = 0;
        public const int StatusContinue = 1;

        public override bool IsAcceptable(bool strict=true)
        {
            return StatusCode == StatusOk;
        }
    }
}
