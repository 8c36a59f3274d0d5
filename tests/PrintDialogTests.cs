/*
 * Drives frmPrint the way a user does. Each test writes a small report file with a saved paper
 * name and orientation, loads it, and opens the dialog through Ui.Run. A callback works the
 * controls, and the test then checks the message boxes and the line written to the console. The
 * setup's CUPS printers are "PDF", the default, and "Papers". cupsdisable and cupsenable switch a
 * queue's status around a single dialog.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace CR_Print.Tests
{
	/// <summary>frmPrint on a report that the test writes, with the setup's printers: PDF (default) and Papers.</summary>
	public class PrintDialogTests
	{
		/// <summary>
		/// One temp path is shared and rewritten by every Dialog call. The assembly turns off test
		/// parallelization, so no two tests write it at once.
		/// </summary>
		private static readonly string report = Path.Combine(Path.GetTempPath(), "cr_print_test.rpt");

		/// <summary>Opens the dialog on a report with these lines, lets act work on it, returns the message boxes.</summary>
		private static string[] Dialog(string reportLines, Action<Form> act, out string printed)
		{
			File.WriteAllText(report, reportLines);
			ReportDocument rpt = new ReportDocument();
			rpt.Load(report);
			// ShowDialog blocks until the callback has run and Ui has closed the form. The result
			// holds one "caption: message" entry for each message box.
			return Ui.Run(() => new frmPrint(rpt).ShowDialog(), act, out printed).ToArray();
		}

		/// <summary>Selects a printer in the list and clicks it, as a user does.</summary>
		private static void Choose(Form form, string printer)
		{
			ListView printers = Ui.Find<ListView>(form, "lstPrinter");
			// Setting Selected alone does not reload the printer. The raised Click is what makes
			// the dialog read the chosen printer's status and papers.
			foreach (ListViewItem item in printers.Items) item.Selected = item.Text == printer;
			Ui.Click(printers);
		}

		private static string Print(string printer, string paper, string pages, int copies = 1, bool collate = true)
		{
			string printed;
			// The report is saved as A4 landscape. The empty-box assertion means a valid print
			// raises no message box.
			Assert.Empty(Dialog("SavedPaperName=A4\nPaperOrientation=Landscape\n", form =>
			{
				Choose(form, printer);
				if (paper != null) Ui.Find<ComboBox>(form, "cmbPaperSize").Text = paper;
				if (pages != null)
				{
					Ui.Find<RadioButton>(form, "radPage").Checked = true;
					Ui.Find<TextBox>(form, "txtPage").Text = pages;
				}
				Ui.Find<NumericUpDown>(form, "numCopy").Value = copies;
				Ui.Find<CheckBox>(form, "chkCollate").Checked = collate;
				Ui.Find<Button>(form, "btnPrint").PerformClick();
				Assert.True(form.IsDisposed || !form.Visible);
			}, out printed));
			// Trim removes the newline that ends the printed line.
			return printed.Trim();
		}

		/// <summary>
		/// Builds the expected output in the same field order as the printed line, with paper as
		/// the paper's number.
		/// </summary>
		private static string Line(string printer, int paper, string orientation, int copies, bool collated, string pages)
		{
			return "PrintToPrinter report=" + report + " printer=" + printer + " paper=" + paper + " orientation=" + orientation
				+ " copies=" + copies + " collated=" + collated + " pages=" + pages;
		}

		[Fact]
		public void Opens_on_the_default_printer_with_the_report_paper_and_orientation()
		{
			string printed, papers = null, status = null;
			Dialog("SavedPaperName=A4\nPaperOrientation=Landscape\n", form =>
			{
				Assert.Equal("PDF", Ui.Find<ListView>(form, "lstPrinter").SelectedItems[0].Text);
				Assert.Equal("Online", Ui.Find<Label>(form, "lblStatus").Text);
				Assert.Equal("A4", Ui.Find<ComboBox>(form, "cmbPaperSize").Text);
				Assert.True(Ui.Find<RadioButton>(form, "radLsc").Checked);
			}, out printed);

			// A saved paper name that the printer lacks gives its first paper; no orientation gives portrait.
			Dialog("SavedPaperName=No such paper\n", form =>
			{
				papers = Ui.Find<ComboBox>(form, "cmbPaperSize").Text;
				Assert.True(Ui.Find<RadioButton>(form, "radPrt").Checked);
			}, out printed);
			// "No such paper" is missing from the default printer's list, so the combo falls back
			// to that printer's first paper.
			Assert.Equal(new PrinterSettings().PaperSizes[0].PaperName, papers);

			// The queue is disabled before the dialog opens and re-enabled in finally, so later
			// tests see it online even if the dialog fails.
			Ui.Command("cupsdisable", "PDF");
			try
			{
				Dialog("", form => status = Ui.Find<Label>(form, "lblStatus").Text, out printed);
			}
			finally
			{
				Ui.Command("cupsenable", "PDF");
			}
			Assert.Equal("Offline", status);
		}

		[Fact]
		public void Print_passes_the_chosen_printer_paper_orientation_copies_and_pages()
		{
			// The page text maps to a start-end pair: "5-9" gives 5-9, a single "7" gives 7-7, and
			// all pages gives 0-0.
			Assert.Equal(Line("PDF", 0, "Landscape", 2, false, "5-9"), Print("PDF", null, "5-9", 2, false));
			Assert.Equal(Line("PDF", 0, "Landscape", 1, true, "7-7"), Print("PDF", null, "7"));
			Assert.Equal(Line("PDF", 0, "Landscape", 1, true, "0-0"), Print("PDF", null, null));
		}

		[Fact]
		public void Print_matches_the_paper_name_ignoring_case_with_times_and_star_as_x_else_gives_a4()
		{
			// "216x356 MM" matches the entry "216×356 mm" by ignoring case and reading × as x.
			// "184X267 mm" matches "184*267 mm" by reading * as x. "US Letter" is not in the list
			// at all and gets 0.
			Assert.Equal(Line("Papers", 5, "Landscape", 1, true, "0-0"), Print("Papers", "216x356 MM", null));
			Assert.Equal(Line("Papers", 7, "Landscape", 1, true, "0-0"), Print("Papers", "184X267 mm", null));
			Assert.Equal(Line("Papers", 0, "Landscape", 1, true, "0-0"), Print("Papers", "US Letter", null));
		}

		[Fact]
		public void An_unreadable_page_range_shows_the_error_and_closes()
		{
			string printed;
			string[] boxes = Dialog("", form =>
			{
				Ui.Find<RadioButton>(form, "radPage").Checked = true;
				// The expected result is one box starting with "Printing: " and nothing printed.
				Ui.Find<TextBox>(form, "txtPage").Text = "-3";
				Ui.Find<Button>(form, "btnPrint").PerformClick();
			}, out printed);
			Assert.Single(boxes);
			Assert.StartsWith("Printing: ", boxes[0]);
			Assert.Equal("", printed);
		}

		[Fact]
		public void Clicking_another_printer_reloads_its_status_and_papers()
		{
			string printed, status = null;
			object[] papers = null;
			// Papers is disabled while PDF stays online, so an "Offline" status after clicking
			// Papers shows that the click reloaded the status.
			Ui.Command("cupsdisable", "Papers");
			try
			{
				Dialog("SavedPaperName=184*267 mm\n", form =>
				{
					Choose(form, "Papers");
					status = Ui.Find<Label>(form, "lblStatus").Text;
					ComboBox paper = Ui.Find<ComboBox>(form, "cmbPaperSize");
					papers = new object[paper.Items.Count];
					paper.Items.CopyTo(papers, 0);
					// The saved name equals one entry of the Papers list exactly, so that entry is
					// selected.
					Assert.Equal("184*267 mm", paper.Text);
				}, out printed);
			}
			finally
			{
				Ui.Command("cupsenable", "Papers");
			}
			Assert.Equal("Offline", status);
			// This is the Papers queue's paper list, checked in order.
			Assert.Equal(new object[] { "A4", "216×356 mm", "184*267 mm" }, papers);
		}
	}
}
