/*
 * Imports appointments from the Outlook calendar into a scheduler storage, keeping only those that
 * start inside a chosen date range and giving each one the resource picked on the form. The
 * constructor binds the resource editor to the given scheduler and storage and seeds the date
 * range from the passed interval. The Load handler then creates an importer from the storage and
 * hooks its per-appointment event. Import runs that importer, and the event handler either cancels
 * each appointment or assigns its resource. Errors go through the logger, and a failure at load
 * disables Import.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Exchange;
using DevExpress.XtraScheduler.Outlook;
using Valrovio.Framework.Diagnostics;

namespace Valrovio.VisualFramework
{
	public class frmOutlookImport : DevExpress.XtraEditors.XtraForm
	{
		#region Properties and Fields

		/// <summary>
		/// Storage that receives the imported appointments; it also creates the importer in the
		/// Load handler.
		/// </summary>
		private DevExpress.XtraScheduler.SchedulerStorage m_schedulerstorage;
		
		//Logger class instance
		private Logger logger;

		private Valrovio.Framework.Configuration.IGlobalConfiguration gl;
		
		/// <summary>
		/// Set only in the Load handler; if creating it fails, Import is disabled, so the click
		/// handler never runs with it unset.
		/// </summary>
		private DevExpress.XtraScheduler.Exchange.AppointmentImporter importer;

		#endregion Properties and Fields


		private DevExpress.XtraEditors.SimpleButton cmdImport;
		private DevExpress.XtraEditors.GroupControl groupControl10;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.PictureBox pictureBox17;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label1;
		private Controls.PopupDateRange popupDateRange1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraScheduler.UI.AppointmentResourceEdit appointmentResourceEdit1;
		private DevExpress.XtraEditors.SimpleButton cmdClose;
		private DevExpress.XtraEditors.SimpleButton cmdHelp;

		/// <summary>
		/// The configuration must be non-null, because the logger reads its error-reporting keys
		/// from it right after InitializeComponent.
		/// </summary>
		public frmOutlookImport(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, SchedulerStorage schedulerstorage, SchedulerControl schedulercontrol, TimeInterval timeinterval)
		{
			gl = globalconfiguration;
			m_schedulerstorage = schedulerstorage;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Logger instantiation 
			logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], Valrovio.Framework.Diagnostics.LogType.File);
		
			// Binding the editor to the same scheduler and storage makes its dropdown offer that
			// storage's resources.
			appointmentResourceEdit1.SchedulerControl = schedulercontrol;
			appointmentResourceEdit1.Storage = m_schedulerstorage;

			//copy the time interval from the scheduler
			popupDateRange1.StartDate = timeinterval.Start;
			// This replaces the fixed dates set by InitializeComponent with the scheduler's
			// visible interval.
			popupDateRange1.EndDate = timeinterval.End;
		}

		#region Form Load 
		private void frmOutlookImport_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The importer is built here rather than in the constructor, so its failure is
				// caught and logged instead of stopping the form from opening.
				this.importer = m_schedulerstorage.CreateOutlookImporter();

				//indicate which calendar folder to import
				((DevExpress.XtraScheduler.Outlook.ISupportCalendarFolders) 
				importer).CalendarFolderName = "Calendar";

				//import event handler
				this.importer.AppointmentImporting += new DevExpress.XtraScheduler.AppointmentImportingEventHandler(this.importer_AppointmentImporting);
			}

			catch(Exception exc)
			{
				//Generate error to file and or email
				logger.SetPrompt(false, ""); 
				// After this the Import button is off, and the user can still close the form or
				// open help.
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, Valrovio.Framework.Diagnostics.LogType.File,  Valrovio.Framework.Diagnostics.EventType.Error);
				//there is no importer to import with
				cmdImport.Enabled = false;
			}
		}

		#endregion Form Load


		private void importer_AppointmentImporting(object sender, DevExpress.XtraScheduler.AppointmentImportingEventArgs e)
		{
			// The cast assumes the storage's Outlook importer raises Outlook-specific arguments;
			// any other type would throw here.
			DevExpress.XtraScheduler.Outlook.OutlookAppointmentImportingEventArgs oaiea =
				(DevExpress.XtraScheduler.Outlook.OutlookAppointmentImportingEventArgs)e;

			// Start is inclusive and end exclusive: with a range of 1 to 5 June, an item starting
			// 5 June 00:00 is cancelled and one starting 4 June 23:00 is kept. When there is no
			// Outlook item, nothing is cancelled and the resource is still assigned.
			if (oaiea.OutlookAppointment != null) 
			{
				// Check if the appointment is contained in the required range.
				if (oaiea.OutlookAppointment.Start < this.popupDateRange1.StartDate || oaiea.OutlookAppointment.Start >= this.popupDateRange1.EndDate)
				{
					// If it is not, the import operation for these appointments is cancelled.
					e.Cancel = true;
					// Cancelled appointments return early, so they never get a resource.
					return;
				}
			}
			
			//Assign the imported appointment to the select resource
			oaiea.Appointment.ResourceId = this.appointmentResourceEdit1.ResourceId;
		}

		#region Command Buttons Click Method 

		private void cmdImport_Click(object sender, System.EventArgs e)
		{
			Cursor cur = Cursor.Current;
			try
			{
				//first ensure that a resource has been selected to assign the imported resource ot
				if (this.appointmentResourceEdit1.ResourceId == null)
				{
					// Without a resource the imported appointments would have nothing to be
					// assigned to, so the import stops before the confirmation prompt.
					DevExpress.XtraEditors.XtraMessageBox.Show("Make sure that a resource is chosen from the dropdown", gl["APP.TITLE"]);
					return;
				}

				DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(
					"Are you sure you would like to import all the appointments from your Outlook calendar?",
					gl["APP.TITLE"],
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);
				if (result == DialogResult.Yes)

				{
					cur = Cursor.Current;
					// The previous cursor is held in cur, and the finally block restores it after
					// success, after an error, or when the user answers No.
					Cursor.Current = Cursors.WaitCursor;
					//prepare importing nonexisting file, since we don't
					//need to save or restore laoded data
					importer.Import(Stream.Null);

					// The form closes only when Import returned without throwing; on an exception
					// it stays open after the error is logged.
					XtraMessageBox.Show("Import from Outlook succeeded.", "Outlook Import");
					this.Close();
				}
			}

			catch(Exception ex)
			{
				//Generate error to file and or email
				logger.SetPrompt(true, ""); 
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.File,  Valrovio.Framework.Diagnostics.EventType.Error);

			}
			finally
			{
				Cursor.Current = cur;
			}


		}

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			//clost the form 
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{

		}
		#endregion

		#region Help Support 


		private void cmdHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				//view this form help topic
				System.Windows.Forms.Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);	

				// Opens the form's own help page; a missing help file or namespace ends in the
				// catch below.
				Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, "ImportFromOutlook.htm");
			}

			catch(Exception ex)
			{
				//Generate error to file and or email
				logger.SetPrompt(false, ""); 
                // Help failures are logged to file only, with no error event type and no effect on
                // the form.
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.File);

			}
		}




	
		#endregion Help Support



		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutlookImport));
			this.cmdImport = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
			this.appointmentResourceEdit1 = new DevExpress.XtraScheduler.UI.AppointmentResourceEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.popupDateRange1 = new Valrovio.VisualFramework.Controls.PopupDateRange();
			this.label59 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.pictureBox17 = new System.Windows.Forms.PictureBox();
			this.cmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.cmdHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
			this.groupControl10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.appointmentResourceEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdImport
			// 
			this.cmdImport.Location = new System.Drawing.Point(136, 211);
			this.cmdImport.Name = "cmdImport";
			this.cmdImport.Size = new System.Drawing.Size(89, 23);
			this.cmdImport.TabIndex = 0;
			this.cmdImport.Text = "Import";
			this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
			// 
			// groupControl10
			// 
			this.groupControl10.Controls.Add(this.appointmentResourceEdit1);
			this.groupControl10.Controls.Add(this.label2);
			this.groupControl10.Controls.Add(this.popupDateRange1);
			this.groupControl10.Controls.Add(this.label59);
			this.groupControl10.Controls.Add(this.label1);
			this.groupControl10.Controls.Add(this.label45);
			this.groupControl10.Controls.Add(this.pictureBox17);
			this.groupControl10.Location = new System.Drawing.Point(12, 12);
			this.groupControl10.Name = "groupControl10";
			this.groupControl10.Size = new System.Drawing.Size(403, 193);
			this.groupControl10.TabIndex = 27;
			this.groupControl10.Text = "Import from Outlook";
			// 
			// appointmentResourceEdit1
			// 
			this.appointmentResourceEdit1.Location = new System.Drawing.Point(148, 119);
			this.appointmentResourceEdit1.Name = "appointmentResourceEdit1";
			this.appointmentResourceEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.appointmentResourceEdit1.Size = new System.Drawing.Size(236, 20);
			this.appointmentResourceEdit1.TabIndex = 32;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(73, 95);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 13);
			this.label2.TabIndex = 30;
			this.label2.Text = "Date Range:";
			// 
			// popupDateRange1
			// 
			this.popupDateRange1.DateFormat = "d";
			this.popupDateRange1.EndCaption = "up to not included";
			this.popupDateRange1.EndDate = new System.DateTime(2008, 6, 5, 0, 0, 0, 0);
			this.popupDateRange1.IncludeEndDate = false;
			this.popupDateRange1.Location = new System.Drawing.Point(148, 91);
			this.popupDateRange1.Name = "popupDateRange1";
			this.popupDateRange1.Size = new System.Drawing.Size(236, 25);
			this.popupDateRange1.StartCaption = "included (starts 12:00 AM)";
			this.popupDateRange1.StartDate = new System.DateTime(2008, 6, 5, 0, 0, 0, 0);
			this.popupDateRange1.TabIndex = 29;
			// 
			// label59
			// 
			this.label59.ForeColor = System.Drawing.Color.Red;
			this.label59.Location = new System.Drawing.Point(7, 150);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(391, 39);
			this.label59.TabIndex = 26;
			this.label59.Text = "Warning!! This action can not be undone and may import a large set of calendar en" +
				"tries. Use the date range setting to reduce the amount of Outlook entries that w" +
				"ill be imported into the application.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(73, 122);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 27;
			this.label1.Text = "Resource:";
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(68, 25);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(316, 48);
			this.label45.TabIndex = 21;
			this.label45.Text = "Choose the date range of the Outlook calendar entries you would like to import and" +
				" choose the resource that the calendar entries will be assigned to. \r\n";
			// 
			// pictureBox17
			// 
			this.pictureBox17.Image = global::Valrovio.VisualFramework.Properties.Resources.calendar_down;
			this.pictureBox17.Location = new System.Drawing.Point(8, 25);
			this.pictureBox17.Name = "pictureBox17";
			this.pictureBox17.Size = new System.Drawing.Size(48, 48);
			this.pictureBox17.TabIndex = 20;
			this.pictureBox17.TabStop = false;
			// 
			// cmdClose
			// 
			this.cmdClose.Location = new System.Drawing.Point(231, 211);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(89, 23);
			this.cmdClose.TabIndex = 29;
			this.cmdClose.Text = "Close";
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// cmdHelp
			// 
			this.cmdHelp.Location = new System.Drawing.Point(326, 211);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(89, 23);
			this.cmdHelp.TabIndex = 30;
			this.cmdHelp.Text = "Help";
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// 
			// frmOutlookImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(426, 246);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.groupControl10);
			this.Controls.Add(this.cmdImport);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOutlookImport";
			this.Text = "Outlook Import";
			this.Load += new System.EventHandler(this.frmOutlookImport_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
			this.groupControl10.ResumeLayout(false);
			this.groupControl10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.appointmentResourceEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
