using System;
using System.Runtime.InteropServices;
namespace InsERT
{
	[TypeIdentifier]
	// InsERT._Obiekt
	public interface _Obiekt
	{
	}
}
