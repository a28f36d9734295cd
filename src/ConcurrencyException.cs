/*
 * Carries a message when row versions disagree during CheckRowVersion.
 */
using System;

namespace Evrerel
{
	public class ConcurrencyException : Exception
	{
		public ConcurrencyException(String message) : base(message)
		{ }
	}
}
