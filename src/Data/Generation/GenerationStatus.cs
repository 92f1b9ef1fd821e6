namespace Data.Generation
{
    //This is for getting the data from test data module to main thread.  Much easier than have lots of parameters.
    public class GenerationStatus
    {
        public long TotalCount;
        public long GeneratedCount;
        public long ErrorCount;
        public string ErrorMessage;

        /// <summary>
        /// Percentage of generated rows out of the total, always 0 when either count is zero or
        /// negative. Example: 250 of 1000 gives 25.
        /// </summary>
        public int GetPercentComplete()
        {
            // The product is computed as long because it can exceed int.MaxValue.
            if (TotalCount <= 0)
            {
                return 0;
            }
            if (GeneratedCount <= 0)
            {
                return 0;
            }
            return (int)((GeneratedCount * 100) / TotalCount);
        }
    }
}
