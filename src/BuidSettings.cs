/*
 * Sets up banner display and localization on wake. It loads one text asset per language code from
 * Resources and hands the array to the Localization component on the same object. It then picks
 * the current language: in Multilang mode it matches the platform language, otherwise it uses the
 * Inspector choice.
 */
using UnityEngine;

public class BuidSettings : MonoBehaviour
{
    /// <summary>
    /// Must stay index-aligned with sys_languages and with the enum order after Multilang, because
    /// one position indexes all three.
    /// </summary>
    string[] languages = { "CH", "DE", "ES", "FR", "ITA", "JP", "KOR", "PL", "POR", "EN" };
    SystemLanguage[] sys_languages = { SystemLanguage.Chinese, SystemLanguage.German, SystemLanguage.Spanish, SystemLanguage.French, SystemLanguage.Italian, SystemLanguage.Japanese, SystemLanguage.Korean, SystemLanguage.Polish, SystemLanguage.Portuguese, SystemLanguage.English };
    public enum LanguageSettings { Multilang, Chinese, German, Spanish, French, Italian, Japanese, Korean, Polish, Portuguese, English }
    public bool banner;
    public LanguageSettings language;

    void Awake()
    {
        Banner.hasBanner = this.banner;
        if (banner) Banner.EnableBanner();

        TextAsset[] localizationFiles = new TextAsset[languages.Length];
        for (int i = 0; i < languages.Length; i++)
        {
            localizationFiles[i] = Resources.Load("Localization/" + languages[i], typeof(TextAsset)) as TextAsset;

            // A missing file is only logged, and its null slot is still passed on.
            if (localizationFiles[i] == null)
                Debug.LogError("Localization file not found! language = " + languages[i]);
        }
        gameObject.GetComponent<Localization>().languages = localizationFiles;

        switch (language)
        {
            case LanguageSettings.Multilang:
                {
                    // English is the fallback; the loop overwrites it only when a listed system
                    // language matches.
                    gameObject.GetComponent<Localization>().currentLanguage = "EN";
                    for (int i = 0; i < languages.Length; i++)
                    {
                        if (Application.systemLanguage == sys_languages[i])
                            gameObject.GetComponent<Localization>().currentLanguage = languages[i];
                    }
                    break;
                }


            default:
                // Multilang is enum value 0, so subtracting one maps German (2) to languages[1],
                // "DE".
                gameObject.GetComponent<Localization>().currentLanguage = languages[(int)language - 1];
                break;
        }
    }
}
