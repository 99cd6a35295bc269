/// <summary>
/// Draws the main menu with Unity's immediate-mode GUI. Start normalises the MusicOn and SoundOn
/// preferences and loads button textures. Update toggles the quit dialog on Escape and applies the
/// music preference to the global listener volume. OnGUI shows one of four views: the quit dialog,
/// which takes priority, the main buttons, the settings screen or the help image. Those views are
/// chosen by isQuit, isSetting and isHelp. Preferences are saved as the strings "True" and "False",
/// written on each toggle and read back every frame.
/// </summary>
[System.Serializable]
public class mainmenuscript : UnityEngine.MonoBehaviour {
    private UnityEngine.Texture missionBtn;
    private UnityEngine.Texture musicOnText;
    private UnityEngine.Texture musicOffText;
    private UnityEngine.Texture texShare;
    private UnityEngine.Texture texApp;
    private UnityEngine.Texture texSoundOn;
    private UnityEngine.Texture texSoundOff;
    private UnityEngine.Texture texQuit;
    private UnityEngine.Texture texTryMe;
    private UnityEngine.Texture texDialogue1;
    private UnityEngine.Texture texCancel;
    private UnityEngine.Texture texHelp;
    public UnityEngine.Texture texblackpaperleft;
    public UnityEngine.Texture texblackpaperright;
    public UnityEngine.Texture gamepaused;
    public UnityEngine.Texture BG;
    public UnityEngine.Texture blackBars;
    public UnityEngine.GUISkin mySkin;
    /// <summary>
    /// These are read once when the component is created. The main buttons scale from these values,
    /// while the settings screen reads Screen size on each draw.
    /// </summary>
    private float SW = UnityEngine.Screen.width;
    private float SH = UnityEngine.Screen.height;
    private bool isQuit;
    private bool istexTryMe = true;
    public bool isSetting;
    public bool isHelp;
    public UnityEngine.AudioClip buttonClick;
    /// <summary>
    /// A square whose side is 25.6% of screen height, placed at the bottom-left. At a height of
    /// 1080 the side is 276.48 pixels.
    /// </summary>
    private UnityEngine.Rect rectTryMe = new UnityEngine.Rect(0, UnityEngine.Screen.height - UnityEngine.Screen.height * 0.256f, UnityEngine.Screen.height * 0.256f, UnityEngine.Screen.height * 0.256f);
    public virtual void Start() {
        // Any stored value other than "False", including an unset key, is rewritten as "True".
        // Both settings therefore default to on, and later checks only compare against these two
        // strings.
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False") {
            UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
            UnityEngine.PlayerPrefs.Save();
        } else {
            UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
            UnityEngine.PlayerPrefs.Save();
        }
        if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False") {
            UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
            UnityEngine.PlayerPrefs.Save();
        } else {
            UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
            UnityEngine.PlayerPrefs.Save();
        }
        LoadMyResources();
    }

    public virtual void Update() {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) isQuit = !isQuit;
        // AudioListener.volume is global, so the music setting mutes every sound in the scene.
        // This includes the button clicks.
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True") UnityEngine.AudioListener.volume = 1;
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False") UnityEngine.AudioListener.volume = 0;
    }

    /// <summary>
    /// OnGUI runs several times per frame for layout and input events. GUI.Button returns true only
    /// for the event that completes the click.
    /// </summary>
    public virtual void OnGUI() {
        UnityEngine.GUI.skin = mySkin;
        // Any key press closes help, including the press that toggles the quit dialog.
        if (isHelp) if (UnityEngine.Input.anyKeyDown || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) isHelp = false;
        if (!isQuit) {
            if (!isSetting && !isHelp) {
                // Width and height scale with screen height and x with screen width, so buttons
                // keep their shape. At 1920x1080 this button sits at 211.2, 945 and measures 270
                // by 86.4.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.11f, SH * 0.875f, SH * 0.25f, SH * 0.08f), string.Empty, mySkin.customStyles[0])) {
                    if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True") audio.PlayOneShot(buttonClick, 2);
                    // The coroutine starts the handheld activity indicator, then LoadLevel
                    // replaces the scene at build index 1.
                    StartCoroutine_Auto(Load());
                    UnityEngine.Application.LoadLevel(1);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.52f, SH * 0.875f, SH * 0.25f, SH * 0.08f), string.Empty, mySkin.customStyles[1])) {
                    if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True") audio.PlayOneShot(buttonClick, 2);
                    // The store page opens on every platform except the Windows editor.
                    if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor) UnityEngine.Application.OpenURL("https://play.google.com/store/search?q=belvobex&c=apps&hl=en");
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.85f, SH * 0.05f, SH * 0.15f, SH * 0.05f), string.Empty, mySkin.customStyles[6])) {
                    if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True") audio.PlayOneShot(buttonClick, 2);
                    isHelp = true;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.73f, SH * 0.875f, SH * 0.25f, SH * 0.08f), string.Empty, mySkin.customStyles[3])) {
                    if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True") audio.PlayOneShot(buttonClick, 2);
                    isSetting = true;
                }
                // This button only plays the click sound.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.32f, SH * 0.875f, SH * 0.25f, SH * 0.08f), string.Empty, mySkin.customStyles[2])) if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True") audio.PlayOneShot(buttonClick, 2);
            } else if (isSetting) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), BG);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.65f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.65f), texblackpaperleft);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0, UnityEngine.Screen.height * 0.28f, UnityEngine.Screen.width * 0.55f, UnityEngine.Screen.height * 0.5f), texblackpaperright);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0, UnityEngine.Screen.height * 0.35f, UnityEngine.Screen.width * 0.45f, UnityEngine.Screen.height * 0.1f), gamepaused);
                // Closes settings and returns to the main buttons on the next GUI pass.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.8f, UnityEngine.Screen.height * 0.5f, UnityEngine.Screen.width * 0.9f, UnityEngine.Screen.height * 0.2f), texCancel, mySkin.customStyles[5])) isSetting = false;
                if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True") {
                    // Switching music off plays no click. The saved "False" mutes the listener on
                    // the next Update.
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.06f, SH * 0.55f, SW * 0.1f, SH * 0.1f), musicOnText, mySkin.customStyles[5])) {
                        UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
                        UnityEngine.PlayerPrefs.Save();
                    }
                } else if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.06f, SH * 0.55f, SW * 0.1f, SH * 0.1f), musicOffText, mySkin.customStyles[5])) {
                    // Plays the click here regardless of the SoundOn setting.
                    audio.PlayOneShot(buttonClick, 2);
                    UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
                    UnityEngine.PlayerPrefs.Save();
                }
                if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True") {
                    // Only the stored string changes here. Each click elsewhere reads SoundOn
                    // again before playing.
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.3f, SH * 0.55f, SW * 0.1f, SH * 0.1f), texSoundOn, mySkin.customStyles[5])) {
                        UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
                        UnityEngine.PlayerPrefs.Save();
                    }
                } else if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.3f, SH * 0.55f, SW * 0.1f, SH * 0.1f), texSoundOff, mySkin.customStyles[5])) {
                    audio.PlayOneShot(buttonClick, 2);
                    UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
                    UnityEngine.PlayerPrefs.Save();
                }
            } else if (isHelp) UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), texHelp, UnityEngine.ScaleMode.StretchToFill);
        } else {
            // The quit dialog replaces every other view while isQuit is set.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(SW * 0.26f, SH * 0.4f, SW * 0.5f, SH * 0.421f), texQuit);
            // Application.Quit has no effect in the editor or in web players.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.275f, SH * 0.43f + SH * 0.28f, SH * 0.2f, SH * 0.12f), string.Empty, mySkin.customStyles[7])) UnityEngine.Application.Quit();
            // Cancels the dialog, as a second Escape press does.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.65f, SH * 0.43f + SH * 0.28f, SH * 0.2f, SH * 0.12f), string.Empty, mySkin.customStyles[8])) isQuit = false;
        }
    }

    /// <summary>
    /// Resources.Load returns null for a missing asset, and that button then draws without an
    /// image.
    /// </summary>
    public virtual void LoadMyResources() {
        musicOnText = ((UnityEngine.Texture)(UnityEngine.Resources.Load("Music_On_Btn", typeof(UnityEngine.Texture))));
        musicOffText = ((UnityEngine.Texture)(UnityEngine.Resources.Load("Music_Off_Btn", typeof(UnityEngine.Texture))));
        texApp = ((UnityEngine.Texture)(UnityEngine.Resources.Load("more_apps_btn", typeof(UnityEngine.Texture))));
        texSoundOn = ((UnityEngine.Texture)(UnityEngine.Resources.Load("Sound_On_Btn", typeof(UnityEngine.Texture))));
        texSoundOff = ((UnityEngine.Texture)(UnityEngine.Resources.Load("Sound_Off_Btn", typeof(UnityEngine.Texture))));
        texQuit = ((UnityEngine.Texture)(UnityEngine.Resources.Load("texQuit", typeof(UnityEngine.Texture))));
        texTryMe = ((UnityEngine.Texture)(UnityEngine.Resources.Load("texTryMe", typeof(UnityEngine.Texture))));
        texCancel = ((UnityEngine.Texture)(UnityEngine.Resources.Load("close", typeof(UnityEngine.Texture))));
        texHelp = ((UnityEngine.Texture)(UnityEngine.Resources.Load("texHelp", typeof(UnityEngine.Texture))));
    }

    /// <summary>
    /// Shows the large Android-style activity indicator. The wait of 0 seconds ends the coroutine
    /// after one frame.
    /// </summary>
    public virtual System.Collections.IEnumerator Load() {
        UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
        UnityEngine.Handheld.StartActivityIndicator();
        yield return new UnityEngine.WaitForSeconds(0);
    }
}
