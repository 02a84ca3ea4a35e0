/*
 * COM interface for a product loaded through TowaryManager. It exposes a read-only Identyfikator,
 * Zapisz and Zamknij, and the product's photo collection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Identyfikator")]
	[Guid("C5499641-2D26-471A-9552-02888107DCB8")]
	public interface Towar : _Obiekt, _GTA
	{
		// Identyfikatorem obiektu w bazie jest przekazany przy wczytywaniu
		[DispId(0)]
		object Identyfikator
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// Save and close use the same DispIds, 61438 and 61435, as on SuDokument.
		/// </summary>
		[DispId(61438)]
		void Zapisz();

		[DispId(61435)]
		void Zamknij();

		TwZdjecia Zdjecia
		{
			[DispId(152)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
