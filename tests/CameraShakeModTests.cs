// The jobs through CameraShakeMod as the host joins it; one class for the stand-ins' static state.
using System;
using System.IO;
using System.Windows.Forms;
using GTA;
using Xunit;

public class CameraShakeModTests
{
    /// <summary>
    /// Removes any old settings file and clears the static camera shake, since both outlive a test;
    /// the mod is built last, so it starts from only this test's settings.
    /// </summary>
    private static CameraShakeMod Start(string settings)
    {
        Directory.CreateDirectory("scripts");
        File.Delete("scripts/CameraShake.ini");
        if (settings != null) File.WriteAllText("scripts/CameraShake.ini", settings);
        GameplayCamera.StopShaking();
        return new CameraShakeMod();
    }

    /// <summary>
    /// Each space-separated key name becomes one host Press, and the shake is compared only after
    /// the last key, so earlier presses may shake and stop in between.
    /// </summary>
    private static void Press(CameraShakeMod mod, string keys, (CameraShake, float)? shake)
    {
        Array.ForEach(keys.Split(' '), key => mod.Press((Keys)Enum.Parse(typeof(Keys), key)));
        Assert.Equal(shake, GameplayCamera.CurrentShake);
    }

    [Theory]
    [InlineData("[OPTIONS]\nMenuToggleKey=F5", "F5")]
    [InlineData(null, "L")]
    public void MenuKeyComesFromSettingsElseL(string settings, string key)
    {
        CameraShakeMod mod = Start(settings);
        // Presses the key that is not configured (F5 when the default L should apply, L when the
        // file names F5), so the camera must stay still.
        Press(mod, (key == "L" ? "F5" : "L") + " Enter Down Enter", null);
        // Pressing the configured key twice before the same steps also ends with no shake.
        Press(mod, key + " " + key + " Enter Down Enter", null);
        Press(mod, key + " Enter Down Enter", (CameraShake.Drunk, 0.1f));
    }

    [Fact]
    public void ActivatingAnyValueShakesAtStrengthTimesMultiplier()
    {
        CameraShakeMod mod = Start(null);
        // The default menu key opens the menu here because the settings file was deleted.
        Press(mod, "L Enter Up Right Right Right Right Enter", (CameraShake.Drunk, 0.5f));
        Press(mod, "Up Right Right Right Enter", (CameraShake.Drunk, 2f));
        Press(mod, "Up Left Left Enter Right", (CameraShake.SkyDiving, 2f));
    }

    [Fact]
    public void NothingHappensWhileUntickedAndNoneStops()
    {
        CameraShakeMod mod = Start(null);
        Press(mod, "L Enter Down Enter Up Enter Down Right Enter", null);
        Press(mod, "Up Enter Down Enter Left Left Enter", null);
    }
}
