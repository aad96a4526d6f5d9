/*
 * A launcher window that reads a disc's volume label to show which product is loaded, and offers
 * localized buttons. When the form loads, it looks for a ready CDFS drive and splits its label
 * into a product name, a version, an architecture and a desktop name. These values are shown in
 * two labels. Clicking a flag sets the thread's UI culture and calls UpdateUI, which reloads the
 * four button captions from the embedded resources. The link and the notes and community buttons
 * open web pages chosen from the language part of the culture, and the notes page also uses the
 * parsed version. The install button asks for confirmation and then restarts the machine.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace autorun
{
	/// <summary>
	/// Description résumée de autorunForm.
	/// </summary>
	public class autorunForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox flagGB;
		private System.Windows.Forms.PictureBox flagFR;
		private System.Windows.Forms.PictureBox flagDE;
		private System.Windows.Forms.PictureBox flagES;
		private System.Windows.Forms.PictureBox flagIT;
		private System.Windows.Forms.PictureBox flagBR;
		private System.Windows.Forms.PictureBox flagRU;
		private System.Windows.Forms.PictureBox logoZENBETEC;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.LinkLabel MDVlink;
		private System.Windows.Forms.Button notes_button;
		private System.Windows.Forms.Button install_button;
		private System.Windows.Forms.Button community_button;
		private System.Windows.Forms.Button store_button;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label arch_label;
		private System.Windows.Forms.Label product_label;
		private System.Windows.Forms.ToolTip flag_tooltip;
		private System.Windows.Forms.PictureBox flagCN;

		/// <summary>
		/// This is read once, when the form is created, so a disc inserted after that is never seen
		/// by Load.
		/// </summary>
		private DriveInfo[] allDrives = DriveInfo.GetDrives();

		//Ressources

		//Culture for resources
		private System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager("autorun.autorun", System.Reflection.Assembly.GetExecutingAssembly());

		//EnglishCulture
		private System.Globalization.CultureInfo m_EnglishCulture = new System.Globalization.CultureInfo("en-US");
		
		//FrenchCulture
		private System.Globalization.CultureInfo m_FrenchCulture = new System.Globalization.CultureInfo("fr-FR");

		//GermanCulture
		private System.Globalization.CultureInfo m_GermanCulture = new System.Globalization.CultureInfo("de-DE");

		//SpanishCulture
		private System.Globalization.CultureInfo m_SpanishCulture = new System.Globalization.CultureInfo("es-ES");

		//ItalianCulture
		private System.Globalization.CultureInfo m_ItalianCulture = new System.Globalization.CultureInfo("it-IT");

		//BrazilianCulture
		private System.Globalization.CultureInfo m_BrazilianCulture = new System.Globalization.CultureInfo("pt-BR");

		//RussianCulture
		private System.Globalization.CultureInfo m_RussianCulture = new System.Globalization.CultureInfo("ru-RU");

		//ChineseCulture
		private System.Globalization.CultureInfo m_ChineseCulture = new System.Globalization.CultureInfo("zh-CN");


		/// <summary>
		/// Load sets this from the label's second field, for example "2010.1". It stays null when
		/// no drive label matched.
		/// </summary>
		private string version;
		/// <summary>
		/// This is set only for labels whose first field is "One". UpdateUI compares it to choose
		/// the install button caption.
		/// </summary>
		private string desktop;
		
		///Constructor
		public autorunForm()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();
			
			// This call runs before Load has parsed any label, so desktop is still null and the
			// install caption is used. Load calls UpdateUI again once the label is known.
			UpdateUI();
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the tooltip, so it is disposed only on explicit disposal and not
			// from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(autorunForm));
			this.panel2 = new System.Windows.Forms.Panel();
			this.flagCN = new System.Windows.Forms.PictureBox();
			this.MDVlink = new System.Windows.Forms.LinkLabel();
			this.notes_button = new System.Windows.Forms.Button();
			this.install_button = new System.Windows.Forms.Button();
			this.community_button = new System.Windows.Forms.Button();
			this.store_button = new System.Windows.Forms.Button();
			this.flag_tooltip = new System.Windows.Forms.ToolTip(this.components);
			this.flagRU = new System.Windows.Forms.PictureBox();
			this.flagBR = new System.Windows.Forms.PictureBox();
			this.flagIT = new System.Windows.Forms.PictureBox();
			this.flagES = new System.Windows.Forms.PictureBox();
			this.flagDE = new System.Windows.Forms.PictureBox();
			this.flagFR = new System.Windows.Forms.PictureBox();
			this.flagGB = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.product_label = new System.Windows.Forms.Label();
			this.arch_label = new System.Windows.Forms.Label();
			this.logoZENBETEC = new System.Windows.Forms.PictureBox();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flagCN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flagRU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flagBR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flagIT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flagES)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flagDE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flagFR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flagGB)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoZENBETEC)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.LightGray;
			this.panel2.Controls.Add(this.flagCN);
			this.panel2.Controls.Add(this.MDVlink);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// flagCN
			// 
			this.flagCN.BackColor = System.Drawing.Color.Transparent;
			this.flagCN.Image = global::autorun.Properties.Resources.cn;
			resources.ApplyResources(this.flagCN, "flagCN");
			this.flagCN.Name = "flagCN";
			this.flagCN.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagCN, resources.GetString("flagCN.ToolTip"));
			this.flagCN.Click += new System.EventHandler(this.flagCN_Click);
			// 
			// MDVlink
			// 
			resources.ApplyResources(this.MDVlink, "MDVlink");
			this.MDVlink.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(33)), ((System.Byte)(68)), ((System.Byte)(156)));
			this.MDVlink.Name = "MDVlink";
			this.MDVlink.TabStop = true;
			this.MDVlink.VisitedLinkColor = System.Drawing.Color.FromArgb(((System.Byte)(33)), ((System.Byte)(68)), ((System.Byte)(156)));
			this.MDVlink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MDVlink_LinkClicked);
			// 
			// notes_button
			// 
			this.notes_button.BackColor = System.Drawing.Color.Transparent;
			this.notes_button.Cursor = System.Windows.Forms.Cursors.Hand;
			this.notes_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(179)), ((System.Byte)(16)));
			this.notes_button.FlatAppearance.BorderSize = 2;
			this.notes_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(188)), ((System.Byte)(219)));
			resources.ApplyResources(this.notes_button, "notes_button");
			this.notes_button.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(33)), ((System.Byte)(68)), ((System.Byte)(156)));
			this.notes_button.Name = "notes_button";
			this.notes_button.TabStop = false;
			this.notes_button.UseVisualStyleBackColor = false;
			this.notes_button.Click += new System.EventHandler(this.notes_button_Click);
			// 
			// install_button
			// 
			this.install_button.BackColor = System.Drawing.Color.Transparent;
			this.install_button.Cursor = System.Windows.Forms.Cursors.Hand;
			this.install_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(179)), ((System.Byte)(16)));
			this.install_button.FlatAppearance.BorderSize = 2;
			this.install_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(188)), ((System.Byte)(219)));
			resources.ApplyResources(this.install_button, "install_button");
			this.install_button.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(33)), ((System.Byte)(68)), ((System.Byte)(156)));
			this.install_button.Name = "install_button";
			this.install_button.TabStop = false;
			this.install_button.UseVisualStyleBackColor = false;
			this.install_button.Click += new System.EventHandler(this.install_button_Click);
			// 
			// community_button
			// 
			this.community_button.BackColor = System.Drawing.Color.Transparent;
			this.community_button.Cursor = System.Windows.Forms.Cursors.Hand;
			this.community_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(179)), ((System.Byte)(16)));
			this.community_button.FlatAppearance.BorderSize = 2;
			this.community_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(188)), ((System.Byte)(219)));
			resources.ApplyResources(this.community_button, "community_button");
			this.community_button.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(33)), ((System.Byte)(68)), ((System.Byte)(156)));
			this.community_button.Name = "community_button";
			this.community_button.TabStop = false;
			this.community_button.UseVisualStyleBackColor = false;
			this.community_button.Click += new System.EventHandler(this.community_button_Click);
			// 
			// store_button
			// 
			this.store_button.BackColor = System.Drawing.Color.Transparent;
			this.store_button.Cursor = System.Windows.Forms.Cursors.Hand;
			this.store_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(179)), ((System.Byte)(16)));
			this.store_button.FlatAppearance.BorderSize = 2;
			this.store_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(188)), ((System.Byte)(219)));
			resources.ApplyResources(this.store_button, "store_button");
			this.store_button.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(33)), ((System.Byte)(68)), ((System.Byte)(156)));
			this.store_button.Name = "store_button";
			this.store_button.TabStop = false;
			this.store_button.UseVisualStyleBackColor = false;
			this.store_button.Click += new System.EventHandler(this.store_button_Click);
			// 
			// flag_tooltip
			// 
			this.flag_tooltip.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(188)), ((System.Byte)(219)));
			this.flag_tooltip.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(33)), ((System.Byte)(68)), ((System.Byte)(156)));
			this.flag_tooltip.IsBalloon = true;
			// 
			// flagRU
			// 
			this.flagRU.BackColor = System.Drawing.Color.Transparent;
			this.flagRU.Image = global::autorun.Properties.Resources.ru;
			resources.ApplyResources(this.flagRU, "flagRU");
			this.flagRU.Name = "flagRU";
			this.flagRU.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagRU, resources.GetString("flagRU.ToolTip"));
			this.flagRU.Click += new System.EventHandler(this.flagRU_Click);
			// 
			// flagBR
			// 
			this.flagBR.BackColor = System.Drawing.Color.Transparent;
			this.flagBR.Image = global::autorun.Properties.Resources.br;
			resources.ApplyResources(this.flagBR, "flagBR");
			this.flagBR.Name = "flagBR";
			this.flagBR.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagBR, resources.GetString("flagBR.ToolTip"));
			this.flagBR.Click += new System.EventHandler(this.flagBR_Click);
			// 
			// flagIT
			// 
			this.flagIT.BackColor = System.Drawing.Color.Transparent;
			this.flagIT.Image = global::autorun.Properties.Resources.it;
			resources.ApplyResources(this.flagIT, "flagIT");
			this.flagIT.Name = "flagIT";
			this.flagIT.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagIT, resources.GetString("flagIT.ToolTip"));
			this.flagIT.Click += new System.EventHandler(this.flagIT_Click);
			// 
			// flagES
			// 
			this.flagES.BackColor = System.Drawing.Color.Transparent;
			this.flagES.Image = global::autorun.Properties.Resources.es;
			resources.ApplyResources(this.flagES, "flagES");
			this.flagES.Name = "flagES";
			this.flagES.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagES, resources.GetString("flagES.ToolTip"));
			this.flagES.Click += new System.EventHandler(this.flagES_Click);
			// 
			// flagDE
			// 
			this.flagDE.BackColor = System.Drawing.Color.Transparent;
			this.flagDE.Image = global::autorun.Properties.Resources.de;
			resources.ApplyResources(this.flagDE, "flagDE");
			this.flagDE.Name = "flagDE";
			this.flagDE.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagDE, resources.GetString("flagDE.ToolTip"));
			this.flagDE.Click += new System.EventHandler(this.flagDE_Click);
			// 
			// flagFR
			// 
			this.flagFR.BackColor = System.Drawing.Color.Transparent;
			this.flagFR.Image = global::autorun.Properties.Resources.fr;
			resources.ApplyResources(this.flagFR, "flagFR");
			this.flagFR.Name = "flagFR";
			this.flagFR.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagFR, resources.GetString("flagFR.ToolTip"));
			this.flagFR.Click += new System.EventHandler(this.flagFR_Click);
			// 
			// flagGB
			// 
			this.flagGB.BackColor = System.Drawing.Color.Transparent;
			this.flagGB.Image = global::autorun.Properties.Resources.gb;
			resources.ApplyResources(this.flagGB, "flagGB");
			this.flagGB.Name = "flagGB";
			this.flagGB.TabStop = false;
			this.flag_tooltip.SetToolTip(this.flagGB, resources.GetString("flagGB.ToolTip"));
			this.flagGB.Click += new System.EventHandler(this.flagGB_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = global::autorun.Properties.Resources.zenbetec_top_blue_gradient_full;
			this.panel1.Controls.Add(this.product_label);
			this.panel1.Controls.Add(this.arch_label);
			this.panel1.Controls.Add(this.logoZENBETEC);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// product_label
			// 
			resources.ApplyResources(this.product_label, "product_label");
			this.product_label.Name = "product_label";
			// 
			// arch_label
			// 
			resources.ApplyResources(this.arch_label, "arch_label");
			this.arch_label.Name = "arch_label";
			// 
			// logoZENBETEC
			// 
			this.logoZENBETEC.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.logoZENBETEC, "logoZENBETEC");
			this.logoZENBETEC.Name = "logoZENBETEC";
			this.logoZENBETEC.TabStop = false;
			// 
			// autorunForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.store_button);
			this.Controls.Add(this.community_button);
			this.Controls.Add(this.flagRU);
			this.Controls.Add(this.notes_button);
			this.Controls.Add(this.install_button);
			this.Controls.Add(this.flagBR);
			this.Controls.Add(this.flagIT);
			this.Controls.Add(this.flagES);
			this.Controls.Add(this.flagDE);
			this.Controls.Add(this.flagFR);
			this.Controls.Add(this.flagGB);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "autorunForm";
			this.Opacity = 0.96;
			this.Load += new System.EventHandler(this.autorunForm_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.flagCN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flagRU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flagBR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flagIT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flagES)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flagDE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flagFR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flagGB)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoZENBETEC)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/*
		 * "Label" - Find ISO label and configure UI
		 */
		private void autorunForm_Load(object sender, System.EventArgs e)
		{
			// Every ready CDFS drive with a valid label is processed in turn, so when several
			// match, the last one's version and desktop remain.
			foreach (DriveInfo drive in allDrives) 
			{
				if ( (drive.IsReady == true) && (drive.DriveFormat == "CDFS"))	
				{
					string[] cdLabel = drive.VolumeLabel.Split('-');
					// A label without three '-' fields, or with an empty second or third one, is
					// not a release disc and is skipped.
					if ((cdLabel.Length < 3) || (cdLabel[1].Length == 0) || (cdLabel[2].Length == 0))
					{
						continue;
					}
					// The last character of the second field picks the release. For example,
					// "PWP-20101-i586" gives "1".
					string releaseDigit = cdLabel[1].Substring(cdLabel[1].Length - 1);

					// An unknown first field leaves product_label with its current text, and the
					// year part is still appended to it below.
					switch (cdLabel[0])
					{
						case "Free":
							product_label.Text = "Free";
							break;

						case "One":
							product_label.Text = "One";
							break;

						case "PWP":
							product_label.Text = "Powerpack";
							break;
					}
					if (releaseDigit == "1")
					{
						// Only the last '1' is cut, so "20101" shows as "2010 Spring" and gives
						// version "2010.1", and "20111" gives "2011".
						product_label.Text += " " + cdLabel[1].Substring(0, cdLabel[1].Length - 1) + " Spring";
						version = cdLabel[1].Substring(0, cdLabel[1].Length - 1) + ".1";
					}
					else
					{
						product_label.Text += " " + cdLabel[1];
						// In this branch the last character is not '1', so TrimEnd removes
						// nothing. For example, "2010" gives "2010.0".
						version = cdLabel[1].TrimEnd('1') + ".0";
					}
					if (cdLabel[0] == "One")
					{
						// These labels always show 32-bit. Their third field is kept as the
						// desktop name instead of being read as an architecture.
						desktop = cdLabel[2];
						arch_label.Text = "32-bit";
					}
					else 
					{
						// The earlier length check makes index 0 valid. A third field starting
						// with 'd', or with any other unlisted letter, leaves arch_label
						// unchanged.
						switch (cdLabel[2][0].ToString())
						{
							case "i":
								arch_label.Text = "32-bit";
								break;

							case "x":
								arch_label.Text = "64-bit";
								break;

							case "d":
								break;
						}
					}
				}
			}

			UpdateUI();
		}

		private void MDVlink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Only the language part of the culture name is used, so "fr-FR" gives "fr".
			// Portuguese and Chinese are replaced by a regional path segment.
			string[] lang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Split('-');
			string urlLang = lang[0];

			switch(urlLang)
			{
				case "pt":
					urlLang = "pt-br";
					break;
				case "zh":
					urlLang = "zh-hans";
					break;
			}

			System.Diagnostics.Process.Start("http://www.vendor.example/" + urlLang);
		}

		/*
		 * Handle advanced buttons
		 */
		private void notes_button_Click(object sender, System.EventArgs e)
		{
			string[] lang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Split('-');
			string langCode = lang[0];
			// The path is language/version_Notes, so "de" with "2010.1" gives "de/2010.1_Notes". A
			// null version adds nothing to the concatenated string.
			string notesUrl = "http://wiki.vendor.example/" + langCode + "/" + version + "_Notes";
			System.Diagnostics.Process.Start(notesUrl);
		}

		private void community_button_Click(object sender, System.EventArgs e)
		{
			string[] lang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Split('-');
			string langCode = lang[0];

			// Each case produces the rest of the host name plus the path. Russian switches to a
			// different host. German, Italian, Portuguese, Chinese and any unlisted language get
			// the English community page.
			switch(langCode)
			{
				case "en":
					langCode = ".example/" + langCode + "/community";
					break;
				case "fr":
					langCode = ".example/" + langCode + "/communaute/bienvenue";
					break;
				case "de":
					langCode = ".example/en/community";
					break;
				case "es":
					langCode = ".example/" + langCode + "/Bienvenido";
					break;
				case "it":
					langCode = ".example/en/community";
					break;
				case "pt":
					langCode = ".example/en/community";
					break;
				case "ru":
					langCode = "-ru.example/community";
					break;
				case "zh":
				default:
					langCode = ".example/en/community";
					break;
			}

			System.Diagnostics.Process.Start("http://www.vendor" + langCode);
		}

		private void store_button_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://store.vendor.example");
		}

		private void install_button_Click(object sender, System.EventArgs e)
		{
			// Warning message, ask for confirm
			DialogResult result = MessageBox.Show(m_ResourceManager.GetString("textWarningReboot"), m_ResourceManager.GetString("labelInstallButton"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (result == DialogResult.Yes)
			{
				// This restarts the machine with no delay. The dialog title reuses the install
				// caption even when the button shows the restart caption.
				System.Diagnostics.Process.Start("ShutDown","-r -t 0");
			}
		}

		// Handle flags

		private void flagGB_Click(object sender, System.EventArgs e)
		{
			// After the thread's UI culture changes, the GetString calls in UpdateUI, which pass
			// no culture, resolve strings for the new culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_EnglishCulture;
			UpdateUI();
		}

		private void flagFR_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_FrenchCulture;
			UpdateUI();
		}

		private void flagDE_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_GermanCulture;
			UpdateUI();
		}

		private void flagES_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_SpanishCulture;
			UpdateUI();
		}

		private void flagIT_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_ItalianCulture;
			UpdateUI();
		}

		private void flagBR_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_BrazilianCulture;
			UpdateUI();
		}

		private void flagRU_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_RussianCulture;
			UpdateUI();
		}

		private void flagCN_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_ChineseCulture;
			UpdateUI();
		}

		/// <summary>
		/// Only the four button captions are reloaded here. Labels and tooltips applied in
		/// InitializeComponent keep the text of the culture that was active when the form was
		/// built.
		/// </summary>
		private void UpdateUI()
		{
			// Buttons need to be translated and adapted
			if (desktop == "KDE")
			{
				install_button.Text = m_ResourceManager.GetString("labelRestartButton");
			}
			else
			{
				install_button.Text = m_ResourceManager.GetString("labelInstallButton");
			}
			notes_button.Text = m_ResourceManager.GetString("labelNotesButton");
			community_button.Text = m_ResourceManager.GetString("labelCommunityButton");
			store_button.Text = m_ResourceManager.GetString("labelStoreButton");
		}
	}
}
