/*
 * COM interface for a single product photo. It exposes the settable VARIANT property Glowne and
 * Usun, which deletes the photo.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace InsERT
{
	[ComImport]
	[TypeIdentifier]
	[Guid("C53E19F6-6014-4FBE-86BC-341BC6096B25")]
	public interface TwZdjecie : _GTA
	{
		/// <summary>
		/// Glowne is a VARIANT, so any value assigned to it is boxed and interpreted by the COM
		/// side.
		/// </summary>
		[DispId(100)]
		object Glowne
		{
			[DispId(100)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(100)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(101)]
		void Usun();
	}
}
