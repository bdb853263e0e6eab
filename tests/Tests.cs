/*
 * xUnit tests that build a scene, press the game's controls and check the objects that Sahneler
 * keeps in static fields. Ac clears saved values, loads a scene and can add saved values or
 * changes before the first frame runs Start. Cikti collects console output, so calls that only
 * log, such as OpenURL or the interstitial, can be checked. All of this state is static: the
 * engine's lists, PlayerPrefs and the console writer. For that reason the assembly attribute turns
 * off parallel tests.
 */
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;
using static Sahneler;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    // A clean slate, the scene loaded, saved values set, then the frame that runs Start.
    static void Ac(int sahne, Action kayit = null)
    {
        PlayerPrefs.DeleteAll();
        Engine.scenes = Hepsi;
        // kayit runs after the scene is built so it can change scene objects too, as
        // WheelScaledBySavedSize does. It also runs before the frame, so Start reads the values it
        // sets.
        Application.LoadLevel(sahne);
        kayit?.Invoke();
        Engine.Frame();
    }

    static int Kayit(string anahtar) => PlayerPrefs.GetInt(anahtar);

    static string Cikti(Action eylem)
    {
        var eski = Console.Out;
        var yazi = new StringWriter();
        Console.SetOut(yazi);
        // The finally restores the console even when the action throws, so later tests still print
        // normally.
        try { eylem(); } finally { Console.SetOut(eski); }
        return yazi.ToString();
    }

    [Fact]
    public void LevelSelectPanel()
    {
        Ac(0);
        menu.PanelAc();
        Assert.True(menu.LevelSelectPanel.activeSelf);
        menu.Geri();
        Assert.False(menu.LevelSelectPanel.activeSelf);
    }

    [Fact]
    public void SettingsAcShowsSavedValues()
    {
        Ac(0);
        // These are saved after Start has run, so this checks that SettingsAc reads saved values
        // when it opens. With no direksiyonsize saved, the slider is expected to show 1.
        PlayerPrefs.SetInt("golgeleracikmi", 1);
        PlayerPrefs.SetInt("kaliteayarı", 3);
        menu.SettingsAc();
        Assert.True(menu.SettingsPanel.activeSelf);
        Assert.Equal(1f, settings.DireksiyonSlider.value);
        Assert.True(settings.Golgetoggle.isOn);
        Assert.Equal(3, settings.kaliteDropdown.value);
        // A second SettingsAc is expected to close the panel again.
        menu.SettingsAc();
        Assert.False(menu.SettingsPanel.activeSelf);
    }

    [Fact]
    public void GolgeChangedShowsQualityRow()
    {
        Ac(0);
        settings.Golgetoggle.isOn = true;
        settings.GolgeChanged();
        Assert.True(settings.kaliteayarı.activeSelf);
        settings.Golgetoggle.isOn = false;
        settings.GolgeChanged();
        Assert.False(settings.kaliteayarı.activeSelf);
    }

    [Fact]
    public void ApplySettingsSavesAndCloses()
    {
        Ac(0);
        menu.SettingsAc();
        settings.DireksiyonSlider.value = 0.5f;
        settings.Golgetoggle.isOn = true;
        settings.kaliteDropdown.value = 2;
        settings.ApplySettings();
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("direksiyonsize"));
        Assert.Equal((1, 2), (Kayit("golgeleracikmi"), Kayit("kaliteayarı")));
        Assert.False(menu.SettingsPanel.activeSelf);

        // Shadows off keeps the last saved quality.
        menu.SettingsAc();
        settings.Golgetoggle.isOn = false;
        settings.kaliteDropdown.value = 0;
        settings.ApplySettings();
        // With shadows off, the quality stays at the 2 saved earlier, not the dropdown's 0.
        Assert.Equal((0, 2), (Kayit("golgeleracikmi"), Kayit("kaliteayarı")));
    }

    [Fact]
    public void RateOpensStorePage()
    {
        Ac(0);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Cikti(menu.Rate));
    }

    [Fact]
    public void LevelButtonsUpToEnSonLevel()
    {
        Ac(0);
        // With empty saved values, only the first button is open and ensonlevel is written as 1.
        Assert.Equal([true, false, false], levelSistemi.LevelButonları.Select(b => b.interactable));
        Assert.Equal(1, Kayit("ensonlevel"));
        // An ensonlevel of 4 is above the three buttons, so all three are open.
        Ac(0, () => PlayerPrefs.SetInt("ensonlevel", 4));
        Assert.Equal([true, true, true], levelSistemi.LevelButonları.Select(b => b.interactable));
    }

    [Fact]
    public void LoadingFillsBarThenLoads()
    {
        Ac(0);
        var panel = butonlar.GetComponent<Loading>().panel;
        // Progress rises by 0.25 per frame and reaches 1 on the fourth frame, which loads scene 2;
        // the bar is read after each frame.
        Assert.Equal([0f, 0.25f, 0.5f, 0.75f], Yukle(2));
        Assert.True(panel.activeSelf);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, carpma.kacinciLevel);
    }

    [Fact]
    public void EnteringLevelRaisesEnSonLevel()
    {
        Ac(2);
        Assert.Equal(2, Kayit("ensonlevel"));
        // A saved ensonlevel higher than the level entered is not lowered.
        Ac(2, () => PlayerPrefs.SetInt("ensonlevel", 3));
        Assert.Equal(3, Kayit("ensonlevel"));
    }

    [Fact]
    public void AyarCekSetsShadows()
    {
        Ac(1);
        Assert.Equal(LightShadows.None, isik.shadows);
        for (int kalite = 0; kalite <= 4; kalite++)
        {
            Ac(1, () => { PlayerPrefs.SetInt("golgeleracikmi", 1); PlayerPrefs.SetInt("kaliteayarı", kalite); });
            Assert.Equal(LightShadows.Hard, isik.shadows);
            // Quality 0 to 3 map to Low through VeryHigh by enum value, since Low is 0; quality 4
            // is expected to give FromQualitySettings.
            Assert.Equal(kalite < 4 ? (LightShadowResolution)kalite : LightShadowResolution.FromQualitySettings, isik.shadowResolution);
        }
    }

    [Fact]
    public void WheelScaledBySavedSize()
    {
        Ac(1, () => { PlayerPrefs.SetFloat("direksiyonsize", 0.7f); direksiyon.transform.localScale = new(1, 1, 2); });
        // Only x and y are scaled to the saved size, and z keeps the 2 set before Start.
        Assert.Equal(new Vector3(0.7f, 0.7f, 2), direksiyon.transform.localScale);
    }

    [Fact]
    public void CrashShowsLosePanelAfterHalfSecond()
    {
        Ac(1);
        Carp();
        Assert.True(carpma.FailedCube.activeSelf);
        Assert.Equal(new Vector3(2, 0.5f, 40), carpma.FailedCube.transform.position);
        // Each frame adds 0.1 s, kept as a decimal so the sums are exact. The panel is expected
        // hidden at 0.4 s and shown at 0.5 s.
        for (int i = 0; i < 4; i++) Engine.Frame();
        Assert.False(carpma.KaybettinPanel.activeSelf);
        Engine.Frame();
        Assert.True(carpma.KaybettinPanel.activeSelf);

        // Only the first crash or finish counts.
        Carp();
        Bitir();
        Assert.Equal(1, Kayit("reklam"));
        Assert.False(carpma.KazandınPanel.activeSelf);
    }

    [Fact]
    public void FinishUnlocksOnlyFromNewestLevel()
    {
        Ac(1);
        Bitir();
        Assert.True(carpma.KazandınPanel.activeSelf);
        // Finishing level 1 while ensonlevel is 1 raises it to 2 and counts one run in reklam.
        Assert.Equal((2, 1), (Kayit("ensonlevel"), Kayit("reklam")));
        Ac(1, () => PlayerPrefs.SetInt("ensonlevel", 3));
        Bitir();
        Assert.Equal((3, 0), (Kayit("ensonlevel"), Kayit("reklam")));
    }

    [Fact]
    public void SecondCountedRunShowsInterstitial()
    {
        Ac(1);
        Assert.DoesNotContain("Interstitial", Cikti(Carp));
        // Replay reloads the level but keeps PlayerPrefs, so the crash's count carries over. The
        // frame then runs the new scene's Start.
        pause.Replay();
        Engine.Frame();
        Assert.Contains("Interstitial", Cikti(Bitir));
        // Once the interstitial has been shown, the count is expected back at 0.
        Assert.Equal(0, Kayit("reklam"));
    }

    [Fact]
    public void PaintTogglesPanelAndAnimators()
    {
        Ac(0);
        var araba = butonlar.mersedes.GetComponent<Animator>();
        var kamera = butonlar.animKod.GetComponent<Animator>();
        butonlar.Paint();
        Assert.True(araba.enabled);
        Assert.True(butonlar.Renkpanel.activeSelf);
        Assert.False(butonlar.MenuBtn.activeSelf);
        // PaintIsTrue is still false right after the click and is only set after the next frame.
        Assert.False(kamera.GetBool("PaintIsTrue"));
        Engine.Frame();
        Assert.True(kamera.GetBool("PaintIsTrue"));
        butonlar.Paint();
        Assert.True(araba.GetBool("Paint"));
        Assert.False(butonlar.Renkpanel.activeSelf);
        Assert.True(butonlar.MenuBtn.activeSelf);
        butonlar.Paint();
        Assert.False(araba.GetBool("Paint"));
    }

    [Fact]
    public void RenklendirPicksAndKeepsColour()
    {
        Ac(0);
        Assert.Equal(paint.r1, paint.mat.color);
        paint.Renklendir(3);
        // 15 is not a colour choice, so the colour is expected to stay r3.
        paint.Renklendir(15);
        Assert.Equal(paint.r3, paint.mat.color);
        // The reload keeps r3 because the material is one shared static object.
        Application.LoadLevel(0);
        Engine.Frame();
        Assert.Equal(paint.r3, paint.mat.color);

        // A relaunched build starts from the asset's own colour.
        paint.mat.color = default;
        Application.LoadLevel(0);
        Engine.Frame();
        // After the colour is cleared, r3 is expected back, so Start must apply the saved pick
        // again.
        Assert.Equal(paint.r3, paint.mat.color);
    }

    [Fact]
    public void ChangeCameraWraps()
    {
        Ac(1);
        // The test starts on index 0, and each call moves one camera on, wrapping from 2 to 0.
        foreach (var sayi in new[] { 1, 2, 0 })
        {
            kamera.ChangeCamera();
            Assert.Equal(new[] { 0, 1, 2 }.Select(i => i == sayi), kamera.kameralar.Select(g => g.activeSelf));
        }
    }

    [Fact]
    public void EnginePitchFollowsSpeed()
    {
        Ac(1);
        // (12, 0, 16) has length 20, so the expected pitch is 0.77, checked to 4 decimal places.
        carpma.GetComponent<Rigidbody>().velocity = new Vector3(12, 0, 16);
        Engine.Frame();
        Assert.Equal(0.77f, carpma.GetComponent<AudioSource>().pitch, 4);
    }

    [Fact]
    public void PauseTogglesAndReplayReloads()
    {
        Ac(2);
        pause.PauseAc();
        Assert.True(pause.pauseMenu.activeSelf);
        pause.PauseAc();
        Assert.False(pause.pauseMenu.activeSelf);
        var eski = carpma;
        // Replay rebuilds the scene at once, so carpma is a new object for the same level.
        pause.Replay();
        Assert.NotSame(eski, carpma);
        Assert.Equal(2, carpma.kacinciLevel);
    }
}
