/// <summary>
/// Draws one "Show Ads" button. A click shows a "click" label for that GUI event only.
/// </summary>
[System.Serializable]
public class showAd : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void OnGUI() {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 50, 200, 200), "Show Ads")) UnityEngine.GUI.Label(new UnityEngine.Rect(0, 0, 100, 100), "click");
    }
}
