// Stand-in for Unity's engine (UnityEngine.Application, device part; scenes are in Application.Scenes.cs): plain, not Unity.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
        Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
        Greek = 16, Hebrew = 17, Hungarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22,
        Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29,
        Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36,
        Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }

    public static partial class Application
    {
        /// <summary>
        /// These are fixed in the stub (never the editor, always a mobile Android player, version
        /// "1.0"), while Unity reports the real platform and the version from the player settings.
        /// </summary>
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static bool isMobilePlatform => true;
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static string productName => Engine.Device.productName;
        public static string identifier => Engine.Device.bundleIdentifier;
        public static string bundleIdentifier => Engine.Device.bundleIdentifier;
        public static string version => "1.0";
        public static NetworkReachability internetReachability => Engine.Device.reachability;
        /// <summary>
        /// dataPath is the .NET application base directory here, not the player's data folder that
        /// Unity reports.
        /// </summary>
        public static string dataPath => AppContext.BaseDirectory;

        public static string persistentDataPath
        {
            get
            {
                // The folder comes from this environment variable or the local application data
                // folder and is created on each read; Unity picks a per-application folder on the
                // device.
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                string lang = culture.TwoLetterISOLanguageName;
                if (lang == "zh")
                    return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") || culture.Name.EndsWith("MO")
                        ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                switch (lang)
                {
                    case "af": return SystemLanguage.Afrikaans;
                    case "ar": return SystemLanguage.Arabic;
                    case "eu": return SystemLanguage.Basque;
                    case "be": return SystemLanguage.Belarusian;
                    case "bg": return SystemLanguage.Bulgarian;
                    case "ca": return SystemLanguage.Catalan;
                    case "cs": return SystemLanguage.Czech;
                    case "da": return SystemLanguage.Danish;
                    case "nl": return SystemLanguage.Dutch;
                    case "en": return SystemLanguage.English;
                    case "et": return SystemLanguage.Estonian;
                    case "fo": return SystemLanguage.Faroese;
                    case "fi": return SystemLanguage.Finnish;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "el": return SystemLanguage.Greek;
                    case "he": return SystemLanguage.Hebrew;
                    case "hu": return SystemLanguage.Hungarian;
                    case "is": return SystemLanguage.Icelandic;
                    case "id": return SystemLanguage.Indonesian;
                    case "it": return SystemLanguage.Italian;
                    case "ja": return SystemLanguage.Japanese;
                    case "ko": return SystemLanguage.Korean;
                    case "lv": return SystemLanguage.Latvian;
                    case "lt": return SystemLanguage.Lithuanian;
                    case "nb": case "nn": case "no": return SystemLanguage.Norwegian;
                    case "pl": return SystemLanguage.Polish;
                    case "pt": return SystemLanguage.Portuguese;
                    case "ro": return SystemLanguage.Romanian;
                    case "ru": return SystemLanguage.Russian;
                    case "hr": case "sr": case "bs": return SystemLanguage.SerboCroatian;
                    case "sk": return SystemLanguage.Slovak;
                    case "sl": return SystemLanguage.Slovenian;
                    case "es": return SystemLanguage.Spanish;
                    case "sv": return SystemLanguage.Swedish;
                    case "th": return SystemLanguage.Thai;
                    case "tr": return SystemLanguage.Turkish;
                    case "uk": return SystemLanguage.Ukrainian;
                    case "vi": return SystemLanguage.Vietnamese;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>
        /// The URL is only recorded, not opened as Unity would open it.
        /// </summary>
        public static void OpenURL(string url) => Engine.Device.openedURLs.Add(url);

        public static void Quit()
        {
            Engine.Device.quitCalled = true;
            Engine.OnQuit();
        }
    }
}
