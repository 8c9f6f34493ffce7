/*
 * Declares the managed entry points into the native BSL430.dll bootloader library, along with
 * numeric result and selector codes and two structs that cross the native boundary by value. Every
 * function is imported with the cdecl convention. The class holds only constants, so any
 * connection or file state between calls lives inside the native library. Byte buffers go out
 * either as a ref to their first element or inside the fixed-size structs, whose inline arrays set
 * their native sizes.
 */
using System;
using System.Runtime.InteropServices;

namespace LADataEditor.Device
{
  class BSL430Lib
  {
    /// <summary>
    /// Must stay a const, because DllImport attribute arguments have to be compile-time constants;
    /// the DLL is only located when the first imported function is called, so a missing file
    /// surfaces then as DllNotFoundException.
    /// </summary>
    private const string USBFuncLib = "BSL430.dll";

    #region BSL430Lib 使用定数
    /// <summary>
    /// BSL デバイスファミリータイプ 『5438対応』
    /// </summary>
    public static readonly int FAMILY_5438 = 1;

    /// <summary>
    /// BSL デバイスファミリータイプ『ROMタイプ』
    /// </summary>
    public static readonly int FAMILY_ROM = 2;

    /// <summary>
    /// BSL デバイスファミリータイプ『Flashタイプ』
    /// </summary>
    public static readonly int FAMILY_FLASH = 3;

    /// <summary>
    /// BSL デバイスインターフェイスタイプ 『UARTデバイスの場合』
    /// </summary>
    public static readonly int COM_UART = 1;

    /// <summary>
    /// BSL デバイスインターフェイスタイプ 『USBデバイスの場合』
    /// </summary>
    public static readonly int COM_USB = 2;

    /// <summary>
    /// These codes are static readonly rather than const, so they cannot serve as switch case
    /// labels and must be compared with ==.
    /// </summary>
    public static readonly uint BSL_SUCCESS = 0;
    public static readonly uint BSL_ACK = 0;
    /// <summary>
    /// BSL_FAILED and BSL_DEVICE_NOT_FOUND share the value 1, just as BSL_SUCCESS and BSL_ACK share
    /// 0, so a returned number alone does not tell those meanings apart.
    /// </summary>
    public static readonly uint BSL_FAILED = 1;
    public static readonly uint BSL_DEVICE_NOT_FOUND = 1;
    public static readonly uint BSL_USB_HANDLE_ERROR = 6;


    /// <summary>
    /// Medata セグメントサイズ 『Ｌ版固定値』
    /// </summary>
    public static readonly uint BSL_MAINMEMORY_SEGMENT_SIZE = 512;

    public static readonly int CRC_SUCCESS = 0;
    public static readonly int CRC_FAILED = -1;

    public static readonly int OPERATION_SUCCESSFUL = 0;
    public static readonly int TXT_EOF = -1;
    public static readonly int ERROR_OPENING_FILE = -2;
    public static readonly int NO_DATA_READ = -3;
    #endregion

    /// <summary>
    /// Marshals to 10248 bytes: the 10240-byte inline array (20 segments of
    /// BSL_MAINMEMORY_SEGMENT_SIZE), then numberOfBytes at offset 10240 and startAddr at 10244.
    /// Pack = 8 adds no padding because no field needs more than 4-byte alignment, and CharSet has
    /// no effect without string fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
    public struct DataBlock
    {
      /// <summary>
      /// The marshaler copies exactly 10240 bytes for this field, so the managed array must be
      /// allocated at that length before the struct goes to native code.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512*20)]
      public byte[] data;
      public uint numberOfBytes;
      public uint startAddr;
    }

    /// <summary>
    /// Here the uint comes first: size at offset 0, the 255 data bytes at 4 to 258, then one byte
    /// of tail padding to a multiple of 4, 260 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
    public struct dataBuffer
    {
      public uint size;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
      public byte[] data;
    }
    
    /// <summary>
    /// Returned as IntPtr rather than string because the marshaler would free a returned string
    /// pointer with CoTaskMemFree; read it with Marshal.PtrToStringAnsi.
    /// </summary>
    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BSL_TX_BSL_Version_String();

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int BSL_TX_BufferSize();


    /// <summary>
    /// The string goes out as a null-terminated ANSI char pointer, since DllImport defaults to
    /// CharSet.Ansi for methods and the struct CharSet does not apply.
    /// </summary>
    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern uint BSL_TX_TXT_File(string fileName, uint addr, uint length);


    /// <summary>
    /// Native code receives a pointer to one byte, so a whole buffer is handed over by passing its
    /// first element, as ref buf[0].
    /// </summary>
    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern uint BSL_RX_TXT_File([In] ref byte fileName, byte fast);


    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern uint BSL_RX_TXT([In] ref byte dataArray, byte fast);
      

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void BSL_setFamily(int family);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void BSL_setCom(int com);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_close_BSL();

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_initialize_BSL([In] ref byte com);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_RegisterUSBDeviceNotification(IntPtr hWnd);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_UnRegisterUSBDeviceNotification();

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern uint BSL_NumOfUSBDevices(UInt16 VID, UInt16 PID);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern dataBuffer BSL_get_RX_Buffer();

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    private static extern void BSL_SetVerbose(uint verb);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_eraseCheck(uint addr, uint length);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_LoadPC(uint addr);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_setMemOffset(uint addr);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_CRC_Check(uint addr, uint length);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_massErase();
  

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_toggleInfo();
 

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_eraseSegment(uint addr);


    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_eraseMainOrInfo(uint addr);


    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_RX_Password(DataBlock data);


    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern byte BSL_changeBaudRate(uint rate);

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern DataBlock BSL_readTI_TextFile(int bytesToRead);


    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int BSL_moreDataToRead_TextFile();

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern void BSL_closeTI_Text();

    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern int BSL_openTI_TextForRead(string filename);


    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern DataBlock BSL_readTI_Text([In] ref byte dataArray, int bytesToRead);


    [DllImport(USBFuncLib, CallingConvention = CallingConvention.Cdecl)]
    public static extern DataBlock BSL_getDefaultPass();
  }
}
