using System;

/// <summary>
/// Shows message dialogs.
/// </summary>
sealed partial class ErrorReporter
{
	/// <summary>
	/// Initializes a new instance of the ErrorReporter class.
	/// </summary>
	public ErrorReporter()
	{
	}

	/// <summary>
	/// Exception dialog
	/// </summary>
	/// <param name="message">All exception informations</param>
	/// <param name="source">Error Source Information</param>
	public static void ShowTextDialog(string message, string source)
	{
		TextDialog dialog = new TextDialog(message, source);
		dialog.ShowDialog();
	}

	/// <summary>
	/// Exception dialog
	/// </summary>
	/// <param name="message">All exception informations</param>
	/// <param name="source">Error Source Information</param>
	public static void ShowCaptionedDialog(string message, string source)
	{
		CaptionDialog dialog = new CaptionDialog();
		dialog.inq = source;

		dialog.Text = message;
		dialog.ShowDialog();
	}

	// Other names of ShowTextDialog that the forms call.
	public static void ubu(string message, string source) { ShowTextDialog(message, source); }
	public static void Report(string message, string source) { ShowTextDialog(message, source); }
	public static void Show(string message, string source) { ShowTextDialog(message, source); }
}
