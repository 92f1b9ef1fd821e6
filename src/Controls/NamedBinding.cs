/*
 * Couples a name string with an AiAssistant.ItemOptions value; both are set by the constructor and
 * stay writable.
 */
namespace Controls
{
    internal class NamedBinding
    {
        public NamedBinding(string name, AiAssistant.ItemOptions binding)
        {
            Name = name;
            Binding = binding;
        }

        public string Name { get; set; }

        public AiAssistant.ItemOptions Binding { get; set; }
    }
}
