/*
 * COM interface for a sales or warehouse document. It has methods to show, save and close the
 * document, access to its item collection, and header properties such as dates, contractor,
 * currency, category and VAT operation kind. Each property is typed object and marshalled as a
 * VARIANT, so values are boxed and the COM side interprets them. The DispId on each accessor
 * matches the DispId of its property, so late-bound calls reach the same member either way.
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
	[Guid("B87D03F2-9801-483C-AF9E-B00C2532226E")]
	public interface SuDokument : _Obiekt, _GTA
	{
		/// <summary>
		/// Wyswietl and Zamknij use the same DispIds (61439 and 61435) as on IWcDokument.
		/// </summary>
		[DispId(61439)]
		void Wyswietl([In] [Optional] [DefaultParameterValue(false)] bool bTylkoPokaz);

		[DispId(61438)]
		void Zapisz();

		[DispId(61435)]
		void Zamknij();

		/// <summary>
		/// The DispId is on the getter only. It returns the document's item collection, where
		/// SuPozycje.Dodaj adds new items.
		/// </summary>
		SuPozycje Pozycje
		{
			[DispId(101)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The date properties take a VARIANT, so a boxed DateTime is marshalled as a VARIANT date.
		/// </summary>
		[DispId(111)]
		object DataWystawienia
		{
			[DispId(111)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(111)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(112)]
		object DataOtrzymania
		{
			[DispId(112)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(112)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(113)]
		object DataMagazynowa
		{
			[DispId(113)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(113)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(117)]
		object KontrahentId
		{
			[DispId(117)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(117)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// The net-price and gross-price flags are two separate settable properties; nothing in
		/// this interface ties one to the other.
		/// </summary>
		[DispId(119)]
		object LiczonyOdCenNetto
		{
			[DispId(119)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(119)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(120)]
		object LiczonyOdCenBrutto
		{
			[DispId(120)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(120)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(121)]
		object WalutaSymbol
		{
			[DispId(121)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(121)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(122)]
		object WalutaKurs
		{
			[DispId(122)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(122)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(140)]
		object KategoriaId
		{
			[DispId(140)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(140)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(154)]
		object TransakcjaRodzajOperacjiVat
		{
			[DispId(154)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(154)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(204)]
		void PobierzKursWalutyWgParametrow();

		[DispId(223)]
		object DataZakonczeniaDostawy
		{
			[DispId(223)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(223)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}
}
