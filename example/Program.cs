// The start: loads SCENE (GameScene when none is named), then takes one command a line until input ends or the game quits.
using System;

Game game = new Game(args.Length > 0 ? args[0] : "GameScene", Console.Out);
string line;
while ((line = Console.ReadLine()) != null && game.Run(line))
{
}
