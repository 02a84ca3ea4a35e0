using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Baza")]
	[Guid("1AC1D192-883C-4B55-9EF3-19DE0DE3FC68")]
	public interface Subiekt : Aplikacja, _GTA
	{
		/// <summary>
		/// Warehouse context used by the host for documents created through this object.
		/// </summary>
		[DispId(15)]
		object MagazynId
		{
			[DispId(15)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(15)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		// <summary>
		// Obiekt kolekcji dokumentów służy do wczytywania, atrybuty obiektu są ustawiane w momencie wczytania bądź też dodania nowego dokumentu
		// </summary>
		[DispId(23)]
		SuDokumentyManager SuDokumentyManager
		{
			[DispId(23)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Entry point for loading goods; see TowaryManager.
		/// </summary>
		[DispId(25)]
		TowaryManager TowaryManager
		{
			[DispId(25)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(28)]
		InwentaryzacjaManager InwentaryzacjaManager
		{
			[DispId(28)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
