/*
 * COM interface for a single document item. Its only member is the quantity, IloscJm, a settable
 * VARIANT.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[Guid("330C70E2-411B-4D35-81C6-EBCA9BB49A03")]
	public interface SuPozycja : _GTA
	{
		[DispId(110)]
		object IloscJm
		{
			[DispId(110)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(110)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}
}
