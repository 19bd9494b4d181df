namespace MultiTiffConverterLib
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// DispInterface _DMultiTiffConverterEvents 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMultiTiffConverterEvents_ReadyStateChangeEventHandler();
}
