/*
 * COM interface for a document created by the inventory manager. Besides its base interfaces, it
 * exposes only showing and closing the document.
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
	[Guid("0A5AAC69-C5F3-412C-A924-FAC9F4F3923E")]
	public interface IWcDokument : _Obiekt, _GTA
	{
		/// <summary>
		/// When bTylkoPokaz is omitted, it is passed as false.
		/// </summary>
		[DispId(61439)]
		void Wyswietl([In] [Optional] [DefaultParameterValue(false)] bool bTylkoPokaz);

		[DispId(61435)]
		void Zamknij();
	}
}
