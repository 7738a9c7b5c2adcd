/*
 * Picks the display language and returns table text in it. The choice is saved under
 * LOCALIZE_STRING. When nothing is stored, the system language is mapped to a value, with English
 * as the default, and that value is saved. To looks a key up in the system string table and
 * returns the column for the current language.
 */
using UnityEngine;

public class SHString{

    public interface ILocalize{
        void Init();
    }

    /// <summary>
    /// 다국어 지원
    /// </summary>
    public enum eLocalize{
		UNKNOWN			= -1	,
        ENG                     ,
        KOR                     ,
        JPN                     ,
        FRA                     ,
        DEU                     ,
        ESP                     ,
        PRT                     ,
        CHN                     ,
        TWN                     ,
        RUS                     ,
		THA						,
		TUR						,
		IDN						,
    }

    /// <summary>
    /// 지원 국가 갯수
    /// </summary>
    public static readonly int SuppotedLanguageCount = 13;

    public static eLocalize _Localize {
        get {
            eLocalize ret = (eLocalize)PlayerPrefs.GetInt("LOCALIZE_STRING", -1);

			// Only the -1 default triggers detection; once a value is saved, later reads return it
			// directly.
			if ( eLocalize.UNKNOWN == ret )
			{
				switch ( Application.systemLanguage )
				{
				case SystemLanguage.English: ret = eLocalize.ENG; break;
				case SystemLanguage.Korean: ret = eLocalize.KOR; break;
				case SystemLanguage.Japanese: ret = eLocalize.JPN; break;
				case SystemLanguage.French: ret = eLocalize.FRA; break;
				case SystemLanguage.German: ret = eLocalize.DEU; break;
				case SystemLanguage.Spanish: ret = eLocalize.ESP; break;
				case SystemLanguage.Portuguese: ret = eLocalize.PRT; break;
				case SystemLanguage.ChineseSimplified: ret = eLocalize.CHN; break;
				case SystemLanguage.Chinese: ret = eLocalize.CHN; break;
				case SystemLanguage.ChineseTraditional: ret = eLocalize.TWN; break;
				case SystemLanguage.Russian: ret = eLocalize.RUS; break;
				case SystemLanguage.Thai: ret = eLocalize.THA; break;
				case SystemLanguage.Turkish: ret = eLocalize.TUR; break;
				case SystemLanguage.Indonesian: ret = eLocalize.IDN; break;
				default: ret = eLocalize.ENG; break;

				}

				PlayerPrefs.SetInt( "LOCALIZE_STRING", (int)ret );
			}

			return ret;
        }

        set {
            PlayerPrefs.SetInt("LOCALIZE_STRING", (int)value);
        }
    }
    
    protected static void CheckLanguage() {

    }
    
    public static string To(string key) {
		
		String_SystemRow row = TableManager._STRING_SYSTEM.GetRow (key);
		// A key with no row is returned unchanged, so missing text shows the key itself.
		if (null == row) {
			return key;
		}

        switch (_Localize) {
            case eLocalize.ENG: return row.m_Eng;
            case eLocalize.KOR: return row.m_Kor;
            case eLocalize.JPN: return row.m_Jpn;
            case eLocalize.FRA: return row.m_Fra;
            case eLocalize.DEU: return row.m_Deu;
            case eLocalize.ESP: return row.m_Esp;
            case eLocalize.PRT: return row.m_Prt;
            case eLocalize.CHN: return row.m_Chn;
            case eLocalize.TWN: return row.m_Twn;
            case eLocalize.RUS: return row.m_Rus;
			case eLocalize.THA: return row.m_Tha;
			case eLocalize.TUR: return row.m_Tur;
			case eLocalize.IDN: return row.m_Idn;
			// Any stored number outside the enum ends up here and returns the Korean column.
			default: return row.m_Kor;
        }
    }
}
