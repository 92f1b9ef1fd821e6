/*
 * Tracks ranges over long positions; Extend takes either an end position or a piece of text.
 */
namespace App
{
	public interface IRangeTracker
	{
		bool HasRange();

		void Extend(long start, long end);

		void Extend(long start, string text);

		void Shrink(long start, long end);
	}
}
