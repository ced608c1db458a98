/*
 * Turns a UI-thread exception into an error text for ErrorReport and exits the application when
 * zjt returns 1 or when the reporting itself throws.
 */
using System;
using System.Windows.Forms;

internal sealed class ThreadExceptionHandler
{
	public void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
	{
		try
		{
			if (this.ShowErrorReport(e.Exception) == 1)
			{
				Application.Exit();
			}
		}
		catch
		{
			try
			{
				MessageBox.Show("Fatal Error Management Failed!", "Fatal Error Management Failed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// The finally makes the exit happen even if the message box itself throws.
				Application.Exit();
			}
		}
	}

	private int ShowErrorReport(Exception exception)
	{
		return (new ErrorReport
		{
			obv = string.Concat(new object[]
			{
				"Error: ",
				exception.Message,
				"\r\n\r\nStack Trace:\r\n",
				exception.GetType(),
				"\r\n\r\n",
				exception.StackTrace
			})
		}).zjt();
	}
}
