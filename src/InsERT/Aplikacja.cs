using System;
using System.Runtime.InteropServices;
namespace InsERT
{
	/// <summary>
	/// Empty interface marked TypeIdentifier; it declares no members at all.
	/// </summary>
	[TypeIdentifier]
	public interface Aplikacja
	{
	}
}
