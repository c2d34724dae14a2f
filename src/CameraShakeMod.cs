/*
 * A game script that offers a menu for choosing a gameplay camera shake type and strength, opened
 * with a key read from an INI file. The constructor subscribes the tick, key and item handlers,
 * then builds the menu. Each tick processes the menu pool so the menu draws and takes input.
 * Activating the type, strength or multiplier item reapplies the shake, but only while the enabled
 * checkbox is checked.
 */
using System;
using System.Windows.Forms;
using GTA;
using LemonUI;
using LemonUI.Menus;

public class CameraShakeMod : Script
{
    private readonly ObjectPool pool = new ObjectPool();
    private readonly NativeMenu menu = new NativeMenu("Camera Shake", "ShakeCam");
    private readonly NativeCheckboxItem checkbox = new NativeCheckboxItem("Enabled", "Enable ShakeCam", false);
    private readonly NativeCheckboxItem enableFirstPerson = new NativeCheckboxItem("Allow During First Person", false);
    private readonly NativeListItem<string> list = new NativeListItem<string>("Shake Type", "Select cam shake type", "Drunk", "Family Drug Trip", "Handheld", "Road Vibration", "Sky Diving", "None");
    private readonly NativeSliderItem sliderItem = new NativeSliderItem("Strength", "Adjust the strength of shake", 10, 1);
    private readonly NativeListItem<float> multiplier = new NativeListItem<float>("Strength Multiplier", "Adjust intensity of shake", new float[] { 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f });

    private readonly Ped player = Game.Player.Character;
    private CameraShake shakeType = CameraShake.Hand;

    private ScriptSettings config;
    private Keys menuToggleKey;

    public CameraShakeMod()
    {
        Tick += OnTick;
        KeyDown += OnKeyDown;
        list.Activated += OnListActivated;
        sliderItem.Activated += OnSliderActivated;
        multiplier.Activated += OnMultiplierActivated;
        // Activating the checkbox stops any shake when it reads unchecked; checking it does not
        // start one until another item is activated.
        checkbox.Activated += (sender, e) => { if (!checkbox.Checked) GameplayCamera.StopShaking(); };

        InitializeMenu();
    }

    private void InitializeMenu()
    {
        // When the setting is missing, the key falls back to L.
        config = ScriptSettings.Load("scripts\\CameraShake.ini");
        menuToggleKey = config.GetValue("OPTIONS", "MenuToggleKey", Keys.L);

        pool.Add(menu);
        menu.Add(checkbox);
        menu.Add(list);
        menu.Add(sliderItem);
        menu.Add(multiplier);
    }

    private void OnTick(object sender, EventArgs e)
    {
        // Without this call the menu would never draw or respond to input.
        pool.Process();
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == menuToggleKey)
        {
            menu.Visible = !menu.Visible;
        }
    }

    private void OnListActivated(object sender, EventArgs e)
    {
        ApplyShakeEffect();
    }

    private void OnMultiplierActivated(object sender, EventArgs e)
    {
        ApplyShakeEffect();
    }

    private void OnSliderActivated(object sender, EventArgs e)
    {
        ApplyShakeEffect();
    }

    private void ApplyShakeEffect()
    {
        // While disabled, changes are ignored and the current camera state is left as it is.
        if (!checkbox.Checked) return;
        // The amplitude is the slider value times the multiplier; for example, strength 5 with
        // multiplier 0.5 shakes at 2.5.
        switch (list.SelectedItem)
        {
            case "Drunk":
                shakeType = CameraShake.Drunk;
                GameplayCamera.Shake(shakeType, sliderItem.Value * multiplier.SelectedItem);
                break;
            case "Family Drug Trip":
                shakeType = CameraShake.FamilyDrugTrip;
                GameplayCamera.Shake(shakeType, sliderItem.Value * multiplier.SelectedItem);
                break;
            case "Handheld":
                shakeType = CameraShake.Hand;
                GameplayCamera.Shake(shakeType, sliderItem.Value * multiplier.SelectedItem);
                break;
            case "Road Vibration":
                shakeType = CameraShake.RoadVibration;
                GameplayCamera.Shake(shakeType, sliderItem.Value * multiplier.SelectedItem);
                break;
            case "Sky Diving":
                shakeType = CameraShake.SkyDiving;
                GameplayCamera.Shake(shakeType, sliderItem.Value * multiplier.SelectedItem);
                break;
            // Both "None" and any unmatched entry stop the shake without changing the stored shake
            // type.
            case "None":
                GameplayCamera.StopShaking();
                break;
            default:
                GameplayCamera.StopShaking();
                break;
        }
    }
}
