// Starts the host on the menu and runs the typed lines until the input ends or the game quits.
var host = new Host();
host.Run("load menu");
string line;
while ((line = System.Console.ReadLine()) != null && host.Run(line)) { }
UnityEngine.PlayerPrefs.Save();
