// Part of the Microsoft.Win32.TaskScheduler stand-in (see TaskService.cs).
namespace Microsoft.Win32.TaskScheduler
{
	/// <summary>
	/// What a task does.
	/// </summary>
	public abstract class Action
	{
	}

	/// <summary>
	/// Starts a program with arguments in a working folder.
	/// </summary>
	public sealed class ExecAction : Action
	{
		public ExecAction(string path, string arguments = null, string workingDirectory = null)
		{
			Path = path;
			Arguments = arguments;
			WorkingDirectory = workingDirectory;
		}

		public string Path { get; set; }

		public string Arguments { get; set; }

		public string WorkingDirectory { get; set; }
	}
}
