namespace QueryEditor
{
    /// <summary>
    /// Root of the code generators; the shared work is in BaseCodeGenerator.
    /// </summary>
    internal abstract class GenerationResult2
    {
    }
}
