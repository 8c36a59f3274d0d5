/*
 * Opens a Crystal report for a numbered job, then either exports it as PDF or shows the print
 * dialog. The form has zero opacity and no taskbar entry, so all the work happens in its Load
 * handler, which closes the form at the end. The config file named by the path holds the ODBC
 * connection string. ReportPath uses that string to look up the job's report file in the cr_job
 * table. An empty config path reuses the path that an earlier start saved in the settings.
 */
using System;
using System.Data.Odbc;
using System.IO;

using CrystalDecisions.CrystalReports.Engine;


namespace CR_Print
{

	/// <summary>
	/// หน้าจอหลัก: หา Crystal Report Job จากฐานข้อมูล แล้ว Export ไฟล์ หรือเปิดหน้าจอพิมพ์
	/// </summary>
	public class Print_Form : System.Windows.Forms.Form
	{
		private string configPath;
		private string crJob;
		private string filePath;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Empty strings choose the behaviour: an empty configPath reopens with the saved path, and
		/// an empty filePath shows the dialog instead of exporting.
		/// </summary>
		public Print_Form(string configPath, string crJob, string filePath)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.configPath = configPath;
			this.crJob = crJob;
			this.filePath = filePath;
		}

		private void Print_Form_Load(object sender, System.EventArgs e)
		{
			try
			{
				// สำหรับ ReOpen ใช้ Path Config ที่บันทึกไว้
				if (configPath == "")
				{
					configPath = CR_Print.Properties.Settings.Default.ConfigPath;
					if (configPath == "")
					{
						throw new Exception("ไม่พบ Path Config ที่บันทึกไว้ สำหรับ ReOpen");
					}
				}
				else
				{
					// The path is saved as an absolute path so that a later start without one
					// finds the same file whatever its working directory.
					CR_Print.Properties.Settings.Default.ConfigPath = Path.GetFullPath(configPath);
					CR_Print.Properties.Settings.Default.Save();
				}

				ReportDocument rpt = new ReportDocument();
				// The trimmed file text is used whole as the connection string, so a missing
				// config file throws here before any database call.
				rpt.Load(ReportPath(File.ReadAllText(configPath).Trim()));
				if (filePath != "")
				{
					rpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, filePath);
				}
				else
				{
					using (frmPrint frm = new frmPrint(rpt))
					{
						frm.ShowDialog();
					}
				}
			}
			catch (Exception err)
			{
				System.Windows.Forms.MessageBox.Show(err.Message, "พบข้อผิดพลาด CR Print", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			// Close runs after success and after the message box alike.
			this.Close();
		}

		/// <summary>
		/// หาไฟล์ Report ของ Crystal Report Job จากตาราง cr_job
		/// </summary>
		private string ReportPath(string connectionString)
		{
			using (OdbcConnection conn = new OdbcConnection(connectionString))
			using (OdbcCommand cmd = new OdbcCommand("select report_path from cr_job where job_id = ?", conn))
			{
				// The ? placeholder is positional, so the parameter name is not used. A
				// non-numeric job id makes int.Parse throw a FormatException, which Load's catch
				// shows.
				cmd.Parameters.AddWithValue("job_id", int.Parse(crJob));
				conn.Open();
				object reportPath = cmd.ExecuteScalar();
				// A missing row gives null. A row whose report_path is NULL gives DBNull instead,
				// which passes this check and turns into an empty path.
				if (reportPath == null)
				{
					throw new Exception("ไม่พบ Crystal Report Job " + crJob);
				}
				return reportPath.ToString();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Print_Form
			// 
			this.ClientSize = new System.Drawing.Size(284, 61);
			this.Name = "Print_Form";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.Text = "CR Print";
			this.Load += new System.EventHandler(this.Print_Form_Load);
			this.ResumeLayout(false);

		}
	}
}
