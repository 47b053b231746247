using System;
using GTA;
using GTA.Native;
using System.Windows.Forms;

public partial class ElectroandShockrmod_script_switching : Script {
    private bool toogle = false; // the mod is off when the script loads
    public ElectroandShockrmod_script_switching() {
        this.KeyDown += new GTA.KeyEventHandler(keyDown);
        this.KeyUp += new GTA.KeyEventHandler(keyUp);
        GTA.Game.Console.Print("Get ready to shock your opponent");
        GTA.Game.Console.Print("Press Alt Key to activate the mod");
        GTA.Game.Console.Print("Press 2 to play Teleport animation");
        GTA.Game.Console.Print("Press 1 to use simple shock attaks");
    }
    public void keyDown(object sender, GTA.KeyEventArgs e) {
        if (e.Key == Keys.Menu) { // the Alt key; Keys.Alt is only its modifier flag
            if (toogle) {
                toogle = false;
                GTA.Game.DisplayText("Mod Disabled");
                // Disabling gives weapon switching back; the weapon removed on enable is not
                // reselected.
                Player.Character.BlockWeaponSwitching = false;
            }
            else if (!toogle) {
                toogle = true;
                GTA.Game.DisplayText("Mod Enabled");
                Player.Character.BlockWeaponSwitching = true;
                // Weapons are put away and switching is blocked while the mod is on, so the
                // electro animations play empty-handed.
                Player.Character.Weapons.Select(GTA.Weapon.None);
            }
        }
        // Keys 1 and 2 only show a message while the mod is off.
        if (e.Key == Keys.D1) {
            if (toogle) {
                // Water and vehicle checks come first, so no effect or animation plays in those
                // states.
                if (Player.Character.isInWater) {
                    GTA.Game.DisplayText("The mod will not work when Player is in water");
                }
                else if (Player.Character.isInVehicle()) {
                    GTA.Game.DisplayText("Mod will not work when Player is in vehicle");
                }
                else // Shock Script
                {
                    // A ped within 10 is also the closest within 20, so Target1 and Target2 can be
                    // the same ped and then gets both forces and health changes.
                    Ped Target1 = World.GetClosestPed(Player.Character.Position, 10f); // Get the closest Ped
                    Ped Target2 = World.GetClosestPed(Player.Character.Position, 20f); // Get the closest Ped
                    // eT2 is only checked for existence; eT1 is where the spark effect is placed.
                    Vehicle eT1 = World.GetClosestVehicle(Player.Character.Position, 40f); // Get the closest vehicle
                    Vehicle eT2 = World.GetClosestVehicle(Player.Character.Position, 15f); // Get the closest vehicle
                    // This branch needs both peds and both vehicles. If any one is missing it
                    // falls through to the Target2-only branch, so a lone ped near no vehicle gets
                    // the milder hit.
                    if (Exists(Target1) && Exists(Target2) && Exists(eT1) && Exists(eT2)) { // If there are Ped's and Vehicles Nearby, this part activats
                        string asn = "Forward_Electro"; // Set for the animation name
                        AnimationSet ast = new AnimationSet("electro"); // Set for the animation set
                        Function.Call("TRIGGER_PTFX_ON_PED_BONE", "break_electrical_fire_sm", Player.Character, 0f, 1f, 0f, 0f, 0f, 0f, 1205, 2.0f); // Smoke effect
                        Function.Call("TRIGGER_PTFX_ON_VEH", "col_electrical_arcexp_glow", eT1, 0f, 0f, 0f, 0f, 0f, 0f, 1.0f); // Spark effect
                        // Ragdoll must be allowed or ApplyForce will not throw the ped upward.
                        Target1.PreventRagdoll = false;
                        Target2.PreventRagdoll = false;
                        Target1.ApplyForce(new Vector3(0f, 0f, 15f)); // Makes the Pedestrian Fly
                        Target2.ApplyForce(new Vector3(0f, 0f, 20f)); // Makes the Pedestrian Fly
                        Target1.AlwaysDiesOnLowHealth = true;
                        Target2.AlwaysDiesOnLowHealth = true;
                        // Health is set absolutely, so every target ends at 100 - 90 = 10 whatever
                        // it had before. With AlwaysDiesOnLowHealth this leaves it near death.
                        Target1.Health = 100;
                        Target1.Health -= 90; // Reduces Peds Health
                        Target2.Health = 100;
                        Target2.Health -= 90; // Reduces Peds Health
                        Player.Character.Animation.Play(ast, asn, 5f); // Plays your choosen Animation
                    } else if (Exists(Target2)) {
                        Function.Call("TRIGGER_PTFX_ON_PED_BONE", "break_electrical_fire_sm", Player.Character, 0f, 1f, 0f, 0f, 0f, 0f, 1205, 2.0f); // Smoke effect
                        Target2.PreventRagdoll = false;
                        Target2.ApplyForce(new Vector3(0f, 0f, 20f)); // Makes the Pedestrian Fly
                        // Unlike the first branch, this is relative: a ped at 50 drops to 30.
                        Target2.Health -= 20; // Reduces Peds Health
                        string asn = "Forward_Electro"; // Set for the animation name
                        AnimationSet ast = new AnimationSet("electro"); // Set for the animation set
                        Player.Character.Animation.Play(ast, asn, 5f); // Plays your choosen Animation
                    } else { // If there aren't, this part activates
                        Function.Call("TRIGGER_PTFX_ON_PED_BONE", "break_electrical_fire_sm", Player.Character, 0f, 1f, 0f, 0f, 0f, 0f, 1205, 2.0f); // Smoke effect
                        string asn = "Forward_Electro"; // Set for the animation name
                        AnimationSet ast = new AnimationSet("electro"); // Set for the animation set
                        Player.Character.Animation.Play(ast, asn, 5f); // Plays your choosen Animation
                    }
                }
            }
            else {
                GTA.Game.DisplayText("Mod is Disabled. To Enable it, Press Alt key");
            }
        }
        if (e.Key == Keys.D2) {
            if (toogle) {
                string asn = "AirTelePort_Electro"; // Set for the animation name
                AnimationSet ast = new AnimationSet("electro"); // Set for the animation set
                Player.Character.Animation.Play(ast, asn, 5f); // Plays your choosen Animation
            }
            else {
                GTA.Game.DisplayText("Mod is Disabled. To Enable it, Press Alt key");
            }
        }
    }
    public void keyUp(object sender, GTA.KeyEventArgs e) {
    }
}
