/*
 * Collects the paths of generated files and whether generation finished.
 */
using System.Collections.Generic;

namespace App.History
{
    internal class GenerationResult
    {
        internal List<string> GeneratedFiles = new List<string>();
        internal bool IsComplete;
    }
}
