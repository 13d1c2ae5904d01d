/*
 * xUnit tests that drive Form1 only through its controls and its real message loop. Type and Start
 * build a shown form, fill the three text boxes and optionally click Button1, while Pump processes
 * messages until a condition holds or a deadline passes. Each test then reads the three labels
 * after the first tick, after a stop, or after Exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WinApplisct6_020823.Tests
{
	// Drives Form1 as a user would: type, press the buttons, and let Timer1's real one-second ticks
	// reach Timer1_Elapsed through the form's message loop.
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Every form created is kept here so Dispose can stop its timer and release it even when
		/// an assertion fails.
		/// </summary>
		private readonly List<Form1> forms = new List<Form1>();

		private Form1 Type(string h, string m, string s)
		{
			var form = new Form1();
			forms.Add(form);
			form.Show();
			form.TextBox1.Text = h;
			form.TextBox2.Text = m;
			form.TextBox3.Text = s;
			return form;
		}

		private Form1 Start(string h, string m, string s)
		{
			var form = Type(h, m, s);
			form.Button1.PerformClick();
			return form;
		}

		/// <summary>
		/// Returns quietly on timeout, so a tick that never comes shows up as a failed label
		/// assertion.
		/// </summary>
		private static void Pump(Func<bool> until, int milliseconds)
		{
			var watch = Stopwatch.StartNew();
			while (!until() && watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// The labels start empty, so the first tick is the first time Label3 shows text.
		private static string[] Shown(Form1 form)
		{
			// Five seconds covers several one-second ticks.
			Pump(() => form.Label3.Text != "", 5000);
			return Labels(form);
		}

		private static string[] Labels(Form1 form)
		{
			return new[] { form.Label1.Text, form.Label2.Text, form.Label3.Text };
		}

		public void Dispose()
		{
			foreach (var form in forms)
			{
				// The timer is disabled first so no tick reaches a disposed form.
				form.Timer1.Enabled = false;
				form.Dispose();
			}
		}

		[Fact]
		public void StartReadsTheTimeAndEachTickAddsSixSeconds()
		{
			Assert.Equal(new[] { "1", "2", "36" }, Shown(Start("1", "2", "30")));
		}

		[Fact]
		public void TickCarriesSecondsIntoMinutesAndMinutesIntoHoursAndWrapsAt24Hours()
		{
			// All five start before any is read, so their timers tick together; for example,
			// 2:59:54 plus six seconds carries into 3:00:00.
			var seconds = Start("0", "7", "54");
			var remainder = Start("0", "7", "57");
			var minutes = Start("2", "59", "54");
			var carried = Start("23", "59", "54");
			var typed = Start("30", "0", "0");
			Assert.Equal(new[] { "0", "8", "0" }, Shown(seconds));
			Assert.Equal(new[] { "0", "8", "3" }, Shown(remainder));
			Assert.Equal(new[] { "3", "0", "0" }, Shown(minutes));
			Assert.Equal(new[] { "0", "0", "0" }, Shown(carried));
			Assert.Equal(new[] { "0", "0", "0" }, Shown(typed));
		}

		[Fact]
		public void StartWithABlankFieldLeavesTheTimerOff()
		{
			Assert.False(Start("1", "", "30").Timer1.Enabled);
		}

		[Fact]
		public void StopHaltsTheTimerAndKeepsTheShownTime()
		{
			var form = Start("1", "2", "30");
			Assert.Equal(new[] { "1", "2", "36" }, Shown(form));
			form.Button2.PerformClick();
			// The condition is never true, so this waits the full 1.5 seconds, long enough for
			// another tick if the timer still ran.
			Pump(() => false, 1500);
			Assert.False(form.Timer1.Enabled);
			Assert.Equal(new[] { "1", "2", "36" }, Labels(form));
		}

		[Fact]
		public void ExitClosesTheWindowSoMainReturnsWithTheTimerOff()
		{
			Form1 form = null;
			EventHandler idle = null;
			idle = (sender, e) =>
			{
				// Unsubscribing first makes this run once, on the first idle of the loop Main
				// starts.
				Application.Idle -= idle;
				form = (Form1)Application.OpenForms[0];
				form.TextBox1.Text = form.TextBox2.Text = form.TextBox3.Text = "0";
				form.Button1.PerformClick();
				form.Button3.PerformClick();
			};
			// Main gets its own thread so Join can bound the wait, and it is a background thread
			// so a loop that never ends does not keep the test process alive.
			var main = new Thread(() =>
			{
				Application.Idle += idle;
				Form1.Main();
			}) { IsBackground = true };
			main.Start();
			Assert.True(main.Join(10000), "Application.Run in Main did not return");
			Assert.True(form.IsDisposed);
			Assert.False(form.Timer1.Enabled);
		}
	}
}
