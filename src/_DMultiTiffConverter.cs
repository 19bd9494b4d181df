/*
 * Declares the late-bound COM dispatch interface of an external control, listing each operation
 * with its argument and return types, such as file paths, page numbers, sizes and TIFF tag
 * strings. None of the work runs here: every call goes through IDispatch::Invoke, keyed by the
 * DispId on the member. The interface GUID and every DispId must therefore match the server's type
 * library exactly, or the call fails at run time. The order in which members are written does not
 * affect dispatch.
 */
namespace MultiTiffConverterLib
{

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport marks the interface as defined by the COM server rather than by .NET, and the Guid
	/// is the interface identifier the runtime asks the object for. FHidden keeps it out of type
	/// browsers, and FDispatchable allows late-bound calls through IDispatch.
	/// </summary>
	[ComImport, Guid("ED33AC57-E409-4FD6-944A-4732BE60CC3A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _DMultiTiffConverter
	{
		/// <summary>
		/// DispIds here run without gaps from 12 to 84, plus -552 at the end. Calling with an id
		/// the server does not recognise makes Invoke return a member-not-found error.
		/// </summary>
		[DispId(12)]
		void MoveXTo(int X);

		[DispId(13)]
		void MoveYTo(int Y);
		

		[DispId(14)]
		int GetTiffPageCount([MarshalAs(UnmanagedType.BStr)]string FilePath);
		
		
		/// <summary>
		/// A bool result crosses IDispatch as VARIANT_BOOL, where true is -1, and the interop layer
		/// maps it back to a managed bool.
		/// </summary>
		[DispId(15)]
		bool AppendTiffPage([MarshalAs(UnmanagedType.BStr)]string FilePath);

		[DispId(16)]
		void ClearImage();

		/// <summary>
		/// All four arguments are passed positionally in this order. Type and Page are forwarded
		/// unchanged, with no range or value checks before the call.
		/// </summary>
		[DispId(17)]
		bool ExportTiffPage([MarshalAs(UnmanagedType.BStr)]string SourcePath, [MarshalAs(UnmanagedType.BStr)]string DestinationPath, [MarshalAs(UnmanagedType.BStr)]string Type, int Page);

		[DispId(18)]
		void Flip(bool Vertically);

		[DispId(19)]
		int GetCurrentImageHeight();

		[DispId(20)]
		int GetCurrentImageWidth();

		[DispId(21)]
		int GetHeight();

		[DispId(22)]
		int GetUndo();

		[DispId(23)]
		int GetWidth();

		[DispId(24)]
		void MoveTo(int X, int Y);

		[DispId(25)]
		bool PrintImage();

		[DispId(26)]
		bool PrintImageBySize(int Width, int Height);

		[DispId(27)]
		void Rotate180();

		[DispId(28)]
		void Rotate270();

		[DispId(29)]
		void Rotate90();

		[DispId(30)]
		bool SaveAsMultipageTiff();

		[DispId(31)]
		void Undo();

		[DispId(32)]
		void Zoom();

		[DispId(33)]
		void ZoomByOriginal();

		[DispId(34)]
		void ZoomToFit();

		[DispId(35)]
		void ZoomToFitByHeight();

		[DispId(36)]
		void ZoomToFitByWidth();

		/// <summary>
		/// For a BSTR return, the marshaler copies the value into a managed string and frees the
		/// native BSTR, so callers receive an ordinary string.
		/// </summary>
		[DispId(37)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffDateTime();

		[DispId(38)]
		void SetTiffDateTime([MarshalAs(UnmanagedType.BStr)]string DateTime);

		[DispId(39)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffArtist();

		[DispId(40)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffCopyright();

		[DispId(41)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffDescription();

		[DispId(42)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffDocumentName();

		[DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffEquipMake();

		[DispId(44)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffEquipModel();

		[DispId(45)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffHostComputer();

		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffSoftwareUsed();

		[DispId(47)]
		void SetTiffArtist([MarshalAs(UnmanagedType.BStr)]string Artist);

		[DispId(48)]
		void SetTiffDescription([MarshalAs(UnmanagedType.BStr)]string Description);

		[DispId(49)]
		void SetTiffDocumentName([MarshalAs(UnmanagedType.BStr)]string DocumentName);

		[DispId(50)]
		void SetTiffEquipMake([MarshalAs(UnmanagedType.BStr)]string EquipMake);

		[DispId(51)]
		void SetTiffEquipModel([MarshalAs(UnmanagedType.BStr)]string EquipModel);

		[DispId(52)]
		void SetTiffHostComputer([MarshalAs(UnmanagedType.BStr)]string HostComputer);

		[DispId(53)]
		void SetTiffSoftwareUsed([MarshalAs(UnmanagedType.BStr)]string SoftwareUsed);

		[DispId(54)]
		void SetTiffCopyright([MarshalAs(UnmanagedType.BStr)]string Copyright);

		[DispId(55)]
		int GetTiffCompression();

		[DispId(56)]
		void LoadTiffPage([MarshalAs(UnmanagedType.BStr)]string FilePath, int Page);
		
		[DispId(57)]
		void NewMultipageTiff([MarshalAs(UnmanagedType.BStr)]string FilePath);

		[DispId(58)]
		bool PrintToDefaultPrinter();

		[DispId(59)]
		void FitToWindow();

		[DispId(60)]
		void SetTiffTitle([MarshalAs(UnmanagedType.BStr)]string Title);

		[DispId(61)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffBitsPerSample();

		/// <summary>
		/// Getters declared as short travel as 16-bit VT_I2 values, so their range is -32768 to
		/// 32767, unlike the int getters.
		/// </summary>
		[DispId(62)]
		short GetTiffFillOrder();

		[DispId(63)]
		int GetTiffImageHeight();

		[DispId(64)]
		int GetTiffImageWidth();

		[DispId(65)]
		short GetTiffOrientation();

		[DispId(66)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffPageName();

		[DispId(67)]
		int GetTiffPageNumber();

		[DispId(68)]
		int GetTiffPhotoMetric();

		[DispId(69)]
		short GetTiffPlanarConfig();

		[DispId(70)]
		short GetTiffPredictor();

		[DispId(71)]
		short GetTiffResolutionUnit();

		[DispId(72)]
		int GetTiffRowsPerStrip();

		[DispId(73)]
		int GetTiffSamplesPerPixel();

		[DispId(74)]
		int GetTiffSubfileType();

		[DispId(75)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTiffTitle();

		[DispId(76)]
		int GetTiffXPos();

		[DispId(77)]
		int GetTiffXResolution();

		[DispId(78)]
		int GetTiffYPos();

		[DispId(79)]
		int GetTiffYResolution();

		[DispId(80)]
		void CopyToClipboard();

		[DispId(81)]
		int CopyToHBITMAP();

		[DispId(82)]
		bool PrintToDefaultPrinterBySize(int Width, int Height);

		[DispId(83)]
		bool PrintToPrintServer([MarshalAs(UnmanagedType.BStr)]string PrintServerName, [MarshalAs(UnmanagedType.BStr)]string PrinterName);

		[DispId(84)]
		bool PrintToPrintServerBySize([MarshalAs(UnmanagedType.BStr)]string PrintServerName, [MarshalAs(UnmanagedType.BStr)]string PrinterName, int Width, int Height);

		/// <summary>
		/// -552 is the standard DISPID_ABOUTBOX identifier, which containers use to invoke a
		/// control's About dialog.
		/// </summary>
		[DispId(-552)]
		void AboutBox();
	}
	
}
