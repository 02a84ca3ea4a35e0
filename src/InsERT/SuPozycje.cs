/*
 * COM interface for a document's item collection. It can be enumerated and counted, and Dodaj
 * appends an item.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Element")]
	[Guid("011AE43E-3AE7-4141-8FC9-E514AB51CDB2")]
	public interface SuPozycje : _Kolekcja, _GTA, IEnumerable
	{
		int Liczba
		{
			[DispId(61439)]
			get;
		}

		/// <summary>
		/// Val is optional and passed as a VARIANT. The new item comes back as a plain object, so
		/// it must be cast (for example to SuPozycja) to use its members.
		/// </summary>
		[DispId(61438)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Dodaj([In] [MarshalAs(UnmanagedType.Struct)] [Optional] object Val);
	}
}
