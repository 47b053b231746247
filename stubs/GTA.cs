// Stand-in for the game and its .NET script hook (namespaces GTA, GTA.Native): only the members
// the mod calls. The game is not here; what it would show is printed to standard output.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GTA {
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class KeyEventArgs : System.EventArgs {
        public readonly Keys Key;
        public KeyEventArgs(Keys key) { Key = key; }
    }

    public class Script {
        public event KeyEventHandler KeyDown, KeyUp;
        public Player Player = new Player();
        protected static bool Exists(object thing) { return thing != null; }
        // The host's part: a key pressed and released.
        public void PressKey(Keys key) {
            // Raises KeyDown and then KeyUp at once with one shared args object, whereas the
            // script hook raises them as the real key goes down and later up, so a handler here
            // never sees a key held.
            var e = new KeyEventArgs(key);
            if (KeyDown != null) KeyDown(this, e);
            if (KeyUp != null) KeyUp(this, e);
        }
    }

    public class Player {
        public Ped Character = new Ped { Name = "player" };
    }

    public static class Game {
        public static class Console {
            public static void Print(string text) { System.Console.WriteLine(text); }
        }
        public static void DisplayText(string text) { System.Console.WriteLine("[screen] " + text); }
    }

    public struct Vector3 {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        public float DistanceTo(Vector3 v) {
            return (float)System.Math.Sqrt((X - v.X) * (X - v.X) + (Y - v.Y) * (Y - v.Y) + (Z - v.Z) * (Z - v.Z));
        }
        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }

    public enum Weapon { None }

    public class AnimationSet {
        public readonly string Name;
        public AnimationSet(string name) { Name = name; }
    }

    public class Vehicle {
        public Vector3 Position;
        public override string ToString() { return "vehicle at " + Position; }
    }

    public class Ped {
        public string Name = "ped";
        public Vector3 Position;
        public bool isInWater, InVehicle, BlockWeaponSwitching, PreventRagdoll, AlwaysDiesOnLowHealth;
        public int Health = 100;
        public readonly PedWeapons Weapons = new PedWeapons();
        public readonly PedAnimation Animation = new PedAnimation();
        public bool isInVehicle() { return InVehicle; }
        public void ApplyForce(Vector3 force) { System.Console.WriteLine("force " + force + " on " + this); }
        public override string ToString() { return Name + " at " + Position; }
    }

    public class PedWeapons {
        public void Select(Weapon weapon) { System.Console.WriteLine("weapon selected: " + weapon); }
    }

    public class PedAnimation {
        public void Play(AnimationSet set, string name, float speed) {
            System.Console.WriteLine("animation played: " + set.Name + " " + name);
        }
    }

    // The peds and vehicles that the host has placed; the player's character is not one of them.
    public static class World {
        public static readonly List<Ped> Peds = new List<Ped>();
        public static readonly List<Vehicle> Vehicles = new List<Vehicle>();
        public static Ped GetClosestPed(Vector3 position, float radius) {
            return Peds.Where(p => p.Position.DistanceTo(position) <= radius).OrderBy(p => p.Position.DistanceTo(position)).FirstOrDefault();
        }
        public static Vehicle GetClosestVehicle(Vector3 position, float radius) {
            return Vehicles.Where(v => v.Position.DistanceTo(position) <= radius).OrderBy(v => v.Position.DistanceTo(position)).FirstOrDefault();
        }
    }
}

namespace GTA.Native {
    public static class Function {
        public static void Call(string name, params object[] args) {
            System.Console.WriteLine(name + "(" + string.Join(", ", args) + ")");
        }
    }
}
