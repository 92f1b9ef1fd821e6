/*
 * Pairs an integer index with a string in a mutable holder.
 */
namespace Data.Generation
{
	#region" Clases"
	internal class IndexedText
	{
		internal int
		Index = 0;
		internal string
		Text = default;
		internal IndexedText(int g, string h)
		{
			Index = g;
			Text = h;
		}
	}
	#endregion
}
