using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlreVo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlreVo.Tests
{
	/// <summary>
	/// The program's window, started as Main starts it, on one thread of its own that every test's
	/// work goes through (Form1 and the data classes call Invoke on it). With DRIVE_PORT set, the port
	/// is pointed at the drive stand-in's link and opened by the start timer's handler.
	/// </summary>
	public static class Ui
	{
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		public static Form1 Form;

		static Ui()
		{
			// Nothing on the window's thread may touch this class's statics before this constructor ends.
			BlockingCollection<Action> queue = work;
			Form1 form = null;
			Thread t = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
			t.SetApartmentState(ApartmentState.STA);
			t.IsBackground = true;
			t.Start();
			Run(() =>
			{
				form = new Form1();
				IntPtr handle = form.Handle;
				string port = Environment.GetEnvironmentVariable("DRIVE_PORT");
				if (port != null)
				{
					Communication.comPort = port;
					typeof(Form1).GetMethod("TimerStartupTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
				}
			});
			Form = form;
		}

		/// <summary>runs a on the window's thread and hands back what it throws</summary>
		public static void Run(Action a)
		{
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			work.Add(() => { try { a(); } catch (Exception e) { error = e; } done.Set(); });
			done.Wait();
			if (error != null)
				throw new Exception("on the window's thread", error);
		}

		/// <summary>a field of the window, public or not</summary>
		public static T Field<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>calls a method of the window, public or not</summary>
		public static void Call(string name, params object[] args)
		{
			typeof(Form1).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
		}

		/// <summary>
		/// runs call on the window's thread while a timer answers the modal dialogs it opens: each new
		/// one goes to the next step (null: none), then its AcceptButton is pressed. Gives back the
		/// title of each dialog, and after a '|' the text of a message box (Mono keeps it in msgbox_text).
		/// </summary>
		public static List<string> Dialogs(Action call, params Action<Form>[] steps)
		{
			List<string> seen = new List<string>();
			Form last = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += (s, e) =>
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (top == null || top == last)
					return;
				last = top;
				FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				seen.Add(top.Text + (text != null ? "|" + text.GetValue(top) : ""));
				if (seen.Count <= steps.Length && steps[seen.Count - 1] != null)
					steps[seen.Count - 1](top);
				top.AcceptButton.PerformClick();
			};
			timer.Start();
			try
			{
				call();
			}
			finally
			{
				timer.Stop();
			}
			return seen;
		}

		/// <summary>a step that types value in the dialog's text box</summary>
		public static Action<Form> Type(string value)
		{
			return f => f.Controls.OfType<TextBox>().First().Text = value;
		}
	}
}
