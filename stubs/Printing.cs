// Stand-in for WPF's System.Printing (not in Mono): a print queue's state from CUPS, read with lpstat.
using System;
using System.Diagnostics;

namespace System.Printing
{
	public class LocalPrintServer : IDisposable
	{
		/// <summary>An unknown queue throws, as the real one does.</summary>
		public PrintQueue GetPrintQueue(string printQueueName)
		{
			return new PrintQueue(printQueueName);
		}

		/// <summary>The queue's state is read once from lpstat and nothing stays open, so there is nothing to release.</summary>
		public void Dispose()
		{
		}
	}

	public class PrintQueue : IDisposable
	{
		internal PrintQueue(string name)
		{
			string printer = Lpstat("-l -p", name);
			IsOffline = printer.StartsWith("printer " + name + " disabled");
			IsInError = printer.Contains("-error");
			IsNotAvailable = Lpstat("-a", name).Contains("not accepting");
		}

		public bool IsOffline { get; }
		public bool IsNotAvailable { get; }
		public bool IsInError { get; }

		public void Dispose()
		{
		}

		private static string Lpstat(string options, string name)
		{
			ProcessStartInfo start = new ProcessStartInfo("lpstat", options + " \"" + name + "\"");
			start.UseShellExecute = false;
			start.EnvironmentVariables["LC_ALL"] = "C";
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			using (Process lpstat = Process.Start(start))
			{
				string output = lpstat.StandardOutput.ReadToEnd();
				string error = lpstat.StandardError.ReadToEnd();
				lpstat.WaitForExit();
				if (lpstat.ExitCode != 0)
				{
					throw new InvalidOperationException(error.Trim());
				}
				return output;
			}
		}
	}
}
