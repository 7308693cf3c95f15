// The start: plays Unity's part for the game. Each line of standard input is one command (README).
using System;
using UnityEngine;

Host.Register();
Application.LoadLevel(0);
Engine.Step();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	Host.Command(line);
}
