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

	// The forms report a failed save or load under these names: the message and the error
	// text behind it, shown as by ShowTextDialog.
	public static void ubu(string message, string source) => ShowTextDialog(message, source);
	public static void Show(string message, string source) => ShowTextDialog(message, source);
	public static void Report(string message, string source) => ShowTextDialog(message, source);
}
