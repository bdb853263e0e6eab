// Unity's part: the game's scenes built in code, as the scene files would join the scripts.
using UnityEngine;
using UnityEngine.UI;

public static class Sahneler
{
    public static Menu menu;
    public static Settings settings;
    public static LevelSistemi levelSistemi;
    public static Butonlar butonlar;
    public static PaintKod paint;
    public static CarpmaKod carpma;
    public static GameObject engel, direksiyon;
    public static Collider finish;
    public static Light isik;
    public static Kamera kamera;
    public static Pause pause;

    /// <summary>
    /// Created once and shared by every scene load, so a colour set on it survives LoadLevel,
    /// unlike objects built inside a scene.
    /// </summary>
    static readonly Material boya = new(); // an asset: it outlives scene loads
    /// <summary>
    /// The position in this array is the build index: 0 is the menu, and 1 to 3 build the level of
    /// that number.
    /// </summary>
    public static readonly Action[] Hepsi = [AnaMenu, () => Level(1), () => Level(2), () => Level(3)];

    /// <summary>
    /// Panels start hidden, and Engine.Frame skips the scripts of inactive objects.
    /// </summary>
    static GameObject Gizli(string ad)
    {
        var g = new GameObject(ad);
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// Loading sits on the same object as Butonlar, so Yukle can reach the progress bar through
    /// butonlar.GetComponent&lt;Loading&gt;().
    /// </summary>
    static void ButonlarEkle()
    {
        butonlar = new GameObject("Butonlar").AddComponent<Butonlar>();
        var loading = butonlar.gameObject.AddComponent<Loading>();
        loading.panel = Gizli("LoadingPanel");
        loading.Progressbar = new GameObject("Progressbar").AddComponent<Slider>();
    }

    static void AnaMenu()
    {
        var canvas = new GameObject("Canvas");
        menu = canvas.AddComponent<Menu>();
        settings = canvas.AddComponent<Settings>();
        menu.LevelSelectPanel = Gizli("LevelSelectPanel");
        menu.SettingsPanel = Gizli("SettingsPanel");
        settings.kaliteayarı = new GameObject("kaliteayarı");
        settings.DireksiyonSlider = new GameObject("DireksiyonSlider").AddComponent<Slider>();
        settings.kaliteDropdown = new GameObject("kaliteDropdown").AddComponent<Dropdown>();
        settings.Golgetoggle = new GameObject("Golgetoggle").AddComponent<Toggle>();

        levelSistemi = canvas.AddComponent<LevelSistemi>();
        levelSistemi.LevelButonları = new Button[3];
        for (int i = 0; i < 3; i++)
        {
            levelSistemi.LevelButonları[i] = new GameObject("Level" + (i + 1)).AddComponent<Button>();
            // Every button starts locked, and LevelSistemi unlocks them on Start; the tests expect
            // buttons up to the saved ensonlevel to unlock.
            levelSistemi.LevelButonları[i].interactable = false;
        }

        var mersedes = new GameObject("mersedes");
        // The car's Animator starts disabled; the paint test expects Paint to enable it.
        mersedes.AddComponent<Animator>().enabled = false;
        paint = mersedes.AddComponent<PaintKod>();
        paint.mat = boya;
        paint.r1 = new Color(1, 1, 1);
        paint.r2 = new Color(1, 0, 0);
        paint.r3 = new Color(0, 0, 1);
        paint.paintSound = new AudioClip { name = "boya" };
        paint.au = mersedes.AddComponent<AudioSource>();

        // This local name hides the static kamera field, so the menu's camera is only reachable
        // through butonlar.animKod.
        var kamera = new GameObject("Main Camera");
        kamera.AddComponent<Animator>();
        ButonlarEkle();
        butonlar.animKod = kamera.AddComponent<KameraAnimasyon>();
        butonlar.Renkpanel = Gizli("Renkpanel");
        butonlar.MenuBtn = new GameObject("MenuBtn");
        butonlar.mersedes = mersedes;
    }

    static void Level(int no)
    {
        var araba = new GameObject("Araba");
        carpma = araba.AddComponent<CarpmaKod>();
        carpma.kacinciLevel = no;
        carpma.KaybettinPanel = Gizli("KaybettinPanel");
        carpma.KazandınPanel = Gizli("KazandınPanel");
        carpma.FailedCube = Gizli("FailedCube");
        araba.AddComponent<Rigidbody>();
        araba.AddComponent<AudioSource>();
        araba.AddComponent<MotorSesi>();

        engel = new GameObject("Engel") { tag = "Engel" };
        // The crash test expects FailedCube at (2, 0.5, 40), which is this position raised by 0.5.
        engel.transform.position = new Vector3(2, 0, 40);
        finish = new GameObject("Finish") { tag = "Finish" }.AddComponent<Collider>();
        isik = new GameObject("Directional Light").AddComponent<Light>();
        isik.gameObject.AddComponent<AyarCek>().isik_kaynagi = isik;
        direksiyon = new GameObject("Direksiyon");
        direksiyon.AddComponent<DireksiyonScaleAyar>();

        kamera = new GameObject("Kameralar").AddComponent<Kamera>();
        // Only Kamera1 starts active, and the test expects ChangeCamera to move to index 1, then
        // 2, then back to 0.
        kamera.kameralar = [new GameObject("Kamera1"), Gizli("Kamera2"), Gizli("Kamera3")];
        pause = new GameObject("Pause").AddComponent<Pause>();
        pause.pauseMenu = Gizli("PauseMenu");
        // Replacing the static butonlar here is the sign that Yukle's wait loop watches for.
        ButonlarEkle();
    }

    // The car hits the obstacle, or drives through the finish.
    public static void Carp() => carpma.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = engel });
    public static void Bitir() => carpma.gameObject.SendMessage("OnTriggerEnter", finish);

    // Clicks a TekrarOyna button and runs frames until the scene has loaded and started; returns the bar's values.
    public static List<float> Yukle(int sahne)
    {
        // The old Butonlar is remembered, because a finished load builds a new one and replaces
        // the static field.
        var eski = butonlar;
        var bar = eski.GetComponent<Loading>().Progressbar;
        var degerler = new List<float>();
        eski.TekrarOyna(sahne);
        // Each frame adds 0.25 to the load's progress, so the load happens on the fourth frame and
        // four bar values are collected. The fourth value is still read from the old scene's
        // slider.
        do
        {
            Engine.Frame();
            degerler.Add(bar.value);
        } while (butonlar == eski);
        // The new scene is built in the middle of a frame, after that frame's script loop, so its
        // scripts run Start only on this extra frame.
        Engine.Frame();
        return degerler;
    }
}
