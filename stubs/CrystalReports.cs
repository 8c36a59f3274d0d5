// Stand-in for SAP's Crystal Reports runtime (CrystalDecisions.*), which does not run here.
// It renders nothing: a report file is a small text file whose lines "SavedPaperName=<name>" and
// "PaperOrientation=Portrait|Landscape" stand for what a real report saves; printing writes one
// line to standard output and exporting writes a small file naming the report and the format.
using System;
using System.IO;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
	public enum PaperOrientation { DefaultPaperOrientation = 0, Portrait = 1, Landscape = 2 }

	/// <summary>A printer's RawKind is cast to this, so any number is a paper size.</summary>
	public enum PaperSize { }

	public enum ExportFormatType { PortableDocFormat = 5 }
}

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
	public interface ISCRPrintOptions
	{
		string SavedPaperName { get; }
		PaperOrientation PaperOrientation { get; }
	}

	public class PrintOptions : ISCRPrintOptions
	{
		public string SavedPaperName { get; set; } = "";
		public PaperOrientation PaperOrientation { get; set; }
	}
}

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
	public interface ISCDReportClientDocument
	{
		PrintOutputController PrintOutputController { get; }
	}

	public class ReportClientDocument : ISCDReportClientDocument
	{
		public PrintOutputController PrintOutputController { get; } = new PrintOutputController();
	}

	public class PrintOutputController
	{
		internal readonly PrintOptions SavedOptions = new PrintOptions();

		public ISCRPrintOptions GetPrintOptions()
		{
			return SavedOptions;
		}
	}
}

namespace CrystalDecisions.CrystalReports.Engine
{
	public class PrintOptions
	{
		public string PrinterName { get; set; } = "";
		public PaperSize PaperSize { get; set; }
		public PaperOrientation PaperOrientation { get; set; }
	}

	public class ReportDocument
	{
		private string fileName;

		public PrintOptions PrintOptions { get; } = new PrintOptions();
		public ISCDReportClientDocument ReportClientDocument { get; private set; }

		/// <summary>Reads the report file; a missing file throws FileNotFoundException.</summary>
		public void Load(string filename)
		{
			ReportClientDocument document = new ReportClientDocument();
			ReportAppServer.ReportDefModel.PrintOptions saved = document.PrintOutputController.SavedOptions;
			foreach (string line in File.ReadAllLines(filename))
			{
				int equals = line.IndexOf('=');
				if (equals < 0) continue;
				string value = line.Substring(equals + 1).Trim();
				switch (line.Substring(0, equals).Trim())
				{
					case "SavedPaperName": saved.SavedPaperName = value; break;
					case "PaperOrientation": saved.PaperOrientation = (PaperOrientation)Enum.Parse(typeof(PaperOrientation), value); break;
				}
			}
			fileName = filename;
			ReportClientDocument = document;
		}

		public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
			// Page 0 to 0 is every page; the engine refuses a page number below that.
			if (startPageN < 0 || endPageN < 0)
			{
				throw new ArgumentOutOfRangeException(startPageN < 0 ? "startPageN" : "endPageN", "Invalid page number.");
			}
			Console.WriteLine("PrintToPrinter report=" + fileName + " printer=" + PrintOptions.PrinterName
				+ " paper=" + (int)PrintOptions.PaperSize + " orientation=" + PrintOptions.PaperOrientation
				+ " copies=" + nCopies + " collated=" + collated + " pages=" + startPageN + "-" + endPageN);
		}

		public void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			File.WriteAllText(fileName, "report=" + this.fileName + "\nformat=" + formatType + "\n");
		}
	}
}
