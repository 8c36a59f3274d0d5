/*
 * Starts the program through Program.Main with /CONF, /CRJ and /FILEPATH arguments, against the
 * database named by the setup's example.conf. xUnit runs the constructor before each test. It
 * writes the report file, deletes any earlier export, points job 9001's row at the report and
 * removes job 9002's row. Each start is expected to show the runtime message box first.
 */
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CR_Print.Tests
{
	/// <summary>Print_Form through Program.Main, against the setup's database with a job row that the test writes.</summary>
	public class PrintFormTests
	{
		private const int Job = 9001;
		private static readonly string conf = Path.Combine(Ui.Root, "db", "example.conf");
		private static readonly string report = Path.Combine(Path.GetTempPath(), "cr_print_job.rpt");
		private static readonly string export = Path.Combine(Path.GetTempPath(), "cr print job.pdf");

		public PrintFormTests()
		{
			File.WriteAllText(report, "SavedPaperName=A4\nPaperOrientation=Landscape\n");
			File.Delete(export);
			// The upsert keeps reruns from failing on the existing job_id key.
			Sql("insert into cr_job (job_id, report_path) values (?, ?) on conflict (job_id) do update set report_path = excluded.report_path", Job, report);
			Sql("delete from cr_job where job_id = ?", Job + 1);
		}

		private static void Sql(string sql, params object[] values)
		{
			using (OdbcConnection conn = new OdbcConnection(File.ReadAllText(conf).Trim()))
			using (OdbcCommand cmd = new OdbcCommand(sql, conn))
			{
				// ODBC parameters are bound by position in the order of the ? marks, so they are
				// left unnamed.
				foreach (object value in values) cmd.Parameters.AddWithValue("", value);
				conn.Open();
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>Starts the program; in the print dialog checks the report's paper and orientation and presses Print.</summary>
		private static string Start(params string[] args)
		{
			string printed;
			Assert.Equal(new[] { Ui.Runtime }, Ui.Run(() => Ui.Main(args), form =>
			{
				Assert.Equal("A4", Ui.Find<ComboBox>(form, "cmbPaperSize").Text);
				Assert.True(Ui.Find<RadioButton>(form, "radLsc").Checked);
				Ui.Find<Button>(form, "btnPrint").PerformClick();
			}, out printed));
			return printed;
		}

		[Fact]
		public void A_file_path_exports_the_job_report()
		{
			string printed;
			Assert.Equal(new[] { Ui.Runtime }, Ui.Run(() => Ui.Main("/CONF=" + conf, "/CRJ=" + Job, "/FILEPATH=" + export), null, out printed));
			// The exported file names the report path from the job's row, which proves the lookup
			// used that row.
			Assert.Equal("report=" + report + "\nformat=PortableDocFormat\n", File.ReadAllText(export));
		}

		[Fact]
		public void The_job_opens_the_print_dialog_and_the_job_number_alone_reopens_it()
		{
			string line = "PrintToPrinter report=" + report + " printer=PDF";
			Assert.Contains(line, Start("/CONF=" + conf, "/CRJ=" + Job));
			// The job number alone has no config path, so this start uses the path that the
			// previous Start saved. It therefore has to run second.
			Assert.Contains(line, Start(Job.ToString()));
		}

		[Fact]
		public void A_job_with_no_row_shows_the_error_and_exports_nothing()
		{
			string printed;
			// Job 9002 has no row, so the lookup throws, its message is shown, and no export file
			// appears.
			Assert.Equal(new[] { Ui.Runtime, "พบข้อผิดพลาด CR Print: ไม่พบ Crystal Report Job " + (Job + 1) },
				Ui.Run(() => Ui.Main("/CONF=" + conf, "/CRJ=" + (Job + 1), "/FILEPATH=" + export), null, out printed));
			Assert.False(File.Exists(export));
		}
	}
}
