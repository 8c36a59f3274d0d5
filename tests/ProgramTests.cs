/*
 * Checks how the program answers bad starts. Each bad set of arguments must give the runtime
 * message box followed by one box with its own error text. The restart test runs the program as a
 * separate mono process with a blank /CONF and a marker job id. For about ten seconds (34 rounds
 * of 300 ms) it collects the process ids that match the marker and presses Return on windows
 * titled "Error". It expects exactly two distinct processes, with the last one still running.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace CR_Print.Tests
{
	public class ProgramTests
	{
		private const string Title = "พบข้อผิดพลาด CR Print: ";

		[Fact]
		public void Each_bad_start_shows_its_own_message_after_the_runtime_message()
		{
			string conf = Path.Combine(Ui.Root, "db", "example.conf");
			string printed;
			// The five cases are, in order: no arguments, no /CONF, a conf file that does not
			// exist, a job id of "12a", and no /CRJ.
			Assert.Equal(new[] { Ui.Runtime, Title + "ไม่พบพารามิเตอร์" }, Ui.Run(() => Ui.Main(), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "พารามิเตอร์ไม่ถูกต้อง \n - รูปแบบ Path Config ไม่ถูกต้อง" }, Ui.Run(() => Ui.Main("/CRJ=1", "/FILEPATH=a.pdf"), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "ไม่พบไฟล์ .conf ใน Path ที่กำหนด" }, Ui.Run(() => Ui.Main("/CONF=no-such.conf", "/CRJ=1"), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "พารามิเตอร์ไม่ถูกต้อง \n - รูปแบบ Crystal Report Job ไม่ถูกต้อง กรุณากรอกเป็นตัวเลขเท่านั้น" }, Ui.Run(() => Ui.Main("/CONF=" + conf, "/CRJ=12a"), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "พารามิเตอร์ไม่ถูกต้อง \n - ไม่พบรหัส Crystal Report Job" }, Ui.Run(() => Ui.Main("/CONF=" + conf, "/FILEPATH=a.pdf"), null, out printed));
		}

		[Fact]
		public void An_error_restarts_the_program_once_then_shows_it()
		{
			// In a process of its own, as Application.Restart starts the exe again. A blank config path makes GetFullPath throw.
			const string marker = "/CRJ=424242";
			// "/CONF= " is quoted so that the blank path arrives as a single argument.
			Process.Start(new ProcessStartInfo("mono", "\"" + typeof(frmPrint).Assembly.Location + "\" \"/CONF= \" " + marker) { UseShellExecute = false });
			HashSet<string> starts = new HashSet<string>();
			try
			{
				// Closes each start's runtime message; the restarted one must then stay up with the error's own message.
				for (int i = 0; i < 34; i++)
				{
					Thread.Sleep(300);
					// UnionWith keeps every id ever seen, so the first process still counts after
					// it exits.
					starts.UnionWith(Ui.Command("pgrep", "-f " + marker).Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
					string runtimeBox = Ui.Command("xdotool", "search --name ^Error$");
					// Return closes the first window titled "Error", which is the runtime box, so
					// each start can go on.
					if (runtimeBox != "") Ui.Command("xdotool", "key --window " + runtimeBox.Split('\n')[0] + " Return");
				}
				Assert.Equal(2, starts.Count);
				// pgrep's current output must equal one id already seen. Two live processes would
				// print two lines and fail this check.
				Assert.Contains(Ui.Command("pgrep", "-f " + marker), starts);
			}
			finally
			{
				while (Ui.Command("pgrep", "-f " + marker) != "") Ui.Command("pkill", "-f " + marker);
			}
		}
	}
}
