// The start: loads the main menu, then runs one typed command a line until the input ends.
using System;

Console.WriteLine(Game.Start("ScreenMainMenu"));
string line;
while ((line = Console.ReadLine()) != null)
{
	if (line.Trim() != "")
	{
		Console.WriteLine(Game.Do(line));
	}
}
