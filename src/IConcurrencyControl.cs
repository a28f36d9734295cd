/*
 * Exposes the optional row version that CheckRowVersion compares between request and stored data.
 */
using System;

namespace Evrerel
{
	public interface IConcurrencyControl
	{
		Byte[]? RowVersion { get; }
	}
}
