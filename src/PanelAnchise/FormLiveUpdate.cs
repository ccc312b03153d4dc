/*
 * Compares the running program's four-part product version with a version fetched by the update
 * helper, and launches an external updater when the fetched version is higher. The constructor
 * localizes the texts and styles the controls. Load then branches on AutoUpdate, which the caller
 * sets before showing the form. With 0, the user presses check and then update. With 1, a timer's
 * single tick runs an unattended check that always ends by closing the form. The fetched lines
 * stay in the static info list, and the update button reads that list later.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PanelAnchise
{
	public class FormLiveUpdate : Form
	{
        /// <summary>
        /// Shared by all instances. Item 1 is compared as the server version, and items 3 and 4 are
        /// passed to installUpdateRestart, so the update button depends on an earlier successful
        /// check having filled this list.
        /// </summary>
        public static List<String> info = new List<String>();

        #region Designer Code
		private TextBox txtDownloadsurl;
		private Label lblDownloadsurl;
		private Label label3;
		private TextBox versionfilename;
		private Button btnCheckForUpdate;
		private Label lblVersion;
		private TextBox txtVersion;
		private ToolTip toolTip1;
		private Label txtUpdateResult;
		private Button btnUpdate;
		private Panel panel1;
		private System.ComponentModel.IContainer components = null;
		private Button btnCancel;
		/// <summary>
		/// Passed only to update.updateMe in the manual branch of Load.
		/// </summary>
		public string updaterPrefix = "";
		/// <summary>
		/// Read once by the constructor to build postProcess and the localized messages, so
		/// changing it afterwards leaves those unchanged.
		/// </summary>
		public string processToEnd = "PREVIDIA-STUDIO";
		public string postProcess = "";
        public string updater = Application.StartupPath + @"\Update\update.exe";
		public string updateSuccess = "PREVIDIA has been successfully updated";
		public string updateCurrent = "No updates available for PREVIDIA";
		public string updateInfoError = "Error in retrieving UpdateMe information";
		public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Read only in Load: 0 selects the manual flow and 1 the timed automatic one. Any other
        /// value runs neither, leaving the designer defaults.
        /// </summary>
        public int AutoUpdate = 0;
        private System.Windows.Forms.Timer timer1;
        #endregion

        /// <summary>
        /// InitializeComponent must come first, because ImpostaLingua and ImpostaGrafica overwrite
        /// the texts and colours of the controls it creates.
        /// </summary>
        public FormLiveUpdate(globaldatatype DatiGlobali)
		{
			InitializeComponent();			
			_DatiGlobali = DatiGlobali;
			postProcess = Application.StartupPath + "\\" + processToEnd + ".exe";
			ImpostaLingua();
			ImpostaGrafica();

        }
		private void ImpostaGrafica()
		{
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCancel);
            txtUpdateResult.ForeColor = AnchiseGraphics.praesidia_color_secondary;
            this.Refresh();
			this.Invalidate();
		}
		private void ImpostaLingua()
		{
			// Each message joins processToEnd with a string looked up by numeric id in the global
			// string table.
			updateSuccess = processToEnd + " " + StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 105, true);
			updateCurrent = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 106, true) + " " + processToEnd;
            updateInfoError = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 107, true);
			lblDownloadsurl.Text = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 102, true); 
			lblVersion.Text = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 103, true); 
			btnCancel.Text = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 104, true);
			btnCheckForUpdate.Text = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 100, true); 
			btnUpdate.Text = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 101, true); 
		}

		private void update_bttn_Click(object sender, System.EventArgs e)
		{						
			// Passes the same folder, process name, post-process path and updater used by the
			// automatic path, but taken from the public fields, then closes the form.
			update.installUpdateRestart(info[3], info[4], Application.StartupPath + @"\", processToEnd, postProcess, "", updater);
            Close();
		}

		/// <summary>
		/// Joins every argument from the first one starting with "/" with no separators, drops the
		/// first two characters and compares the rest. For example, the single argument "//updated"
		/// gives "updated" and shows the success message.
		/// </summary>
		private void unpackCommandline()
		{
			bool enableupdateResultMessage = false;
			string commandlineString = "";
			string[] commandlineArray = System.Environment.GetCommandLineArgs();

			foreach (string s in commandlineArray)
			{
				if (!enableupdateResultMessage)
				{
					enableupdateResultMessage = s.Trim().StartsWith("/");
				}

				if (enableupdateResultMessage)
				{
					commandlineString += s;
				}
			}

			if (enableupdateResultMessage)
			{
				if (commandlineString.Remove(0,2) == "updated")
				{
					txtUpdateResult.Visible = true;
					txtUpdateResult.Text = updateSuccess;
				}
			}			
		}

		/// <summary>
		/// Runs only from the timer. Every outcome closes the form: fetch failure, version not
		/// newer, any exception, or after starting the install.
		/// </summary>
		private void checkForUpdate()
		{
			try
			{
				// first get version of this from the assembly
				Cursor = Cursors.WaitCursor;
				string[] thisVersionString = Application.ProductVersion.Split(new Char [] {'.'});
				// Needs at least four dot-separated parts in the product version, otherwise
				// indexing throws and the catch closes the form.
				string thisVersionNo = thisVersionString[0] + "." + thisVersionString[1] + "." + thisVersionString[2] + "." + thisVersionString[3];
				
				// Uses the first line of UPPATH.pth as the download location, or an empty string
				// when the file is absent.
				string[] files0 = System.IO.Directory.GetFiles(Application.StartupPath + @"\", "UPPATH.pth"); 
				string url0 = "";
				if (files0.Length > 0)
				{
					string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\UPPATH.pth");
					url0 = lines[0];
				}

                info = update.getUpdateInfo2(url0, "UM.txt", Application.StartupPath + @"\Update\", 1);
                // A null result means the information could not be fetched, so the form closes
                // without a message.
                if (info == null) //Errore di connessione
                {
					Close();
				}
				else
				{
					string[] splitserver = info[1].Split(new Char [] {'.'});
					string[] splitclient = thisVersionNo.Split(new Char [] {'.'});

					int serverver = 0;
					int clientver = 0;

					// The first of the four parts that differs decides.
					for(int i = 0; i < splitserver.Length && i < 4; i++) 
					{
						if (serverver != clientver) break;
						serverver = Convert.ToInt32(splitserver[i]);
						clientver = Convert.ToInt32(splitclient[i]);
					}                   

                    // Only a strictly higher server part triggers an install, and equal versions
                    // fall through to close.
                    if (serverver > clientver)
					{
                        // riaggiorniamo sempre update.exe
                        if (File.Exists(Application.StartupPath + @"\update.exe"))
                        {
                            DateTime dt_src = File.GetLastWriteTime(Application.StartupPath + @"\update.exe");
                            if (File.Exists(Application.StartupPath + @"\Update\update.exe"))
                            {
                                DateTime dt_dst = File.GetLastWriteTime(Application.StartupPath + @"\Update\update.exe");
                                // Equal timestamps still copy, so the Update folder ends up
                                // holding the program-folder update.exe unless its own copy is
                                // newer.
                                if (dt_src >= dt_dst)
                                {
                                    File.Copy(Application.StartupPath + @"\update.exe", Application.StartupPath + @"\Update\update.exe", true);
                                }
                            }
                            else
                                File.Copy(Application.StartupPath + @"\update.exe", Application.StartupPath + @"\Update\update.exe", true);
                        }

                        // Uses fixed values rather than processToEnd, postProcess and updater, so
                        // changing those fields does not affect the automatic install.
                        string autoProcessToEnd = "PREVIDIA-STUDIO";
                        string autoPostProcess = Application.StartupPath + "\\" + autoProcessToEnd + ".exe";
                        string autoUpdater = Application.StartupPath + @"\Update\update.exe";
                        update.installUpdateRestart(info[3], info[4], Application.StartupPath + @"\", autoProcessToEnd, autoPostProcess, "", autoUpdater);
                        Close();
					}
					else
					{
						Close();
                    }
				}   
			}
			catch
			{
				Close();
			}

			// Runs after Close has been requested, because Close only queues the form's closing.
			Cursor = Cursors.Default;
		}

		private void UpdateMe_Load(object sender, System.EventArgs e)
		{            
			// In the manual branch, the updater copy is refreshed and update.updateMe runs before
			// any version check.
			if (AutoUpdate == 0)
            {            
                // riaggiorniamo sempre update.exe
                if (File.Exists(Application.StartupPath + @"\update.exe"))
                {
                    DateTime dt_src = File.GetLastWriteTime(Application.StartupPath + @"\update.exe");
                    if (File.Exists(Application.StartupPath + @"\Update\update.exe"))
                    {
                        DateTime dt_dst = File.GetLastWriteTime(Application.StartupPath + @"\Update\update.exe");
                        if (dt_src >= dt_dst)
                        {
                            File.Copy(Application.StartupPath + @"\update.exe", Application.StartupPath + @"\Update\update.exe", true);
                        }
                    }
                    else
                        File.Copy(Application.StartupPath + @"\update.exe", Application.StartupPath + @"\Update\update.exe", true);
                }

                update.updateMe(updaterPrefix, Application.StartupPath + @"\");
				txtUpdateResult.Visible = false;
				btnUpdate.Visible = false;
				unpackCommandline();

				// read the version of this program
				string[] thisVersionString = Application.ProductVersion.Split(new Char [] {'.'});
				// The same four-part version read later by checkForUpdate_bttn_Click from this
				// box.
				txtVersion.Text = thisVersionString[0] + "." + thisVersionString[1] + "." + thisVersionString[2] + "." + thisVersionString[3];
                
				string[] files0 = System.IO.Directory.GetFiles(Application.StartupPath + @"\", "UPPATH.pth"); 

				if (files0.Length > 0)
				{
					string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\UPPATH.pth");
					// Replaces the designer's default location with the first line of UPPATH.pth,
					// when that file exists.
					txtDownloadsurl.Text = lines[0];
				}
			}
			else if (AutoUpdate == 1)
			{ 
                string[] thisVersionString = Application.ProductVersion.Split(new Char [] {'.'});
				txtVersion.Text = thisVersionString[0] + "." + thisVersionString[1] + "." + thisVersionString[2] + "." + thisVersionString[3];

				btnCancel.Visible = true;
				btnCheckForUpdate.Visible = false;
				btnUpdate.Visible = false;
                txtUpdateResult.Text = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 109, true);
                // The 500 ms delay lets the form appear before the check runs on the UI thread.
                timer1.Start();
                timer1.Enabled = true;

                
            }
		}

		/// <summary>
		/// Returns true whenever no exception escapes, including when opening the connection failed
		/// and was reported in a message box.
		/// </summary>
		public bool LeggiFtp(string user, string pass, string address)
		{
            try
            {   
                string FTPSite = address;

                Janus.JanusFTP janusFTP = new Janus.JanusFTP(FTPSite);

                try
                {
                    System.Text.Encoding encode = System.Text.Encoding.UTF8;
                    janusFTP.janus_user = user;
                    janusFTP.janus_pass = pass;
                    // Cuts the password at the first null character, so "abc\0\0" becomes "abc".
                    if (janusFTP.janus_pass.Contains("\0")) janusFTP.janus_pass = janusFTP.janus_pass.Substring(0, janusFTP.janus_pass.IndexOf('\0'));
                    janusFTP.open();
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.ToString());
                }
                // Closes the connection only when the download returns a negative result.
                if (janusFTP.getfile("um.txt", "/public_html", Application.StartupPath + @"\Update\um.txt", 1) < 0)
                    janusFTP.close();
                return true;
            }
            catch 
            {
                return false;
            }
		}

		
		private void checkForUpdate_bttn_Click(object sender, System.EventArgs e)
		{
			try
			{    
				Cursor = Cursors.WaitCursor;
                // Reads the location and file name from the form's boxes rather than UPPATH.pth,
                // so a location edited after a double-click on the version box applies here.
                info = update.getUpdateInfo2(txtDownloadsurl.Text, versionfilename.Text, Application.StartupPath + @"\Update\", 1);

                if (info == null)//Errore di connessione
                {
                    btnUpdate.Visible = false;
                    txtUpdateResult.Text = updateInfoError;
                    txtUpdateResult.Visible = true;
                }
                else
                {
					// Check if the version on the server is newer than this version
					string[] thisVersionString = txtVersion.Text.Split(new Char [] {'.'});
					string[] splitserver = info[1].Split(new Char [] {'.'});

					int serverver = 0;
					int clientver = 0;

					// The first of the four parts that differs decides.
					for(int i = 0; i < splitserver.Length && i < 4; i++) 
					{
						// Same first-differing-part comparison as checkForUpdate, but the client
						// parts come from txtVersion, and a non-numeric part throws into the
						// silent catch.
						if (serverver != clientver) break;
						serverver = Convert.ToInt32(splitserver[i]);
						clientver = Convert.ToInt32(thisVersionString[i]);
					}

					if (serverver > clientver)
					{
						btnUpdate.Visible = true;
						txtUpdateResult.Visible = false;
					}
					else
					{

						btnUpdate.Visible = false;
						txtUpdateResult.Visible = true;						
						txtUpdateResult.Text = updateCurrent;
					}			
				}                
			}
			catch
			{
               
            }

			// Reached after both success and a swallowed exception, so the wait cursor never stays
			// on.
			Cursor = Cursors.Default;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}	

		private void downloadsurl_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void txtVersion_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Reveals the location box and its label, which the designer hides.
			lblDownloadsurl.Visible = true;
			txtDownloadsurl.Visible = true;
		}

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping before the check makes the tick fire only once, even though checkForUpdate
            // takes time and closes the form.
            timer1.Stop();
            timer1.Enabled = false;

            checkForUpdate();
        }      

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and the timer, so disposing it releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.txtDownloadsurl = new System.Windows.Forms.TextBox();
            this.lblDownloadsurl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.versionfilename = new System.Windows.Forms.TextBox();
            this.btnCheckForUpdate = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtUpdateResult = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDownloadsurl
            // 
            this.txtDownloadsurl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDownloadsurl.Location = new System.Drawing.Point(137, 83);
            this.txtDownloadsurl.Name = "txtDownloadsurl";
            this.txtDownloadsurl.Size = new System.Drawing.Size(387, 22);
            this.txtDownloadsurl.TabIndex = 0;
            this.txtDownloadsurl.Text = "ftp://203.0.113.10/public_html/";
            this.txtDownloadsurl.Visible = false;
            this.txtDownloadsurl.TextChanged += new System.EventHandler(this.downloadsurl_TextChanged);
            // 
            // lblDownloadsurl
            // 
            this.lblDownloadsurl.AutoSize = true;
            this.lblDownloadsurl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDownloadsurl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDownloadsurl.ForeColor = System.Drawing.Color.Black;
            this.lblDownloadsurl.Location = new System.Drawing.Point(9, 83);
            this.lblDownloadsurl.Name = "lblDownloadsurl";
            this.lblDownloadsurl.Size = new System.Drawing.Size(93, 16);
            this.lblDownloadsurl.TabIndex = 2;
            this.lblDownloadsurl.Text = "Download URL";
            this.lblDownloadsurl.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(9, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Version Filename";
            this.label3.Visible = false;
            // 
            // versionfilename
            // 
            this.versionfilename.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.versionfilename.Location = new System.Drawing.Point(137, 41);
            this.versionfilename.Name = "versionfilename";
            this.versionfilename.ReadOnly = true;
            this.versionfilename.Size = new System.Drawing.Size(387, 22);
            this.versionfilename.TabIndex = 1;
            this.versionfilename.Text = "UM.txt";
            this.versionfilename.Visible = false;
            // 
            // btnCheckForUpdate
            // 
            this.btnCheckForUpdate.BackColor = System.Drawing.Color.Cornsilk;
            this.btnCheckForUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCheckForUpdate.Location = new System.Drawing.Point(147, 159);
            this.btnCheckForUpdate.Name = "btnCheckForUpdate";
            this.btnCheckForUpdate.Size = new System.Drawing.Size(387, 36);
            this.btnCheckForUpdate.TabIndex = 3;
            this.btnCheckForUpdate.Text = "Check for Update";
            this.toolTip1.SetToolTip(this.btnCheckForUpdate, "Check online to see if there is an update available.");
            this.btnCheckForUpdate.UseVisualStyleBackColor = false;
            this.btnCheckForUpdate.Click += new System.EventHandler(this.checkForUpdate_bttn_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(9, 120);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(103, 16);
            this.lblVersion.TabIndex = 9;
            this.lblVersion.Text = "This Version No.";
            // 
            // txtVersion
            // 
            this.txtVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtVersion.Location = new System.Drawing.Point(147, 130);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(387, 22);
            this.txtVersion.TabIndex = 2;
            this.txtVersion.Text = "1.000";
            this.txtVersion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtVersion_MouseDoubleClick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            this.toolTip1.ToolTipTitle = "Tip:";
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.Gold;
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnUpdate.Location = new System.Drawing.Point(137, 191);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(387, 36);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "Update Application";
            this.toolTip1.SetToolTip(this.btnUpdate, "This will close UpdateMe, install the update and\r\nrestart UpdateMe.");
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.update_bttn_Click);
            // 
            // txtUpdateResult
            // 
            this.txtUpdateResult.AutoSize = true;
            this.txtUpdateResult.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUpdateResult.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtUpdateResult.ForeColor = System.Drawing.Color.Gold;
            this.txtUpdateResult.Location = new System.Drawing.Point(132, 236);
            this.txtUpdateResult.Name = "txtUpdateResult";
            this.txtUpdateResult.Size = new System.Drawing.Size(269, 16);
            this.txtUpdateResult.TabIndex = 11;
            this.txtUpdateResult.Text = "UpdateMe has been successfully updated";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.versionfilename);
            this.panel1.Controls.Add(this.txtUpdateResult);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lblDownloadsurl);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.txtDownloadsurl);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 300);
            this.panel1.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(581, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 26);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormLiveUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(690, 320);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.btnCheckForUpdate);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLiveUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UpdateMe";
            this.Load += new System.EventHandler(this.UpdateMe_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

    }
}
