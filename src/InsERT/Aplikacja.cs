using System;
using System.Runtime.InteropServices;
namespace InsERT
{
	[TypeIdentifier]
	// InsERT.Aplikacja
	public interface Aplikacja
	{
	}
}
