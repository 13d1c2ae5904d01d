/*
 * Runs a clock that advances six seconds for every real second, starting from an hour, minute and
 * second typed into three text boxes. Button1 parses the boxes into H, M and S and starts a
 * one-second System.Timers.Timer. Each Elapsed tick adds six seconds, carries into minutes and
 * hours, and writes the values to Label1 to Label3. Button2 stops the timer and Button3 closes the
 * form. The timer and button properties move their handlers when the instance changes, so
 * InitializeComponent must assign controls through these properties for any handler to be
 * attached.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;

namespace WinApplisct6_020823
{
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Dispose releases this container when it is not null.
		/// </summary>
		private global::System.ComponentModel.IContainer components;
		private global::System.Timers.Timer _Timer1;
		private global::System.Windows.Forms.Button _Button1, _Button2, _Button3;
		private global::System.Windows.Forms.Label _Label1, _Label2, _Label3, _Label4, _Label5, _Label6;
		private global::System.Windows.Forms.TextBox _TextBox1, _TextBox2, _TextBox3;
		/// <summary>
		/// The displayed clock: Button1_Click sets it and Timer1_Elapsed advances it, both on the
		/// UI thread.
		/// </summary>
		private int H, M, S;

		/// <summary>
		/// The setter detaches Timer1_Elapsed from the old timer before attaching it to the new
		/// one, so a replaced timer stops driving the clock. Synchronized locks on the form while
		/// swapping.
		/// </summary>
		internal virtual global::System.Timers.Timer Timer1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Timer1 != null)
				{
					_Timer1.Elapsed -= Timer1_Elapsed;
				}
				_Timer1 = value;
				if (_Timer1 != null)
				{
					_Timer1.Elapsed += Timer1_Elapsed;
				}
			}
			get => _Timer1;
		}

		/// <summary>
		/// The setter follows the same pattern as Timer1: Button3_Click moves from the old button
		/// to the new one.
		/// </summary>
		internal virtual global::System.Windows.Forms.Button Button3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Button3 != null)
				{
					_Button3.Click -= Button3_Click;
				}
				_Button3 = value;
				if (_Button3 != null)
				{
					_Button3.Click += Button3_Click;
				}
			}
			get
			{
				return _Button3;
			}
		}

		/// <summary>
		/// Application.Run pumps messages until this form closes.
		/// </summary>
		public static void Main()
		{
			Application.Run(new Form1());
		}

		internal virtual global::System.Windows.Forms.Button Button2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Button2 != null)
				{
					_Button2.Click -= Button2_Click;
				}
				_Button2 = value;
				if (_Button2 != null)
				{
					_Button2.Click += Button2_Click;
				}
			}
			get
			{
				return _Button2;
			}
		}

		internal virtual global::System.Windows.Forms.Button Button1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Button1 != null)
				{
					_Button1.Click -= Button1_Click;
				}
				_Button1 = value;
				if (_Button1 != null)
				{
					_Button1.Click += Button1_Click;
				}
			}
			get
			{
				return _Button1;
			}
		}

		/// <summary>
		/// The label and text box setters only store the control; nothing is subscribed.
		/// </summary>
		internal virtual global::System.Windows.Forms.Label Label1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Label1 != null)
				{
				}
				_Label1 = value;
				if (_Label1 != null)
				{
				}
			}
			get
			{
				return _Label1;
			}
		}

		internal virtual global::System.Windows.Forms.Label Label2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Label2 != null)
				{
				}
				_Label2 = value;
				if (_Label2 != null)
				{
				}
			}
			get
			{
				return _Label2;
			}
		}

		internal virtual global::System.Windows.Forms.Label Label3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Label3 != null)
				{
				}
				_Label3 = value;
				if (_Label3 != null)
				{
				}
			}
			get
			{
				return _Label3;
			}
		}

		internal virtual global::System.Windows.Forms.Label Label6
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Label6 != null)
				{
				}
				_Label6 = value;
				if (_Label6 != null)
				{
				}
			}
			get
			{
				return _Label6;
			}
		}

		internal virtual global::System.Windows.Forms.TextBox TextBox1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TextBox1 != null)
				{
				}
				_TextBox1 = value;
				if (_TextBox1 != null)
				{
				}
			}
			get
			{
				return _TextBox1;
			}
		}

		internal virtual global::System.Windows.Forms.TextBox TextBox2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TextBox2 != null)
				{
				}
				_TextBox2 = value;
				if (_TextBox2 != null)
				{
				}
			}
			get
			{
				return _TextBox2;
			}
		}

		internal virtual global::System.Windows.Forms.TextBox TextBox3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TextBox3 != null)
				{
				}
				_TextBox3 = value;
				if (_TextBox3 != null)
				{
				}
			}
			get
			{
				return _TextBox3;
			}
		}

		internal virtual global::System.Windows.Forms.Label Label5
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Label5 != null)
				{
				}
				_Label5 = value;
				if (_Label5 != null)
				{
				}
			}
			get
			{
				return _Label5;
			}
		}

		internal virtual global::System.Windows.Forms.Label Label4
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Label4 != null)
				{
				}
				_Label4 = value;
				if (_Label4 != null)
				{
				}
			}
			get
			{
				return _Label4;
			}
		}

		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Setting SynchronizingObject to this form raises Elapsed on the UI thread. The timer gets
		/// its 1000 ms interval here but stays disabled until Start is pressed. BeginInit/EndInit
		/// and SuspendLayout/ResumeLayout bracket the property setup.
		/// </summary>
		private void InitializeComponent()
		{
			this.Label1 = new global::System.Windows.Forms.Label();
			this.Label2 = new global::System.Windows.Forms.Label();
			this.Label3 = new global::System.Windows.Forms.Label();
			this.TextBox1 = new global::System.Windows.Forms.TextBox();
			this.TextBox2 = new global::System.Windows.Forms.TextBox();
			this.TextBox3 = new global::System.Windows.Forms.TextBox();
			this.Label4 = new global::System.Windows.Forms.Label();
			this.Label5 = new global::System.Windows.Forms.Label();
			this.Label6 = new global::System.Windows.Forms.Label();
			this.Button1 = new global::System.Windows.Forms.Button();
			this.Button2 = new global::System.Windows.Forms.Button();
			this.Button3 = new global::System.Windows.Forms.Button();
			this.Timer1 = new global::System.Timers.Timer();
			this.Timer1.BeginInit();
			this.SuspendLayout();
			this.Label1.Font = new global::System.Drawing.Font("ＭＳ ゴシック", 18f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.Label1.ForeColor = global::System.Drawing.SystemColors.HotTrack;
			this.Label1.Location = new global::System.Drawing.Point(16, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new global::System.Drawing.Size(48, 32);
			this.Label1.TabIndex = 0;
			this.Label2.Font = new global::System.Drawing.Font("ＭＳ ゴシック", 20.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.Label2.ForeColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.Label2.Location = new global::System.Drawing.Point(104, 16);
			this.Label2.Name = "Label2";
			this.Label2.Size = new global::System.Drawing.Size(56, 32);
			this.Label2.TabIndex = 1;
			this.Label3.Font = new global::System.Drawing.Font("MS UI Gothic", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.Label3.Location = new global::System.Drawing.Point(200, 24);
			this.Label3.Name = "Label3";
			this.Label3.Size = new global::System.Drawing.Size(40, 24);
			this.Label3.TabIndex = 2;
			this.TextBox1.Location = new global::System.Drawing.Point(24, 64);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new global::System.Drawing.Size(32, 19);
			this.TextBox1.TabIndex = 3;
			this.TextBox1.Text = "";
			this.TextBox2.Location = new global::System.Drawing.Point(120, 64);
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new global::System.Drawing.Size(32, 19);
			this.TextBox2.TabIndex = 4;
			this.TextBox2.Text = "";
			this.TextBox3.Location = new global::System.Drawing.Point(208, 64);
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Size = new global::System.Drawing.Size(32, 19);
			this.TextBox3.TabIndex = 5;
			this.TextBox3.Text = "";
			this.Label4.Location = new global::System.Drawing.Point(72, 40);
			this.Label4.Name = "Label4";
			this.Label4.Size = new global::System.Drawing.Size(24, 23);
			this.Label4.TabIndex = 6;
			this.Label4.Text = "時";
			this.Label5.Location = new global::System.Drawing.Point(168, 40);
			this.Label5.Name = "Label5";
			this.Label5.Size = new global::System.Drawing.Size(24, 23);
			this.Label5.TabIndex = 7;
			this.Label5.Text = "分";
			this.Label6.Location = new global::System.Drawing.Point(248, 40);
			this.Label6.Name = "Label6";
			this.Label6.Size = new global::System.Drawing.Size(24, 23);
			this.Label6.TabIndex = 8;
			this.Label6.Text = "秒";
			this.Button1.Location = new global::System.Drawing.Point(24, 96);
			this.Button1.Name = "Button1";
			this.Button1.Size = new global::System.Drawing.Size(88, 48);
			this.Button1.TabIndex = 9;
			this.Button1.Text = "START";
			this.Button2.Location = new global::System.Drawing.Point(144, 96);
			this.Button2.Name = "Button2";
			this.Button2.Size = new global::System.Drawing.Size(64, 23);
			this.Button2.TabIndex = 10;
			this.Button2.Text = "停止";
			this.Button3.Location = new global::System.Drawing.Point(240, 120);
			this.Button3.Name = "Button3";
			this.Button3.Size = new global::System.Drawing.Size(40, 23);
			this.Button3.TabIndex = 11;
			this.Button3.Text = "終了";
			this.Timer1.Interval = 1000.0;
			this.Timer1.SynchronizingObject = this;
			this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 12);
			this.ClientSize = new global::System.Drawing.Size(292, 158);
			this.Controls.AddRange(new global::System.Windows.Forms.Control[]
			{
				this.Button3,
				this.Button2,
				this.Button1,
				this.Label6,
				this.Label5,
				this.Label4,
				this.TextBox3,
				this.TextBox2,
				this.TextBox1,
				this.Label3,
				this.Label2,
				this.Label1
			});
			this.Name = "Form1";
			this.Text = "簡易スケールタイマー1/6\u3000ver2.1";
			this.Timer1.EndInit();
			this.ResumeLayout(false);
		}

		private void Button1_Click(object sender, global::System.EventArgs e)
		{
			// Conversions.ToInteger parses the text and throws on empty or non-numeric input; the
			// click then returns without starting the timer. Values out of range such as 75 minutes
			// are accepted and only get normalised on the next tick.
			try
			{
				this.H = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.TextBox1.Text);
				this.M = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.TextBox2.Text);
				this.S = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.TextBox3.Text);
			}
			catch (global::System.InvalidCastException)
			{
				return;
			}
			// Start always re-reads the boxes, so after Stop the clock restarts from the typed
			// values rather than resuming.
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 1000.0;
		}

		private void Button3_Click(object sender, global::System.EventArgs e)
		{
			// Closing the form passed to Application.Run ends the message loop. The timer is then
			// disabled so no further tick writes to the labels.
			base.Close();
			this.Timer1.Enabled = false;
		}

		private void Button2_Click(object sender, global::System.EventArgs e)
		{
			// H, M and S keep their values; only ticking stops.
			this.Timer1.Enabled = false;
		}

		/// <summary>
		/// Runs on the UI thread because SynchronizingObject is this form, so the labels can be set
		/// directly. Each tick adds 6 to S; when S reaches 60 or more, 60 of it is carried into M
		/// and the remainder is kept. For example, S = 57 becomes 63, then 3, and M goes up by one.
		/// </summary>
		private void Timer1_Elapsed(object sender, global::System.Timers.ElapsedEventArgs e)
		{
			// checked throws OverflowException only near int.MaxValue. A large S sheds just 60 per
			// tick: with S = 130, one tick gives 136, then 76 with M + 1, and the next gives 82,
			// then 22 with M + 1 again.
			this.S = checked(this.S + 6);
			if (this.S >= 60)
			{
				this.M = checked(this.M + 1);
				this.S -= 60;
			}
			// M is reset to 0, not reduced by 60. For example, 0:59:54 becomes 1:0:0 after one
			// tick.
			if (this.M >= 60)
			{
				this.H = checked(this.H + 1);
				this.M = 0;
			}
			// Reaching 24 hours clears all three fields, so 23:59:54 ticks over to 0:0:0.
			if (this.H >= 24)
			{
				this.H = 0;
				this.M = 0;
				this.S = 0;
			}
			// The values are written without zero padding, so five minutes shows as "5".
			this.Label1.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this.H);
			this.Label2.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this.M);
			this.Label3.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this.S);
		}
	}
}
