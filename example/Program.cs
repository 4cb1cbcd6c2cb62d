/*
 * Reads commands from standard input (click x y, type text, wait seconds), passes each to Game,
 * and prints Game.Show() after startup and after every input line.
 */
using System;
using System.Globalization;

Game.Start();
Console.Write(Game.Show());
string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Trim().Split(' ', 2);
	if (words[0] == "click") {
		string[] xy = words[1].Split(' ');
		Game.Click(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
	} else if (words[0] == "type") {
		Game.Type(words.Length > 1 ? words[1] : "");
	} else if (words[0] == "wait") {
		Game.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
	}
	Console.Write(Game.Show());
}
