/*
 * Shows operation progress on a form that runs its own message loop on a separate thread. Every
 * public member lazily starts that thread and then marshals the call onto it with Invoke.
 * ReleaseThread clears the thread reference, so the next call starts a fresh thread and form.
 */
using System.Threading;
using System.Windows.Forms;

namespace Brarovo.Integration.Publisher {
	public static class Operation {
		internal delegate void SetStringDelegate(string param);

		/// <summary>
		/// Set by the worker once operationForm is assigned, so the caller never reads the field
		/// while it is still null.
		/// </summary>
		private static readonly AutoResetEvent threadStartedEvent = new AutoResetEvent(false);
		private static Thread operationThread;
		private static OperationForm operationForm;

		private static void CheckThread()
		{
			if (operationThread != null) return;

			operationThread = new Thread(ThreadEntryPoint);
			operationThread.Priority = ThreadPriority.Normal;
			operationThread.Start();
			threadStartedEvent.WaitOne();
			// Invoke needs a created window handle, so this also waits until the form signals that
			// its handle exists.
			operationForm.handleCreateEvent.WaitOne();

			// Re-entering CheckThread here returns at once because operationThread is already set;
			// this puts a new form into the stopped state.
			StopOperation();
		}

		private static void ThreadEntryPoint()
		{
			operationForm = new OperationForm();
			threadStartedEvent.Set();
			Application.Run(operationForm);
		}

		public static void StartOperation()
		{
			CheckThread();
			operationForm.Invoke((MethodInvoker)(() => operationForm.StartOperation()));
		}

		public static void StopOperation()
		{
			CheckThread();
			operationForm.Invoke((MethodInvoker)(() => operationForm.StopOperation()));
		}

		public static string Text
		{
			set
			{
				CheckThread();
				operationForm.Invoke(new SetStringDelegate(operationForm.SetText), value);
			}
		}

		public static void ReleaseThread()
		{
			if (operationThread == null) return;
			operationForm.Invoke((MethodInvoker)(() => operationForm.ReleaseThread()));
			// Clearing the reference makes the next call to any member create a new thread.
			operationThread = null;
		}
	}
}
