// Stand-in for the game's script host (namespace GTA): what the mod calls, and Press for a host.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace GTA;

public abstract class Script
{
    public event EventHandler Tick;
    public event KeyEventHandler KeyDown;

    public void Press(Keys key)
    {
        Game.HeldKey = key;
        KeyDown?.Invoke(this, new KeyEventArgs(key));
        Tick?.Invoke(this, EventArgs.Empty);
        Game.HeldKey = Keys.None;
    }
}

public static class Game
{
    internal static Keys HeldKey;

    public static Player Player { get; } = new Player();

    /// <summary>
    /// Only the key handed to Press counts as held, and only while its handlers run; the real host
    /// reads the keyboard.
    /// </summary>
    public static bool IsKeyPressed(Keys key)
    {
        return key == HeldKey;
    }
}

public class Player
{
    public Ped Character { get; } = new Ped();
}

public class Ped
{
}

public enum CameraShake
{
    Drunk,
    FamilyDrugTrip,
    Hand,
    RoadVibration,
    SkyDiving
}

public static class GameplayCamera
{
    public static (CameraShake Type, float Amplitude)? CurrentShake { get; private set; }

    public static void Shake(CameraShake shakeType, float amplitude)
    {
        // Only records the shake so it can be read back; no camera moves.
        CurrentShake = (shakeType, amplitude);
    }

    public static void StopShaking()
    {
        CurrentShake = null;
    }
}

public class ScriptSettings
{
    private string[] lines;

    public static ScriptSettings Load(string path)
    {
        path = path.Replace('\\', Path.DirectorySeparatorChar);
        return new ScriptSettings { lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0] };
    }

    public T GetValue<T>(string section, string name, T defaultValue)
    {
        string current = "";
        foreach (string line in lines)
        {
            string[] pair = line.Trim().Split(new[] { '=' }, 2);
            if (pair[0].StartsWith("[")) current = pair[0].Trim('[', ']');
            else if (current == section && pair[0].Trim() == name && pair.Length == 2) return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(pair[1].Trim());
        }
        return defaultValue;
    }
}
