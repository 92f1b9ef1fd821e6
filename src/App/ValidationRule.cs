/*
 * Seven validation rule kinds; Required is zero and so the default.
 */
using System;

namespace App
{
	public enum ValidationRule
	{
		Required,
		Optional,
		MinLength,
		MaxLength,
		Range,
		Pattern,
		Custom
	}
}
