// Stand-in for Windows' device list as System.Management reads it through WMI, which Mono does not
// implement. The Win32_PNPEntity instances are the lines of the text file that the environment
// variable WMI_PNPENTITY_FILE names, one instance a line, its properties as Name=Value separated
// by ';'. Without the file there are none. Only the members that Form_Interface calls are here.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementClass
	{
		private readonly string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObject[] GetInstances()
		{
			List<ManagementObject> instances = new List<ManagementObject>();
			string file = Environment.GetEnvironmentVariable("WMI_PNPENTITY_FILE");
			if (path == "Win32_PNPEntity" && !string.IsNullOrEmpty(file) && File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					if (line.Trim() != "")
					{
						instances.Add(new ManagementObject(line));
					}
				}
			}
			return instances.ToArray();
		}
	}

	public class ManagementObject
	{
		private readonly Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		internal ManagementObject(string line)
		{
			foreach (string pair in line.Split(';'))
			{
				int equals = pair.IndexOf('=');
				if (equals > 0)
				{
					properties[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1);
				}
			}
		}

		/// <summary>
		/// A property that the instance does not hold is null.
		/// </summary>
		public object GetPropertyValue(string propertyName)
		{
			string value;
			return properties.TryGetValue(propertyName, out value) ? value : null;
		}
	}
}
