/*
 * COM interface for a product's photo collection. Dodaj adds a photo and returns it as a plain
 * object. Enumeration is redeclared so that foreach goes through the COM enumerator.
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
	[Guid("A12005BB-E13D-4FD2-BD05-E1A6A9B21055")]
	[DefaultMember("Element")]
	public interface TwZdjecia : _Kolekcja, _GTA, IEnumerable
	{
		[DispId(61438)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Dodaj([In] [MarshalAs(UnmanagedType.Struct)] [Optional] object Val);

		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as a
		/// .NET IEnumerator, and "new" hides the inherited IEnumerable member.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
