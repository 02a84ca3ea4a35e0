/*
 * COM interface for the inventory manager. Its one member creates a document from a VARIANT
 * argument and returns it as IWcDokument.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[Guid("9707325D-4FAE-4EF2-8C94-B37628E38695")]
	public interface InwentaryzacjaManager : _GTA
	{
		[DispId(110)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IWcDokument Dodaj([In] [MarshalAs(UnmanagedType.Struct)] object vData);
	}
}
