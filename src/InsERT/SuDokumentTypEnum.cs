/*
 * Numeric document-type codes. They are declared out of order, and several get their value by
 * implicit increment from the member above.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace InsERT
{
	[TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.SuDokumentTypEnum")]
	public enum SuDokumentTypEnum
	{
		gtaSuDokumentTypFZ = 1,
		/// <summary>
		/// Implicitly 2, one more than FZ.
		/// </summary>
		gtaSuDokumentTypFS,
		gtaSuDokumentTypPZ = 10,
		/// <summary>
		/// WZ, PW and RW follow PZ as 11, 12 and 13.
		/// </summary>
		gtaSuDokumentTypWZ,
		gtaSuDokumentTypPW,
		gtaSuDokumentTypRW,
		gtaSuDokumentTypZD = 15,
		/// <summary>
		/// Implicitly 16, one more than ZD.
		/// </summary>
		gtaSuDokumentTypZK,
		gtaSuDokumentTypPA = 21,
		gtaSuDokumentTypMM = 9,
		gtaSuDokumentTypRZ = 3,
		/// <summary>
		/// RS, KFZ and KFS continue from RZ = 3 as 4, 5 and 6. No value is used twice.
		/// </summary>
		gtaSuDokumentTypRS,
		gtaSuDokumentTypKFZ,
		gtaSuDokumentTypKFS,
		gtaSuDokumentTypZW = 14,
		gtaSuDokumentTypZPZ = 35,
		gtaSuDokumentTypIW = 29,
		gtaSuDokumentTypKKD = 61,
		gtaSuDokumentTypZWZ = 36,
		gtaSuDokumentTypFM = 62
	}
}
