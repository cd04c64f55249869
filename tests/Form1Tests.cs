/*
 * Drives Form1 through its real controls and checks the visible results. The tests click buttons,
 * set the slider and size box, and raise the timer's ticks. Modal dialogs block the click that
 * opens them, so ClickAnswering answers them from a polling timer. Scrolling is measured as the
 * text box's top, where zero is the start of the script. PumpTicks lets the form's own timer run a
 * set number of times.
 */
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
			// Main blocks until its window closes, so this timer reads the shown form's state from
			// inside that run and then closes it.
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
					// OnKeyDown is protected on Control, so reflection raises the key as if F1
					// were pressed.
					typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(form, new object[] { new KeyEventArgs(Keys.F1) });
					Application.DoEvents();
					// One more Form2 after each press shows that an open help window is never
					// reused.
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
			// Every 100 ms, the tick looks for a window other than Form1 that has a visible button
			// whose text, without the & marker, matches the next answer.
			timer.Tick += (s, e) => {
				foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList()) {
					var pick = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == answers[answered]);
					if (!(dialog is Form1) && pick != null) {
						// Keeps the dialog's listed file names, read before its button is pressed.
						listed = Controls(dialog).OfType<ListView>().SelectMany(v => v.Items.Cast<ListViewItem>()).Select(i => i.Text).ToArray();
						// The click is posted, so it runs after this tick handler returns and not
						// inside it.
						dialog.BeginInvoke((Action)pick.PerformClick);
						// The timer stops after the last answer, so answers is never indexed past
						// its end.
						if (++answered == answers.Length) {
							timer.Stop();
						}
						return;
					}
				}
			};
			timer.Start();
			// This call returns only after every dialog it opened has closed; the dialogs' own
			// message loops run the timer meanwhile.
			button.PerformClick();
			// Runs any posted click still queued when the last dialog closed.
			Application.DoEvents();
			timer.Dispose();
			return answered;
		}

		/// <summary>
		/// Yields each control before its children, depth first, so buttons nested in panels are
		/// found too.
		/// </summary>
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
			// The file has two lines, so the check below shows the whole text replaced the script,
			// line break included.
			File.WriteAllText(path, "first line\r\nsecond line");
			using (var form = new Form1()) {
				form.Show();
				form.OpenFileDialog1.FileName = path;
				// Selects the dialog's second filter entry; the test expects script.md to be
				// listed under it.
				form.OpenFileDialog1.FilterIndex = 2;
				Assert.Equal(1, ClickAnswering(form.Button1, "Open"));
				Assert.Contains("script.md", listed);
				Assert.Equal("first line\r\nsecond line", form.TextBox1.Text);
				Assert.True(form.Button13.Visible);
				Assert.EndsWith(" " + path, form.Text);

				// Changing the file on disk shows that Reload reads it again and does not keep the
				// old text.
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
			// The old text is longer than the script, so the file must be truncated, not only
			// overwritten at its start.
			File.WriteAllText(path, "an older and longer text");
			using (var form = new Form1()) {
				form.Show();
				form.TextBox1.Text = "script";
				form.SaveFileDialog1.FileName = path;
				// Saving opens the save dialog and then a second window that is closed with OK.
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
				// Each cancelled dialog is followed by a message window, so two answers are needed
				// per button.
				Assert.Equal(2, ClickAnswering(form.Button1, "Cancel", "OK"));
				Assert.Equal(2, ClickAnswering(form.Button2, "Cancel", "OK"));
				Assert.Equal(script, form.TextBox1.Text);
				Assert.Equal(title, form.Text);
				Assert.False(form.Button13.Visible);
			}
		}

		static Form1 Shown()
		{
			var form = new Form1();
			form.Show();
			// Lets the shown form finish its pending layout and messages before a test reads
			// positions.
			Application.DoEvents();
			return form;
		}

		/// <summary>Lets the events run until the timer has ticked count times.</summary>
		static void PumpTicks(Timer timer, int count)
		{
			int ticks = 0;
			EventHandler tick = (s, e) => ticks++;
			timer.Tick += tick;
			// The ten-second limit ends the wait even if the timer never ticks the requested
			// number of times.
			var end = DateTime.Now.AddSeconds(10);
			while (ticks < count && DateTime.Now < end) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			timer.Tick -= tick;
		}

		static int Top(Form1 form)
		{
			return form.TextBox1.Location.Y;
		}

		[Fact]
		public void NegativeTogglesBlackOnWhiteAndBack()
		{
			using (var form = Shown()) {
				form.Button7.PerformClick();
				Assert.Equal(Color.White, form.TextBox1.BackColor);
				Assert.Equal(Color.Black, form.TextBox1.ForeColor);
				form.Button7.PerformClick();
				Assert.Equal(Color.Black, form.TextBox1.BackColor);
				Assert.Equal(Color.White, form.TextBox1.ForeColor);
			}
		}

		[Fact]
		public void EditModeTogglesEditingAndReading()
		{
			using (var form = Shown()) {
				form.Button9.PerformClick();
				// The slider at 0 would advance the script, so the unchanged location after three
				// ticks shows that editing stops the scrolling.
				form.TrackBar1.Value = 0;
				form.Button10.PerformClick();
				PumpTicks(form.Timer1, 3);
				Assert.Equal(new Point(0, 0), form.TextBox1.Location);
				Assert.Equal(form.Label1.Height + 8, form.TextBox1.Height);
				Assert.Equal(ScrollBars.Vertical, form.TextBox1.ScrollBars);
				Assert.False(form.TextBox1.ReadOnly);
				Assert.All(new Control[] { form.Button3, form.Button5, form.Button6, form.Button8, form.Button9, form.TrackBar1 }, c => Assert.False(c.Visible));

				form.Button10.PerformClick();
				Assert.Equal(32767, form.TextBox1.Height);
				Assert.Equal(ScrollBars.None, form.TextBox1.ScrollBars);
				Assert.True(form.TextBox1.ReadOnly);
				Assert.All(new Control[] { form.Button3, form.Button5, form.Button8, form.Button9, form.TrackBar1 }, c => Assert.True(c.Visible));
				// After the switch back to reading, the same slider setting advances the script
				// again.
				PumpTicks(form.Timer1, 2);
				Assert.True(Top(form) < 0);
			}
		}

		[Fact]
		public void SliderAdvancesStandsAndMovesBackToTheStart()
		{
			using (var form = Shown()) {
				form.TrackBar1.Value = 0;
				PumpTicks(form.Timer1, 3);
				int top = Top(form);
				Assert.True(top < 0);

				form.TrackBar1.Value = 5;
				PumpTicks(form.Timer1, 3);
				Assert.Equal(top, Top(form));

				form.TrackBar1.Value = 10;
				// Value 10 moves the text back 32 px per tick. For example, a top of -96 needs 3
				// ticks, and the 3 extra ticks cover a partial last step; the test expects the top
				// to stop at 0.
				PumpTicks(form.Timer1, -top / 32 + 3);
				Assert.Equal(0, Top(form));
			}
		}

		[Fact]
		public void EachSliderValueStepsByItsDistanceFromTheMiddle()
		{
			using (var form = Shown()) {
				// With the timer off, only the reflected OnTick calls below move the text, one
				// step per slider value.
				form.Timer1.Enabled = false;
				var steps = new int[11];
				for (int value = 0; value <= 10; value++) {
					int top = Top(form);
					form.TrackBar1.Value = value;
					typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Timer1, new object[] { EventArgs.Empty });
					steps[value] = Top(form) - top;
				}
				// The downward steps add up to -60 and the upward ones to +60, so the sweep ends
				// where it began.
				Assert.Equal(new[] { -32, -16, -6, -4, -2, 0, 2, 4, 6, 16, 32 }, steps);
			}
		}

		[Fact]
		public void StepButtonsMove7Or14AndUpStopsAtTheStart()
		{
			using (var form = Shown()) {
				// The trace 0, 0, -7, -21, -14, 0, 0 shows 7 px and 14 px steps, with moves toward
				// the start stopping at 0.
				form.Button8.PerformClick();
				Assert.Equal(0, Top(form));
				form.Button9.PerformClick();
				Assert.Equal(-7, Top(form));
				form.Button3.PerformClick();
				Assert.Equal(-21, Top(form));
				form.Button8.PerformClick();
				Assert.Equal(-14, Top(form));
				form.Button5.PerformClick();
				Assert.Equal(0, Top(form));
				form.Button5.PerformClick();
				Assert.Equal(0, Top(form));
			}
		}

		[Fact]
		public void FontButtonsStepBy2AndTheSizeBoxTakesNumbersAbove4()
		{
			using (var form = Shown()) {
				form.Button11.PerformClick();
				Assert.Equal(58f, form.TextBox1.Font.SizeInPoints);
				Assert.Equal("58", form.TextBox2.Text);
				form.Button12.PerformClick();
				Assert.Equal(56f, form.TextBox1.Font.SizeInPoints);
				Assert.Equal("56", form.TextBox2.Text);

				form.TextBox2.Text = "20";
				Assert.Equal(20f, form.TextBox1.Font.SizeInPoints);
				form.TextBox2.Text = "ab";
				// Neither non-numeric text nor 4 changes the size; 20 stays in effect.
				form.TextBox2.Text = "4";
				Assert.Equal(20f, form.TextBox1.Font.SizeInPoints);

				form.TextBox2.Text = "6";
				// At 6 points the smaller-type button leaves the size unchanged.
				form.Button12.PerformClick();
				Assert.Equal(6f, form.TextBox1.Font.SizeInPoints);
			}
		}

		[Fact]
		public void SliderOffStopsAndOnRestartsScrolling()
		{
			using (var form = Shown()) {
				form.TrackBar1.Value = 0;
				// slider() toggles the scroll timer; this first call turns it off before any tick
				// can move the text.
				form.slider();
				Assert.False(form.Timer1.Enabled);
				// A separate clock lets time pass without depending on the disabled timer.
				using (var clock = new Timer { Interval = 30 }) {
					clock.Start();
					PumpTicks(clock, 5);
				}
				Assert.Equal(0, Top(form));

				form.slider();
				PumpTicks(form.Timer1, 2);
				Assert.True(Top(form) < 0);
			}
		}
	}
}
