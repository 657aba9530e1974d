using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Integration.Publisher.Tests
{
	/// <summary>
	/// Drives the program's windows from another thread, as a user would.
	/// </summary>
	internal static class Ui
	{
		public const string Root = "/tmp/braratro-tests";
		private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

		public static T Wait<T>(Func<T> probe) where T : class
		{
			var until = DateTime.Now + Timeout;
			while (DateTime.Now < until)
			{
				try
				{
					var value = probe();
					if (value != null)
						return value;
				}
				catch (InvalidOperationException)
				{
				}
				Thread.Sleep(50);
			}
			throw new TimeoutException("Nothing came in time. Open windows: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(form => form.Name + (form.Visible ? "" : " (hidden)"))));
		}

		public static void WaitUntil(Func<bool> condition)
		{
			Wait(() => condition() ? string.Empty : null);
		}

		/// <summary>
		/// The shown windows, but for the progress window, which the program keeps.
		/// </summary>
		public static Form[] Forms()
		{
			return Application.OpenForms.Cast<Form>().Where(form => form.Visible && form.IsHandleCreated && form.GetType().Name != "OperationForm").ToArray();
		}

		/// <summary>
		/// The shown window of that class.
		/// </summary>
		public static Form Form(string typeName)
		{
			return Wait(() => Forms().FirstOrDefault(form => form.GetType().Name == typeName));
		}

		public static T On<T>(Control control, Func<T> func)
		{
			return (T)control.Invoke(func);
		}

		public static void On(Control control, Action action)
		{
			control.Invoke(action);
		}

		/// <summary>
		/// A private field or property of the object.
		/// </summary>
		public static T Get<T>(object owner, string name)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
			var type = owner as Type ?? owner.GetType();
			var target = owner is Type ? null : owner;
			var field = type.GetField(name, flags);
			return (T)(field != null ? field.GetValue(target) : type.GetProperty(name, flags).GetValue(target));
		}

		/// <summary>
		/// Clicks without waiting: the click may open a modal window.
		/// </summary>
		public static void Click(Control form, string buttonName)
		{
			form.BeginInvoke((MethodInvoker)(() => Get<Button>(form, buttonName).PerformClick()));
		}

		/// <summary>
		/// Waits for a message box, closes it, waits until it is gone and returns its text.
		/// </summary>
		/// <remarks>
		/// Hidden is not gone: under Mono the box's modal loop goes on after the box is hidden and
		/// runs the calls queued meanwhile, so a click there on the window beneath, whose closing
		/// event is still showing the box, is lost. The loop has ended once the box's window is
		/// destroyed.
		/// </remarks>
		public static string Message()
		{
			var box = Form("MessageBoxForm");
			var text = Get<string>(box, "msgbox_text");
			On(box, box.Close);
			WaitUntil(() => !box.IsHandleCreated);
			return text;
		}

		/// <summary>
		/// Runs the user's steps on another thread while this thread does what the program does
		/// (a menu click that opens a modal window, or its message loop). The steps must leave no
		/// window open; if a step fails or one is left, every window is closed so that this thread
		/// comes back.
		/// </summary>
		public static T Drive<T>(Func<T> steps, Action program)
		{
			var user = Task.Run(() =>
				{
					try
					{
						var result = steps();
						WaitUntil(() => Forms().Length == 0);
						return result;
					}
					catch
					{
						var until = DateTime.Now + Timeout;
						while (Forms().Length != 0 && DateTime.Now < until)
						{
							foreach (var form in Forms().Reverse())
								form.BeginInvoke((MethodInvoker)form.Close);
							Thread.Sleep(500);
						}
						throw;
					}
				});
			program();
			Pump(() => user.IsCompleted);
			return user.GetAwaiter().GetResult();
		}

		/// <summary>
		/// Runs this thread's message loop until the condition holds.
		/// </summary>
		public static void Pump(Func<bool> done)
		{
			var until = DateTime.Now + Timeout + Timeout;
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Runs this thread's message loop for a while: long enough for the drive helper to see
		/// a change.
		/// </summary>
		public static void Idle(double seconds)
		{
			var until = DateTime.Now.AddSeconds(seconds);
			Pump(() => DateTime.Now > until);
		}

		public static void ClickMenu(PublisherControl control, string text)
		{
			var menu = Get<ContextMenuStrip>(control, "contextMenuTrayIcon");
			menu.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
		}

		/// <summary>
		/// Empties the stand-in drives' folder and creates the given drives in it.
		/// </summary>
		public static void Drives(params string[] names)
		{
			if (Directory.Exists(Root))
				Directory.Delete(Root, true);
			foreach (var name in names)
				Directory.CreateDirectory(Path.Combine(Root, name));
		}
	}
}
