/*
 * A Windows Forms teleprompter window that scrolls a tall, read-only text box upward on a 30 ms
 * timer. A vertical slider sets the speed and direction, and step buttons nudge the text by fixed
 * amounts. Text comes from a file chosen in the open dialog, can be reread from the same path, and
 * can be written out through the save dialog. An edit mode fits the box to the window, makes it
 * editable and scrollable, hides the scrolling controls and stops the timer from moving text. Mode
 * and colour state live in private fields that the toggle methods flip between two values and the
 * timer tick reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Prompter
{
	public class Form1 : Form
	{
		/// <summary>
		/// Holds "black" or "white". invert() only acts on these two exact strings, so any other
		/// value would make it do nothing.
		/// </summary>
		private string txback;
		private System.IO.StreamReader promptRead;
		private System.IO.StreamWriter oWrite;
		/// <summary>
		/// "on" or "off". slider() flips it together with Timer1.Enabled, and Timer1_Tick scrolls
		/// only while it is "on".
		/// </summary>
		private string sliderstat;
		/// <summary>
		/// Pixels moved per timer tick. It is a field, so the last chosen step stays in place
		/// between ticks.
		/// </summary>
		private short speedvar;
		/// <summary>
		/// True while in edit mode. Timer1_Tick checks it so scrolling cannot move the text while
		/// it is being edited.
		/// </summary>
		private bool editor;
		/// <summary>
		/// Current point size, used as the base for the +/- buttons. It starts at 56 to match the
		/// "56" that the designer puts in TextBox2.
		/// </summary>
		private short fsize;

		public Form1()
		{
			// The handlers are attached before InitializeComponent, so they are already wired when
			// the controls are built.
			Load += Form1_Load;
			KeyDown += Form1_KeyDown;
			txback = "black";
			sliderstat = "on";
			speedvar = 0;
			fsize = 56;
			// Runs after the field defaults are set. When the designer assigns TextBox2.Text =
			// "56", TextChanged fires, because its handler is hooked in the TextBox2 setter. That
			// replaces TextBox1's Arial 14 with Arial 56 before the form appears.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !(components == null)) {
				components.Dispose();
			}
            base.Dispose(disposing);
		}

		/// <summary>
		/// Windows Forms, and the common file dialogs in particular, need a single-threaded
		/// apartment on the UI thread.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new Form1());
		}

		internal virtual TrackBar TrackBar1 {
			get { return _TrackBar1; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_TrackBar1 = value;
			}
		}

		private TrackBar _TrackBar1;

		internal virtual TextBox TextBox1 {
			get { return _TextBox1; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_TextBox1 = value;
			}
		}
		private TextBox _TextBox1;
		/// <summary>
		/// Each event-bearing property unhooks its handler from the old control before storing the
		/// new one, then hooks the new one. Reassigning a control therefore never leaves a handler
		/// attached twice.
		/// </summary>
		internal virtual OpenFileDialog OpenFileDialog1 {
			get { return _OpenFileDialog1; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_OpenFileDialog1 != null) {
					_OpenFileDialog1.FileOk -= OpenFileDialog1_FileOk;
				}
				_OpenFileDialog1 = value;
				if (_OpenFileDialog1 != null) {
					_OpenFileDialog1.FileOk += OpenFileDialog1_FileOk;
				}
			}
		}
		private OpenFileDialog _OpenFileDialog1;
		internal virtual SaveFileDialog SaveFileDialog1 {
			get { return _SaveFileDialog1; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_SaveFileDialog1 = value;
			}
		}
		private SaveFileDialog _SaveFileDialog1;
		internal virtual Timer Timer1 {
			get { return _Timer1; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Timer1 != null) {
					_Timer1.Tick -= Timer1_Tick;
				}
				_Timer1 = value;
				if (_Timer1 != null) {
					_Timer1.Tick += Timer1_Tick;
				}
			}
		}
		private Timer _Timer1;
		internal virtual Button Button3 {
			get { return _Button3; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button3 != null) {
					_Button3.Click -= Button3_Click_1;
				}
				_Button3 = value;
				if (_Button3 != null) {
					_Button3.Click += Button3_Click_1;
				}
			}
		}
		private Button _Button3;
		internal virtual Button Button5 {
			get { return _Button5; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button5 != null) {
					_Button5.Click -= Button5_Click_1;
				}
				_Button5 = value;
				if (_Button5 != null) {
					_Button5.Click += Button5_Click_1;
				}
			}
		}
		private Button _Button5;
		internal virtual Button Button1 {
			get { return _Button1; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button1 != null) {
					_Button1.Click -= Button1_Click;
				}
				_Button1 = value;
				if (_Button1 != null) {
					_Button1.Click += Button1_Click;
				}
			}
		}
		private Button _Button1;
		internal virtual Button Button2 {
			get { return _Button2; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button2 != null) {
					_Button2.Click -= Button2_Click;
				}
				_Button2 = value;
				if (_Button2 != null) {
					_Button2.Click += Button2_Click;
				}
			}
		}
		private Button _Button2;
		internal virtual Button Button6 {
			get { return _Button6; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button6 != null) {
					_Button6.Click -= Button6_Click;
				}
				_Button6 = value;
				if (_Button6 != null) {
					_Button6.Click += Button6_Click;
				}
			}
		}
		private Button _Button6;
		internal virtual Button Button7 {
			get { return _Button7; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button7 != null) {
					_Button7.Click -= Button7_Click;
				}
				_Button7 = value;
				if (_Button7 != null) {
					_Button7.Click += Button7_Click;
				}
			}
		}
		private Button _Button7;
		internal virtual Button Button8 {
			get { return _Button8; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button8 != null) {
					_Button8.Click -= Button8_Click;
				}
				_Button8 = value;
				if (_Button8 != null) {
					_Button8.Click += Button8_Click;
				}
			}
		}
		private Button _Button8;
		internal virtual Button Button9 {
			get { return _Button9; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button9 != null) {
					_Button9.Click -= Button9_Click;
				}
				_Button9 = value;
				if (_Button9 != null) {
					_Button9.Click += Button9_Click;
				}
			}
		}
		private Button _Button9;
		internal virtual Button Button10 {
			get { return _Button10; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button10 != null) {
					_Button10.Click -= Button10_Click;
				}
				_Button10 = value;
				if (_Button10 != null) {
					_Button10.Click += Button10_Click;
				}
			}
		}
		private Button _Button10;
		internal virtual Button Button11 {
			get { return _Button11; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button11 != null) {
					_Button11.Click -= Button11_Click;
				}
				_Button11 = value;
				if (_Button11 != null) {
					_Button11.Click += Button11_Click;
				}
			}
		}
		private Button _Button11;
		internal virtual Button Button12 {
			get { return _Button12; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button12 != null) {
					_Button12.Click -= Button12_Click;
				}
				_Button12 = value;
				if (_Button12 != null) {
					_Button12.Click += Button12_Click;
				}
			}
		}
		private Button _Button12;
		internal virtual Label Label1 {
			get { return _Label1; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label1 = value;
			}
		}
		private Label _Label1;
		internal virtual Button Button13 {
			get { return _Button13; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_Button13 != null) {
					_Button13.Click -= Button13_Click;
				}
				_Button13 = value;
				if (_Button13 != null) {
					_Button13.Click += Button13_Click;
				}
			}
		}
		private Button _Button13;
		internal virtual TextBox TextBox2 {
			get { return _TextBox2; }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				if (_TextBox2 != null) {
					_TextBox2.TextChanged -= TextBox2_TextChanged;
				}
				_TextBox2 = value;
				if (_TextBox2 != null) {
					_TextBox2.TextChanged += TextBox2_TextChanged;
				}
			}
		}
		private TextBox _TextBox2;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.TrackBar1 = new TrackBar();
			this.TextBox1 = new TextBox();
			this.Button1 = new Button();
			this.Button2 = new Button();
			this.Button6 = new Button();
			this.Button7 = new Button();
			this.Button8 = new Button();
			this.Button9 = new Button();
			this.OpenFileDialog1 = new OpenFileDialog();
			this.SaveFileDialog1 = new SaveFileDialog();
			this.Timer1 = new Timer(this.components);
			this.Button3 = new Button();
			this.Button5 = new Button();
			this.Button10 = new Button();
			this.Button11 = new Button();
			this.Button12 = new Button();
			this.Label1 = new Label();
			this.Button13 = new Button();
			this.TextBox2 = new TextBox();
			((System.ComponentModel.ISupportInitialize)(this.TrackBar1)).BeginInit();
			this.SuspendLayout();
			//
			//TrackBar1
			//
			this.TrackBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.TrackBar1.Cursor = Cursors.NoMoveVert;
			this.TrackBar1.LargeChange = 1;
			this.TrackBar1.Location = new System.Drawing.Point(640, 408);
			this.TrackBar1.Name = "TrackBar1";
			this.TrackBar1.Orientation = Orientation.Vertical;
			this.TrackBar1.Size = new Size(45, 120);
			this.TrackBar1.TabIndex = 0;
			this.TrackBar1.TickStyle = TickStyle.Both;
			this.TrackBar1.Value = 5;
			//
			//TextBox1
			//
			this.TextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.TextBox1.BackColor = SystemColors.WindowFrame;
			this.TextBox1.Font = new System.Drawing.Font("Arial", 14f);
			this.TextBox1.ForeColor = SystemColors.Window;
			this.TextBox1.Location = new System.Drawing.Point(0, 0);
			this.TextBox1.MaxLength = 100000;
			this.TextBox1.Multiline = true;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new Size(632, 32767);
			this.TextBox1.TabIndex = 1;
			this.TextBox1.Text = "PlanePrompter ©2005 - Alex Doe & Sam Roe -- Press F1 for help.";
			//
			//Button1
			//
			this.Button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button1.Location = new System.Drawing.Point(632, 0);
			this.Button1.Name = "Button1";
			this.Button1.Size = new Size(56, 24);
			this.Button1.TabIndex = 2;
			this.Button1.Text = "&Load";
			//
			//Button2
			//
			this.Button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button2.Location = new System.Drawing.Point(632, 48);
			this.Button2.Name = "Button2";
			this.Button2.Size = new Size(56, 24);
			this.Button2.TabIndex = 3;
			this.Button2.Text = "&Save";
			//
			//Button6
			//
			this.Button6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Button6.BackColor = SystemColors.Control;
			this.Button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button6.Location = new System.Drawing.Point(632, 320);
			this.Button6.Name = "Button6";
			this.Button6.Size = new Size(56, 24);
			this.Button6.TabIndex = 7;
			this.Button6.Text = "Slider";
			this.Button6.Visible = false;
			//
			//Button7
			//
			this.Button7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.Button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button7.Location = new System.Drawing.Point(632, 80);
			this.Button7.Name = "Button7";
			this.Button7.Size = new Size(56, 24);
			this.Button7.TabIndex = 8;
			this.Button7.Text = "Negat&ive";
			//
			//Button8
			//
			this.Button8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button8.Location = new System.Drawing.Point(632, 384);
			this.Button8.Name = "Button8";
			this.Button8.Size = new Size(56, 24);
			this.Button8.TabIndex = 9;
			this.Button8.Text = "S&tep Up";
			//
			//Button9
			//
			this.Button9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button9.Location = new System.Drawing.Point(632, 528);
			this.Button9.Name = "Button9";
			this.Button9.Size = new Size(56, 24);
			this.Button9.TabIndex = 10;
			this.Button9.Text = "St&ep Dn";
			//
			//OpenFileDialog1
			//
			this.OpenFileDialog1.DefaultExt = "txt";
			this.OpenFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			this.OpenFileDialog1.Title = "Load Prompter File";
			//
			//SaveFileDialog1
			//
			this.SaveFileDialog1.DefaultExt = "txt";
			this.SaveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			this.SaveFileDialog1.Title = "Save Prompter File";
			//
			//Timer1
			//
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 30;
			//
			//Button3
			//
			this.Button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button3.Location = new System.Drawing.Point(632, 552);
			this.Button3.Name = "Button3";
			this.Button3.Size = new Size(56, 24);
			this.Button3.TabIndex = 11;
			this.Button3.Text = "Hi Ste&p";
			//
			//Button5
			//
			this.Button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button5.Location = new System.Drawing.Point(632, 360);
			this.Button5.Name = "Button5";
			this.Button5.Size = new Size(56, 24);
			this.Button5.TabIndex = 12;
			this.Button5.Text = "&Hi Step";
			//
			//Button10
			//
			this.Button10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.Button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button10.Location = new System.Drawing.Point(632, 104);
			this.Button10.Name = "Button10";
			this.Button10.Size = new Size(56, 24);
			this.Button10.TabIndex = 13;
			this.Button10.Text = "Edit&Mode";
			//
			//Button11
			//
			this.Button11.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.Button11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)0));
			this.Button11.Location = new System.Drawing.Point(648, 184);
			this.Button11.Name = "Button11";
			this.Button11.Size = new Size(24, 24);
			this.Button11.TabIndex = 14;
			this.Button11.Text = "&+";
			//
			//Button12
			//
			this.Button12.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.Button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)0));
			this.Button12.Location = new System.Drawing.Point(648, 232);
			this.Button12.Name = "Button12";
			this.Button12.Size = new Size(24, 24);
			this.Button12.TabIndex = 15;
			this.Button12.Text = "&-";
			//
			//Label1
			//
			this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.Label1.Location = new System.Drawing.Point(0, 0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(688, 568);
			this.Label1.TabIndex = 16;
			//
			//Button13
			//
			this.Button13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.Button13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.Button13.Location = new System.Drawing.Point(632, 24);
			this.Button13.Name = "Button13";
			this.Button13.Size = new Size(56, 24);
			this.Button13.TabIndex = 17;
			this.Button13.Text = "&Reload";
			this.Button13.Visible = false;
			//
			//TextBox2
			//
			this.TextBox2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.TextBox2.AutoSize = false;
			this.TextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.TextBox2.Location = new System.Drawing.Point(648, 208);
			this.TextBox2.MaxLength = 2;
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new Size(24, 24);
			this.TextBox2.TabIndex = 18;
			this.TextBox2.Text = "56";
			//
			//Form1
			//
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(688, 574);
			this.Controls.Add(this.TextBox2);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.Button13);
			this.Controls.Add(this.Button12);
			this.Controls.Add(this.Button11);
			this.Controls.Add(this.Button10);
			this.Controls.Add(this.Button5);
			this.Controls.Add(this.Button3);
			this.Controls.Add(this.Button9);
			this.Controls.Add(this.Button8);
			this.Controls.Add(this.Button7);
			this.Controls.Add(this.Button6);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.TrackBar1);
			this.Controls.Add(this.Label1);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.Name = "Form1";
			this.Text = "PlanePrompter";
			((System.ComponentModel.ISupportInitialize)(this.TrackBar1)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Timer1 is created with this container, so Dispose(true) also disposes the timer.
		/// </summary>
		private IContainer components;
		private void Button3_Click(object sender, EventArgs e)
		{
		}

		private void Button4_Click(object sender, EventArgs e)
		{
			Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
		}

		private void Button7_Click(object sender, EventArgs e)
		{
			invert();
		}

		/// <summary>
		/// Toggles between white-on-black and black-on-white text. Button7 turns white while the
		/// light scheme is active, which marks the current state.
		/// </summary>
		public void invert()
		{
			if (txback == "black") {
				TextBox1.BackColor = Color.White;
				TextBox1.ForeColor = Color.Black;
				Button7.BackColor = Color.White;
				txback = "white";
			} else if (txback == "white") {
				TextBox1.BackColor = Color.Black;
				TextBox1.ForeColor = Color.White;
				Button7.BackColor = Color.FromKnownColor(KnownColor.Control);
				txback = "black";
			}
		}

		public void fontup()
		{
		}

		private void Button5_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Reads the whole file into the text box at once. A successful load reveals the Reload
		/// button and puts the path in the title bar, and Reload later reads
		/// OpenFileDialog1.FileName again.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			// Show the dialog and get result.
			if (OpenFileDialog1.ShowDialog() == DialogResult.OK) {
				// Test result.
				promptRead = System.IO.File.OpenText(OpenFileDialog1.FileName);
				TextBox1.Text = promptRead.ReadToEnd();
				promptRead.Close();
				Button13.Show();
				Text = "PlanePrompter " + OpenFileDialog1.FileName;
			} else {
				MessageBox.Show("The Cancel button was clicked or Esc was pressed");
			}
		}

		private void OpenFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Starting or stopping the timer here also stops the tick handler from running, not just
		/// the scrolling inside it.
		/// </summary>
		public void slider()
		{
			if (sliderstat == "off") {
				Button6.BackColor = Color.White;
				sliderstat = "on";
				Timer1.Enabled = true;
			} else if (sliderstat == "on") {
				Button6.BackColor = Color.FromKnownColor(KnownColor.Control);
				sliderstat = "off";
				Timer1.Enabled = false;
			}
		}

		/// <summary>
		/// File.CreateText creates the chosen file or overwrites an existing one, then writes the
		/// text box contents in full.
		/// </summary>
		private void Button2_Click(object sender, EventArgs e)
		{
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK) {
				oWrite = System.IO.File.CreateText(SaveFileDialog1.FileName);
				oWrite.Write(TextBox1.Text);
				oWrite.Close();
			} else {
				MessageBox.Show("The Cancel button was clicked or Esc was pressed");
			}
		}

		private void Button9_Click(object sender, EventArgs e)
		{
			// Advances the text 7 px by moving the box up. There is no lower limit, unlike the
			// step back in Button8_Click.
			TextBox1.Location = new System.Drawing.Point(TextBox1.Location.X, TextBox1.Location.Y - 7);
		}

		private void Button8_Click(object sender, EventArgs e)
		{
			// The check runs before the step. From Y = -3 the box ends at Y = 4, so it can stop
			// slightly below the top edge.
			if (TextBox1.Location.Y < 0) {
				TextBox1.Location = new System.Drawing.Point(TextBox1.Location.X, TextBox1.Location.Y + 7);
			}
		}

		private void Button6_Click(object sender, EventArgs e)
		{
			slider();
		}

		/// <summary>
		/// Runs every 30 ms while Timer1 is enabled. Slider value 5 is the neutral point and moves
		/// nothing. Values 6 to 10 move the text back toward the start, and values 0 to 4 advance
		/// it, with the step growing the further the thumb sits from 5. For example, value 9 gives
		/// 16 px per tick, about 530 px per second, and value 0 gives 32 px per tick.
		/// Nothing moves in edit mode.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			if (sliderstat == "on" && editor == false) {
				if (TrackBar1.Value >= 6) {
					//Red fast speed
					if (TrackBar1.Value == 6) {
						speedvar = 2;
					} else if (TrackBar1.Value == 7) {
						speedvar = 4;
					} else if (TrackBar1.Value == 8) {
						speedvar = 6;
					} else if (TrackBar1.Value == 9) {
						speedvar = 16;
					} else if (TrackBar1.Value == 10) {
						speedvar = 32;
					}
					// Backward movement only happens while the top of the box is above the
					// window's top edge.
					if (TextBox1.Location.Y < 0) {
						TextBox1.Location = new System.Drawing.Point(TextBox1.Location.X, TextBox1.Location.Y + speedvar);
					}
				} else if (TrackBar1.Value <= 4) {
					//blue slow speed
					if (TrackBar1.Value == 4) {
						speedvar = 2;
					} else if (TrackBar1.Value == 3) {
						speedvar = 4;
					} else if (TrackBar1.Value == 2) {
						speedvar = 6;
					} else if (TrackBar1.Value == 1) {
						speedvar = 16;
					} else if (TrackBar1.Value == 0) {
						speedvar = 32;
					}
					// Forward movement has no limit. The 32767-pixel height set on load leaves
					// room for a long script.
					TextBox1.Location = new System.Drawing.Point(TextBox1.Location.X, TextBox1.Location.Y - speedvar);
				}
			}
		}

		/// <summary>
		/// Moves the text 14 px back toward the start, with the same Y &lt; 0 check as
		/// Button8_Click.
		/// </summary>
		private void Button5_Click_1(object sender, EventArgs e)
		{
			if (TextBox1.Location.Y < 0) {
				TextBox1.Location = new System.Drawing.Point(TextBox1.Location.X, TextBox1.Location.Y + 14);
			}
		}

		/// <summary>
		/// Advances the text 14 px, twice the Button9 step, with no limit.
		/// </summary>
		private void Button3_Click_1(object sender, EventArgs e)
		{
			TextBox1.Location = new System.Drawing.Point(TextBox1.Location.X, TextBox1.Location.Y - 14);
		}

		/// <summary>
		/// Label1 is anchored on all sides, so its size tracks the window's client area and serves
		/// as the measure here. Subtracting 56 leaves room for the button column on the right.
		/// </summary>
		private void Button10_Click(object sender, EventArgs e)
		{
			if (editor == false) {
				// The box returns to the top in both directions, so text scrolled off-screen
				// during prompting is visible again.
				TextBox1.Location = new System.Drawing.Point(0, 0);
				// In edit mode the box only fills the window, plus 8 px, so its own vertical
				// scrollbar takes over navigation.
				TextBox1.Size = new Size(Label1.Width - 56, Label1.Height + 8);
				TextBox1.ScrollBars = ScrollBars.Vertical;
				TextBox1.ReadOnly = false;
				Button10.BackColor = Color.Pink;
				Button3.Hide();
				Button5.Hide();
				Button6.Hide();
				Button8.Hide();
				Button9.Hide();
				TrackBar1.Hide();
				editor = true;
			} else if (editor == true) {
				TextBox1.Location = new System.Drawing.Point(0, 0);
				// Leaving edit mode restores the same tall, read-only layout that Form1_Load sets
				// up. Button6 is not shown again here.
				TextBox1.Size = new Size(Label1.Width - 56, 32767);
				TextBox1.ScrollBars = ScrollBars.None;
				TextBox1.ReadOnly = true;
				editor = false;
				Button10.BackColor = Color.FromKnownColor(KnownColor.Control);
				Button3.Show();
				Button5.Show();
				Button8.Show();
				Button9.Show();
				TrackBar1.Show();
			}
		}

		/// <summary>
		/// With fsize 56 this builds Arial 58 and reads the size back as 58. Setting TextBox2.Text
		/// then fires TextChanged, which builds the font once more at the same size.
		/// </summary>
		private void Button11_Click(object sender, EventArgs e)
		{
			//button11 clicked = Font ++
			TextBox1.Font = new Font("Arial", fsize + 2);
            // The size is read back from the font and rounded, so fsize follows what the font
            // actually holds.
            fsize = (short)Math.Round(TextBox1.Font.SizeInPoints);
			TextBox2.Text = Convert.ToString(fsize);
		}

		private void Button13_Click(object sender, EventArgs e)
		{
			// Rereads the file last picked in the load dialog. This button becomes visible only
			// after a successful load.
			// A file moved or deleted since then shows the error in a message.
			try {
				promptRead = System.IO.File.OpenText(OpenFileDialog1.FileName);
				TextBox1.Text = promptRead.ReadToEnd();
			} catch (System.IO.IOException ex) {
				MessageBox.Show(ex.Message);
			} finally {
				promptRead?.Close();
			}
		}

		/// <summary>
		/// fsize moves in steps of 2 from 56, so it stays even. From 8 it drops to 6, and then this
		/// check stops any further decrease.
		/// </summary>
		private void Button12_Click(object sender, EventArgs e)
		{
			//button12 clicked = Font --
			if (TextBox1.Font.SizeInPoints > 6) {
				TextBox1.Font = new Font("Arial", fsize - 2);
                fsize = (short)Math.Round(TextBox1.Font.SizeInPoints);
				TextBox2.Text = Convert.ToString(fsize);
			}
		}

		private void TextBox2_TextChanged(object sender, EventArgs e)
		{
			// Empty or non-numeric text, and values of 4 or below, leave the font unchanged.
			// Clearing the box while typing therefore does not reset the size, and the Font
			// constructor never receives 0.
			if (Microsoft.VisualBasic.Information.IsNumeric(TextBox2.Text) && Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(TextBox2.Text) > 4) {
				TextBox1.Font = new Font("Arial", Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(TextBox2.Text));
                fsize = (short)Math.Round(TextBox1.Font.SizeInPoints);
			}
		}

		/// <summary>
		/// Runs after the constructor, once Label1 has the form's size. The 32767 height makes room
		/// for a long script scrolled by moving the box's top edge.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			TextBox1.Location = new System.Drawing.Point(0, 0);
			TextBox1.Size = new Size(Label1.Width - 56, 32767);
			TextBox1.ScrollBars = ScrollBars.None;
			TextBox1.ReadOnly = true;
			editor = false;
			Button10.BackColor = Color.FromKnownColor(KnownColor.Control);
			Button3.Show();
			Button5.Show();
			Button8.Show();
			Button9.Show();
			TrackBar1.Show();
		}

		/// <summary>
		/// KeyPreview is set in the designer, so the form sees F1 even while the text box has
		/// focus. Each press opens a new Form2 instance.
		/// </summary>
		private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1) {
				Form2 f2 = new Form2();
				f2.Show();
			}
		}
	}
}
