using System.IO;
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
			Assert.Equal(new[] { Ui.Runtime, Title + "ไม่พบพารามิเตอร์" }, Ui.Run(() => Ui.Main(), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "พารามิเตอร์ไม่ถูกต้อง \n - รูปแบบ Path Config ไม่ถูกต้อง" }, Ui.Run(() => Ui.Main("/CRJ=1", "/FILEPATH=a.pdf"), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "ไม่พบไฟล์ .conf ใน Path ที่กำหนด" }, Ui.Run(() => Ui.Main("/CONF=no-such.conf", "/CRJ=1"), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "พารามิเตอร์ไม่ถูกต้อง \n - รูปแบบ Crystal Report Job ไม่ถูกต้อง กรุณากรอกเป็นตัวเลขเท่านั้น" }, Ui.Run(() => Ui.Main("/CONF=" + conf, "/CRJ=12a"), null, out printed));
			Assert.Equal(new[] { Ui.Runtime, Title + "พารามิเตอร์ไม่ถูกต้อง \n - ไม่พบรหัส Crystal Report Job" }, Ui.Run(() => Ui.Main("/CONF=" + conf, "/FILEPATH=a.pdf"), null, out printed));
		}
	}
}
