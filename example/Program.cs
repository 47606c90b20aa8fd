// Starts the game scene and reads one command a line; see README.md for the commands.
using System;
using UnityEngine;

Scene scene = new Scene();
Console.WriteLine(scene.Status());
string line;
while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
{
    try
    {
        scene.Command(line);
    }
    catch (Exception error)
    {
        // As the engine's console does, an error is shown and the game goes on.
        Console.WriteLine((error.InnerException ?? error).Message);
    }
    Console.WriteLine(scene.Status());
}
