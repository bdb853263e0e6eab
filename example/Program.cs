/*
 * Plays one scripted session through the game's scenes and prints the state after each step. It
 * sets the scene table, loads the menu, and then works the level-select, settings and rate
 * controls. It then loads level 1 and drives, switches camera, pauses, crashes and replays. Last,
 * it finishes the level, returns to the menu and paints the car. Each Engine.Frame call is one
 * step of 0.1 s.
 */
using UnityEngine;
using static Sahneler;

// Must come before LoadLevel, which runs Engine.scenes[index]; index 0 builds the menu.
Engine.scenes = Hepsi;
Application.LoadLevel(0);
// This first frame runs Start on the menu's scripts before any button is pressed.
Engine.Frame();

menu.PanelAc();
Console.WriteLine($"Level select open: {menu.LevelSelectPanel.activeSelf}");
menu.Geri();
Console.WriteLine($"Level select open: {menu.LevelSelectPanel.activeSelf}");

menu.SettingsAc();
Console.WriteLine($"Settings open: {menu.SettingsPanel.activeSelf}, wheel size {settings.DireksiyonSlider.value}");
settings.DireksiyonSlider.value = 0.8f;
settings.Golgetoggle.isOn = true;
settings.GolgeChanged();
settings.kaliteDropdown.value = 2;
Console.WriteLine($"Shadows on, quality row shown: {settings.kaliteayarı.activeSelf}");
settings.ApplySettings();
Console.WriteLine($"Applied: wheel {PlayerPrefs.GetFloat("direksiyonsize")}, shadows {PlayerPrefs.GetInt("golgeleracikmi")}, quality {PlayerPrefs.GetInt("kaliteayarı")}, settings open: {menu.SettingsPanel.activeSelf}");

menu.Rate();

// Yukle waits until level 1 has replaced the old Butonlar, then runs one more frame so that level
// 1's Start has run before its values are printed.
var bar = Yukle(1);
Console.WriteLine($"Loading bar: {string.Join(" ", bar)}; level {carpma.kacinciLevel}, ensonlevel {PlayerPrefs.GetInt("ensonlevel")}, shadows {isik.shadows} {isik.shadowResolution}, wheel {direksiyon.transform.localScale}");

// Speed is the velocity's length, 20 here; the EnginePitchFollowsSpeed test expects a pitch of
// 0.77 at that speed.
carpma.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
Engine.Frame();
Console.WriteLine($"Driving at 20 m/s: engine pitch {carpma.GetComponent<AudioSource>().pitch}");

kamera.ChangeCamera();
Console.WriteLine($"Cameras active: {string.Join(" ", kamera.kameralar.Select(k => k.activeSelf))}");

pause.PauseAc();
Console.WriteLine($"Paused: {pause.pauseMenu.activeSelf}");
pause.PauseAc();
Console.WriteLine($"Paused: {pause.pauseMenu.activeSelf}");

Carp();
Console.WriteLine($"Crash: FailedCube at {carpma.FailedCube.transform.position}, lose panel {carpma.KaybettinPanel.activeSelf}, reklam {PlayerPrefs.GetInt("reklam")}");
// Five frames of 0.1 s make the half second after which the lose panel is expected.
for (int i = 0; i < 5; i++) Engine.Frame();
Console.WriteLine($"After 0.5 s: lose panel {carpma.KaybettinPanel.activeSelf}");

// Reloading the level drops every old object, so the new car's lose panel starts hidden again.
Yukle(1);
Console.WriteLine($"Replay: level {carpma.kacinciLevel}, lose panel {carpma.KaybettinPanel.activeSelf}");

Bitir();
Console.WriteLine($"Finish: win panel {carpma.KazandınPanel.activeSelf}, ensonlevel {PlayerPrefs.GetInt("ensonlevel")}, reklam {PlayerPrefs.GetInt("reklam")}");

Yukle(0);
Console.WriteLine($"Menu: level buttons interactable {string.Join(" ", levelSistemi.LevelButonları.Select(b => b.interactable))}");

// PaintIsTrue is read from this camera Animator both times.
var kameraAnimator = butonlar.animKod.GetComponent<Animator>();
butonlar.Paint();
// PaintIsTrue changes only after a frame, while the panel changes at once, as the paint test
// shows.
Engine.Frame();
Console.WriteLine($"Paint panel {butonlar.Renkpanel.activeSelf}, car animator enabled {paint.GetComponent<Animator>().enabled}, camera PaintIsTrue {kameraAnimator.GetBool("PaintIsTrue")}");
paint.Renklendir(3);
Console.WriteLine($"Colour 3 picked: {paint.mat.color}, ilkBoya {PlayerPrefs.GetInt("ilkBoya")}");
butonlar.Paint();
Engine.Frame();
Console.WriteLine($"Paint panel {butonlar.Renkpanel.activeSelf}, menu button {butonlar.MenuBtn.activeSelf}, camera PaintIsTrue {kameraAnimator.GetBool("PaintIsTrue")}");
