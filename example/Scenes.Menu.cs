// Scene builders for the menus (Menu, ChoseLevel, Shop, Personalization): just the objects, tags, components and
// serialized values that the scripts look up; sprites, materials and clips are blank named placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    private static void RegisterScenes()
    {
        RegisterMenuScenes();
        RegisterLevelScenes();
    }

    private static void RegisterMenuScenes()
    {
        _builders["Menu"] = BuildMenu;
        _builders["ChoseLevel"] = BuildChoseLevel;
    }

    // The three areas change with a swipe; Analytics and TimerBoss are kept across scenes once made.
    private static void BuildMenu()
    {
        MakeImage("Background", "Background");
        List<GameObject> areas = new List<GameObject>
        {
            Make("Farm_Button", "FarmButton"), Make("Barn_Button", "BarnButton"), Make("Store_Button", "StoreButton")
        };
        Add<ChoseAreaSwap>(Make("ChoseAreaSwap"), ("_areaButton", areas),
            ("_backgroundFarm", Asset<Sprite>("Background_Farm")), ("_backgroundBarn", Asset<Sprite>("Background_Barn")),
            ("_backgroundStore", Asset<Sprite>("Background_Store")),
            ("_backText", MakeText("Back_Text", "Store")), ("_nextText", MakeText("Next_Text", "Barn")));
        Add<Analytics>(Make("Analytics"), ("propertyID", "FARM_BRAWLER_FLURRY_KEY"));
        Add<TimerBoss>(Make("TimerBoss"));
    }

    // Levels 5-9 are Farm 1-5 and levels 10-14 Barn 1-5; each boss has a cooldown image that fills.
    private static void BuildChoseLevel()
    {
        Add<TimerBoss>(Make("TimerBoss"));
        MakeStats();
        foreach (string area in new[] { "Farm", "Barn" })
        {
            for (int n = 1; n <= 5; n++)
            {
                MakeText($"{area}_Level_0{n}_Button_Text", n.ToString());
                MakeImage($"{area}_Level_0{n}_Button_Image");
            }
        }
        GameObject chose = Make("ChoseLevel");
        Add<PanelScript>(chose, ("_panels", MakePanels("Main_Panel", "Farm_Panel", "Barn_Panel")));
        Add<ChoseLevel>(chose, ("_timerBossFarmFillAmount", MakeImage("CD_Boss_Farm_Image")),
            ("_timerBossBarnFillAmount", MakeImage("CD_Boss_Barn_Image")),
            ("_complitedImage", Asset<Sprite>("Complited")), ("_closedImage", Asset<Sprite>("Closed")),
            ("_choseLevelClickSounds", Asset<AudioClip>("ChoseLevelClick")));
    }

    private static Stats MakeStats() => Add<Stats>(Make("Stats", "Stats"));

    private static Text MakeText(string name, string text = "")
    {
        Text t = Add<Text>(Make(name));
        t.text = text;
        return t;
    }

    private static Image MakeImage(string name, string tag = "Untagged") => Add<Image>(Make(name, tag));

    private static List<GameObject> MakePanels(params string[] names)
    {
        List<GameObject> panels = new List<GameObject>();
        foreach (string name in names)
        {
            panels.Add(Make(name));
        }
        return panels;
    }
}
