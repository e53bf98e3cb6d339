/*
 * Keeps references to the sudden-death banner's widgets and prepares them for display. Awake
 * clears the four textures and records each element's starting local position. Init then starts a
 * texture load for every widget whose texture is still empty and fills in the description text.
 * Show and Hide switch only the Contents object on or off.
 */
using UnityEngine;

public class ArenaBattleSuddenDeathUIComponents : MonoBehaviour
{
    public GameObject Contents;
    public GameObject Background;
    public GameObject TextTextureGroup;
    public UITexture TextTextureBase;
    public UITexture TextTextureGlow;
    public UITexture DecoL;
    public UITexture DecoR;
    public UILabel DescriptionLabel;

    private const string textBaseTextureName = "ui_img_pvp_sudden1";
    private const string textGlowTextureName = "ui_img_pvp_sudden2";
    private const string decoName = "ui_img_pvp_sudden_deco";

    /// <summary>
    /// Each base position is recorded once in Awake. Other code can read them but only this class
    /// sets them.
    /// </summary>
    public Vector3 BackgroundBasePosition { get; private set; }
    public Vector3 TextTextureBasePosition { get; private set; }
    public Vector3 DecoLBasePosition { get; private set; }
    public Vector3 DecoRBasePosition { get; private set; }

    public void Awake()
    {
        // Clearing these textures means the null checks in Init start a load the first time it
        // runs. Any texture assigned in the scene is dropped here.
        TextTextureBase.mainTexture = null;
        TextTextureGlow.mainTexture = null;
        DecoL.mainTexture = null;
        DecoR.mainTexture = null;

        BackgroundBasePosition = Background.transform.localPosition;
        // The text position is taken from the group's transform, not from either text texture.
        TextTextureBasePosition = TextTextureGroup.transform.localPosition;
        DecoLBasePosition = DecoL.transform.localPosition;
        DecoRBasePosition = DecoR.transform.localPosition;
    }

    public void Show()
    {
        Contents.SetActive(true);
    }

    public void Hide()
    {
        Contents.SetActive(false);
    }

    public void Init()
    {
        if (TextTextureBase.mainTexture == null)
        {
            // The coroutine runs on ResourceManager rather than on this component. Hide therefore
            // has no effect on a load that is still running.
            GameInstance.Instance.ResourceManager.StartCoroutine(
                GameInstance.Instance.TextureResourceManager.SetTextureCoroutine(
                    TextTextureBase,
                    textBaseTextureName));
        }

        if (TextTextureGlow.mainTexture == null)
        {
            GameInstance.Instance.ResourceManager.StartCoroutine(
                GameInstance.Instance.TextureResourceManager.SetTextureCoroutine(
                    TextTextureGlow,
                    textGlowTextureName));
        }

        if (DecoL.mainTexture == null)
        {
            GameInstance.Instance.ResourceManager.StartCoroutine(
                GameInstance.Instance.TextureResourceManager.SetTextureCoroutine(
                    DecoL,
                    decoName));
        }

        // DecoR is loaded with the same texture name as DecoL.
        if (DecoR.mainTexture == null)
        {
            GameInstance.Instance.ResourceManager.StartCoroutine(
                GameInstance.Instance.TextureResourceManager.SetTextureCoroutine(
                    DecoR,
                    decoName));
        }

        // These fixed values are passed to the format string as its first and second arguments, in
        // this order.
        var bonusMultiple = 200;
        var suddenDeathMinute = 50;

        DescriptionLabel.text = string.Format(
            ConstString.UI_ArenaSuddenDeathDescription,
            bonusMultiple,
            suddenDeathMinute);
    }
}
