/*
 * Shows a borderless splash form on a background thread with its own message loop, fading it in
 * from transparent on a timer and closing it once fully opaque or when the image is
 * double-clicked. Static fields hold the form and thread, and while the form is recorded, further
 * ShowSplashScreen calls return early.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;


namespace WELRIVEX.net
{
	public class frm_splash : System.Windows.Forms.Form
	{
		private const int TIMER_INTERVAL = 100;
		private static frm_splash _frmSplash;
		private static Thread _oThread;
		
		public static void ShowSplashScreen()
		{
			if (_frmSplash != null)
				return;
		
			_oThread = new Thread(new ThreadStart(ShowForm));		
			// A background thread does not keep the process alive after the main application
			// exits.
			_oThread.IsBackground = true;
			_oThread.Start();
		}
		
		private static void ShowForm()
		{
			_frmSplash = new frm_splash();
			// Blocks this thread running the form's message loop until the form closes.
			Application.Run(_frmSplash);
		}
		
		public static void CloseForm()
		{
			_oThread = null;
			_frmSplash = null;
		}
		
		#region "Designer"

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_splash));
      this.panel1 = new System.Windows.Forms.Panel();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Location = new System.Drawing.Point(12, 12);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(529, 265);
      this.panel1.TabIndex = 0;
      this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
      // 
      // frm_splash
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(554, 290);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frm_splash";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "frm_splash";
      this.ResumeLayout(false);

		}
		
		#endregion

		public frm_splash()
		{			
			InitializeComponent();
			
			this.Opacity = 0d;
			this.timer1.Interval = TIMER_INTERVAL;
			this.timer1.Start();
		}
			
		private void timer1_Tick_1(object sender, System.EventArgs e)
		{
			if (this.Opacity < 1d)
			{
				// At 0.05 per 100 ms tick, full opacity takes about 20 ticks, roughly two seconds.
				this.Opacity += 0.05d;
			}
			else
			{
				this.Close();
			}
	
		}
	
		private void panel1_DoubleClick(object sender, System.EventArgs e)
		{
			// Clearing the static references lets ShowSplashScreen start the splash again.
			CloseForm();
			this.Close();
		}
	}
}
