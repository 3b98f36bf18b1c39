using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using AlreVo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlreVo.Tests
{
	/// <summary>
	/// The program's window, started as Main starts it, on one thread of its own that every test's
	/// work goes through (Form1 and the data classes call Invoke on it). With DRIVE_PORT set, the port
	/// is pointed at the drive stand-in's link and opened.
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
					Communication.Open();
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
	}
}
