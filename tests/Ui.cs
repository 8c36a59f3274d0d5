using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CR_Print.Tests
{
	/// <summary>Runs the program's own windows: message boxes are read and closed, the print dialog is handed to the test.</summary>
	static class Ui
	{
		/// <summary>The message box that every start shows first: the Crystal Reports runtime is not installed here.</summary>
		public const string Runtime = "Error: Crystal Report Runtime is not install.";

		public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

		/// <summary>Runs action; returns "caption: message" of each message box and what the program printed.</summary>
		public static List<string> Run(Action action, Action<Form> onDialog, out string printed)
		{
			List<string> boxes = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			Exception failure = null;
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!form.Visible || !seen.Add(form)) continue;
					if (form.GetType().Name == "MessageBoxForm")
					{
						boxes.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
						form.Close();
					}
					else if (form is frmPrint)
					{
						// Run after this tick, so that the timer ticks again while a message box is up.
						form.BeginInvoke((Action)(() =>
						{
							try
							{
								if (onDialog != null) onDialog(form);
							}
							catch (Exception err)
							{
								failure = err;
							}
							if (!form.IsDisposed && form.Visible) form.Close();
						}));
					}
				}
			};
			Console.SetOut(output);
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
				Console.SetOut(console);
			}
			if (failure != null) throw new Exception("The dialog's test failed", failure);
			printed = output.ToString();
			return boxes;
		}

		public static void Main(params string[] args)
		{
			typeof(frmPrint).Assembly.GetType("CR_Print.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
		}

		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>Raises a control's Click event, as a mouse click does.</summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>Runs a command of this machine (CUPS, pgrep, xdotool) and returns what it printed.</summary>
		public static string Command(string command, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			using (Process process = Process.Start(start))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output.Trim();
			}
		}

		private static string FindRoot(string dir)
		{
			while (!File.Exists(Path.Combine(dir, "db", "example.conf"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			return dir;
		}
	}
}
