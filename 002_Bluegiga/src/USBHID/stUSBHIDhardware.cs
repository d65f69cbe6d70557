/*
 * Interop structs matching the Win32 MSG layout and SetupAPI's detail record, where DevicePath
 * marks where the variable-length path starts.
 */
using System;
using System.Runtime.InteropServices;

namespace USBHID
{
	public struct PeekMsg
	{
		public IntPtr hWnd;
		public UInt32 msg;
		public IntPtr wParam;
		public IntPtr lParam;
		public UInt32 time;
		public System.Drawing.Point p;
	}

	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct SP_DEVICE_INTERFACE_DETAIL_DATA
	{
		public int cbSize;
		public short DevicePath;
	}
}
