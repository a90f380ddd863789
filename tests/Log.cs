using System;
using System.IO;
using Xunit;

// Debug writes to the console and the engine stand-in's clock is static, so test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Log{
	/// <summary>
	/// What the action writes to the console, as the Debug stand-in does.
	/// </summary>
	public static string Capture(Action action){
		var writer = new StringWriter();
		var console = Console.Out;
		Console.SetOut(writer);
		try{
			action();
		}finally{
			Console.SetOut(console);
		}
		return writer.ToString();
	}
}
