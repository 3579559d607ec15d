// Stand-in for the Unity player: starts Cubot on the main menu and answers one typed command a line until the input ends.
Host.Start();
for (string line; (line = System.Console.ReadLine()) != null;) Host.Do(line);
