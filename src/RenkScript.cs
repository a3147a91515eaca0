/*
 * Holds the shared colour palette as static Color values, readable without an instance;
 * BallColorScript selects them by codes 1 to 10. Awake also publishes the instance in renkScript.
 */
using UnityEngine;

public class RenkScript : MonoBehaviour
{

    public static RenkScript renkScript;

    /// <summary>
    /// Channels are in Unity's 0..1 range; each trailing note gives the 0..255 form.
    /// </summary>
    public static Color sari = new Color(1f, 1f, 0f, 1f); //1,1,0,1
    public static Color kirmizi = new Color(1f, 0f, 0f, 1f); //1,0,0,1
    public static Color yesil = new Color(0.49411764705882355f, 1f, 0f, 1f); //126,255,0,255
    public static Color mor = new Color(0.5450980392156862f, 0f, 0.5450980392156862f, 1f); // 139,0,139,255
    public static Color mavi = new Color(0f, 0f, 1f, 1f); //0,0,255,255
    public static Color pembe = new Color(1f, 0.0784313725490196f, 0.5764705882352941f, 1f); //255,20,147,255
    public static Color turkuaz = new Color(0f, 0.9607843137254902f, 1f, 1f); //0,245,255,255
    public static Color turuncu = new Color(1f, 0.27058823529411763f, 0f, 1f); //255,69,0,255
    public static Color kahverengi = new Color(0.5450980392156862f, 0.27058823529411763f, 0.07450980392156863f, 1f); //139,69,19,255
    public static Color gri = new Color(0.37254901960784315f, 0.37254901960784315f, 0.37254901960784315f, 1f); //95,95,95,255


    private void Awake()
    {
        renkScript = this;
    }
}
