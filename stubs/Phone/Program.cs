// The start: plays the phone. Shows the screen as numbered lines and reads the user's commands from standard input.
using System;
using System.Linq;

namespace Phone
{
	static class Program
	{
		static int Main (string [] args)
		{
			var platform = "Android";
			var option = Array.IndexOf (args, "--platform");
			if (option >= 0 && option + 1 < args.Length)
				platform = args [option + 1];
			try
			{
				var phone = Phone.Start (platform);
				Console.Write (phone.Render ());
				Console.WriteLine ("> ");
				string command;
				while (!phone.Closed && (command = Console.ReadLine ()) != null)
				{
					try
					{
						phone.Do (command);
					}
					catch (CommandException e)
					{
						Console.WriteLine ("? " + e.Message);
					}
					if (phone.Closed)
						break;
					Console.Write (phone.Render ());
					Console.WriteLine ("> ");
				}
				Console.WriteLine ("(app closed)");
				return 0;
			}
			catch (Exception e)
			{
				Console.WriteLine ("app crashed: " + e);
				return 1;
			}
		}
	}
}
