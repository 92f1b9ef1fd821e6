namespace Data.Generation
{
    /// <summary>
    /// A release of the product: the code its keys are computed with, and its version label.
    /// </summary>
    internal class ProductVersion
    {
        internal readonly int Code;
        internal readonly string Label;

        internal ProductVersion(int code, string label)
        {
            Code = code;
            Label = label;
        }
    }
}
