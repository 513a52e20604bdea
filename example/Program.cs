using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part for level 0 (the splash) and level 1 (the main menu), on the Unity
/// stand-in: builds each level, runs a frame, then a frame after each command read from standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Sample inspector values, by field name; an argument name=value sets each field of that name.
        Dictionary<string, string> fields = new Dictionary<string, string>
        {
            ["_admobIntestitialId"] = "ca-app-pub-0000000000000000/1000000001",
            ["_mainMenuLoadingTime"] = "5",
            ["_applicationID"] = "200000001",
            ["_accountID"] = "100000001",
            ["_heyzappId"] = "a1b2c3d4e5",
            ["_unityAddID"] = "1000001",
            ["_testMode"] = "true",
            ["_chartBoostAppID"] = "0a1b2c3d4e5f6a7b8c9d0e1f",
            ["_chartBoostSignatureID"] = "f1e0d9c8b7a6f5e4d3c2b1a0f9e8d7c6b5a4f3e2",
            ["_bannerAddsId"] = "ca-app-pub-0000000000000000/2000000002",
            ["_bannerSize"] = "Banner",
            ["_addPosition"] = "Bottom",
            ["_showBannerOnStart"] = "true",
            ["_hideBannerOnLoad"] = "true",
            ["_cacheAdmobIntestitial"] = "true",
            ["_cacheAdmobBanner"] = "false",
            ["_cacheStartApp"] = "true",
            ["_cacheHeyzapp"] = "true",
            ["_cacheChartBoost"] = "true",
            ["_cacheUnityAdd"] = "true",
            ["_cacheOnLosingFocus"] = "true",
            ["_cacheOnGainingFocus"] = "true",
            ["_cacheOnLevelLoading"] = "true",
            ["_loadingSceneIndex"] = "0"
        };
        // Each argument must contain '='. IndexOf gives -1 without one, and Substring then throws.
        // The split is at the first '=', so a value may hold more of them, and a later argument of
        // the same name wins.
        foreach (string arg in args)
        {
            int equals = arg.IndexOf('=');
            fields[arg.Substring(0, equals)] = arg.Substring(equals + 1);
        }

        // Stays null until level 1 is built. Print reads it only while level 1 is loaded, which is
        // after the builder below has set it.
        unlock shop = null;
        // How much of _debugLog is already echoed, so each Print shows only the entries added
        // since.
        int logPrinted = 0;
        void Print()
        {
            string log = AddsTest._debugLog;
            // A log shorter than what was printed has been cleared. Echoing restarts from its
            // beginning.
            if (log.Length < logPrinted)
            {
                Console.WriteLine("log: (cleared)");
                logPrinted = 0;
            }
            // Entries start with '\n', as in "\nStart App Cached.". Dropping empty pieces skips
            // the leading one.
            foreach (string entry in log.Substring(logPrinted).Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                Console.WriteLine("log: " + entry);
            }
            logPrinted = log.Length;
            Console.WriteLine("level " + Application.loadedLevel);
            if (Application.loadedLevel == 1)
            {
                // FindIndex gives -1 when no price image is active, so the +1 yields 0 for "none".
                // If image [2] is active, the result is car 3.
                int car = Array.FindIndex(shop.price_img, price => price.activeSelf) + 1;
                Console.WriteLine("shop: price image " + (car > 0 ? car.ToString() : "none")
                    + ", unlock button " + (shop.unlock_btn.activeSelf ? "shown" : "hidden")
                    + ", play button " + (shop.play_btn.activeSelf ? "shown" : "hidden")
                    + ", coins " + PlayerPrefs.GetInt("coins"));
            }
        }

        // The tests expect a SmarBanner of 800x50, the width set here.
        Screen.width = 800;
        Screen.height = 600;
        // The callback builds each level as it loads, starting with level 0.
        Player.Start(0, level =>
        {
            if (level == 0)
            {
                Add<IntestitialAdds>(fields);
                Add<StartAppAdds>(fields);
                Add<HeyzappAdds>(fields);
                Add<UnityAdds>(fields);
                Add<ChartboostAdds>(fields);
            }
            else if (level == 1)
            {
                Add<AddsTest>(fields);
                Add<BannerAdds>(fields);
                Add<StartAppBackPlugin>(fields);
                shop = Add<unlock>(fields);
                shop.unlock_panal = new GameObject("unlock_panal");
                shop.unlock_btn = new GameObject("unlock_btn");
                shop.play_btn = new GameObject("play_btn");
                shop.img = new GameObject("img");
                shop.img.SetActive(false);
                // One price image per car. The tests use cars 1 to 4.
                shop.price_img = new GameObject[4];
                for (int i = 0; i < 4; i++)
                {
                    shop.price_img[i] = new GameObject("price_img" + (i + 1));
                }
                Add<AddsEventHandler>(fields);
            }
        });
        // This frame's output is block [0] of what the tests read.
        Player.Frame();
        Print();

        string line;
        // Quit is checked before reading, so no line is read after the app quits.
        while (!Player.quit && (line = Console.ReadLine()) != null)
        {
            // The tests split the output on this echo, one block per command.
            Console.WriteLine("> " + line);
            // Splitting at the first space only keeps button labels with spaces whole, as in
            // "click Show Intestitial".
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "click":
                    Player.click = rest;
                    break;
                case "back":
                    Player.keyUp = KeyCode.Escape;
                    break;
                case "focus":
                    // Any word but "true" takes the focus away.
                    Player.Focus(rest == "true");
                    break;
                case "wait":
                    // The 0.001 absorbs rounding in the summed frame times, so a whole wait is not
                    // overrun by a frame. The frame after the switch adds one more.
                    // InvariantCulture makes "2.5" parse under any locale.
                    for (double waited = 0; waited < double.Parse(rest, CultureInfo.InvariantCulture) - 0.001; waited += Player.frameTime)
                    {
                        Player.Frame();
                    }
                    break;
                case "close":
                case "tap":
                    // A false return means no interstitial was on the screen to close or tap.
                    if (!(words[0] == "close" ? InterstitialAd.Close() : InterstitialAd.Tap()))
                    {
                        Console.WriteLine("no interstitial on the screen");
                    }
                    break;
                case "prefs":
                    string[] pref = rest.Split(' ');
                    // "prefs name value" stores an integer. The value must parse as int.
                    PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
                    break;
                case "unlock":
                    // The button's onClick runs UnlockFunction.
                    if (Application.loadedLevel == 1 && shop.unlock_btn.activeSelf)
                    {
                        shop.UnlockFunction();
                    }
                    else
                    {
                        Console.WriteLine("the unlock button is not shown");
                    }
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
            // Every command, unknown ones included, is followed by a frame and a print.
            Player.Frame();
            Print();
        }
        if (Player.quit)
        {
            Console.WriteLine("the app quit");
        }
    }

    /// <summary>
    /// Adds the component on an object of its own in the current level, and sets its inspector fields
    /// (public, or marked SerializeField) from the values given by name.
    /// </summary>
    private static T Add<T>(Dictionary<string, string> fields) where T : MonoBehaviour, new()
    {
        // Each component gets its own object, named after its type.
        T component = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            string value;
            // Only fields the inspector would show are set. Names missing from the dictionary keep
            // their defaults.
            if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && fields.TryGetValue(field.Name, out value))
            {
                // Enums parse by exact member name, as in "Bottom". Other types convert with
                // InvariantCulture, as in "true" to bool and "5" to int.
                field.SetValue(component, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }
        return component;
    }
}
