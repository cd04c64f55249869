using System;
using System.Drawing;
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
	}
}
