using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ST5600PCapp.Tests
{
	/// <summary>
	/// The instrument stand-in started on a free loopback port, and optionally a serial port bridged
	/// to it with socat.
	/// </summary>
	internal sealed class Instrument : IDisposable
	{
		private readonly List<Process> processes = new List<Process>();
		private readonly List<string> output = new List<string>();
		private readonly List<string> links = new List<string>();
		public readonly int Port;

		public Instrument(string options = "")
		{
			Process stub = Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstrumentStub.exe") + "\" 0 " + options);
			stub.OutputDataReceived += (s, e) => { lock (output) { output.Add(e.Data); } };
			stub.BeginOutputReadLine();
			Printed(null);
			string first = output[0];
			Port = int.Parse(first.Substring(first.LastIndexOf(' ') + 1));
		}

		/// <summary>
		/// Links a pseudo-terminal at path that carries what is written to it to the stand-in.
		/// </summary>
		public void Bridge(string path)
		{
			File.Delete(path);
			links.Add(path);
			Start("socat", "pty,link=" + path + ",raw,echo=0 tcp:127.0.0.1:" + Port);
			for (int i = 0; i < 50 && !File.Exists(path); i++)
			{
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Waits up to two seconds for the stand-in to print line (null: any line).
		/// </summary>
		public bool Printed(string line)
		{
			for (int i = 0; i < 20; i++)
			{
				lock (output)
				{
					if (line == null ? output.Count > 0 : output.Contains(line))
					{
						return true;
					}
				}
				Thread.Sleep(100);
			}
			return false;
		}

		private Process Start(string program, string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			Process process = Process.Start(info);
			processes.Add(process);
			return process;
		}

		public void Dispose()
		{
			foreach (Process process in processes)
			{
				process.Kill();
				process.WaitForExit();
			}
			links.ForEach(File.Delete);
		}
	}
}
