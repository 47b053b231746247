// Does the game's part: places the scene given on the command line, creates the mod's script and
// presses the keys read from standard input (one a line, e.g. Menu for Alt, D1, D2).
// Scene: "ped D" and "vehicle D" place one at distance D from the player; "water" and
// "invehicle" put the player in water or in a vehicle.
using System;
using System.Windows.Forms;
using GTA;

static class Program {
    static void Main(string[] args) {
        var script = new ElectroandShockrmod_script_switching();
        for (int i = 0; i < args.Length; i++) {
            if (args[i] == "ped") World.Peds.Add(new Ped { Position = new Vector3(float.Parse(args[++i]), 0f, 0f) });
            else if (args[i] == "vehicle") World.Vehicles.Add(new Vehicle { Position = new Vector3(float.Parse(args[++i]), 0f, 0f) });
            else if (args[i] == "water") script.Player.Character.isInWater = true;
            else if (args[i] == "invehicle") script.Player.Character.InVehicle = true;
        }
        string line;
        while ((line = Console.ReadLine()) != null) {
            Console.WriteLine("> " + line);
            script.PressKey((Keys)Enum.Parse(typeof(Keys), line.Trim()));
            foreach (Ped ped in World.Peds) Console.WriteLine(ped + " health " + ped.Health);
        }
    }
}
