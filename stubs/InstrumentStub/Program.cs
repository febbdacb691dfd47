// Stand-in for the tester itself, a device this machine lacks. It listens on a loopback TCP port and
// answers the commands that the program sends, one connection at a time, until it is stopped.
// Commands end with CR LF; replies are one line ending CR LF.
//
// Usage: mono InstrumentStub.exe PORT [--idn TEXT] [--length N] [--speed NORMAL|FAST|FAST2]
//                                     [--modes W,IR,BDV] [--pause MS]
//   PORT 0 takes a free port. The port is printed first, then "connected" and "disconnected" as
//   links come and go.
//   --idn     the reply to *IDN? (default: an identity that the program accepts)
//   --length  the waveform length setting; the sampling interval is 4 * N us (default 1)
//   --speed   the trend measuring speed: NORMAL 100 ms, FAST 20 ms, FAST2 10 ms (default NORMAL)
//   --modes   the test modes this model has (default all three); :MODE ignores the others
//   --pause   stop for MS milliseconds after the first two bytes of each binary block, as a
//             link that stalls in the middle of the header
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace InstrumentStub
{
	internal static class Program
	{
		private static int pause;

		private static int Main(string[] args)
		{
			Instrument instrument = new Instrument();
			for (int i = 1; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
				case "--idn":
					instrument.Identity = args[i + 1];
					break;
				case "--length":
					instrument.Length = double.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);
					break;
				case "--speed":
					instrument.Speed = args[i + 1];
					break;
				case "--modes":
					instrument.Modes = args[i + 1].Split(',');
					break;
				case "--pause":
					pause = int.Parse(args[i + 1]);
					break;
				default:
					Console.Error.WriteLine("unknown option " + args[i]);
					return 2;
				}
			}
			TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("listening on " + ((IPEndPoint)listener.LocalEndpoint).Port);
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					Console.WriteLine("connected");
					Serve(client.GetStream(), instrument);
					Console.WriteLine("disconnected");
				}
			}
		}

		private static void Serve(NetworkStream stream, Instrument instrument)
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					byte[] reply = instrument.Answer(line.Trim());
					if (reply != null && pause > 0 && reply.Length > 3 && reply[0] == '#')
					{
						stream.Write(reply, 0, 2);
						System.Threading.Thread.Sleep(pause);
						stream.Write(reply, 2, reply.Length - 2);
					}
					else if (reply != null)
					{
						stream.Write(reply, 0, reply.Length);
					}
				}
			}
			catch (IOException)
			{
			}
		}
	}
}
