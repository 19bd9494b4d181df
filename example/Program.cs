/*
 * Builds a multipage TIFF from the images named after the output path, then reads the file back
 * page by page and prints each page's size and artist.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using MultiTiffConverterLib;

if (args.Length < 2)
{
	Console.WriteLine("usage: Example.exe OUT.tif IMAGE...");
	return;
}
_DMultiTiffConverter converter = new MultiTiffConverter(800, 600);
var events = typeof(_DMultiTiffConverterEvents).GUID;
((IConnectionPointContainer)converter).FindConnectionPoint(ref events, out var point);
// The sink hears ReadyStateChange, which LoadTiffPage raises after each page it loads, so "loaded"
// prints once per page.
point.Advise(new _DMultiTiffConverterEvents_SinkHelper { m_ReadyStateChangeDelegate = () => Console.WriteLine("loaded") }, out _);
converter.NewMultipageTiff(args[0]);
// The artist tag is set before saving so that it is written into every page.
converter.SetTiffArtist("Example");
for (int i = 1; i < args.Length; i++) converter.AppendTiffPage(args[i]);
converter.SaveAsMultipageTiff();
var pages = converter.GetTiffPageCount(args[0]);
Console.WriteLine($"{pages} pages");
for (int page = 0; page < pages; page++)
{
	converter.LoadTiffPage(args[0], page);
	Console.WriteLine($"{converter.GetCurrentImageWidth()} x {converter.GetCurrentImageHeight()}, {converter.GetTiffArtist()}");
}
