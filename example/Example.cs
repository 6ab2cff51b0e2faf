/*
 * Builds locations and beds from standard-input lines of the form "kind name x y z", then sets the
 * character and the shared-spawn flag from the arguments, runs the plug-in's Awake, opens the
 * death screen and prints each button's label.
 */
#:project ../src/LocationBasedBeds.csproj
#:property PublishAot=false
// Does the game's part: builds the world, loads the plug-in, opens the death screen.
using UnityEngine;

while (Console.ReadLine() is { } line)
{
    var f = line.Split(' ');
    var pos = new Vector3(float.Parse(f[2]), float.Parse(f[3]), float.Parse(f[4]));
    // Any first field other than "location" adds a bed whose builder ID is the second field.
    if (f[0] == "location")
    {
        WorldScene.code.locationsList.Add(new Location { locationName = f[1], mapLocator = new Transform { position = pos } });
    }
    else
    {
        WorldScene.code.Beds.Add(new Bed { BuilderID = f[1], transform = { position = pos } });
    }
}
Mainframe.code.SaveManager.CurrentCharacterGuid = args[0];
// True only when a second argument is exactly "shared".
Mainframe.code.WorldManager.IsSpawnPointShared = args.Length > 1 && args[1] == "shared";
new LocationBasedBeds.Plugin().Awake();
var death = new UIDeath();
death.Open();
foreach (var btn in death.InteractBtns)
{
    Console.WriteLine(btn.GetComponentInChildren<UnityEngine.UI.Text>().text);
}
