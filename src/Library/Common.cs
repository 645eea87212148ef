/*
 * Holds process-wide settings in static fields behind static properties, and offers instance
 * helpers that strip the directory from a path and choose a localized resource base name from the
 * current UI culture. The static state is shared by every caller. The helpers keep no state of
 * their own, so a fresh instance can be used for each call. mf_ParserLangFile relies on
 * mf_GetCultureName, so the UI culture of the calling thread at the time of the call decides the
 * result.
 */
using System;
using System.Globalization;

namespace TELSAFEN.Library
{
    public class Common
    {
        /// <summary>
        /// Starts as a boxed false. WIN8Version accepts and returns any object, so readers must
        /// cast the value themselves.
        /// </summary>
        private static object isWIN8Version = false;
        /// <summary>
        /// Starts at 1 and changes only through DPIOffset.
        /// </summary>
        private static Single fDPIOffset = 1f;
        /// <summary>
        /// Starts false and is written only through InitStatus.
        /// </summary>
        private static bool isInit = false;

        #region Property

        public static Single DPIOffset
        {
            get { return fDPIOffset; }
            set { fDPIOffset = value; }
        }

        public static object WIN8Version
        {
            get { return isWIN8Version; }
            set { isWIN8Version = value; }
        }

        public static object InitStatus
        {
            get { return isInit; }
            // The setter unboxes to bool, so storing null or anything other than a boxed bool
            // throws instead of being kept.
            set { isInit = (bool)value; }
        }
        #endregion

        public String mf_GetFileNameOnly(String strFilePath)
        {
            // LastIndexOf returns -1 when there is no backslash, so adding 1 gives 0 and the whole
            // string is kept. For C:\a\b.avi the last backslash is at 4, giving a start of 5.
            int intLastFileSlash = strFilePath.LastIndexOf("\\") + 1;
            // The length is the rest of the string, so the example yields b.avi. A path ending in
            // a backslash yields an empty string, and a null path throws.
            return strFilePath.Substring(intLastFileSlash, (strFilePath.Length - intLastFileSlash));
        }

        /// <summary>
        /// Builds the resource base name for the UI culture, such as "TELSAFEN.Language.Lang_Japan"
        /// for "ja-JP". Unmatched cultures fall back to the plain "TELSAFEN.Language.Lang".
        /// </summary>
        public String mf_ParserLangFile()
        {
            String curFileName = "TELSAFEN.Language.Lang";
            // An empty culture name, as the invariant culture has, matches no branch below and
            // leaves the plain base name.
            String strLangName = this.mf_GetCultureName();
            String strLangType = "";
            // Each test is a substring search anywhere in the name, and the chain stops at the
            // first hit. The order of the branches therefore decides which suffix wins when a name
            // contains more than one code.
            if (strLangName.IndexOf("zh") != -1)
            {
                // Only these two exact names count as simplified; any other name containing zh,
                // such as zh-TW, gets the traditional suffix.
                if (strLangName == "zh-CN" || strLangName == "zh-CHS")
                {
                    strLangType = "_Simplify";
                }
                else
                {
                    strLangType = "_Traditional";
                }
            }
            else if (strLangName.IndexOf("ja") != -1)
            {
                strLangType = "_Japan";
            }
            else if (strLangName.IndexOf("ko") != -1)
            {
                strLangType = "_Korean";
            }
            else if (strLangName.IndexOf("fi") != -1)
            {
                strLangType = "_Finnish";
            }
            else if (strLangName.IndexOf("fr") != -1)
            {
                strLangType = "_French";
            }
            else if (strLangName.IndexOf("es") != -1)
            {
                strLangType = "_Spanish";
            }
            else if (strLangName.IndexOf("de") != -1)
            {
                strLangType = "_German";
            }
            else  if (strLangName.IndexOf("cs") != -1)
            {
                strLangType = "_Czech";
            }
            else  if (strLangName.IndexOf("da") != -1)
            {
                strLangType = "_Danish";
            }
            else  if (strLangName.IndexOf("nl") != -1)
            {
                strLangType = "_Dutch";
            }
            else  if (strLangName.IndexOf("ar") != -1)
            {
                strLangType = "_Arabic";
            }
            else  if (strLangName.IndexOf("he") != -1)
            {
                strLangType = "_Hebrew";
            }
            else  if (strLangName.IndexOf("hu") != -1)
            {
                strLangType = "_Hungarian";
            }
            else  if (strLangName.IndexOf("it") != -1)
            {
                strLangType = "_Italian";
            }
            else  if (strLangName.IndexOf("pl") != -1)
            {
                strLangType = "_Polish";
            }
            else  if (strLangName.IndexOf("ru") != -1)
            {
                strLangType = "_Russian";
            }
            else  if (strLangName.IndexOf("sk") != -1)
            {
                strLangType = "_Slovak";
            }
            else  if (strLangName.IndexOf("sl") != -1)
            {
                strLangType = "_Slovenian";
            }
            else  if (strLangName.IndexOf("sv") != -1)
            {
                strLangType = "_Swedish";
            }
            else  if (strLangName.IndexOf("th") != -1)
            {
                strLangType = "_Thai";
            }
            else  if (strLangName.IndexOf("tr") != -1)
            {
                strLangType = "_Turkish";
            }
            else if (strLangName.IndexOf("pt") != -1)
            {
                // Only the exact name pt-BR picks the Brazilian file; pt-PT and any other name
                // containing pt use the Portugal one.
                if(strLangName == "pt-BR")
                {
                    strLangType = "_Port-Brazil";
                }
                else
                {
                    strLangType = "_Port-Portugal";
                }
            }
            else if (strLangName.IndexOf("el") != -1)
            {
                strLangType = "_Greek";
            }
            else if (strLangName.IndexOf("bg") != -1)
            {
                strLangType = "_Bulgarian";
            }
            else if (strLangName.IndexOf("ro") != -1)
            {
                strLangType = "_Romanian";
            }
            else if (strLangName.IndexOf("hr") != -1)
            {
                strLangType = "_Croatian";
            }
            else if (strLangName.IndexOf("nb") != -1)
            {
                strLangType = "_Norwegian";
            }
            else if (strLangName.IndexOf("sr") != -1)
            {
                strLangType = "_Serbian";
            }

            // With no match strLangType stays empty and the neutral base name is returned. For
            // fr-CA the result is TELSAFEN.Language.Lang_French.
            curFileName = curFileName + strLangType;
            return curFileName;
        }

        public String mf_GetCultureName()
        {
            // Reads the UI culture of the calling thread, not its formatting culture.
            return CultureInfo.CurrentUICulture.Name;
        }
        
    }

}
