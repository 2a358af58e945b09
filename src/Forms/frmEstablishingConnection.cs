/*
 * Shows a small connecting dialog that retries a database connection check on a background thread
 * until it succeeds or the user cancels. When the form is shown, it starts the worker thread,
 * which calls VerifyDatabaseConnectivity.VerifyDBConnection every two seconds. On success, the
 * worker sets DialogResult to OK on the UI thread through Invoke. Cancelling or closing the form
 * sets a shared volatile flag, waits briefly for the worker and reports Cancel unless a connection
 * was already made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Valrovio.VisualFramework;
using Valrovio.Framework.Database;
using Valrovio.VisualFramework.Properties;

namespace Valrovio.VisualFramework.Forms
{
    public class frmEstablishingConnection : XtraForm
    {
        // Fields
        private object DialogResultLock = new object();

        /// <summary>
        /// Written by the UI thread and polled by the worker; volatile so the worker sees the
        /// change without locking.
        /// </summary>
        private volatile bool s_ReestablishConnectionIsCancelled;
        /// <summary>
        /// Set by the worker and read by the UI thread to decide whether a stop still counts as
        /// Cancel.
        /// </summary>
        protected volatile bool s_SuccessfulConnection;

        private string _ConnectionString;
        private Thread backgroundVerifyConnection;
        private IContainer components;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private SimpleButton cmdCancel;
        private PictureBox pictureBox1;
        protected Label label1;
        protected Label label2;

        // Methods
        public frmEstablishingConnection(string connectionString)
        {
            _ConnectionString = connectionString;
            this.InitializeComponent();
        }

        private void frmEstablishingConnection_Load(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            StopVerifyDBConnection();
            Close();
        }

        private void StopVerifyDBConnection()
        {
            s_ReestablishConnectionIsCancelled = true;
            try
            {
                Cursor = Cursors.WaitCursor;
                this.marqueeProgressBarControl1.Hide();

                // Waits at most 200 ms, so a slow check may still be running after this returns.
                backgroundVerifyConnection.Join(200);
                // If the worker connected first, its OK result is kept.
                if (!s_SuccessfulConnection)
                {
                    DialogResult = DialogResult.Cancel;
                }
                return;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void VerifyDBConnection()
        {
            s_SuccessfulConnection = false;
            while (!s_SuccessfulConnection)
            {
                if (s_ReestablishConnectionIsCancelled) return;

                s_SuccessfulConnection = VerifyDatabaseConnectivity.VerifyDBConnection(_ConnectionString);

                // Checked again after the blocking call, so a cancel made during an attempt skips
                // setting OK.
                if (s_ReestablishConnectionIsCancelled) return;

                if (s_SuccessfulConnection)
                {
                    // Close this dialog AFTER (so that if we are currently shutdown/startup, the calling method can continue.
                    this.Invoke(new MethodInvoker(() => DialogResult = DialogResult.OK));
                    return;
                }
                // else try again.  Wait for a bit first.
                Thread.Sleep(2000);
            }
        }

        private void frmEstablishingConnection_Shown(object sender, EventArgs e)
        {
            StartBackgroundVerifyDBConnection();
        }

        private void StartBackgroundVerifyDBConnection()
        {
            // Cleared before each start so the new worker does not exit at once.
            s_ReestablishConnectionIsCancelled = false;
            this.backgroundVerifyConnection = new Thread(this.VerifyDBConnection);
            this.backgroundVerifyConnection.Start();
        }

        private void frmEstablishingConnection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A stop has already run when the Cancel button closed the form.
            if (s_ReestablishConnectionIsCancelled) return;
            this.StopVerifyDBConnection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuperToolTip superTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            this.marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            this.cmdCancel = new SimpleButton();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            ((ISupportInitialize) this.marqueeProgressBarControl1.Properties).BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();

            this.marqueeProgressBarControl1.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.marqueeProgressBarControl1.Dock = DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new Point(0, 101);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new Size(289, 18);
            this.marqueeProgressBarControl1.TabIndex = 0;

            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(72, 72);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(190, 23);
            toolTipTitleItem1.Text = "Cancel the automatic attempt to reestablish a connection.";
            toolTipItem1.LeftIndent = 6;
            superTip1.Items.Add(toolTipTitleItem1);
            superTip1.Items.Add(toolTipItem1);
            this.cmdCancel.SuperTip = superTip1;
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new EventHandler(cmdCancel_Click);

            this.label1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.label1.Location = new Point(69, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(220, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Connecting to Service...";

            this.pictureBox1.Image = Resources.earth_network;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(51, 50);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;

            this.label2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.label2.Location = new Point(69, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(220, 24);
            this.label2.TabIndex = 4;

            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cmdCancel;
            base.ClientSize = new Size(289, 119);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.cmdCancel);
            base.Controls.Add(this.marqueeProgressBarControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmEstablishingConnection";
            base.Opacity = 0.75;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Connecting...";
            this.FormClosing += new FormClosingEventHandler(frmEstablishingConnection_FormClosing);
            base.Load += new EventHandler(frmEstablishingConnection_Load);
            base.Shown += new EventHandler(frmEstablishingConnection_Shown);

            ((ISupportInitialize) this.marqueeProgressBarControl1.Properties).EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            
        }
    }
}
