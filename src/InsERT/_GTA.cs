using System;
using System.Runtime.InteropServices;
namespace InsERT
{
	[TypeIdentifier]
	// InsERT._GTA
	public interface _GTA
	{
	}
}
