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

    private static Text MakeText(string name, string text = "")
    {
        Text t = Add<Text>(Make(name));
        t.text = text;
        return t;
    }

    private static Image MakeImage(string name, string tag = "Untagged") => Add<Image>(Make(name, tag));
}
