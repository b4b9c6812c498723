using System;
using System.Text;
using Branelor.Usb;

namespace Branelor.Usb
{
	public partial class CSerialPortNet : CBelneVia
	{
		unsafe CSerialPort* m_pSerialPort;
        /// <summary>
        /// Sends a command string (NULL teminated).
        /// </summary>
        /// <param name="command">The command string that is send to the serial port.</param>
        /// <exception cref="CUsbExceptionNet">Thrown when an error is occurred while writing.</exception>
		public void Send(string command)
		{
            // ASCII encoding turns any non-ASCII character into '?'. No terminating zero is added
            // here.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            Send(encoding.GetBytes(command));
            GC.KeepAlive(this);
		}

        /// <summary>
        /// Reads a byte array from the serial port.
        /// </summary>
        /// <returns>The data read from the serial port.</returns>
        /// <exception cref="CUsbExceptionNet">Thrown when an error is occurred while reading.</exception>
        public byte[] Receive()
		{
			// Reads at most 128 bytes per call.
			return Receive(128);
		}

        /// <summary>
        /// Reads the number of the specified length characters from the valid input buffer and returns them as a String.
        /// </summary>
        /// <param name="length">The number of characters to read.</param>
        /// <returns>The string read from the serial port.</returns>
        /// <exception cref="CUsbExceptionNet">Thrown when an error is occurred while reading.</exception>
		public string ReceiveString(int length)
		{
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // Trailing zero bytes are kept in this overload; the parameterless one removes them.
            string result = encoding.GetString(Receive(length));
            GC.KeepAlive(this);
			return result;
		}

        /// <summary>
        /// Reads a string from the serial port.
        /// </summary>
        /// <returns>The string read from the serial port.</returns>
        /// <exception cref="CUsbExceptionNet">Thrown when an error is occurred while reading.</exception>
		public string ReceiveString()
		{
            int length;
            int last;
            byte[] bytes = null;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // Trailing zero padding is removed below. A buffer of nothing but zeros ends up empty
            // and returns "".
            bytes = Receive(128);
            for (length = bytes.Length; length > 0; length = bytes.Length)
            {
                last = length - 1;
                if (bytes[last] != 0)
                {
                    break;
                }
                // Shrinks the array one byte at a time; each Resize copies the array, so a long
                // run of zeros costs a copy per byte.
                Array.Resize<byte>(ref bytes, last);
            }
            string result = encoding.GetString(bytes);
            GC.KeepAlive(this);
            return result;
		}
	}
}
