/*
 * Internal callback signature that takes a TransactionState value and returns nothing.
 */
namespace App.Dialogs
{
	internal delegate void ConnectionStateHandler(TransactionState state);
}
