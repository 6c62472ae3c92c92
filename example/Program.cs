using System;
using UnityEngine;

// Loads scene 0 and plays the commands read from standard input, one a line (see Commands).
Scenes.Register();
Driver.Load(0);
string line;
while (!Driver.QuitRequested && (line = Console.ReadLine()) != null)
    Commands.Run(line);
