/*
 * Runs the mod script against the GTA classes in this program and checks what it prints. The
 * constructor empties the shared world lists, sends the console to a StringWriter and only then
 * creates the script, so the script's load messages are captured. Press empties that buffer,
 * presses each key and returns only what those keys printed. Peds and vehicles are placed on the X
 * axis, so their distance from the player at the origin is just their X. Tests then check the
 * printed forces, effects and animations, and each ped's Health.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GTA;
using Xunit;

// One class, so the tests run one after another: the stand-in's world and console are shared.
public class ModTests {
    readonly StringWriter output = new StringWriter();
    readonly ElectroandShockrmod_script_switching script;

    public ModTests() {
        // World.Peds and World.Vehicles are static, so without this, things placed by an earlier
        // test would still be near the player.
        World.Peds.Clear();
        World.Vehicles.Clear();
        // This must come before the script is created, or the load messages that
        // LoadPrintsTheKeyInstructions reads would go to the old writer.
        Console.SetOut(output);
        script = new ElectroandShockrmod_script_switching();
    }

    Ped PlacePed(float distance) {
        var ped = new Ped { Position = new Vector3(distance, 0f, 0f) };
        World.Peds.Add(ped);
        return ped;
    }

    string Press(params Keys[] keys) {
        // Clearing first means the constructor's output is dropped on the first Press, and each
        // call returns only the text from its own keys.
        output.GetStringBuilder().Clear();
        foreach (Keys key in keys) script.PressKey(key);
        return output.ToString();
    }

    [Fact]
    public void LoadPrintsTheKeyInstructions() {
        // "\r" is removed so the check holds whether WriteLine ends lines with "\n" or "\r\n".
        Assert.Equal("Get ready to shock your opponent\nPress Alt Key to activate the mod\n"
            + "Press 2 to play Teleport animation\nPress 1 to use simple shock attaks\n",
            output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void AltTurnsTheModOnAndOff() {
        // Keys.Menu is the Alt key; the first press turns the mod on, and the second press turns
        // it off.
        string on = Press(Keys.Menu);
        Assert.Contains("Mod Enabled", on);
        Assert.Contains("weapon selected: None", on);
        Assert.True(script.Player.Character.BlockWeaponSwitching);
        Assert.Contains("Mod Disabled", Press(Keys.Menu));
        Assert.False(script.Player.Character.BlockWeaponSwitching);
    }

    [Fact]
    public void KeysOneAndTwoOnlyShowAMessageWhileTheModIsOff() {
        PlacePed(5f);
        foreach (Keys key in new[] { Keys.D1, Keys.D2 }) {
            string shown = Press(key);
            Assert.Contains("Mod is Disabled. To Enable it, Press Alt key", shown);
            Assert.DoesNotContain("animation", shown);
        }
        // 100 is the Health every Ped starts with, so this shows that neither key hit the ped.
        Assert.Equal(100, World.Peds[0].Health);
    }

    [Fact]
    public void KeyOneDoesNothingInWaterOrInAVehicle() {
        PlacePed(5f);
        Press(Keys.Menu);
        script.Player.Character.isInWater = true;
        // Trim drops only the newline, so Equal also proves that nothing else was printed: no
        // force, effect or animation.
        Assert.Equal("[screen] The mod will not work when Player is in water", Press(Keys.D1).Trim());
        script.Player.Character.isInWater = false;
        script.Player.Character.InVehicle = true;
        Assert.Equal("[screen] Mod will not work when Player is in vehicle", Press(Keys.D1).Trim());
        Assert.Equal(100, World.Peds[0].Health);
    }

    [Fact]
    public void KeyOneShocksAPedNearAVehicle() {
        // The ped at 5 and the vehicle at 12 are both near the player, and the ped is expected to
        // drop from 100 to 10 Health.
        Ped ped = PlacePed(5f);
        World.Vehicles.Add(new Vehicle { Position = new Vector3(12f, 0f, 0f) });
        string shown = Press(Keys.Menu, Keys.D1);
        Assert.Contains("force (0, 0, 15) on ped at (5, 0, 0)", shown);
        Assert.Contains("TRIGGER_PTFX_ON_VEH(col_electrical_arcexp_glow, vehicle at (12, 0, 0), 0, 0, 0, 0, 0, 0, 1)", shown);
        Assert.Contains("animation played: electro Forward_Electro", shown);
        Assert.Equal(10, ped.Health);
    }

    [Fact]
    public void KeyOneGivesALonePedTheMilderHit() {
        // With no vehicle placed and the ped at distance 15, the lift is 20 and Health falls only
        // to 80.
        Ped ped = PlacePed(15f);
        string shown = Press(Keys.Menu, Keys.D1);
        Assert.Contains("force (0, 0, 20) on ped at (15, 0, 0)", shown);
        Assert.Contains("animation played: electro Forward_Electro", shown);
        Assert.Equal(80, ped.Health);
    }

    [Fact]
    public void KeyOneWithNothingNearOnlySmokesAndAnimates() {
        // With both world lists empty there is no ped or vehicle to find, so only smoke at the
        // player's own position is expected.
        string shown = Press(Keys.Menu, Keys.D1);
        Assert.Contains("break_electrical_fire_sm, player at (0, 0, 0)", shown);
        Assert.Contains("animation played: electro Forward_Electro", shown);
        Assert.DoesNotContain("force", shown);
    }

    [Fact]
    public void KeyTwoPlaysTheTeleportAnimation() {
        Assert.Contains("animation played: electro AirTelePort_Electro", Press(Keys.Menu, Keys.D2));
    }
}
