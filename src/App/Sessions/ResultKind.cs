/*
 * Five result shapes numbered 0 to 4; None is the default.
 */
using System;
using System.Windows.Forms;

namespace App.Sessions
{
	public enum ResultKind
	{
		None,
		Single,
		Multiple,
		Paged,
		PagedAll
	}
}
