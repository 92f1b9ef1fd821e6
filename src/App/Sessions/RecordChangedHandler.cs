/*
 * Event handler signature that takes a sender and RecordChangedEventArgs and returns nothing.
 */
namespace App.Sessions
{
	public delegate void RecordChangedHandler(object sender, RecordChangedEventArgs e);
}
