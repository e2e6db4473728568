using System;
using StandIn;

// The start: loads the intro, then plays one typed command a line till input ends or the player quits.
Scenes.Register();
Host.LoadScene(Scenes.Intro);
for (string line; !Host.QuitRequested && (line = Console.ReadLine()) != null;)
{
    Commands.Run(line);
}
if (Host.QuitRequested)
{
    Console.WriteLine("the player quit");
}
