/*
 * Shows a fixed help text in a read-only, vertically scrolling text box that fills a 520 by 320
 * window.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prompter
{
	/// <summary>
	/// Help window that Form1 opens at each F1 press. It only shows the text below.
	/// </summary>
	public class Form2 : Form
	{
		public Form2()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Frees the container only on explicit disposal; base.Dispose then handles the form
			// and its text box.
			if (disposing && !(components == null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal TextBox TextBox1;
		private IContainer components;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TextBox1 = new TextBox();
			this.SuspendLayout();
			//
			//TextBox1
			//
			this.TextBox1.Dock = DockStyle.Fill;
			this.TextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.TextBox1.Multiline = true;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.ReadOnly = true;
			this.TextBox1.ScrollBars = ScrollBars.Vertical;
			this.TextBox1.TabIndex = 0;
			this.TextBox1.Text = "Load: opens a text file; its whole text replaces the script." + "\r\n" +
				"Reload: reads the last loaded file again." + "\r\n" +
				"Save: writes the script to a file, overwriting it." + "\r\n" +
				"Negative: switches between light text on dark and black text on white." + "\r\n" +
				"EditMode: switches between editing the script (scroll bar, editable) and reading it." + "\r\n" +
				"+: makes the type 2 points larger." + "\r\n" +
				"Size box: a whole number above 4 typed here sets the type size." + "\r\n" +
				"-: makes the type 2 points smaller while it is above 6 points." + "\r\n" +
				"Hi Step (above Step Up): moves the script 14 px back toward the start." + "\r\n" +
				"Step Up: moves the script 7 px back toward the start." + "\r\n" +
				"Slider: the middle stands still, below the middle advances the script, above it moves it back toward the start, faster the further from the middle." + "\r\n" +
				"Step Dn: advances the script 7 px." + "\r\n" +
				"Hi Step (below Step Dn): advances the script 14 px." + "\r\n" +
				"F1: opens this help.";
			//
			//Form2
			//
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(520, 320);
			this.Controls.Add(this.TextBox1);
			this.Name = "Form2";
			this.Text = "Help";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
