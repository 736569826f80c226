// Starts the game: the scene plays the engine's part, each line of standard input is one command.
var scene = new Scene(Console.Out);
string line;
while ((line = Console.ReadLine()) != null)
    scene.Run(line);
// Unity saves on quit.
UnityEngine.PlayerPrefs.Save();
