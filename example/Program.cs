// Does the script host's part: each input line naming a key is one Press; prints the shake.
using System;
using System.Windows.Forms;
using GTA;

public static class Program
{
    public static void Main()
    {
        CameraShakeMod mod = new CameraShakeMod();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!Enum.TryParse(line.Trim(), true, out Keys key)) continue;
            mod.Press(key);
            Console.WriteLine(GameplayCamera.CurrentShake?.ToString() ?? "No shake");
        }
    }
}
