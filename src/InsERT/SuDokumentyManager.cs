/*
 * COM interface for the document manager. Wczytaj loads an existing document by id as a late-bound
 * object. Each Dodaj method creates a new document of one fixed type and returns it as SuDokument,
 * whose header fields, items and Zapisz are then available to the caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[Guid("D0253C29-C18B-466C-91FC-B0D29BF38ADB")]
	public interface SuDokumentyManager : _GTA
	{
		/// <summary>
		/// The result is typed object, not SuDokument, so it must be cast before its document
		/// members can be used.
		/// </summary>
		[DispId(61437)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Wczytaj([In] [MarshalAs(UnmanagedType.Struct)] object Id);

		/// <summary>
		/// These DispIds are not consecutive and do not match the SuDokumentTypEnum codes. For
		/// example, DodajPZ is 116, while the PZ type code is 10.
		/// </summary>
		[DispId(109)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajFS();

		[DispId(111)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajFZ();

		[DispId(112)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajMM();

		[DispId(113)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajPA();

		[DispId(115)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajPW();

		[DispId(116)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajPZ();

		[DispId(119)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajRW();

		[DispId(120)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajWZ();

		[DispId(122)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajZD();

		[DispId(123)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajZK();

		[DispId(132)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajPAf();

		[DispId(141)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SuDokument DodajZKzal();
	}
}
