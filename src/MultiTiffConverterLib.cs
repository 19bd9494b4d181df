namespace MultiTiffConverterLib
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// DispInterface _DMultiTiffConverterEvents 
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiTiffConverterEvents_ReadyStateChangeEventHandler();
}
