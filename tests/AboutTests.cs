/*
 * Tests the About form's registration flow against a throwaway registry. The static constructor
 * points Mono's registry at a fresh temporary folder, and each test instance deletes the DegiTan
 * key so every test starts unregistered. TypeAndClickOK clicks OK while a 100 ms timer closes
 * whatever other form the click opened, so a modal box cannot block the test.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DegiTan.Tests
{
	public class AboutTests
	{
		const string RegisteredPath = @"Software\DegiTan\Ver1.0\Registered";

		/// <summary>
		/// A static constructor runs before any instance constructor, so the path is set before the
		/// registry is first touched.
		/// </summary>
		static AboutTests()
		{
			// Mono keeps HKEY_LOCAL_MACHINE here; a fresh folder leaves the machine's own alone.
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
		}

		public AboutTests()
		{
			// Passing false means a missing key is ignored rather than throwing.
			Registry.LocalMachine.DeleteSubKeyTree(@"Software\DegiTan", false);
		}

		static About Open()
		{
			About about = new About();
			// Controls report Visible as true only once their form is shown.
			about.Show();
			return about;
		}

		// Types the key and clicks OK; returns the caption of the box that OK showed, or null.
		static string TypeAndClickOK(About about, string key)
		{
			about.Controls["txtRegKey"].Text = key;
			// Stays null when the click opens no other form.
			string caption = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form != about)
					{
						timer.Stop();
						caption = form.Text;
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			((Button)about.Controls["ButtonOK"]).PerformClick();
			timer.Dispose();
			return caption;
		}

		static string Stored(string name)
		{
			// Expects OK to have created the key already.
			return (string)Registry.LocalMachine.OpenSubKey(RegisteredPath).GetValue(name);
		}

		[Fact]
		public void UnregisteredAboutAsksForTheKey()
		{
			About about = Open();

			Assert.True(about.Controls["txtRegKey"].Visible);
			Assert.True(about.Controls["lblTouroku"].Visible);
			Assert.True(about.Controls["ButtonOK"].Visible);
			Assert.Contains("シェアウェア", about.Controls["lblSharewareMessage"].Text);
			about.Close();
		}

		[Fact]
		public void FirstOKShowsTheTrialNotice()
		{
			About about = Open();

			// With an empty registry, OK records NotRegistered with a count of 49, shows the trial
			// box, and closes the form.
			Assert.Equal("Degitan", TypeAndClickOK(about, ""));
			Assert.Equal("NotRegistered", Stored("RegKey"));
			Assert.Equal("49", Stored("CountDown"));
			Assert.True(about.IsDisposed);
		}

		[Fact]
		public void OKStoresTheTypedKey()
		{
			Registry.LocalMachine.CreateSubKey(RegisteredPath).SetValue("RegKey", "NotRegistered");

			About about = Open();
			// Once NotRegistered is stored, OK saves the typed key without showing a box.
			Assert.Null(TypeAndClickOK(about, "ABC-123"));
			Assert.Equal("ABC-123", Stored("RegKey"));
			Assert.True(about.IsDisposed);

			about = Open();
			Assert.True(about.Controls["txtRegKey"].Visible);
			Assert.Null(TypeAndClickOK(about, ""));
			Assert.Equal("", Stored("RegKey"));

			// After an empty key is saved, the trial box appears again.
			Assert.Equal("Degitan", TypeAndClickOK(Open(), ""));
		}
	}
}
