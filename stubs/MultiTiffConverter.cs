// Stand-in for the Windows-only MultiTiffConverter ActiveX control, on System.Drawing and LibTiff.NET.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using BitMiracle.LibTiff.Classic;
using static BitMiracle.LibTiff.Classic.TiffTag;
using static System.Drawing.RotateFlipType;

namespace MultiTiffConverterLib;

public class MultiTiffConverter(int width, int height) : _DMultiTiffConverter, IConnectionPointContainer, IConnectionPoint
{
	const TiffTag Title = (TiffTag)0x0320;
	public const string DefaultPrinter = "Default";
	public readonly List<(string Printer, Bitmap Page)> Printed = [];
	public Bitmap Clipboard;
	public Point Position;
	readonly Stack<Bitmap> undo = new();
	readonly Dictionary<TiffTag, string> tags = [];
	readonly Dictionary<int, _DMultiTiffConverterEvents> sinks = [];
	Bitmap image;
	Tiff page;
	int cookie;
	double xScale, yScale;
	string documentPath;
	List<Bitmap> documentPages;

	static MultiTiffConverter() => Tiff.SetTagExtender(tiff => tiff.MergeFieldInfo([new TiffFieldInfo(Title, -1, -1, TiffType.ASCII, FieldBit.Custom, true, false, "Title")], 1));

	static T Read<T>(string path, Func<Image, T> read)
	{
		try { using (var file = Image.FromFile(path)) return read(file); }
		catch { return default; }
	}

	static Bitmap Read(string path, int page) => Read(path, file =>
	{
		if (page < 0 || page >= file.GetFrameCount(FrameDimension.Page)) return null;
		file.SelectActiveFrame(FrameDimension.Page, page);
		return new Bitmap(file);
	});

	public int GetTiffPageCount(string FilePath) => Read(FilePath, file => file.GetFrameCount(FrameDimension.Page));

	public void LoadTiffPage(string FilePath, int Page)
	{
		ClearImage();
		image = Read(FilePath, Page);
		if (image == null) return;
		page = Tiff.Open(FilePath, "r");
		page?.SetDirectory((short)Page);
		ZoomByOriginal();
		foreach (var sink in sinks.Values) sink.ReadyStateChange();
	}

	public void ClearImage()
	{
		image = null;
		undo.Clear();
		page?.Close();
		page = null;
	}

	public void NewMultipageTiff(string FilePath)
	{
		documentPath = FilePath;
		documentPages = [];
	}

	public bool AppendTiffPage(string FilePath)
	{
		var bitmap = documentPages == null ? null : Read(FilePath, 0);
		if (bitmap != null) documentPages.Add(bitmap);
		return bitmap != null;
	}

	public bool SaveAsMultipageTiff()
	{
		using (var tiff = documentPages?.Count > 0 ? Tiff.Open(documentPath, "w") : null)
		{
			if (tiff == null) return false;
			foreach (var bitmap in documentPages)
			{
				tiff.SetField(IMAGEWIDTH, bitmap.Width);
				tiff.SetField(IMAGELENGTH, bitmap.Height);
				tiff.SetField(BITSPERSAMPLE, 8);
				tiff.SetField(SAMPLESPERPIXEL, 3);
				tiff.SetField(PHOTOMETRIC, Photometric.RGB);
				tiff.SetField(PLANARCONFIG, PlanarConfig.CONTIG);
				foreach (var tag in tags) tiff.SetField(tag.Key, tag.Value);
				var data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				var row = new byte[bitmap.Width * 3];
				for (int y = 0; y < bitmap.Height; y++)
				{
					Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
					for (int x = 0; x < row.Length; x += 3) Array.Reverse(row, x, 3);
					tiff.WriteScanline(row, y);
				}
				bitmap.UnlockBits(data);
				tiff.WriteDirectory();
			}
		}
		return true;
	}

	public bool ExportTiffPage(string SourcePath, string DestinationPath, string Type, int Page)
	{
		var format = Array.Find([ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff], f => f.ToString().ToLower() == Type?.ToLower());
		var bitmap = format == null ? null : Read(SourcePath, Page);
		try { bitmap?.Save(DestinationPath, format); return bitmap != null; }
		catch { return false; }
	}

	void Change(RotateFlipType type)
	{
		if (image == null) return;
		undo.Push(image);
		image = (Bitmap)image.Clone();
		image.RotateFlip(type);
	}

	public void Rotate90() => Change(Rotate90FlipNone);
	public void Rotate180() => Change(Rotate180FlipNone);
	public void Rotate270() => Change(Rotate270FlipNone);
	public void Flip(bool Vertically) => Change(Vertically ? RotateNoneFlipY : RotateNoneFlipX);
	public int GetUndo() => undo.Count;
	public void Undo() => image = undo.Count > 0 ? undo.Pop() : image;

	double Width => image?.Width ?? 0;
	double Height => image?.Height ?? 0;
	public int GetWidth() => width;
	public int GetHeight() => height;
	public int GetCurrentImageWidth() => image == null ? 0 : (int)Math.Round(Width * xScale);
	public int GetCurrentImageHeight() => image == null ? 0 : (int)Math.Round(Height * yScale);
	public void ZoomByOriginal() => xScale = yScale = 1;
	public void ZoomToFit() => xScale = yScale = Math.Min(width / Width, height / Height);
	public void ZoomToFitByHeight() => xScale = yScale = height / Height;
	public void ZoomToFitByWidth() => xScale = yScale = width / Width;
	public void Zoom() => (xScale, yScale) = (xScale * 2, yScale * 2);
	public void FitToWindow() => (xScale, yScale) = (width / Width, height / Height);

	public void MoveTo(int X, int Y) => Position = new Point(X, Y);
	public void MoveXTo(int X) => Position.X = X;
	public void MoveYTo(int Y) => Position.Y = Y;

	string Text(TiffTag tag) => page?.GetField(tag)?[0].ToString() ?? "";
	int Number(TiffTag tag) => (int)(page?.GetField(tag)?[0].ToDouble() ?? 0);

	public string GetTiffDateTime() => Text(DATETIME);
	public string GetTiffArtist() => Text(ARTIST);
	public string GetTiffCopyright() => Text(COPYRIGHT);
	public string GetTiffDescription() => Text(IMAGEDESCRIPTION);
	public string GetTiffDocumentName() => Text(DOCUMENTNAME);
	public string GetTiffEquipMake() => Text(MAKE);
	public string GetTiffEquipModel() => Text(MODEL);
	public string GetTiffHostComputer() => Text(HOSTCOMPUTER);
	public string GetTiffSoftwareUsed() => Text(SOFTWARE);
	public string GetTiffPageName() => Text(PAGENAME);
	public string GetTiffTitle() => Text(Title);
	public string GetTiffBitsPerSample() => Text(BITSPERSAMPLE);
	public int GetTiffCompression() => Number(COMPRESSION);
	public short GetTiffFillOrder() => (short)Number(FILLORDER);
	public int GetTiffImageHeight() => Number(IMAGELENGTH);
	public int GetTiffImageWidth() => Number(IMAGEWIDTH);
	public short GetTiffOrientation() => (short)Number(ORIENTATION);
	public int GetTiffPageNumber() => Number(PAGENUMBER);
	public int GetTiffPhotoMetric() => Number(PHOTOMETRIC);
	public short GetTiffPlanarConfig() => (short)Number(PLANARCONFIG);
	public short GetTiffPredictor() => (short)Number(PREDICTOR);
	public short GetTiffResolutionUnit() => (short)Number(RESOLUTIONUNIT);
	public int GetTiffRowsPerStrip() => Number(ROWSPERSTRIP);
	public int GetTiffSamplesPerPixel() => Number(SAMPLESPERPIXEL);
	public int GetTiffSubfileType() => Number(SUBFILETYPE);
	public int GetTiffXPos() => Number(XPOSITION);
	public int GetTiffYPos() => Number(YPOSITION);
	public int GetTiffXResolution() => Number(XRESOLUTION);
	public int GetTiffYResolution() => Number(YRESOLUTION);

	public void SetTiffDateTime(string DateTime) => tags[DATETIME] = DateTime;
	public void SetTiffArtist(string Artist) => tags[ARTIST] = Artist;
	public void SetTiffCopyright(string Copyright) => tags[COPYRIGHT] = Copyright;
	public void SetTiffDescription(string Description) => tags[IMAGEDESCRIPTION] = Description;
	public void SetTiffDocumentName(string DocumentName) => tags[DOCUMENTNAME] = DocumentName;
	public void SetTiffEquipMake(string EquipMake) => tags[MAKE] = EquipMake;
	public void SetTiffEquipModel(string EquipModel) => tags[MODEL] = EquipModel;
	public void SetTiffHostComputer(string HostComputer) => tags[HOSTCOMPUTER] = HostComputer;
	public void SetTiffSoftwareUsed(string SoftwareUsed) => tags[SOFTWARE] = SoftwareUsed;
	public void SetTiffTitle(string Title) => tags[MultiTiffConverter.Title] = Title;

	bool Print(int width, int height, string printer = DefaultPrinter)
	{
		if (image == null) return false;
		var sheet = new Bitmap(width, height);
		using (var graphics = Graphics.FromImage(sheet)) graphics.DrawImage(image, 0, 0, width, height);
		Printed.Add((printer, sheet));
		return true;
	}

	bool Print(string printer = DefaultPrinter) => image != null && Print(image.Width, image.Height, printer);
	public bool PrintImage() => Print();
	public bool PrintImageBySize(int Width, int Height) => Print(Width, Height);
	public bool PrintToDefaultPrinter() => Print();
	public bool PrintToDefaultPrinterBySize(int Width, int Height) => Print(Width, Height);
	public bool PrintToPrintServer(string PrintServerName, string PrinterName) => Print($@"\\{PrintServerName}\{PrinterName}");
	public bool PrintToPrintServerBySize(string PrintServerName, string PrinterName, int Width, int Height) => Print(Width, Height, $@"\\{PrintServerName}\{PrinterName}");

	public void CopyToClipboard()
	{
		if (image != null) Clipboard = new Bitmap(image);
	}

	public int CopyToHBITMAP() => image == null ? 0 : (int)new Bitmap(image).GetHbitmap().ToInt64();
	public void AboutBox() => Console.WriteLine("MultiTiffConverter stand-in control");

	public void PlayClick(short Button, int X, int Y, bool Double)
	{
		foreach (var sink in sinks.Values)
		{
			sink.MouseMove(0, 0, X, Y);
			sink.MouseDown(Button, 0, X, Y);
			sink.MouseUp(Button, 0, X, Y);
			sink.Click();
			if (Double) sink.DblClick();
		}
	}

	/// <summary>
	/// An interface id other than the event interface gives a null point in this stub. A COM
	/// connection point container instead reports CONNECT_E_NOCONNECTION, which .NET interop raises
	/// as an exception.
	/// </summary>
	public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = riid == typeof(_DMultiTiffConverterEvents).GUID ? this : null;
	/// <summary>
	/// A sink that does not implement the event interface makes this stub throw
	/// InvalidCastException. A COM connection point instead reports CONNECT_E_CANNOTCONNECT.
	/// </summary>
	public void Advise(object pUnkSink, out int pdwCookie) => sinks[pdwCookie = ++cookie] = (_DMultiTiffConverterEvents)pUnkSink;
	public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);
	public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
	public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();
	public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();
	public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
}
