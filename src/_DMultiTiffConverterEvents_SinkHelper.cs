/*
 * Event sink that passes each control event to the matching public delegate field. A field left
 * null turns that event into a no-op. A caller sets only the delegates it needs and hands the
 * object to a connection point's Advise. From then on, the control calls these methods until the
 * sink is unadvised.
 */
namespace MultiTiffConverterLib
{

	using System.Runtime.InteropServices;

	/// <summary>
	/// Event sink: each call goes to the delegate set for it, if any.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DMultiTiffConverterEvents_SinkHelper : _DMultiTiffConverterEvents
	{
		public _DMultiTiffConverterEvents_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;
		public _DMultiTiffConverterEvents_ClickEventHandler m_ClickDelegate;
		public _DMultiTiffConverterEvents_DblClickEventHandler m_DblClickDelegate;
		public _DMultiTiffConverterEvents_MouseDownEventHandler m_MouseDownDelegate;
		public _DMultiTiffConverterEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _DMultiTiffConverterEvents_MouseUpEventHandler m_MouseUpDelegate;

		public void ReadyStateChange() => m_ReadyStateChangeDelegate?.Invoke();

		public void Click() => m_ClickDelegate?.Invoke();

		public void DblClick() => m_DblClickDelegate?.Invoke();

		/// <summary>
		/// The mouse handlers forward the button, shift state and coordinates unchanged.
		/// </summary>
		public void MouseDown(short Button, short Shift, int X, int Y) => m_MouseDownDelegate?.Invoke(Button, Shift, X, Y);

		public void MouseMove(short Button, short Shift, int X, int Y) => m_MouseMoveDelegate?.Invoke(Button, Shift, X, Y);

		public void MouseUp(short Button, short Shift, int X, int Y) => m_MouseUpDelegate?.Invoke(Button, Shift, X, Y);
	}

}
