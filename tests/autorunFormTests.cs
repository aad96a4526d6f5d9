/*
 * Checks autorunForm with xUnit tests that set the drive list in AUTORUN_DRIVES, show the form,
 * read control texts by name and click controls as a user would. The constructor sets the UI
 * culture to en-US so the form starts in English, and Dispose closes the form and restores the
 * earlier culture. Dispose expects form to be set, and every test calls Show first. Click returns
 * only the log lines written during the click, so tests can assert which programs or pages were
 * started. Answer must be armed before a click that opens a modal box.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace autorun.Tests
{
	public class autorunFormTests : IDisposable
	{
		/// <summary>
		/// Captured when the test class is built, so Dispose can put it back.
		/// </summary>
		private CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		private Form form;

		public autorunFormTests()
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
		}

		public void Dispose()
		{
			form.Dispose();
			Thread.CurrentThread.CurrentUICulture = culture;
		}

		// Shows the form as the program does, with these drives (see stubs/DriveInfo.cs).
		private void Show(string drives)
		{
			// Passing null removes the variable, so the form sees no drives at all.
			Environment.SetEnvironmentVariable("AUTORUN_DRIVES", drives);
			form = new autorunForm();
			form.Show();
			// Runs the queued window messages, so the controls are filled in before the test reads
			// them.
			Application.DoEvents();
		}

		private string Text(string name)
		{
			// Searches all nested controls and takes the first match; a missing name throws.
			return form.Controls.Find(name, true)[0].Text;
		}

		private string Buttons()
		{
			return Text("install_button") + "|" + Text("notes_button") + "|" + Text("community_button") + "|" + Text("store_button");
		}

		// Clicks a control as a user does; gives what Mono logged meanwhile of the programs it was asked to start.
		private string Click(string name)
		{
			Control control = form.Controls.Find(name, true)[0];
			string log = Environment.GetEnvironmentVariable("MONO_LOG_DEST");
			// Remembers the log length before the click, so the returned text holds only the new
			// lines.
			long start = new FileInfo(log).Length;
			try
			{
				if (control is LinkLabel)
				{
					// The protected handler is called through reflection with the first link,
					// which raises LinkClicked as a real click does.
					typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]) });
				}
				else
				{
					typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
				}
			}
			catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
			{
				// Mono cannot hand a URL to a browser; the URL stands in its log all the same.
			}
			// ReadWrite sharing lets the file be read while the runtime still holds it open for
			// writing.
			using (FileStream stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				stream.Seek(start, SeekOrigin.Begin);
				return new StreamReader(stream).ReadToEnd();
			}
		}

		// Answers the next message box with this button.
		private void Answer(DialogResult result)
		{
			// This timer ticks on the UI thread, and the modal box's message loop keeps it
			// running, so it checks for the box every 100 ms.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Modal)
					{
						// Disposed before answering, so only one box gets this answer.
						timer.Dispose();
						open.DialogResult = result;
						return;
					}
				}
			};
			timer.Start();
		}

		[Fact]
		public void ButtonsAreLabelledInEnglish()
		{
			Show(null);
			Assert.Equal("Install|Release Notes|Community|Store", Buttons());
		}

		[Fact]
		public void FlagsSwitchTheLanguage()
		{
			Show(null);
			string[,] flags = {
				{ "flagFR", "Installer|Notes de version|Communauté|Boutique" },
				{ "flagDE", "Installieren|Versionshinweise|Community|Shop" },
				{ "flagES", "Instalar|Notas de la versión|Comunidad|Tienda" },
				{ "flagIT", "Installa|Note di rilascio|Comunità|Negozio" },
				{ "flagBR", "Instalar|Notas de lançamento|Comunidade|Loja" },
				{ "flagRU", "Установить|Примечания к выпуску|Сообщество|Магазин" },
				{ "flagCN", "安装|发行说明|社区|商店" },
				{ "flagGB", "Install|Release Notes|Community|Store" },
			};
			// GB comes last, so the loop ends back in English.
			for (int i = 0; i < flags.GetLength(0); i++)
			{
				Click(flags[i, 0]);
				Assert.Equal(flags[i, 1], Buttons());
			}
		}

		[Fact]
		public void DiscLabelGivesProductAndArchitecture()
		{
			Show("CDFS:PWP-20101-i586");
			Assert.Equal("Powerpack 2010 Spring", Text("product_label"));
			Assert.Equal("32-bit", Text("arch_label"));
		}

		/// <summary>
		/// The NTFS case has a label, and its CDFS drive has none, so the generic name is shown.
		/// The last case expects the first CDFS label, not the later ones.
		/// </summary>
		[Theory]
		[InlineData("CDFS:One-2010-KDE", "One 2010", "32-bit", "Restart")]
		[InlineData("CDFS:Free-2010-x86_64", "Free 2010", "64-bit", "Install")]
		[InlineData("NTFS:PWP-20101-i586;CDFS", "Linux", "32/64-bit", "Install")]
		[InlineData("CDFS:PWP-20111-x86_64", "Powerpack 2011 Spring", "64-bit", "Install")]
		[InlineData("CDFS:PWP-20101-i586;CDFS:DATA;CDFS:PWP--i586;CDFS:Free-2010-", "Powerpack 2010 Spring", "32-bit", "Install")]
		public void LabelRules(string drives, string product, string arch, string install)
		{
			Show(drives);
			Assert.Equal(product + "|" + arch + "|" + install, Text("product_label") + "|" + Text("arch_label") + "|" + Text("install_button"));
		}

		[Fact]
		public void InstallRestartsOnlyWhenConfirmed()
		{
			Show(null);
			Answer(DialogResult.No);
			// Answering No must start no restart; Yes must run ShutDown with -r -t 0.
			Assert.DoesNotContain("ShutDown", Click("install_button"));
			Answer(DialogResult.Yes);
			Assert.Matches(@"Exec prog \[\S*/ShutDown\] args \[-r -t 0\]", Click("install_button"));
		}

		[Fact]
		public void LinkOpensHomePageInTheLanguage()
		{
			Show(null);
			Assert.Contains("executable http://www.vendor.example/en\n", Click("MDVlink"));
			Click("flagBR");
			Assert.Contains("executable http://www.vendor.example/pt-br\n", Click("MDVlink"));
			Click("flagCN");
			Assert.Contains("executable http://www.vendor.example/zh-hans\n", Click("MDVlink"));
		}

		[Fact]
		public void NotesOpenThePageOfTheDiscVersion()
		{
			Show("CDFS:PWP-20101-i586");
			Click("flagDE");
			Assert.Contains("executable http://wiki.vendor.example/de/2010.1_Notes\n", Click("notes_button"));
		}

		[Fact]
		public void CommunityOpensThePageOfTheLanguage()
		{
			Show(null);
			Click("flagFR");
			Assert.Contains("executable http://www.vendor.example/fr/communaute/bienvenue\n", Click("community_button"));
			Click("flagIT");
			// Italian is expected to open the English community page.
			Assert.Contains("executable http://www.vendor.example/en/community\n", Click("community_button"));
			Click("flagRU");
			Assert.Contains("executable http://www.vendor-ru.example/community\n", Click("community_button"));
		}

		[Fact]
		public void StoreOpensTheStore()
		{
			Show(null);
			Assert.Contains("executable http://store.vendor.example\n", Click("store_button"));
		}
	}
}
