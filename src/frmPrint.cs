/*
 * Shows a print dialog for a Crystal Reports document and sends the report to the chosen printer.
 * The constructor reads the report's saved paper name and orientation, lists the installed
 * printers from WMI with an online or offline icon, and preselects the Windows default printer.
 * Selecting a printer refreshes its status label and paper list, preselecting the report's saved
 * paper name when that printer offers it. Print turns the page range, copy count, collation,
 * orientation and paper name into the report's print options, calls PrintToPrinter and closes the
 * form; on error it shows the message and closes anyway.
 */
using System;
using System.Management;
using System.Printing;
using System.Drawing.Printing;

using CrystalDecisions.CrystalReports.Engine;


namespace CR_Print
{

	/// <summary>
	/// Summary description for frmPrint.
	/// </summary>
	public class frmPrint : System.Windows.Forms.Form
	{
		private int collate;
		private int copy;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView lstPrinter;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ComboBox cmbPaperSize;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton radPage;
		private System.Windows.Forms.RadioButton radAll;
		private System.Windows.Forms.CheckBox chkCollate;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.TextBox txtPage;
		private System.Windows.Forms.PictureBox pctCollate;
		private System.Windows.Forms.PictureBox pctUncollate;
		private System.Windows.Forms.NumericUpDown numCopy;
		private System.Windows.Forms.PictureBox pcbPtr;
		private System.Windows.Forms.RadioButton radPrt;
		private System.Windows.Forms.PictureBox pcbLsc;
		private System.Windows.Forms.RadioButton radLsc;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		
		/// <summary>
		/// Name of the printer whose paper sizes were last loaded into the combo box, so
		/// lstPrinter_Click can skip reloading when the same printer is clicked again.
		/// </summary>
		private string printold = "";
		/// <summary>
		/// Replaced by the constructor's argument, so the print options are written to the caller's
		/// report object.
		/// </summary>
		CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
		private System.ComponentModel.IContainer components = null;
		
		public frmPrint(CrystalDecisions.CrystalReports.Engine.ReportDocument r_rpt)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			rpt = r_rpt;
			
			// The report's own print options supply the saved paper name and orientation, which
			// pick the initial paper entry and orientation radio button.
			CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument r_reportClientDoc = rpt.ReportClientDocument;
			CrystalDecisions.ReportAppServer.ReportDefModel.ISCRPrintOptions printOptions = r_reportClientDoc.PrintOutputController.GetPrintOptions();
			
			papersize = printOptions.SavedPaperName;
			orient = printOptions.PaperOrientation;
			
			
			// Win32_Printer yields one row per installed printer, with its Name and a Default flag
			// marking the Windows default printer.
			ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * from Win32_Printer");
		
			System.Collections.Generic.List<string> printers = new System.Collections.Generic.List<string>();
			string defprn = "";
			int defindex = 0;
			System.Windows.Forms.ImageList imglst = new System.Windows.Forms.ImageList();
			imglst.ImageSize = new System.Drawing.Size(16,16);
			
			using (searcher)
			using (ManagementObjectCollection results = searcher.Get())
			foreach(ManagementObject printer in results)
			{
				object name = printer.GetPropertyValue("Name");
				object isDefault = printer.GetPropertyValue("Default");
				printer.Dispose();
				printers.Add(name.ToString());
				if ((bool) isDefault == true)
				{
					defprn = name.ToString();
				}
			
			}
			// Sorted before filling the list, and one image is added per printer in the same loop,
			// so image index j stays in step with item j.
			printers.Sort();
			int j = 0;
			
			foreach(string printerName in printers)
			{
				lstPrinter.Items.Add(printerName,j);
				if (PrintStatus(printerName) == "Online")
				{
					imglst.Images.Add(CR_Print.Properties.Resources.printer);
				}
				else
				{
					imglst.Images.Add(CR_Print.Properties.Resources.printoff);
				}
				
				// defindex remains 0, the first name alphabetically, when no printer reports
				// Default as true.
				if (printerName == defprn)
				{
					defindex = j;
				}	
				j = j + 1;	
			}
			lstPrinter.SmallImageList = imglst;
			lstPrinter.View = System.Windows.Forms.View.List;
			lstPrinter.Items[defindex].Selected = true;
			lblStatus.Text = PrintStatus(defprn);
			// Loads the default printer's paper sizes; printold is then set so that clicking this
			// same printer doesn't reload them.
			paperdefault(defprn);
			printold = defprn;
			if (orient == CrystalDecisions.Shared.PaperOrientation.Landscape)
			{
				radLsc.Checked = true;
			}
			else
			{
				radPrt.Checked = true;
			}
				
			

		}

		
		/// <summary>
		/// Swaps the two collate pictures to match the checkbox and keeps collate as 1 or 0.
		/// </summary>
		private void chkCollate_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkCollate.Checked == true)
			{
				pctCollate.Visible = true;
				pctUncollate.Visible = false;
				collate = 1;
			}
			else
			{
				pctCollate.Visible = false;
				pctUncollate.Visible = true;
				collate = 0;
			}
		}



		private void numCopy_ValueChanged(object sender, System.EventArgs e)
		{
			// The spinner holds whole numbers with a minimum of 1, so the value parses as an int.
			copy = int.Parse(numCopy.Value.ToString());
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
		
			try
			{
				
				// Copies and collation are read directly from the controls here.
				int r_copy = (int)numCopy.Value;
				bool r_collate = chkCollate.Checked;
				int startpage = 0;
				int endpage = 0;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// Page text "5-9" gives startpage 5 and endpage 9, and "7" gives 7 and 7. A dash
				// counts only after at least one character. With All checked or a blank box, both
				// stay 0. A part that isn't a number makes int.Parse throw into the catch below.
				if (radPage.Checked == true)
				{
					if (txtPage.Text.Trim() !="")
					{
						if (txtPage.Text.IndexOf('-') > 0)
						{
							startpage = int.Parse(txtPage.Text.Split('-')[0]);
							endpage = int.Parse(txtPage.Text.Split('-')[1]);
						}
						else
						{
							startpage = int.Parse(txtPage.Text);
							endpage = int.Parse(txtPage.Text);
						}
					}
				}
			
				CrystalDecisions.Shared.PaperOrientation prt_orient;
				if (radLsc.Checked == true)
				{
					prt_orient = CrystalDecisions.Shared.PaperOrientation.Landscape;
				}
				else
				{
					prt_orient = CrystalDecisions.Shared.PaperOrientation.Portrait;
				}

				rpt.PrintOptions.PrinterName = lstPrinter.SelectedItems[0].Text;
				// The combo text is mapped to the selected printer's RawKind and cast to the
				// Crystal paper size enum.
				rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)getRawkind(cmbPaperSize.Text);
				rpt.PrintOptions.PaperOrientation = prt_orient;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				rpt.PrintToPrinter(r_copy,r_collate,startpage,endpage);
			
				this.Close();
			}
			catch (Exception err)
			{
				// Any failure in parsing, paper lookup or printing is shown in a message box, and
				// the dialog still closes.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(err.Message,"Printing");
				this.Close();
			}
		}




		/// <summary>
		/// Returns "Online" unless the local print queue reports offline, not available or in
		/// error, in which case it returns "Offline". If the queue can't be opened, it shows the
		/// error and returns an empty string, which the constructor treats as offline when picking
		/// an icon.
		/// </summary>
		private string PrintStatus(string printername)
		{
			
			try
			{
				
				string status;
				using (LocalPrintServer localPrintServer = new LocalPrintServer())
				using (PrintQueue pq = localPrintServer.GetPrintQueue(printername))
				if(pq.IsOffline || pq.IsNotAvailable || pq.IsInError)
					{
						status = "Offline";
					}
				else
				{
					status = "Online";
				}
				return status;
				
			}
			catch (Exception err)
			{
				System.Windows.Forms.MessageBox.Show(err.Message,"Print Status");
				return "";
			}
		}

		private void lstPrinter_Click(object sender, System.EventArgs e)
		{
			// Runs on every click, but rebuilds the paper list only when the clicked printer
			// differs from printold.
			if (printold != lstPrinter.SelectedItems[0].Text)
			{
				lblStatus.Text = PrintStatus(lstPrinter.SelectedItems[0].Text);
				int i = 0;
				try
				{
					PrintDocument printer = new PrintDocument();
					printer.PrinterSettings.PrinterName = lstPrinter.SelectedItems[0].Text;
					cmbPaperSize.Items.Clear();
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					for (int j=0; j< printer.PrinterSettings.PaperSizes.Count; j++)
					{
						PaperSize paper = printer.PrinterSettings.PaperSizes[j];
						cmbPaperSize.Items.Add(paper.PaperName);
						// Preselects the paper whose name exactly equals the report's saved name,
						// taking the last match if several match, and index 0 when none match.
						if (papersize == paper.PaperName)
						{
							i = j;
						}
					}
		
					cmbPaperSize.SelectedIndex = i;
					// printold is updated only after the list is filled, so a failed load lets the
					// next click try again.
					printold = lstPrinter.SelectedItems[0].Text;
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
				catch(Exception err)
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					System.Windows.Forms.MessageBox.Show(err.Message);
				}
			}
			
		}

		/// <summary>
		/// Fills the paper list the same way as lstPrinter_Click for the given printer, without
		/// changing printold or the status label.
		/// </summary>
		private void paperdefault(string printername)
		{
			try
			{
				int i = 0;
				PrintDocument printer = new PrintDocument();
				printer.PrinterSettings.PrinterName = printername;
				cmbPaperSize.Items.Clear();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				for (int j=0; j< printer.PrinterSettings.PaperSizes.Count; j++)
				{
					PaperSize paper = printer.PrinterSettings.PaperSizes[j];
					cmbPaperSize.Items.Add(paper.PaperName);
					if (paper.PaperName == papersize)
					{
						i = j;
					}
				}

				cmbPaperSize.SelectedIndex = i;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			catch(Exception err)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(err.Message);
			}
		}

		private void txtPage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
			// Allows digits, '-' and control keys such as Backspace, and discards any other typed
			// character.
			if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && e.KeyChar !='-')
			{
				e.Handled = true;
			}
		
		}

		/// <summary>
		/// Together with radAll_CheckedChanged, this keeps the page box enabled only while Pages is
		/// selected.
		/// </summary>
		private void radPage_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radPage.Checked == true)
			{
				txtPage.Enabled = true;
			}
			
		}

		private void radAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radAll.Checked == true)
			{
				txtPage.Enabled = false;
			}
		}

		/// <summary>
		/// Clicking the picture selects the matching orientation radio button.
		/// </summary>
		private void pcbLsc_Click(object sender, System.EventArgs e)
		{
			radLsc.Checked = true;
		}

		private void pcbPtr_Click(object sender, System.EventArgs e)
		{
			radPrt.Checked = true;
		}

		/// <summary>
		/// Finds the RawKind of the named paper on the selected printer, treating an empty name as
		/// A4. Names match ignoring case, and a '*' or '×' in the printer's name reads as 'X', so
		/// "10*14" matches "10x14". With no match, the result is the printer's A4 RawKind, or -1
		/// when the printer lists no A4 or no sizes at all.
		/// </summary>
		private int getRawkind(string PaperName)
		{
			if (PaperName == "") PaperName = "A4";
			PrintDocument printer = new PrintDocument();
			printer.PrinterSettings.PrinterName = lstPrinter.SelectedItems[0].Text;
			
			int rawKind = -1;
			int rawKindA4 = -1;
			for (int i = 0; i < printer.PrinterSettings.PaperSizes.Count; i++)
			{
				if (printer.PrinterSettings.PaperSizes[i].PaperName.ToUpper()=="A4")
				{
					rawKindA4 = printer.PrinterSettings.PaperSizes[i].RawKind;
				}
				if(printer.PrinterSettings.PaperSizes[i].PaperName.ToUpper() == 
					PaperName.ToUpper() ||
					printer.PrinterSettings.PaperSizes[i].PaperName.Replace("*", "X").ToUpper() == 
					PaperName.ToUpper() || 
					printer.PrinterSettings.PaperSizes[i].PaperName.Replace("\u00D7","X").ToUpper() ==
					PaperName.ToUpper()) 
				{
					                   
					rawKind = printer.PrinterSettings.PaperSizes[i].RawKind;
					break;
				}else
				{
					// Each non-match writes the A4 kind found so far, so after the last item this
					// holds the A4 kind from the whole list.
					rawKind = rawKindA4;
				}
			}
			return rawKind;
		}

		/// <summary>
		/// Saved paper name from the report, set in the constructor and compared against each
		/// printer's paper names.
		/// </summary>
		private string papersize;
		/// <summary>
		/// The report's saved orientation, which picks the initial orientation radio button.
		/// </summary>
		private CrystalDecisions.Shared.PaperOrientation orient;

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

		/// <summary>
		/// The collate picture starts visible and the uncollate picture hidden, matching Collate
		/// starting checked; the page box starts disabled, matching All starting checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrint));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pcbLsc = new System.Windows.Forms.PictureBox();
			this.radLsc = new System.Windows.Forms.RadioButton();
			this.pcbPtr = new System.Windows.Forms.PictureBox();
			this.radPrt = new System.Windows.Forms.RadioButton();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmbPaperSize = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lstPrinter = new System.Windows.Forms.ListView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPage = new System.Windows.Forms.TextBox();
			this.radPage = new System.Windows.Forms.RadioButton();
			this.radAll = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numCopy = new System.Windows.Forms.NumericUpDown();
			this.pctUncollate = new System.Windows.Forms.PictureBox();
			this.pctCollate = new System.Windows.Forms.PictureBox();
			this.chkCollate = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbLsc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcbPtr)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctUncollate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctCollate)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pcbLsc);
			this.groupBox1.Controls.Add(this.radLsc);
			this.groupBox1.Controls.Add(this.pcbPtr);
			this.groupBox1.Controls.Add(this.radPrt);
			this.groupBox1.Controls.Add(this.lblStatus);
			this.groupBox1.Controls.Add(this.cmbPaperSize);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.lstPrinter);
			this.groupBox1.Location = new System.Drawing.Point(7, 11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(786, 222);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select printer";
			// 
			// pcbLsc
			// 
			this.pcbLsc.Image = CR_Print.Properties.Resources.lsc;
			this.pcbLsc.Location = new System.Drawing.Point(626, 149);
			this.pcbLsc.Name = "pcbLsc";
			this.pcbLsc.Size = new System.Drawing.Size(71, 63);
			this.pcbLsc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pcbLsc.TabIndex = 8;
			this.pcbLsc.TabStop = false;
			this.pcbLsc.Click += new System.EventHandler(this.pcbLsc_Click);
			// 
			// radLsc
			// 
			this.radLsc.AutoSize = true;
			this.radLsc.Location = new System.Drawing.Point(603, 150);
			this.radLsc.Name = "radLsc";
			this.radLsc.Size = new System.Drawing.Size(17, 16);
			this.radLsc.TabIndex = 7;
			this.radLsc.TabStop = true;
			this.radLsc.UseVisualStyleBackColor = true;
			// 
			// pcbPtr
			// 
			this.pcbPtr.Image = CR_Print.Properties.Resources.prt;
			this.pcbPtr.Location = new System.Drawing.Point(494, 149);
			this.pcbPtr.Name = "pcbPtr";
			this.pcbPtr.Size = new System.Drawing.Size(71, 63);
			this.pcbPtr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pcbPtr.TabIndex = 6;
			this.pcbPtr.TabStop = false;
			this.pcbPtr.Click += new System.EventHandler(this.pcbPtr_Click);
			// 
			// radPrt
			// 
			this.radPrt.AutoSize = true;
			this.radPrt.Location = new System.Drawing.Point(471, 149);
			this.radPrt.Name = "radPrt";
			this.radPrt.Size = new System.Drawing.Size(17, 16);
			this.radPrt.TabIndex = 5;
			this.radPrt.TabStop = true;
			this.radPrt.UseVisualStyleBackColor = true;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(85, 149);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(52, 17);
			this.lblStatus.TabIndex = 4;
			this.lblStatus.Text = "Status ";
			// 
			// cmbPaperSize
			// 
			this.cmbPaperSize.FormattingEnabled = true;
			this.cmbPaperSize.Location = new System.Drawing.Point(88, 183);
			this.cmbPaperSize.Name = "cmbPaperSize";
			this.cmbPaperSize.Size = new System.Drawing.Size(310, 24);
			this.cmbPaperSize.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 186);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Paper size : ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 149);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Status : ";
			// 
			// lstPrinter
			// 
			this.lstPrinter.FullRowSelect = true;
			this.lstPrinter.HideSelection = false;
			this.lstPrinter.LabelWrap = false;
			this.lstPrinter.Location = new System.Drawing.Point(6, 21);
			this.lstPrinter.MultiSelect = false;
			this.lstPrinter.Name = "lstPrinter";
			this.lstPrinter.ShowGroups = false;
			this.lstPrinter.Size = new System.Drawing.Size(774, 121);
			this.lstPrinter.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lstPrinter.TabIndex = 0;
			this.lstPrinter.UseCompatibleStateImageBehavior = false;
			this.lstPrinter.View = System.Windows.Forms.View.SmallIcon;
			this.lstPrinter.Click += new System.EventHandler(this.lstPrinter_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.txtPage);
			this.groupBox2.Controls.Add(this.radPage);
			this.groupBox2.Controls.Add(this.radAll);
			this.groupBox2.Location = new System.Drawing.Point(10, 249);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(395, 148);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Page Range";
			// 
			// txtPage
			// 
			this.txtPage.Enabled = false;
			this.txtPage.Location = new System.Drawing.Point(85, 67);
			this.txtPage.Name = "txtPage";
			this.txtPage.Size = new System.Drawing.Size(132, 22);
			this.txtPage.TabIndex = 2;
			this.txtPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPage_KeyPress);
			// 
			// radPage
			// 
			this.radPage.AutoSize = true;
			this.radPage.Location = new System.Drawing.Point(7, 68);
			this.radPage.Name = "radPage";
			this.radPage.Size = new System.Drawing.Size(81, 21);
			this.radPage.TabIndex = 1;
			this.radPage.Text = "Pages : ";
			this.radPage.UseVisualStyleBackColor = true;
			this.radPage.CheckedChanged += new System.EventHandler(this.radPage_CheckedChanged);
			// 
			// radAll
			// 
			this.radAll.AutoSize = true;
			this.radAll.Checked = true;
			this.radAll.Location = new System.Drawing.Point(7, 31);
			this.radAll.Name = "radAll";
			this.radAll.Size = new System.Drawing.Size(44, 21);
			this.radAll.TabIndex = 0;
			this.radAll.TabStop = true;
			this.radAll.Text = "All";
			this.radAll.UseVisualStyleBackColor = true;
			this.radAll.CheckedChanged += new System.EventHandler(this.radAll_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.numCopy);
			this.groupBox3.Controls.Add(this.pctUncollate);
			this.groupBox3.Controls.Add(this.pctCollate);
			this.groupBox3.Controls.Add(this.chkCollate);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Location = new System.Drawing.Point(426, 249);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(362, 148);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// numCopy
			// 
			this.numCopy.Location = new System.Drawing.Point(132, 31);
			this.numCopy.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numCopy.Name = "numCopy";
			this.numCopy.Size = new System.Drawing.Size(94, 22);
			this.numCopy.TabIndex = 6;
			this.numCopy.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numCopy.ValueChanged += new System.EventHandler(this.numCopy_ValueChanged);
			// 
			// pctUncollate
			// 
			this.pctUncollate.Image = ((System.Drawing.Image)(resources.GetObject("pctUncollate.Image")));
			this.pctUncollate.Location = new System.Drawing.Point(87, 64);
			this.pctUncollate.Name = "pctUncollate";
			this.pctUncollate.Size = new System.Drawing.Size(216, 78);
			this.pctUncollate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctUncollate.TabIndex = 5;
			this.pctUncollate.TabStop = false;
			this.pctUncollate.Visible = false;
			// 
			// pctCollate
			// 
			this.pctCollate.Image = ((System.Drawing.Image)(resources.GetObject("pctCollate.Image")));
			this.pctCollate.Location = new System.Drawing.Point(87, 64);
			this.pctCollate.Name = "pctCollate";
			this.pctCollate.Size = new System.Drawing.Size(216, 78);
			this.pctCollate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctCollate.TabIndex = 4;
			this.pctCollate.TabStop = false;
			// 
			// chkCollate
			// 
			this.chkCollate.AutoSize = true;
			this.chkCollate.Checked = true;
			this.chkCollate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCollate.Location = new System.Drawing.Point(9, 69);
			this.chkCollate.Name = "chkCollate";
			this.chkCollate.Size = new System.Drawing.Size(73, 21);
			this.chkCollate.TabIndex = 3;
			this.chkCollate.Text = "Collate";
			this.chkCollate.UseVisualStyleBackColor = true;
			this.chkCollate.CheckedChanged += new System.EventHandler(this.chkCollate_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 31);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(127, 17);
			this.label3.TabIndex = 2;
			this.label3.Text = "Number of copies :";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(682, 403);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(99, 35);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(512, 403);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(99, 35);
			this.btnPrint.TabIndex = 4;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 99);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(362, 17);
			this.label4.TabIndex = 3;
			this.label4.Text = "Enter either a single page number or single page range.";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(18, 116);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(114, 17);
			this.label5.TabIndex = 4;
			this.label5.Text = "For example, 5-9";
			// 
			// frmPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(818, 497);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(818, 497);
			this.Name = "frmPrint";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Print";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbLsc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcbPtr)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctUncollate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctCollate)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
