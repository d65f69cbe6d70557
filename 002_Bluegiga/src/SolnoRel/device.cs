/*
 * Contract for a byte-level serial device, opened by index or serial number; methods report
 * success as bool.
 */
using System;

namespace SolnoRel
{
	public interface device : System.IDisposable
	{
		string[] listDevices( );

		bool open( int device, UInt32 baud );
		bool open(string Serial,UInt32 baud);
		bool close( );

		bool putByte( Byte b );
		bool getByte( ref Byte b );

		bool flush( );
		bool synchronize( );

		bool signal( Boolean on );

		string getSerialNumber();


	}

}
