using System;
using System.Runtime.InteropServices;
namespace InsERT
{
	[TypeIdentifier]
	// InsERT._Kolekcja
	public interface _Kolekcja
	{
	}
}
