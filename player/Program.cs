// Plays the game on the engine stand-in: player DATA_FOLDER [COMMAND_FILE]
// Commands, one a line, from the file or standard input: tap X Y, drag X1 Y1 X2 Y2,
// key escape, type TEXT, pause, frames N, until SCENE [MAX_FRAMES], screen.
using System;
using System.IO;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 1) {
			Console.Error.WriteLine("usage: player DATA_FOLDER [COMMAND_FILE]");
			return 2;
		}
		Engine lEngine = new Engine(args[0], Console.Out);
		TextReader lIn = args.Length > 1 ? new StreamReader(args[1]) : Console.In;
		string lLine;
		while (!lEngine.Quit && (lLine = lIn.ReadLine()) != null) {
			if (!lEngine.Run(lLine))
				Console.Error.WriteLine("unknown command: " + lLine);
		}
		return 0;
	}
}
