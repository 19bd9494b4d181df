/*
 * Declares the outgoing dispatch interface that the control raises its events through, along with
 * managed delegate types whose signatures match the click and mouse events. A sink dispatches each
 * incoming Invoke by DispId, and these ids are the standard stock-event identifiers.
 */
namespace MultiTiffConverterLib
{

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Only FDispatchable is set here, so unlike the method interface this one is not hidden from
	/// type browsers.
	/// </summary>
	[ComImport, Guid("0E7EF2FC-B0D8-4AC5-8474-DAF0E3C92905"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DMultiTiffConverterEvents
	{
		[DispId(-609)]
		void ReadyStateChange();

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick();

		/// <summary>
		/// Button and Shift arrive as 16-bit values. The aliases on X and Y mark them as pixel
		/// coordinates.
		/// </summary>
		[DispId(-605)]
		void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")]int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")]int Y);

		[DispId(-606)]
		void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")]int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")]int Y);

		[DispId(-607)]
		void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")]int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")]int Y);
		
	}


	/// <summary>
	/// ComVisible(false) keeps these delegates out of any exported type library, so they serve only
	/// managed subscribers.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DMultiTiffConverterEvents_ClickEventHandler();

	[ComVisible(false)]
	public delegate void _DMultiTiffConverterEvents_DblClickEventHandler();

	[ComVisible(false)]
	public delegate void _DMultiTiffConverterEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")]int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")]int Y);

	[ComVisible(false)]
	public delegate void _DMultiTiffConverterEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")]int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")]int Y);

	[ComVisible(false)]
	public delegate void _DMultiTiffConverterEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")]int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")]int Y);

}
