/*
 * COM interface for the product manager. It offers two ways to load a product by id: one typed and
 * one late-bound.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[Guid("96B9E19D-6BC9-4715-9D2A-A2D01B6458CF")]
	public interface TowaryManager : _GTA
	{
		/// <summary>
		/// WczytajTowar returns a typed Towar. Wczytaj (DispId 61437, the same as on
		/// SuDokumentyManager) returns a plain IDispatch object that must be cast.
		/// </summary>
		[DispId(103)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Towar WczytajTowar([In] [MarshalAs(UnmanagedType.Struct)] object Id);

		[DispId(61437)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Wczytaj([In] [MarshalAs(UnmanagedType.Struct)] object Id);
	}
}
