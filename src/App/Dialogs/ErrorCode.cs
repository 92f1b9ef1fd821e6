/*
 * Error codes start at 1, and each kind is followed by its warning, so errors are odd and warnings
 * even.
 */
namespace App.Dialogs
{
	public enum ErrorCode
	{
		/// <summary>
		/// Because no member is zero, a default ErrorCode matches no named value.
		/// </summary>
		Syntax = 1,
		SyntaxWarning,
		Overflow,
		OverflowWarning,
		Truncation,
		TruncationWarning,
		Conversion,
		ConversionWarning,
		Connection,
		ConnectionWarning,
		Permission,
		PermissionWarning,
		Missing,
		MissingWarning,
		Duplicate,
		DuplicateWarning,
		Locked,
		LockedWarning,
		Expired,
		ExpiredWarning,
		Invalid,
		InvalidWarning,
		Unsupported,
		UnsupportedWarning
	}
}
