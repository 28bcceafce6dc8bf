// Starts the game as Unity's player would: `dotnet run --project example [-- --device NAME] [-- --platform NAME]`,
// then one command a line on standard input (see Scene.commands); end of input quits.
using System;
using UnityEngine;

for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--device")
    {
        SystemInfo.deviceModel = args[i + 1];
    }
    else if (args[i] == "--platform")
    {
        Application.platform = Enum.Parse<RuntimePlatform>(args[i + 1], true);
    }
}

Scene scene = new Scene();
Engine.Run(8);   // the home tiles appear one by one
Console.Write(scene.Screen());

string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length == 0)
    {
        continue;
    }
    Console.WriteLine("> " + line.Trim());
    Console.Write(scene.Do(line, Console.Write) ? scene.Screen() : Scene.commands + "\n");
}
scene.Do("quit");
