// The start of the game: builds the scene, then carries out the player's actions from standard
// input, one a line (see README.md).
using System;

var commands = new Commands();
for (string line; (line = Console.ReadLine()) != null;)
{
    string shown = commands.Run(line);
    if (shown != "") Console.WriteLine(shown);
}
