// Stand-in for WMI's System.Management (Mono's throws NotImplementedException on every query).
// It answers "SELECT * from Win32_Printer" alone, from this machine's printers as
// System.Drawing.Printing reads them (from CUPS under Mono).
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace System.Management
{
	public class ManagementObjectSearcher
	{
		private readonly string queryString;

		public ManagementObjectSearcher(string queryString)
		{
			this.queryString = queryString;
		}

		public IEnumerable<ManagementObject> Get()
		{
			if (queryString.IndexOf("Win32_Printer", StringComparison.OrdinalIgnoreCase) < 0)
			{
				throw new NotSupportedException(queryString);
			}
			// Only the default printer's settings are read: Mono keeps one PrinterSettings a
			// printer, and naming another printer on it would change the cached one.
			string defaultPrinter = new PrinterSettings().PrinterName;
			foreach (string name in PrinterSettings.InstalledPrinters)
			{
				yield return new ManagementObject(name, name == defaultPrinter);
			}
		}
	}

	public class ManagementObject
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
	}
}
