// Stand-in for WMI's System.Management (Mono's throws NotImplementedException on every query).
// It answers "SELECT * from Win32_Printer" alone, from this machine's printers as
// System.Drawing.Printing reads them (from CUPS under Mono).
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace System.Management
{
	public class ManagementObjectSearcher : IDisposable
	{
		private readonly string queryString;

		public ManagementObjectSearcher(string queryString)
		{
			this.queryString = queryString;
		}

		public ManagementObjectCollection Get()
		{
			if (queryString.IndexOf("Win32_Printer", StringComparison.OrdinalIgnoreCase) < 0)
			{
				throw new NotSupportedException(queryString);
			}
			// Only the default printer's settings are read: Mono keeps one PrinterSettings a
			// printer, and naming another printer on it would change the cached one.
			string defaultPrinter = new PrinterSettings().PrinterName;
			ManagementObjectCollection printers = new ManagementObjectCollection();
			foreach (string name in PrinterSettings.InstalledPrinters)
			{
				printers.Add(new ManagementObject(name, name == defaultPrinter));
			}
			return printers;
		}

		/// <summary>The stand-ins hold no WMI handles, so there is nothing to release.</summary>
		public void Dispose()
		{
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>, IDisposable
	{
		public void Dispose()
		{
		}
	}

	public class ManagementObject : IDisposable
	{
		private readonly string name;
		private readonly bool isDefault;

		internal ManagementObject(string name, bool isDefault)
		{
			this.name = name;
			this.isDefault = isDefault;
		}

		public object GetPropertyValue(string propertyName)
		{
			switch (propertyName)
			{
				case "Name": return name;
				case "Default": return isDefault;
				default: throw new NotSupportedException(propertyName);
			}
		}

		public void Dispose()
		{
		}
	}
}
