// Part of the instrument stand-in (see Program.cs): the tester's command set and the simulated test
// whose data it sends.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace InstrumentStub
{
	/// <summary>
	/// The tester's commands, answered from a simulated test in each mode. The sample is a resistance
	/// with a capacitance beside it. W applies 50 Hz AC and IR applies DC, each ramped up over
	/// RampSeconds and held until TestSeconds; BDV ramps DC until the sample breaks down, and the
	/// output is then cut. A waveform is one capture of WavePoints samples, taken at the start of each
	/// second of the test; a trend holds one value each measuring period.
	/// </summary>
	internal class Instrument
	{
		public string Identity = "BRILAVEL,ST5680,00000001,1.00";
		public double Length = 1;
		public string Speed = "NORMAL";
		public string[] Modes = { "W", "IR", "BDV" };

		private const int TestSeconds = 5;
		private const double RampSeconds = 2;
		private const int WavePoints = 5000;
		private const double Resistance = 100e6, Capacitance = 1e-9, Omega = 2 * Math.PI * 50;
		private const double WithstandVolts = 1500, InsulationVolts = 500, BreakdownRate = 2000, BreakdownVolts = 8000;

		private string mode = "W";

		/// <summary>
		/// The reply to one command, or null for a command that has none.
		/// </summary>
		public byte[] Answer(string command)
		{
			string upper = command.ToUpperInvariant();
			if (upper == "*IDN?")
			{
				return Line(Identity);
			}
			if (upper == ":MODE?")
			{
				return Line(":MODE " + mode);
			}
			if (upper.StartsWith(":MODE "))
			{
				string wanted = upper.Substring(6).Trim();
				if (Modes.Contains(wanted))
				{
					mode = wanted;
				}
				return null;
			}
			if (upper == ":SYSTEM:WAVEFORM:LENGTH?")
			{
				return Line(":SYSTEM:WAVEFORM:LENGTH " + Length.ToString(CultureInfo.InvariantCulture));
			}
			if (upper == ":SYSTEM:MEASURE:SPEED?")
			{
				return Line(":SYSTEM:MEASURE:SPEED " + Speed);
			}
			if (upper.StartsWith(":FETCH:MEASURE:") && upper.Contains(":BINARY? "))
			{
				float[] values = Fetch(upper);
				if (values == null)
				{
					return Encoding.ASCII.GetBytes("#10");
				}
				byte[] data = new byte[4 + values.Length * 4];
				BitConverter.GetBytes((uint)values.Length).CopyTo(data, 0);
				Buffer.BlockCopy(values, 0, data, 4, values.Length * 4);
				return Block(data);
			}
			if (upper.StartsWith(":HCOPY:SDUMP:DATA? "))
			{
				return Block(Screen(upper.Substring(19).Trim()));
			}
			return null;
		}

		/// <summary>
		/// ":FETCH:MEASURE:&lt;mode&gt;:BINARY? WAVEFORM|TREND,V|I|R[,number,thinning[,type]]"; null when
		/// the instrument holds no such data.
		/// </summary>
		private float[] Fetch(string command)
		{
			string[] parts = command.Split(' ');
			string subsystem = parts[0].Split(':')[3];
			string[] args = parts[1].Split(',');
			string quantity = args[1];
			bool trend = args[0] == "TREND";
			if (subsystem != (mode == "W" ? "WITHSTAND" : mode == "IR" ? "INSULATION" : "BDV") || (quantity == "R" && (mode != "IR" || !trend)))
			{
				return null;
			}
			if (trend)
			{
				double period = (Speed == "FAST" ? 20 : Speed == "FAST2" ? 10 : 100) / 1000.0;
				return Enumerable.Range(0, (int)Math.Round(TestSeconds / period)).Select(k => Value(quantity, k * period, true)).ToArray();
			}
			int number = int.Parse(args[2]);
			if (number < 1 || number > TestSeconds)
			{
				return null;
			}
			double interval = Length * 4e-6;
			float[] points = Enumerable.Range(0, WavePoints).Select(k => Value(quantity, number - 1 + k * interval, false)).ToArray();
			if (args[3] == "ALL")
			{
				return points;
			}
			int group = Math.Max(1, (int)Math.Round(double.Parse(args[3], CultureInfo.InvariantCulture) / 1000 / interval));
			string type = args.Length > 4 ? args[4] : "SAMPLE";
			return Enumerable.Range(0, (points.Length + group - 1) / group).Select(g =>
			{
				float[] chunk = points.Skip(g * group).Take(group).ToArray();
				return type == "MAX" ? chunk.Max() : type == "MIN" ? chunk.Min() : type == "AVE" ? chunk.Average() : chunk[0];
			}).ToArray();
		}

		/// <summary>
		/// Voltage (V), current (I) or resistance (R) at time t of the test; a trend holds AC values as
		/// rms, a waveform as instantaneous values.
		/// </summary>
		private float Value(string quantity, double t, bool trend)
		{
			double ramp = Math.Min(t / RampSeconds, 1);
			double volts, amps;
			if (mode == "W")
			{
				double rms = WithstandVolts * ramp;
				double impedance = 1 / Math.Sqrt(1 / (Resistance * Resistance) + Omega * Omega * Capacitance * Capacitance);
				if (trend)
				{
					volts = rms;
					amps = rms / impedance;
				}
				else
				{
					double peak = rms * Math.Sqrt(2);
					volts = peak * Math.Sin(Omega * t);
					amps = volts / Resistance + Capacitance * peak * Omega * Math.Cos(Omega * t);
				}
			}
			else if (mode == "IR")
			{
				volts = InsulationVolts * ramp;
				amps = volts / Resistance + (t < RampSeconds ? Capacitance * InsulationVolts / RampSeconds : 0);
			}
			else
			{
				volts = BreakdownRate * t < BreakdownVolts ? BreakdownRate * t : 0;
				amps = volts > 0 ? volts / Resistance + Capacitance * BreakdownRate : 0;
			}
			return (float)(quantity == "V" ? volts : quantity == "I" ? amps : volts / amps);
		}

		/// <summary>
		/// The screen as a BMP or PNG file, colour or mono; the picture is a blank placeholder.
		/// </summary>
		private static byte[] Screen(string type)
		{
			using (Bitmap bitmap = new Bitmap(800, 480, type.EndsWith("MONO") ? PixelFormat.Format1bppIndexed : PixelFormat.Format24bppRgb))
			using (MemoryStream stream = new MemoryStream())
			{
				bitmap.Save(stream, type.StartsWith("PNG") ? ImageFormat.Png : ImageFormat.Bmp);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// A definite-length block: "#", the digit count, the byte count, the bytes, then CR LF.
		/// </summary>
		private static byte[] Block(byte[] data)
		{
			string length = data.Length.ToString();
			byte[] header = Encoding.ASCII.GetBytes("#" + length.Length + length);
			return header.Concat(data).Concat(Encoding.ASCII.GetBytes("\r\n")).ToArray();
		}

		private static byte[] Line(string text)
		{
			return Encoding.ASCII.GetBytes(text + "\r\n");
		}
	}
}
