/*
 * Four cache modes numbered 0 to 3; Off is zero and so the default.
 */
using System;

namespace App
{
	public enum CacheMode
	{
		Off,
		Memory,
		Disk,
		Hybrid
	}
}
