/*
 * Loads one translation text file per supported language into a table of line arrays, picks the
 * active language from a per-user registry value or the system default, and rewrites the visible
 * text of WPF controls by looking each string up by its line position. LoadLanguageFile must run
 * first: it fills LanguageArray and then calls LanguageReturn, which sets Lan and points slot 0 at
 * the chosen language. Every lookup searches slot 1 for an exact line and returns the line at the
 * same index from the slot that GetLanguageArrayNum gives for a language code, so all files are
 * matched line by line. SetText, SetTextEX and SetTextW walk control trees and replace content,
 * text, headers and, on the EX path, tooltips. SetLanguage points slot 1 at the old language
 * before a walk and at the new one after it, then saves the choice to the registry.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Win32;


namespace HID
{
    /// <summary>
    /// 自定義多語言物件類型
    /// </summary>
    public class Language
    {
        #region Variable

        /// <summary>
        /// 現在語系碼
        /// </summary>
        public static int Lan = 1033;

        /// <summary>
        /// 存放語言陣列
        /// </summary>
        public static string[][] LanguageArray;
        #endregion

        #region Textbox Language code

        /// <summary>
        /// Each array pairs a display label at index 0 with a code written as two hexadecimal
        /// digits at index 1. For the plain B entries the field name repeats the code, as in B04
        /// holding "04".
        /// </summary>
        internal static string[] B04 = { "\x0041", "04" };
        internal static string[] B05 = { "\x0042", "05" };
        internal static string[] B06 = { "\x0043", "06" };
        internal static string[] B07 = { "\x0044", "07" };
        internal static string[] B08 = { "\x0045", "08" };
        internal static string[] B09 = { "\x0046", "09" };
        internal static string[] B0A = { "\x0047", "0A" };
        internal static string[] B0B = { "\x0048", "0B" };
        internal static string[] B0C = { "\x0049", "0C" };
        internal static string[] B0D = { "\x004A", "0D" };
        internal static string[] B0E = { "\x004B", "0E" };
        internal static string[] B0F = { "\x004C", "0F" };
        internal static string[] B10 = { "\x004D", "10" };
        internal static string[] B11 = { "\x004E", "11" };
        internal static string[] B12 = { "\x004F", "12" };
        internal static string[] B13 = { "\x0050", "13" };
        internal static string[] B14 = { "\x0051", "14" };
        internal static string[] B15 = { "\x0052", "15" };
        internal static string[] B16 = { "\x0053", "16" };
        internal static string[] B17 = { "\x0054", "17" };
        internal static string[] B18 = { "\x0055", "18" };
        internal static string[] B19 = { "\x0056", "19" };
        internal static string[] B1A = { "\x0057", "1A" };
        internal static string[] B1B = { "\x0058", "1B" };
        internal static string[] B1C = { "\x0059", "1C" };
        internal static string[] B1D = { "\x005A", "1D" };
        internal static string[] B1E = { "\x0031", "1E" };//1
        internal static string[] B1F = { "\x0032", "1F" };//2
        internal static string[] B20 = { "\x0033", "20" };//3
        internal static string[] B21 = { "\x0034", "21" };//4
        internal static string[] B22 = { "\x0035", "22" };//5
        internal static string[] B23 = { "\x0036", "23" };//6
        internal static string[] B24 = { "\x0037", "24" };//7
        internal static string[] B25 = { "\x0038", "25" };//8
        internal static string[] B26 = { "\x0039", "26" };//9
        internal static string[] B27 = { "\x0030", "27" };//0
        internal static string[] B28 = { "Enter", "28" };
        internal static string[] B29 = { "Esc", "29" };
        internal static string[] B2A = { "Backspace", "2A" };
        internal static string[] B2B = { "Tab", "2B" };
        internal static string[] B2C = { "Space", "2C" };
        internal static string[] B2D = { "-", "2D" };
        internal static string[] B2E = { "=", "2E" };
        internal static string[] B2F = { "[", "2F" };
        internal static string[] B30 = { "]", "30" };
        internal static string[] B31 = { "\\", "31" };
        internal static string[] B32 = { "Europe 1", "32" };
        internal static string[] B33 = { ";", "33" };
        internal static string[] B34 = { "'", "34" };
        internal static string[] B35 = { "`", "35" };
        internal static string[] B36 = { ",", "36" };
        internal static string[] B37 = { ".", "37" };
        internal static string[] B38 = { "/", "38" };
        internal static string[] B39 = { "CapsLock", "39" };
        internal static string[] B3A = { "F1", "3A" };
        internal static string[] B3B = { "F2", "3B" };
        internal static string[] B3C = { "F3", "3C" };
        internal static string[] B3D = { "F4", "3D" };
        internal static string[] B3E = { "F5", "3E" };
        internal static string[] B3F = { "F6", "3F" };
        internal static string[] B40 = { "F7", "40" };
        internal static string[] B41 = { "F8", "41" };
        internal static string[] B42 = { "F9", "42" };
        internal static string[] B43 = { "F10", "43" };
        internal static string[] B44 = { "F11", "44" };
        internal static string[] B45 = { "F12", "45" };
        internal static string[] B46 = { "PrintScreen", "46" };
        /// <summary>
        /// This entry has the same label as B46 but a different code. 0x46 + 0x80 = 0xC6, so the
        /// two codes differ only in the high bit. A search by label alone would return whichever
        /// entry it reaches first.
        /// </summary>
        internal static string[] B461 = { "PrintScreen", "C6" };
        internal static string[] B47 = { "ScrollLock", "47" };
        internal static string[] B48 = { "Break/Pause", "48" };
        internal static string[] B49 = { "Insert", "49" };
        internal static string[] B4A = { "Home", "4A" };
        internal static string[] B4B = { "PageUp", "4B" };
        internal static string[] B4C = { "Delete", "4C" };
        internal static string[] B4D = { "End", "4D" };
        internal static string[] B4E = { "PageDown", "4E" };
        internal static string[] B4F = { "RIGHT ARROW", "4F" };
        internal static string[] B50 = { "LEFT ARROW", "50" };
        internal static string[] B51 = { "DOWN ARROW", "51" };
        internal static string[] B52 = { "UP ARROW", "52" };
        internal static string[] B53 = { "NumLock", "53" };
        internal static string[] B54 = { "KeyPad/", "54" };
        internal static string[] B55 = { "KeyPad*", "55" };
        internal static string[] B56 = { "KeyPad-", "56" };
        internal static string[] B57 = { "KeyPad+", "57" };
        internal static string[] B58 = { "KeyPad Enter", "58" };
        internal static string[] B59 = { "KeyPad1", "59" };
        internal static string[] B5A = { "KeyPad2", "5A" };
        internal static string[] B5B = { "KeyPad3", "5B" };
        internal static string[] B5C = { "KeyPad4", "5C" };
        internal static string[] B5D = { "KeyPad5", "5D" };
        internal static string[] B5E = { "KeyPad6", "5E" };
        internal static string[] B5F = { "KeyPad7", "5F" };
        internal static string[] B60 = { "KeyPad8", "60" };
        internal static string[] B61 = { "KeyPad9", "61" };
        internal static string[] B62 = { "KeyPad0", "62" };
        internal static string[] B63 = { "KeyPad.", "63" };
        internal static string[] B64 = { "Europe 2", "64" };
        internal static string[] B65 = { "App", "65" };
        internal static string[] B66 = { "Keyboard Power", "66" };
        internal static string[] B67 = { "KeyPad=", "67" };
        internal static string[] B68 = { "F13", "68" };
        internal static string[] B69 = { "F14", "69" };
        internal static string[] B6A = { "F15", "6A" };
        internal static string[] B6B = { "F16", "6B" };
        internal static string[] B6C = { "F17", "6C" };
        internal static string[] B6D = { "F18", "6D" };
        internal static string[] B6E = { "F19", "6E" };
        internal static string[] B6F = { "F20", "6F" };
        internal static string[] B70 = { "F21", "70" };
        internal static string[] B71 = { "F22", "71" };
        internal static string[] B72 = { "F23", "72" };
        internal static string[] B73 = { "F24", "73" };
        internal static string[] B74 = { "Keyboard Execute", "74" };
        internal static string[] B75 = { "Keyboard Help", "75" };
        internal static string[] B76 = { "Keyboard Menu", "76" };
        internal static string[] B77 = { "Keyboard Select", "77" };
        internal static string[] B78 = { "Keyboard Stop", "78" };
        internal static string[] B79 = { "Keyboard Again", "79" };
        internal static string[] B7A = { "Keyboard Undo", "7A" };
        internal static string[] B7B = { "Keyboard Cut", "7B" };
        internal static string[] B7C = { "Keyboard Copy", "7C" };
        internal static string[] B7D = { "Keyboard Paste", "7D" };
        internal static string[] B7E = { "Keyboard Find", "7E" };
        internal static string[] B7F = { "Keyboard Mute", "7F" };
        internal static string[] B80 = { "Keyboard VolumeUp", "80" };
        internal static string[] B81 = { "Keyboard VolumeDown", "81" };
        internal static string[] B82 = { "Keyboard Locking Caps Lock", "82" };
        internal static string[] B83 = { "Keyboard Locking Num Lock", "83" };
        internal static string[] B84 = { "Keyboard Locking Scroll Lock", "84" };
        internal static string[] B85 = { "Keypad(Brazilian Keypad.)", "85" };
        internal static string[] B86 = { "Keyboard Equal Sign", "86" };
        internal static string[] B87 = { "Keyboard Int'l 1", "87" };
        internal static string[] B88 = { "Keyboard Intl'2", "88" };
        internal static string[] B89 = { "Keyboard Int'l 3", "89" };
        internal static string[] B8A = { "Keyboard Int'l 4", "8A" };
        internal static string[] B8B = { "Keyboard Int'l 5", "8B" };
        internal static string[] B8C = { "Keyboard Int'l 6", "8C" };
        internal static string[] B8D = { "Keyboard Int'l 7", "8D" };
        internal static string[] B8E = { "Keyboard Int'l 8", "8E" };
        internal static string[] B8F = { "Keyboard Int'l 9", "8F" };
        internal static string[] B90 = { "Keyboard Lang 1", "90" };
        internal static string[] B91 = { "Keyboard Lang 2", "91" };
        internal static string[] B92 = { "Keyboard Lang 3", "92" };
        internal static string[] B93 = { "Keyboard Lang 4", "93" };
        internal static string[] B94 = { "Keyboard Lang 5", "94" };
        internal static string[] B95 = { "Keyboard Lang 6", "95" };
        internal static string[] B96 = { "Keyboard Lang 7", "96" };
        internal static string[] B97 = { "Keyboard Lang 8", "97" };
        internal static string[] B98 = { "Keyboard Lang 9", "98" };
        internal static string[] B99 = { "Keyboard Alternate Erase", "99" };
        internal static string[] B9A = { "Keyboard SysReq/Attention", "9A" };
        internal static string[] B9B = { "Keyboard Cancel", "9B" };
        internal static string[] B9C = { "Keyboard Clear", "9C" };
        internal static string[] B9D = { "Keyboard Prior", "9D" };
        internal static string[] B9E = { "Keyboard Return", "9E" };
        internal static string[] B9F = { "Keyboard Separator", "9F" };
        internal static string[] BA0 = { "Keyboard Out", "A0" };
        internal static string[] BA1 = { "Keyboard Oper", "A1" };
        internal static string[] BA2 = { "Keyboard Clear/Again", "A2" };
        internal static string[] BA3 = { "Keyboard CrSel/Props", "A3" };
        internal static string[] BA4 = { "Keyboard ExSel", "A4" };
        /// <summary>
        /// These codes, "70" to "77", are the same strings held by B70 to B77. A code value alone
        /// therefore cannot tell these entries apart from the F-key group, and here the field names
        /// do not repeat the codes.
        /// </summary>
        internal static string[] BE0 = { "L-Ctrl", "70" };
        internal static string[] BE1 = { "L-Shift", "71" };
        internal static string[] BE2 = { "L-Alt", "72" };
        internal static string[] BE3 = { "L-Win", "73" };
        internal static string[] BE4 = { "R-Ctrl", "74" };
        internal static string[] BE5 = { "R-Shift", "75" };
        internal static string[] BE6 = { "R-Alt", "76" };
        internal static string[] BE7 = { "R-Win", "77" };
        /// <summary>
        /// Each code in this group is the matching entry above plus 0x80. For example, L-Ctrl goes
        /// from 70 to F0 and R-Win goes from 77 to F7. The labels are repeated unchanged.
        /// </summary>
        internal static string[] BE01 = { "L-Ctrl", "F0" };
        internal static string[] BE11 = { "L-Shift", "F1" };
        internal static string[] BE21 = { "L-Alt", "F2" };
        internal static string[] BE31 = { "L-Win", "F3" };
        internal static string[] BE41 = { "R-Ctrl", "F4" };
        internal static string[] BE51 = { "R-Shift", "F5" };
        internal static string[] BE61 = { "R-Alt", "F6" };
        internal static string[] BE71 = { "R-Win", "F7" };
        /// <summary>
        /// These two codes follow the same pattern: 0x7E + 0x80 = 0xFE. "7E" is also the code of
        /// B7E, so it is not unique within this table.
        /// </summary>
        internal static string[] BFF1 = { "Scroll Down", "7E" };
        internal static string[] BFF2 = { "Scroll Up", "FE" };
        #endregion

        #region Path Variables

        /// <summary>
        /// These defaults name the registry key Software\Company\Product under the current user.
        /// They apply until setProductInfo replaces them.
        /// </summary>
        public static string Company = "GALRAZO GLOBAL";
        public static string Product = "R.A.T. AIR";

        /// <summary>
        /// This is evaluated once, when the type initializes. getLanguagePath appends file names to
        /// it, whereas LoadLanguageFile builds its own paths from BaseDirectory, so changing this
        /// value does not change which files are loaded.
        /// </summary>
        internal static string strLanguagePath = AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\";

        #endregion

        /// <summary>
        /// 設定產品名稱與廠商
        /// </summary>
        /// <param name="strCompanyName">廠商</param>
        /// <param name="strProductName">產品名稱</param>
        public static void setProductInfo(string strCompanyName, string strProductName)
        {
            // Every later OpenProductRegistry call uses the new names. A value saved earlier under
            // the old key is not moved, so LanguageReturn will not find it under the new key and
            // will fall back to the system language.
            Language.Company = strCompanyName;
            Language.Product = strProductName;
        }

        /// <summary>
        /// 變連結讀取語言檔路徑
        /// </summary>
        /// <returns></returns>
        public static int LoadLanguageFile()
        {
            // File.ReadAllLines throws if a file is missing or unreadable, and nothing here
            // catches the exception. The load stops at the first failure, which leaves the
            // remaining slots of the new LanguageArray null.
            string[] LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\English.txt");
            // Slot layout: 0 is the active language, 1 is the column that lookups search, and 2 to
            // 14 each hold one language. These slot numbers must stay in step with the values
            // returned by GetLanguageArrayNum.
            LanguageArray = new string[15][];
            // Slots 0, 1 and 2 hold the same English array instance. Later code reassigns slots 0
            // and 1 to other arrays rather than editing them, so slot 2 keeps the English lines.
            LanguageArray[0] = LanguageStrArr;      //[0]是等下host會load你想要的語言進來
            LanguageArray[1] = LanguageStrArr;
            LanguageArray[2] = LanguageStrArr; 

            // The remaining files fill slots 3 to 14 in a fixed order. For example, CA-French goes
            // to 3, TC to 12 and SC to 14, matching the cases in GetLanguageArrayNum.
            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\CA-French.txt");
            LanguageArray[3] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Denmark.txt");
            LanguageArray[4] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\EU-French.txt");
            LanguageArray[5] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Finland.txt");
            LanguageArray[6] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Germany.txt");
            LanguageArray[7] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Norway.txt");
            LanguageArray[8] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Poland.txt");
            LanguageArray[9] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Russian.txt");
            LanguageArray[10] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Sweden.txt");
            LanguageArray[11] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\TC.txt");
            LanguageArray[12] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\Thailand.txt");
            LanguageArray[13] = LanguageStrArr;

            LanguageStrArr = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "\\Languages\\SC.txt");
            LanguageArray[14] = LanguageStrArr;       

            // Sets Lan, sets slot 0, and returns the slot number of the saved or system language,
            // for example 7 for 1031.
            return Language.LanguageReturn();
        }

        /// <summary>
        /// 根據語言碼，回傳對應語系檔路徑
        /// </summary>
        /// <param name="languageCode">語系碼</param>
        public static string getLanguagePath(int languageCode)
        {
            //避免語系檔出問題，使用進階寫法
            switch (languageCode)
            {
                // Each group of codes here names the file that LoadLanguageFile stores in the slot
                // GetLanguageArrayNum returns for the same codes. For example, 3084 gives
                // CA-French.txt, which is slot 3. A code added to one switch has to be added to
                // the other so that the two stay consistent.
                case 1033:  //美(預設)
                case 2057:  //英
                case 3081:  //澳
                case 4105:  //加
                case 5129:  //紐
                case 6153:  //愛
                case 7177:  //都
                case 11273: //非
                case 12297: //加
                    return strLanguagePath + "English.txt";
                case 1028: //繁
                case 3076: //港
                case 4100: //加
                    return strLanguagePath + "TC.txt";
                case 2052://簡
                    return strLanguagePath + "SC.txt";
                case 12:   //法語
                case 1036: //法
                case 2060: //比利時
                case 4108: //瑞士
                case 5132: //盧森堡
                case 6156: //摩納哥
                    return strLanguagePath + "EU-French.txt";
                case 3084: //加法語
                    return strLanguagePath + "CA-French.txt";
                case 1031: //德
                case 2055://瑞士
                case 3079://奧地利
                case 4103://盧盧慕堡
                case 5127://列支敦斯登
                    return strLanguagePath + "Germany.txt";
                case 1049: //俄
                    return strLanguagePath + "Russian.txt";
                case 1054: //泰
                    return strLanguagePath + "Thailand.txt";
                case 1045: //波蘭
                    return strLanguagePath + "Poland.txt";
                case 1044: //挪威
                case 2068: //挪威
                    return strLanguagePath + "Norway.txt";
                case 1053://瑞典
                case 2077://芬蘭
                case 5179://芬蘭
                case 7227://芬蘭
                case 2107://芬蘭
                    return strLanguagePath + "Sweden.txt";
                case 3131://北芬蘭
                case 1035://芬蘭
                case 8251://芬蘭
                case 9275://芬蘭
                    return strLanguagePath + "Finland.txt";
                case 1030://丹麥
                    return strLanguagePath + "Denmark.txt";
                // Any code not listed, including 0 or a negative value, gets the English file.
                default://預設
                    return strLanguagePath + "English.txt";
            }
        }
 
        /// <summary>
        /// 取得OS語言碼在陣列中的位置
        /// </summary>
        /// <param name="Lan">OS語言碼</param>
        /// <returns></returns>
        public static int GetLanguageArrayNum(int Lan)
        {
            // Converts an OS language code into a slot of LanguageArray, so the result is in the
            // range 2 to 14 and can be used directly as an index.
            int LanguageArrayNum=1;//Default:English
            switch (Lan)
            {
                case 1033:  //美(預設)
                case 2057:  //英
                case 3081:  //澳
                case 4105:  //加
                case 5129:  //紐
                case 6153:  //愛
                case 7177:  //都
                case 11273: //非
                case 12297: //加
                // The default label shares the English branch, so every code that no later case
                // lists returns 2. For example, 1041 → 2 and 1033 → 2.
                default:
                    LanguageArrayNum = 2;//English
                    break;
                case 1028: //繁
                case 3076: //港
                case 4100: //加
                    // 1028, 3076 and 4100 all give slot 12, which LoadLanguageFile fills from
                    // TC.txt.
                    LanguageArrayNum = 12;//TC
                    break;
                case 2052://簡
                    LanguageArrayNum = 14;//SC
                    break;
                case 12:   //法語
                case 1036: //法
                case 2060: //比利時
                case 4108: //瑞士
                case 5132: //盧森堡
                case 6156: //摩納哥
                    // All six codes in this group give slot 5, EU-French. Only 3084 reaches
                    // CA-French in slot 3.
                    LanguageArrayNum = 5;//EU-French
                    break;
                case 3084: //加法語
                    LanguageArrayNum = 3;//CA French
                    break;
                case 1031: //德
                case 2055://瑞士
                case 3079://奧地利
                case 4103://盧盧慕堡
                case 5127://列支敦斯登
                    LanguageArrayNum = 7;//Germany
                    break;
                case 1049: //俄
                    LanguageArrayNum = 10;//Russian
                    break;
                case 1054: //泰
                    LanguageArrayNum = 13;//Thailand
                    break;
                case 1045: //波蘭
                    LanguageArrayNum = 9;//Poland
                    break;
                case 1044: //挪威
                case 2068: //挪威
                    LanguageArrayNum = 8;//Norway
                    break;
                case 1053://瑞典
                case 2077://芬蘭
                case 5179://芬蘭
                case 7227://芬蘭
                case 2107://芬蘭
                    // The codes in this group give slot 11, Sweden.txt, even though their trailing
                    // comments differ.
                    LanguageArrayNum = 11;//Sweden
                    break;
                case 3131://北芬蘭
                case 1035://芬蘭
                case 8251://芬蘭
                case 9275://芬蘭
                    LanguageArrayNum = 6;//Finland
                    break;
                case 1030://丹麥
                    LanguageArrayNum = 4;//Denmark
                    break;            
            }
            // The value returned here is the slot that ReturnToolTipMultiLan reads translations
            // from.
            return LanguageArrayNum;
        }

        /// <summary>
        /// 依現在語系回應ToolTip語系，LOAD TEXT語系，陣列索引為(ToolTip>>Text)
        /// </summary>
        /// <param name="Data">傳入欲查詢的函數</param>
        /// <param name="Lan">現在語系</param>
        /// <returns></returns>
        public static string ReturnToolTipMultiLan(string Data, int Lan)
        {
            // The target slot comes from the language code passed in, not from slot 0. This lets
            // SetLanguage translate into NowLan while slot 0 still holds the old language.
            int LanguageArrayNum = GetLanguageArrayNum(Lan);

            int i = 0;
            // The loop runs over the length of slot 0 but reads slot 1 and the target slot at the
            // same index. Both therefore need at least as many lines as slot 0, otherwise an
            // IndexOutOfRangeException is thrown. LanguageArray must already be loaded, or this
            // line throws a NullReferenceException.
            for (i = 0; LanguageArray[0].Length > i; i++)
            {
                if (Data == LanguageArray[1][i])
                {
                    return LanguageArray[LanguageArrayNum][i];
                }
            }
            // Text that no line matches is returned unchanged, so untranslated strings stay as
            // they are.
            return Data;
        }

        /// <summary>
        /// 主視窗Text字尾名
        /// </summary>
        /// <param name="Text">欲查詢的文字</param>
        /// <param name="Lan">Language Code</param>
        /// <returns></returns>
        public static string PathTextUI(string Text, int Lan)
        {
            // A matching line whose translation is blank produces "", and that result is handled
            // below.
            string getTextData = Language.ReturnToolTipMultiLan(Text, Lan);
            // An empty line in the target file means the text has no translation. The caller's
            // original text is kept instead of clearing the control.
            if (getTextData == "")
            {
                return Text;
            }
            else{
                return getTextData;
            }
        }

        /// <summary>
        /// //小視窗Text//menu字尾名
        /// </summary>
        /// <param name="Text">欲查詢的文字</param>
        /// <param name="Lan">Language Code</param>
        /// <returns></returns>
        public static string PathTextUIEX(string Text, int Lan)
        {
            // Uses the same lookup and blank-line fallback as PathTextUI. Only the callers differ:
            // the EX walk and the EX menu methods.
            string getTextData = Language.ReturnToolTipMultiLan(Text, Lan);
            if (getTextData == "")
            {
                return Text;
            }
            else
            {
                return getTextData;
            }
        }

        /// <summary>
        /// 設定切換語系
        /// </summary>
        /// <param name="Control">切換語系的控制項</param>
        /// <param name="OldLan">切換前語系碼</param>
        /// <param name="NowLan">現在語系碼</param>
        public static void SetLanguage(System.Windows.Controls.UIElementCollection Control, int OldLan, int NowLan)
        {
            // OldLan is reused to hold the old language's slot number, for example 1033 → 2.
            OldLan = Language.GetLanguageArrayNum(OldLan);

            // Slot 1 is the column lookups search, so it has to hold the language the controls are
            // currently showing. Otherwise no displayed string would match and nothing would
            // change.
            LanguageArray[1] = LanguageArray[OldLan];
            LanguageArray[0] = LanguageArray[OldLan];

            Language.SetText(Control, NowLan);
            // Lan is updated before NowLan is overwritten with a slot number, so it keeps the
            // language code.
            Lan = NowLan;
            NowLan = Language.GetLanguageArrayNum(NowLan);

            // From this point lookups key on the new language's text. A later switch must pass
            // this language as OldLan for the displayed strings to match.
            LanguageArray[1] = LanguageArray[NowLan];
            LanguageArray[0] = LanguageArray[NowLan];

            // Saves the code so that LanguageReturn restores it on the next load.
            // SetLanguageRegistry sets Lan to the same value again.
            Language.SetLanguageRegistry(Lan);
        }

        /// <summary>
        /// Writes the code as a string because LanguageReturn reads the value with "as string". A
        /// value stored with another type would be treated as missing.
        /// </summary>
        public static void SetLanguageRegistry(int languageCode)
        {
            using RegistryKey AppKey = Language.OpenProductRegistry();
            AppKey.SetValue("Language", languageCode.ToString());
            Lan = languageCode;
        }

        /// <summary>
        /// Returns a writable key that the caller owns and must dispose. Both callers here do this
        /// with a using declaration.
        /// </summary>
        internal static RegistryKey OpenProductRegistry()
        {
            // CreateSubKey opens the key if it already exists and creates each missing level, so
            // it cannot return null for lack of the key. Company and Product are used here, so
            // setProductInfo must be called before the first registry access to take effect.
            return Registry.CurrentUser.CreateSubKey(@"Software\" + Language.Company + @"\" + Language.Product, true);

        }

        /// <summary>
        /// Handles a single object, such as a ScrollViewer's Content, by passing the child
        /// collection of a StackPanel, Grid or WrapPanel to the collection overload. Any other
        /// object is left alone.
        /// </summary>
        public static void SetText(object Control, int Lan)
        {
            // The match uses the exact runtime type name, so a class derived from these panels is
            // not matched. A null Control throws a NullReferenceException at GetType.
            if (Control.GetType().Name == "StackPanel")
            {
                SetText(((StackPanel)Control).Children, Lan);
            }
            else if (Control.GetType().Name == "Grid")
            {
                SetText(((Grid)Control).Children, Lan);
            }
            else if (Control.GetType().Name == "WrapPanel")
            {
                SetText(((WrapPanel)Control).Children, Lan);
            }
        }

        /// <summary>
        /// 設定多國語系，小視窗以上介面使用。
        /// </summary>
        /// <param name="Control">視窗中所有控制項</param>
        /// <param name="Lan">Language Code</param>
        public static void SetText(System.Windows.Controls.UIElementCollection Control, int Lan)
        {
            // Walks the collection recursively and translates text in place using PathTextUI,
            // without touching tooltips.
            for (int i = 0; Control.Count > i; i++)
            {
                // Types are matched by their exact name, so a control derived from one of these
                // classes falls through every branch and is left unchanged.
                if (Control[i].GetType().Name == "Grid")
                {
                    SetText(((Grid)Control[i]).Children, Lan);
                }
                else if (Control[i].GetType().Name == "WrapPanel")
                {
                    SetText(((WrapPanel)Control[i]).Children, Lan);
                }
                else if (Control[i].GetType().Name == "StackPanel")
                {
                    SetText(((StackPanel)Control[i]).Children, Lan);
                }
                else if (Control[i].GetType().Name == "Canvas")
                {
                    SetText(((Canvas)Control[i]).Children, Lan);
                }
                else if (Control[i].GetType().Name == "ScrollViewer")
                {
                    // ScrollViewer content goes through the object overload, which looks only
                    // inside StackPanel, Grid or WrapPanel content.
                    SetText(((ScrollViewer)Control[i]).Content, Lan);
                }
                else if (Control[i].GetType().Name == "ComboBox")
                {
                    ComboBox TmpControl = (ComboBox)Control[i];
                    if (TmpControl.Items.Count != 0)
                    {
                        for (int j = 0; TmpControl.Items.Count > j; j++)
                        {
                            // Only ComboBoxItem entries are translated. Items added as plain
                            // strings or data objects are skipped. An item whose Content is null
                            // throws here, since this branch has no try.
                            if (TmpControl.Items[j].GetType().Name == "ComboBoxItem")
                            {
                                ComboBoxItem TmpComboBoxItem = (ComboBoxItem)TmpControl.Items[j];
                                // Content is always replaced with a string, so this branch expects
                                // text content.
                                TmpComboBoxItem.Content = Language.PathTextUI(TmpComboBoxItem.Content.ToString(), Lan);
                            }
                        }
                    }
                }
                else if (Control[i].GetType().Name == "ListBox")
                {
                    ListBox TmpControl = (ListBox)Control[i];
                    if (TmpControl.Items.Count != 0)
                    {
                        for (int j = 0; TmpControl.Items.Count > j; j++)
                        {
                            if (TmpControl.Items[j].GetType().Name == "ListBoxItem")
                            {
                                ListBoxItem TmpListBoxItem = (ListBoxItem)TmpControl.Items[j];
                                TmpListBoxItem.Content = Language.PathTextUI(TmpListBoxItem.Content.ToString(), Lan);
                            }
                        }
                    }
                }
                else if (Control[i].GetType().Name == "Label")
                {
                    Label TmpControl = (Label)Control[i];

                    // A Label with null Content is given "" so that later steps can call ToString
                    // on it.
                    if (TmpControl.Content == null)
                    {
                        TmpControl.Content = "";
                    }
                    else
                    {
                        // Any SystemException, which includes NullReferenceException and
                        // InvalidCastException, is swallowed. A failing label is skipped and the
                        // rest of the walk continues.
                        try
                        {
                            if (TmpControl.Content.ToString() != "")
                            {
                                TmpControl.Content = Language.PathTextUI(TmpControl.Content.ToString(), Lan);
                            }
                        }
                        catch (System.SystemException e) { }
                    }
                }
                else if (Control[i].GetType().Name == "TextBlock")
                {
                    TextBlock TmpControl = (TextBlock)Control[i];
                    // Empty text is skipped so that no lookup is made for it.
                    if (TmpControl.Text.ToString() != "")
                    {
                        TmpControl.Text = Language.PathTextUI(TmpControl.Text, Lan);
                    }
                }
                else if (Control[i].GetType().Name == "RadioButton")
                {
                    RadioButton TmpControl = (RadioButton)Control[i];
                    // A null or empty Content is skipped, so RadioButton and CheckBox need no try
                    // block.
                    if (TmpControl.Content != null && TmpControl.Content.ToString() != "")
                    {
                        TmpControl.Content = Language.PathTextUI(TmpControl.Content.ToString(), Lan);
                    }
                }
                else if (Control[i].GetType().Name == "CheckBox")
                {
                    CheckBox TmpControl = (CheckBox)Control[i];
                    if (TmpControl.Content != null && TmpControl.Content.ToString() != "")
                    {
                        TmpControl.Content = Language.PathTextUI(TmpControl.Content.ToString(), Lan);
                    }
                }
                else if (Control[i].GetType().Name == "Button")
                {
                    Button TmpControl = (Button)Control[i];
                    // The try covers a Button whose Content is null. Its ToString call throws, and
                    // the exception is caught so the walk goes on.
                    try
                    {
                        if (TmpControl.Content.ToString() != "")
                        {
                            TmpControl.Content = Language.PathTextUI(TmpControl.Content.ToString(), Lan);
                        }
                    }
                    catch (System.SystemException e) { }
                }
                else if (Control[i].GetType().Name == "TextBox")
                {
                    TextBox TmpControl = (TextBox)Control[i];
                    if (TmpControl.Text.ToString() != "")
                    {
                        TmpControl.Text = Language.PathTextUI(TmpControl.Text, Lan);
                    }
                }
                else if (Control[i].GetType().Name == "Menu")
                {
                    // Each top-level item is cast to MenuItem, so a Menu whose items are of
                    // another type throws an InvalidCastException that is not caught.
                    Menu TmpControl = (Menu)Control[i];
                    if (TmpControl.Items.Count != 0)
                    {
                        for (int j = 0; TmpControl.Items.Count > j; j++)
                        {
                            SetMenuItemText((MenuItem)TmpControl.Items[j], Lan);
                        }
                    }
                }
            }
        }

        #region Language!TextEx

        /// <summary>
        /// 設定多國語系，小視窗以上介面使用。
        /// </summary>
        /// <param name="Control">視窗中所有控制項</param>
        /// <param name="Lan">Language Code</param>
        public static void SetTextEX(System.Windows.Controls.UIElementCollection Control, int Lan)
        {
            // Works like SetText but through PathTextUIEX, and also fills tooltips. Recursion here
            // goes only into Grid and StackPanel, so controls inside a WrapPanel, Canvas or
            // ScrollViewer are not visited.
            for (int i = 0; Control.Count > i; i++)
            {
                if (Control[i].GetType().Name == "Grid")
                {
                    SetTextEX(((Grid)Control[i]).Children, Lan);
                }
                else if (Control[i].GetType().Name == "StackPanel")
                {
                    SetTextEX(((StackPanel)Control[i]).Children, Lan);
                }
                else if (Control[i].GetType().Name == "ComboBox")
                {
                    ComboBox TmpControl = (ComboBox)Control[i];
                    if (TmpControl.Items.Count != 0)
                    {
                        for (int j = 0; TmpControl.Items.Count > j; j++)
                        {
                            if (TmpControl.Items[j].GetType().Name == "ComboBoxItem")
                            {
                                ComboBoxItem TmpComboBoxItem = (ComboBoxItem)TmpControl.Items[j];
                                // Content is translated first, so the tooltip copied below carries
                                // the translated text.
                                TmpComboBoxItem.Content = Language.PathTextUIEX(TmpComboBoxItem.Content.ToString(), Lan);

                                // An existing tooltip is translated through its ToString. If there
                                // is no tooltip, the new content is copied into one when it is not
                                // empty. A second walk then translates that tooltip as text.
                                if (TmpComboBoxItem.ToolTip != null)
                                {
                                    TmpComboBoxItem.ToolTip = Language.PathTextUIEX(TmpComboBoxItem.ToolTip.ToString(), Lan);
                                }
                                else
                                {
                                    if (TmpComboBoxItem.Content.ToString() != "")
                                    {
                                        TmpComboBoxItem.ToolTip = TmpComboBoxItem.Content;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (Control[i].GetType().Name == "ListBox")
                {
                    ListBox TmpControl = (ListBox)Control[i];
                    if (TmpControl.Items.Count != 0)
                    {
                        for (int j = 0; TmpControl.Items.Count > j; j++)
                        {
                            if (TmpControl.Items[j].GetType().Name == "ListBoxItem")
                            {
                                ListBoxItem TmpListBoxItem = (ListBoxItem)TmpControl.Items[j];

                                // As with ComboBox items, a null Content throws here, and the
                                // exception is not caught.
                                TmpListBoxItem.Content = Language.PathTextUIEX(TmpListBoxItem.Content.ToString(), Lan);

                                if (TmpListBoxItem.ToolTip != null)
                                {
                                    TmpListBoxItem.ToolTip = Language.PathTextUIEX(TmpListBoxItem.ToolTip.ToString(), Lan);
                                }
                                else
                                {
                                    if (TmpListBoxItem.Content.ToString() != "")
                                    {
                                        TmpListBoxItem.ToolTip = TmpListBoxItem.Content;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (Control[i].GetType().Name == "Label")
                {
                    Label TmpControl = (Label)Control[i];

                    if (TmpControl.Content == null)
                    {
                        TmpControl.Content = "";
                    }
                    else
                    {
                        try
                        {
                            if (TmpControl.Content.ToString() != "")
                            {
                                TmpControl.Content = Language.PathTextUIEX(TmpControl.Content.ToString(), Lan);
                            }
                            // The tooltip step sits inside the same try as the content step, so a
                            // failure in either skips the rest of this label.
                            if (TmpControl.ToolTip != null)
                            {
                                TmpControl.ToolTip = Language.PathTextUIEX(TmpControl.ToolTip.ToString(), Lan);
                            }
                            else
                            {
                                if (TmpControl.Content.ToString() != "")
                                {
                                    TmpControl.ToolTip = TmpControl.Content;
                                }
                            }
                        }
                        catch (System.SystemException e) { }
                    }
                }
                else if (Control[i].GetType().Name == "TextBlock")
                {
                    TextBlock TmpControl = (TextBlock)Control[i];
                    if (TmpControl.Text.ToString() != "")
                    {
                        TmpControl.Text = Language.PathTextUIEX(TmpControl.Text, Lan);
                    }

                    // The tooltip is handled even when the text is empty. In that case an existing
                    // tooltip is still translated, but no new one is created.
                    if (TmpControl.ToolTip != null)
                    {
                        TmpControl.ToolTip = Language.PathTextUIEX(TmpControl.ToolTip.ToString(), Lan);
                    }
                    else
                    {
                        if (TmpControl.Text != "")
                        {
                            TmpControl.ToolTip = TmpControl.Text;
                        }
                    }
                }
                else if (Control[i].GetType().Name == "RadioButton")
                {
                    RadioButton TmpControl = (RadioButton)Control[i];
                    // A RadioButton with null Content is skipped completely, including its
                    // tooltip.
                    if (TmpControl.Content != null)
                    {
                        if (TmpControl.Content.ToString() != "")
                        {
                            TmpControl.Content = Language.PathTextUIEX(TmpControl.Content.ToString(), Lan);
                        }

                        if (TmpControl.ToolTip != null)
                        {
                            TmpControl.ToolTip = Language.PathTextUIEX(TmpControl.ToolTip.ToString(), Lan);
                        }
                        else
                        {
                            if (TmpControl.Content.ToString() != "")
                            {
                                TmpControl.ToolTip = TmpControl.Content;
                            }
                        }
                    }
                }
                else if (Control[i].GetType().Name == "CheckBox")
                {
                    CheckBox TmpControl = (CheckBox)Control[i];

                    if (TmpControl.Content != null && TmpControl.Content.ToString() != "")
                    {
                        TmpControl.Content = Language.PathTextUIEX(TmpControl.Content.ToString(), Lan);
                    }

                    // Unlike RadioButton, a CheckBox with null Content still has an existing
                    // tooltip translated.
                    if (TmpControl.ToolTip != null)
                    {
                        TmpControl.ToolTip = Language.PathTextUIEX(TmpControl.ToolTip.ToString(), Lan);

                    }
                    else
                    {
                        if (TmpControl.Content != null && TmpControl.Content.ToString() != "")
                        {
                            TmpControl.ToolTip = TmpControl.Content;
                        }
                    }
                }
                else if (Control[i].GetType().Name == "Button")
                {
                    Button TmpControl = (Button)Control[i];
                    try
                    {
                        // A null Content throws at ToString, and the catch below skips both the
                        // content and the tooltip for this button.
                        if (TmpControl.Content.ToString() != "")
                        {
                            TmpControl.Content = Language.PathTextUIEX(TmpControl.Content.ToString(), Lan);
                        }

                        if (TmpControl.ToolTip != null)
                        {
                            TmpControl.ToolTip = Language.PathTextUIEX(TmpControl.ToolTip.ToString(), Lan);
                        }
                        else
                        {
                            if (TmpControl.Content.ToString() != "")
                            {
                                TmpControl.ToolTip = TmpControl.Content;
                            }
                        }
                    }
                    catch (System.SystemException e) { }
                }
                else if (Control[i].GetType().Name == "TextBox")
                {
                    TextBox TmpControl = (TextBox)Control[i];
                    // For TextBox only the Text is translated. An existing tooltip is not looked
                    // up.
                    if (TmpControl.Text.ToString() != "")
                    {
                        TmpControl.Text = Language.PathTextUIEX(TmpControl.Text, Lan);
                    }
                    else
                    {
                        if (TmpControl.Text != "")
                        {
                            TmpControl.ToolTip = TmpControl.Text;
                        }
                    }
                }
                else if (Control[i].GetType().Name == "Menu")
                {
                    // As in SetText, every top-level item must be a MenuItem or the cast throws.
                    Menu TmpControl = (Menu)Control[i];
                    if (TmpControl.Items.Count != 0)
                    {
                        for (int j = 0; TmpControl.Items.Count > j; j++)
                        {
                            SetMenuItemTextEX((MenuItem)TmpControl.Items[j], Lan);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 設定多國語系
        /// </summary>
        /// <param name="control">欲設定的控制項</param>
        public static void SetTextW(object control)
        {
            // Strings and other plain objects can appear among logical children, and they end the
            // walk for that branch.
            if (!(control is DependencyObject))
            {
                return;
            }
            // A Grid hands its children to SetText with the current Lan and stops here. Grids
            // nested inside it are then covered by SetText's own recursion.
            if (control is Grid)
            {
                SetText(((Grid)control).Children, Lan);
                return;
            }

            // Any other element is searched through its logical children until a Grid is found.
            // Text that is not under any Grid is not translated by this method.
            foreach (object obj in LogicalTreeHelper.GetChildren(control as DependencyObject))
            {
                SetTextW(obj);
            }
        }

        /// <summary>
        /// Translates the Header and then walks every nested MenuItem using PathTextUI.
        /// </summary>
        public static void SetMenuItemText(MenuItem Control, int Lan)
        {
            // Header must not be null, since ToString is called on it. An empty header is left as
            // it is.
            if (Control.Header.ToString() != "")
            {
                Control.Header = Language.PathTextUI(Control.Header.ToString(), Lan);
            }
            MenuItem TmpMenuItem;
            for (int i = 0; Control.Items.Count > i; i++)
            {
                // A separator or other item type has no header and is passed over.
                if (!(Control.Items[i] is MenuItem))
                {
                    continue;
                }
                TmpMenuItem = (MenuItem)Control.Items[i];
                SetMenuItemText(TmpMenuItem, Lan);

                // Each grandchild MenuItem is passed here a second time after the recursive call
                // above has already handled it. It is therefore looked up again using its
                // converted header, which normally finds no match and leaves it unchanged.
                if (TmpMenuItem.Items.Count > 0)
                {
                    for (int j = 0; j < TmpMenuItem.Items.Count; j++)
                    {
                        if (TmpMenuItem.Items[j] is MenuItem)
                        {
                            SetMenuItemText((MenuItem)TmpMenuItem.Items[j], Lan);
                        }
                    }
                }
            }
        }

        public static void SetMenuItemTextEX(MenuItem Control, int Lan)
        {
            // Same rules as SetMenuItemText: Header must be non-null, and an item that is not a
            // MenuItem is passed over.
            if (Control.Header.ToString() != "")
            {
                Control.Header = Language.PathTextUIEX(Control.Header.ToString(), Lan);
            }
            MenuItem TmpMenuItem;
            for (int i = 0; Control.Items.Count > i; i++)
            {
                if (!(Control.Items[i] is MenuItem))
                {
                    continue;
                }
                TmpMenuItem = (MenuItem)Control.Items[i];
                SetMenuItemTextEX(TmpMenuItem, Lan);

                // As in SetMenuItemText, grandchildren are visited again here after the recursive
                // call has handled them.
                if (TmpMenuItem.Items.Count > 0)
                {
                    for (int j = 0; j < TmpMenuItem.Items.Count; j++)
                    {
                        if (TmpMenuItem.Items[j] is MenuItem)
                        {
                            SetMenuItemTextEX((MenuItem)TmpMenuItem.Items[j], Lan);
                        }
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Restores the language code saved in the registry, or saves the system one on first use.
        /// It then sets Lan and slot 0. LanguageArray must already be filled, as LoadLanguageFile
        /// does before calling this.
        /// </summary>
        internal static int LanguageReturn()
        {
            using RegistryKey AppKey = Language.OpenProductRegistry();
            // A missing value, an empty string or a value stored with a non-string type all make
            // "as string" yield null or "", which sends control to the system-default branch.
            if (string.IsNullOrEmpty(AppKey.GetValue("Language") as string))
            {
                // The code from NativeMethods.GetSystemDefaultLangID is saved right away, so the
                // next start reads it from the registry instead of asking the system again.
                Lan = NativeMethods.GetSystemDefaultLangID();
                AppKey.SetValue("Language", Lan.ToString());

            }
            else
            {
                // A stored string that is not a valid integer makes Convert.ToInt32 throw a
                // FormatException, which is not caught here.
                Lan = Convert.ToInt32(AppKey.GetValue("Language").ToString());
            }
            int LanguageArrayNum = GetLanguageArrayNum(Lan);
            // Only slot 0 changes. Slot 1 keeps the English lines set by LoadLanguageFile, so
            // lookups still search the English text. For example, 2052 makes slot 0 the SC lines
            // and returns 14.
            LanguageArray[0] = LanguageArray[LanguageArrayNum];
            
            return LanguageArrayNum;
        }
    }
}
