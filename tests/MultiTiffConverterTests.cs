/*
 * xUnit tests that drive the converter through its interface. They cover building and reading back
 * a tagged multipage TIFF, editing, zooming and printing the loaded image, and delivering events
 * to a sink helper. Picture writes temporary images with pixel (0,0) set to red, so RedAt can
 * follow that pixel through rotations and flips. Shown checks the displayed size after a view
 * change.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Xunit;

namespace MultiTiffConverterLib.Tests;

public class MultiTiffConverterTests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test starts with a fresh 200 by 100
	/// control.
	/// </summary>
	readonly MultiTiffConverter control = new(200, 100);
	_DMultiTiffConverter Converter => control;

	string Picture(int width, int height, ImageFormat format = null)
	{
		var path = Path.GetTempFileName();
		using var bitmap = new Bitmap(width, height);
		bitmap.SetPixel(0, 0, Color.Red);
		bitmap.Save(path, format ?? ImageFormat.Png);
		return path;
	}

	void Shown(Action view, int width, int height)
	{
		view();
		Assert.Equal((width, height), (Converter.GetCurrentImageWidth(), Converter.GetCurrentImageHeight()));
	}

	void RedAt(Action change, int x, int y)
	{
		change();
		Converter.CopyToClipboard();
		Assert.Equal(Color.Red.ToArgb(), control.Clipboard.GetPixel(x, y).ToArgb());
	}

	[Fact]
	public void BuildsTaggedMultipageTiffThenLoadsAndExportsItsPages()
	{
		var document = Path.GetTempFileName();
		// No NewMultipageTiff has been called yet, so the page list is null and both calls fail.
		Assert.False(Converter.AppendTiffPage(Picture(30, 20)) || Converter.SaveAsMultipageTiff());
		Converter.NewMultipageTiff(document);
		// The new page list is empty, so saving fails. The temp file is empty and is not a
		// readable image, so appending it fails and its page count falls back to 0.
		Assert.False(Converter.SaveAsMultipageTiff() || Converter.AppendTiffPage(document) || Converter.GetTiffPageCount(document) > 0);
		Converter.SetTiffTitle("title");
		Assert.True(Converter.AppendTiffPage(Picture(30, 20, ImageFormat.Bmp)) && Converter.AppendTiffPage(Picture(10, 40, ImageFormat.Jpeg)) && Converter.SaveAsMultipageTiff());
		Assert.Equal(2, Converter.GetTiffPageCount(document));
		Shown(() => Converter.LoadTiffPage(document, 1), 10, 40);
		// No resolution tag was written, so the number getter falls back to 0.
		Assert.Equal(("title", "8", 40, 0), (Converter.GetTiffTitle(), Converter.GetTiffBitsPerSample(), Converter.GetTiffImageHeight(), Converter.GetTiffXResolution()));
		// Page 2 is past the last page, so the load leaves no image and both sizes read 0.
		Shown(() => Converter.LoadTiffPage(document, 2), 0, 0);
		Assert.False(Converter.ExportTiffPage(document, document, "png", 2) || Converter.ExportTiffPage(document, document, "pcx", 1));
		foreach (var format in new[] { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff })
		{
			var path = Path.GetTempFileName();
			// Upper-case names still match, because the format lookup lower-cases both sides.
			Assert.True(Converter.ExportTiffPage(document, path, format.ToString().ToUpper(), 1));
			using var image = Image.FromFile(path);
			Assert.Equal((format, 10), (image.RawFormat, image.Width));
		}
	}

	[Fact]
	public void RotatesFlipsUndoesZoomsPrintsAndCopiesTheCurrentImage()
	{
		Converter.Rotate90();
		Assert.False(Converter.PrintImage() || Converter.CopyToHBITMAP() != 0);
		Converter.LoadTiffPage(Picture(30, 20), 0);
		// Loading clears the undo stack, so this Undo keeps the image and the red pixel stays at
		// (0,0).
		RedAt(Converter.Undo, 0, 0);
		// A clockwise quarter turn of the 30 by 20 image moves the top-left pixel to (19,0) of the
		// 20 by 30 result. Each later step moves it on from there.
		RedAt(Converter.Rotate90, 19, 0);
		RedAt(Converter.Rotate180, 0, 29);
		RedAt(Converter.Rotate270, 29, 19);
		RedAt(() => Converter.Flip(true), 29, 0);
		RedAt(() => Converter.Flip(false), 0, 0);
		RedAt(Converter.Undo, 29, 0);
		// The five edits pushed five images and the last Undo popped one, which leaves 4.
		Assert.Equal(4, Converter.GetUndo());
		Shown(Converter.Zoom, 60, 40);
		Shown(Converter.ZoomToFit, 150, 100);
		// 200/30 is about 6.67, and 20 times that, about 133.3, rounds to 133.
		Shown(Converter.ZoomToFitByWidth, 200, 133);
		Shown(Converter.FitToWindow, 200, 100);
		Shown(Converter.ZoomToFitByHeight, 150, 100);
		Shown(Converter.ZoomByOriginal, 30, 20);
		Assert.True(Converter.PrintToDefaultPrinter() && Converter.PrintToPrintServerBySize("server", "printer", 8, 2));
		Assert.Equal([(MultiTiffConverter.DefaultPrinter, 30), (@"\\server\printer", 8)], control.Printed.ConvertAll(p => (p.Printer, p.Page.Width)));
		Assert.NotEqual(0, Converter.CopyToHBITMAP());
	}

	[Fact]
	public void SinkHelperGetsEventsUntilUnadvised()
	{
		var calls = "";
		var sink = new _DMultiTiffConverterEvents_SinkHelper
		{
			m_ReadyStateChangeDelegate = () => calls += "ready ",
			m_ClickDelegate = () => calls += "click ",
			m_DblClickDelegate = () => calls += "double ",
			m_MouseMoveDelegate = (b, s, x, y) => calls += $"move {b} {s} {x} {y} ",
			m_MouseDownDelegate = (b, s, x, y) => calls += $"down {b} {s} {x} {y} ",
			m_MouseUpDelegate = (b, s, x, y) => calls += $"up {b} {s} {x} {y} ",
		};
		var events = typeof(_DMultiTiffConverterEvents).GUID;
		((IConnectionPointContainer)Converter).FindConnectionPoint(ref events, out var point);
		point.Advise(sink, out var cookie);
		var picture = Picture(30, 20);
		Converter.LoadTiffPage(picture, 0);
		// The PNG has only page 0, so this load fails and raises no ready event.
		Converter.LoadTiffPage(picture, 1);
		control.PlayClick(1, 5, 6, true);
		point.Unadvise(cookie);
		Converter.LoadTiffPage(picture, 0);
		control.PlayClick(1, 5, 6, false);
		// After Unadvise, the later load and click add nothing. The earlier click replays move,
		// down, up, click and double, each with shift 0.
		Assert.Equal("ready move 0 0 5 6 down 1 0 5 6 up 1 0 5 6 click double ", calls);
	}
}
