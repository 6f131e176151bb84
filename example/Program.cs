// Starts a scene, `dotnet run --project example -- SCENE` with SCENE weather, showcase, menu or heli,
// then runs one input a line from standard input and prints what the scene shows after each.
using System;

var scene = Scene.Open(args.Length > 0 ? args[0] : "");
if (scene == null)
{
	Console.WriteLine("unknown scene: '" + string.Join(" ", args) + "' (weather, showcase, menu or heli)");
	return 2;
}
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
	Console.WriteLine(scene.Run(line));
return 0;
