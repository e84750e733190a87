/*
 * Awake copies money, gems, mission_int and the mis flags from PlayerPrefs into public fields and
 * stores the instance in the static save. Nothing goes back until plus_money_gem writes every
 * field at once. Update mirrors money and gem into their texts each frame, while slid moves the
 * slider only when it is called.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Progress store: money, gems and finished missions, kept in PlayerPrefs under each field's name.
/// ind_panel is true while a mission runs and is not saved.
/// </summary>
public class Save : MonoBehaviour
{
    public static Save save;

    public int money;
    public int gem;
    public int mission_int;
    public int mis1, mis2, mis3, mis4, mis5, mis6, mis7, mis8, mis9;
    public int mis11, mis12, mis13, mis14, mis15;
    public bool ind_panel;

    public Text money_text;
    public Text gem_text;
    public Slider slider;

    void Awake()
    {
        save = this;
        // A key never written reads as 0, so a first run starts with every field at zero.
        money = PlayerPrefs.GetInt("money");
        gem = PlayerPrefs.GetInt("gem");
        mission_int = PlayerPrefs.GetInt("mission_int");
        mis1 = PlayerPrefs.GetInt("mis1");
        mis2 = PlayerPrefs.GetInt("mis2");
        mis3 = PlayerPrefs.GetInt("mis3");
        mis4 = PlayerPrefs.GetInt("mis4");
        mis5 = PlayerPrefs.GetInt("mis5");
        mis6 = PlayerPrefs.GetInt("mis6");
        mis7 = PlayerPrefs.GetInt("mis7");
        mis8 = PlayerPrefs.GetInt("mis8");
        mis9 = PlayerPrefs.GetInt("mis9");
        mis11 = PlayerPrefs.GetInt("mis11");
        mis12 = PlayerPrefs.GetInt("mis12");
        mis13 = PlayerPrefs.GetInt("mis13");
        mis14 = PlayerPrefs.GetInt("mis14");
        mis15 = PlayerPrefs.GetInt("mis15");
    }

    /// <summary>
    /// The texts follow the fields one frame late: a change made between Steps shows only after the
    /// next Update.
    /// </summary>
    void Update()
    {
        money_text.text = money.ToString();
        gem_text.text = gem.ToString();
    }

    // Moves the finished-missions progress bar.
    public void slid()
    {
        slider.value = mission_int;
    }

    /// <summary>
    /// Writes all seventeen values, so any field changed since Awake is stored along with money and
    /// gem.
    /// </summary>
    public void plus_money_gem()
    {
        PlayerPrefs.SetInt("money", money);
        PlayerPrefs.SetInt("gem", gem);
        PlayerPrefs.SetInt("mission_int", mission_int);
        PlayerPrefs.SetInt("mis1", mis1);
        PlayerPrefs.SetInt("mis2", mis2);
        PlayerPrefs.SetInt("mis3", mis3);
        PlayerPrefs.SetInt("mis4", mis4);
        PlayerPrefs.SetInt("mis5", mis5);
        PlayerPrefs.SetInt("mis6", mis6);
        PlayerPrefs.SetInt("mis7", mis7);
        PlayerPrefs.SetInt("mis8", mis8);
        PlayerPrefs.SetInt("mis9", mis9);
        PlayerPrefs.SetInt("mis11", mis11);
        PlayerPrefs.SetInt("mis12", mis12);
        PlayerPrefs.SetInt("mis13", mis13);
        PlayerPrefs.SetInt("mis14", mis14);
        PlayerPrefs.SetInt("mis15", mis15);
    }
}
