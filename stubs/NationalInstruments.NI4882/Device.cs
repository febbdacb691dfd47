// Stand-in for NI's GPIB driver library (NationalInstruments.NI4882), which no package registry
// serves. It stands for the GPIB bus: a Device talks to the instrument over TCP, at the endpoint
// that the environment variable NI4882_ENDPOINT gives as "host:port" (default 127.0.0.1:5025).
// Only the members that GPIB_NI calls are here.
using System;
using System.Net.Sockets;
using System.Text;

namespace NationalInstruments.NI4882
{
	/// <summary>
	/// The value is the bus timeout in milliseconds.
	/// </summary>
	public enum TimeoutValue
	{
		T3s = 3000
	}

	[Flags]
	public enum GpibStatusFlags
	{
		IOComplete = 0x100
	}

	public class Device : IDisposable
	{
		private readonly TcpClient client;
		private readonly NetworkStream stream;
		private GpibStatusFlags status;

		/// <summary>
		/// The board number and addresses pick no endpoint here: every device on the bus is the
		/// instrument at NI4882_ENDPOINT.
		/// </summary>
		public Device(int boardNumber, byte primaryAddress, byte secondaryAddress, TimeoutValue timeoutValue)
		{
			string endpoint = Environment.GetEnvironmentVariable("NI4882_ENDPOINT");
			if (string.IsNullOrEmpty(endpoint))
			{
				endpoint = "127.0.0.1:5025";
			}
			int colon = endpoint.LastIndexOf(':');
			client = new TcpClient();
			client.NoDelay = true;
			client.Connect(endpoint.Substring(0, colon), int.Parse(endpoint.Substring(colon + 1)));
			client.ReceiveTimeout = (int)timeoutValue;
			stream = client.GetStream();
		}

		public void Write(string data)
		{
			byte[] bytes = Encoding.Default.GetBytes(data);
			stream.Write(bytes, 0, bytes.Length);
			status = GpibStatusFlags.IOComplete;
		}

		/// <summary>
		/// Returns what the instrument has sent so far, waiting up to the timeout for the first byte.
		/// </summary>
		public string ReadString()
		{
			byte[] buffer = new byte[4096];
			int count = Read(buffer, 0, buffer.Length);
			return Encoding.Default.GetString(buffer, 0, count);
		}

		public byte[] ReadByteArray(int count)
		{
			byte[] buffer = new byte[count];
			for (int done = 0; done < count; )
			{
				done += Read(buffer, done, count - done);
			}
			return buffer;
		}

		public GpibStatusFlags GetCurrentStatus()
		{
			return status;
		}

		public void Dispose()
		{
			client.Close();
		}

		/// <summary>
		/// A read that gets nothing within the timeout throws, and the status then lacks IOComplete.
		/// </summary>
		private int Read(byte[] buffer, int offset, int count)
		{
			status = 0;
			int read;
			try
			{
				read = stream.Read(buffer, offset, count);
			}
			catch (System.IO.IOException)
			{
				throw new TimeoutException("GPIB read timed out");
			}
			if (read == 0)
			{
				throw new System.IO.IOException("GPIB device closed the link");
			}
			status = GpibStatusFlags.IOComplete;
			return read;
		}
	}
}
