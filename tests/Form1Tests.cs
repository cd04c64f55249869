using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Prompter.Tests
{
	public class Form1Tests
	{
		[Fact]
		public void StartOpensTheWindowInReadingMode()
		{
			Form1 seen = null;
			bool readOnly = false, icon = false;
			ScrollBars bars = ScrollBars.Both;
			Rectangle box = Rectangle.Empty;
			float points = 0;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) => {
				foreach (Form f in Application.OpenForms) {
					if (f is Form1 form && form.Visible) {
						timer.Stop();
						seen = form;
						readOnly = form.TextBox1.ReadOnly;
						bars = form.TextBox1.ScrollBars;
						box = form.TextBox1.Bounds;
						points = form.TextBox1.Font.SizeInPoints;
						icon = form.Icon != null;
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			Form1.Main();
			timer.Dispose();

			Assert.NotNull(seen);
			Assert.True(readOnly);
			Assert.Equal(ScrollBars.None, bars);
			Assert.Equal(new Point(0, 0), box.Location);
			Assert.Equal(32767, box.Height);
			Assert.Equal(56f, points);
			Assert.True(icon);
		}

		[Fact]
		public void F1OpensANewHelpWindowAtEachPress()
		{
			using (var form = new Form1()) {
				form.Show();
				for (int press = 1; press <= 2; press++) {
					typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(form, new object[] { new KeyEventArgs(Keys.F1) });
					Application.DoEvents();
					Assert.Equal(press, Application.OpenForms.OfType<Form2>().Count());
				}
				foreach (var help in Application.OpenForms.OfType<Form2>().ToList()) {
					help.Close();
				}
			}
		}

		/// <summary>The file names that the last dialog answered listed.</summary>
		static string[] listed;

		/// <summary>
		/// Answers the dialogs that the next click opens, as a user would: presses the named
		/// button in each dialog in turn. Returns how many were answered.
		/// </summary>
		static int ClickAnswering(Button button, params string[] answers)
		{
			int answered = 0;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) => {
				foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList()) {
					var pick = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == answers[answered]);
					if (!(dialog is Form1) && pick != null) {
						listed = Controls(dialog).OfType<ListView>().SelectMany(v => v.Items.Cast<ListViewItem>()).Select(i => i.Text).ToArray();
						dialog.BeginInvoke((Action)pick.PerformClick);
						if (++answered == answers.Length) {
							timer.Stop();
						}
						return;
					}
				}
			};
			timer.Start();
			button.PerformClick();
			Application.DoEvents();
			timer.Dispose();
			return answered;
		}

		static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (var inner in Controls(c)) {
					yield return inner;
				}
			}
		}

		[Fact]
		public void LoadShowsTheFileAndReloadRereadsIt()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string path = Path.Combine(folder, "script.md");
			Directory.CreateDirectory(folder);
			File.WriteAllText(path, "first line\r\nsecond line");
			using (var form = new Form1()) {
				form.Show();
				form.OpenFileDialog1.FileName = path;
				form.OpenFileDialog1.FilterIndex = 2;
				Assert.Equal(1, ClickAnswering(form.Button1, "Open"));
				Assert.Contains("script.md", listed);
				Assert.Equal("first line\r\nsecond line", form.TextBox1.Text);
				Assert.True(form.Button13.Visible);
				Assert.EndsWith(" " + path, form.Text);

				File.WriteAllText(path, "changed");
				form.Button13.PerformClick();
				Assert.Equal("changed", form.TextBox1.Text);
			}
			Directory.Delete(folder, true);
		}

		[Fact]
		public void SaveOverwritesTheFileWithTheScript()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "an older and longer text");
			using (var form = new Form1()) {
				form.Show();
				form.TextBox1.Text = "script";
				form.SaveFileDialog1.FileName = path;
				Assert.Equal(2, ClickAnswering(form.Button2, "Save", "OK"));
			}
			Assert.Equal("script", File.ReadAllText(path));
			File.Delete(path);
		}

		[Fact]
		public void CancelInLoadOrSaveShowsTheMessageAndChangesNothing()
		{
			using (var form = new Form1()) {
				form.Show();
				string script = form.TextBox1.Text, title = form.Text;
				Assert.Equal(2, ClickAnswering(form.Button1, "Cancel", "OK"));
				Assert.Equal(2, ClickAnswering(form.Button2, "Cancel", "OK"));
				Assert.Equal(script, form.TextBox1.Text);
				Assert.Equal(title, form.Text);
				Assert.False(form.Button13.Visible);
			}
		}
	}
}
