namespace DataDynamics.Reports.Imports.ActiveReports
{
	/// <summary>
	/// How serious an import message is.
	/// </summary>
	internal enum MessageSeverity
	{
		Warning
	}

	/// <summary>
	/// Receives the messages the import posts about what it could not carry over.
	/// </summary>
	internal interface IMessageLogger
	{
		void LogImportMessage(MessageSeverity severity, string message);
	}
}
