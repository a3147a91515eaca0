/*
 * Keeps one persistent instance in Control that holds three adjustable integers, starting at 400,
 * 300 and 650. Each is read and written through a public property with no range check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class YokOlmazKontrolScript : MonoBehaviour
{
    Scene OynananSahne;
    int EnemyFiyat = 400;
    int PlayerFiyat = 300;
    int HintPlusFiyat = 650;
    public static YokOlmazKontrolScript Control = null;
    void Awake()
    {
        TekYap();
    }
    void TekYap()
    {
        // The first instance becomes Control; any other instance destroys its own GameObject.
        if (Control == null)
        {
            Control = this;
        }
        else if (Control != this)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }
    /// <summary>
    /// Get and set pass straight through to EnemyFiyat; _playerFiyat and _hintplusFiyat work the
    /// same way for their own fields.
    /// </summary>
    public int _enemyFiyat
    {
        get
        {
            return EnemyFiyat;
        }
        set
        {
            EnemyFiyat = value;
        }
    }
    public int _playerFiyat
    {
        get
        {
            return PlayerFiyat;
        }
        set
        {
            PlayerFiyat = value;
        }
    }
    public int _hintplusFiyat
    {
        get
        {
            return HintPlusFiyat;
        }
        set
        {
            HintPlusFiyat = value;
        }
    }
}
