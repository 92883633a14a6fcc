// Scene builders for the menus (Menu, ChoseLevel, Shop, Personalization): just the objects, tags, components and
// serialized values that the scripts look up; sprites, materials and clips are blank named placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    /// <summary>
    /// Part order shared by BuildShop and BuildPersonalization, so their objects are made helmet
    /// first and boots last.
    /// </summary>
    private static readonly string[] _armour = { "Helmet", "Chest", "Pants", "Boots" };

    /// <summary>
    /// Fills _builders for the four menu scenes and the two fight scenes.
    /// </summary>
    private static void RegisterScenes()
    {
        RegisterMenuScenes();
        RegisterLevelScenes();
    }

    private static void RegisterMenuScenes()
    {
        // Each key must match a name given to SceneManager.LoadScene, such as "Menu" in Program
        // and "ChoseLevel" in WLSystem.
        _builders["Menu"] = BuildMenu;
        _builders["ChoseLevel"] = BuildChoseLevel;
        _builders["Shop"] = BuildShop;
        _builders["Personalization"] = BuildPersonalization;
    }

    // The three areas change with a swipe; Analytics and TimerBoss are kept across scenes once made.
    private static void BuildMenu()
    {
        // The background is named and tagged "Background".
        MakeImage("Background", "Background");
        List<GameObject> areas = new List<GameObject>
        {
            Make("Farm_Button", "FarmButton"), Make("Barn_Button", "BarnButton"), Make("Store_Button", "StoreButton")
        };
        // Areas are listed Farm, Barn, Store; the back and next texts start as Store and Barn, the
        // areas on either side of Farm when the list is taken round in a circle.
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
        // If a TimerBoss survives from an earlier scene, this copy destroys itself in Awake and
        // the running cooldowns stay.
        Add<TimerBoss>(Make("TimerBoss"));
        // Each scene gets a fresh Stats object tagged "Stats", which reloads the figures from the
        // prefs.
        MakeStats();
        foreach (string area in new[] { "Farm", "Barn" })
        {
            for (int n = 1; n <= 5; n++)
            {
                // The "0{n}" pattern gives two-digit names such as Farm_Level_03_Button_Text only
                // while n stays below 10.
                MakeText($"{area}_Level_0{n}_Button_Text", n.ToString());
                MakeImage($"{area}_Level_0{n}_Button_Image");
            }
        }
        GameObject chose = Make("ChoseLevel");
        // Panel indices for PanelScript.Panel: 0 Main, 1 Farm, 2 Barn.
        Add<PanelScript>(chose, ("_panels", MakePanels("Main_Panel", "Farm_Panel", "Barn_Panel")));
        Add<ChoseLevel>(chose, ("_timerBossFarmFillAmount", MakeImage("CD_Boss_Farm_Image")),
            ("_timerBossBarnFillAmount", MakeImage("CD_Boss_Barn_Image")),
            ("_complitedImage", Asset<Sprite>("Complited")), ("_closedImage", Asset<Sprite>("Closed")),
            ("_choseLevelClickSounds", Asset<AudioClip>("ChoseLevelClick")));
    }

    // Tier One costs 500 and tier Two 1500; the last panel asks for confirmation.
    private static void BuildShop()
    {
        MakeStats();
        foreach (string part in _armour)
        {
            foreach (string tier in new[] { "One", "Two" })
            {
                // For example, One_Helmet_Price_Text shows 500 and Two_Helmet_Price_Text shows
                // 1500.
                MakeText($"{tier}_{part}_Price_Text", tier == "One" ? "500" : "1500");
                MakeImage($"{tier}_{part}_Button");
            }
        }
        GameObject shop = Make("Shop");
        // Indices: 0 Main, 1 to 4 the parts in _armour order, 5 Confirm.
        Add<PanelScript>(shop, ("_panels", MakePanels("Main_Panel", "Helmet_Panel", "Chest_Panel", "Pants_Panel", "Boots_Panel", "Confirm_Panel")));
        // FigureTexts makes new text objects on each call, so Shop and Personalization each find
        // their own.
        Shop script = Add<Shop>(shop, FigureTexts());
        Set(script, "_Buy", Asset<Material>("Buy"));
        Set(script, "_shopClickSounds", Asset<AudioClip>("ShopClick"));
        Set(script, "_shopBuySounds", Asset<AudioClip>("ShopBuy"));
    }

    // Each armour part has a category button, three item buttons, four sprites and its models (no default helmet).
    private static void BuildPersonalization()
    {
        MakeStats();
        GameObject personalization = Make("Personalization");
        Add<PanelScript>(personalization, ("_panels", MakePanels("Main_Panel", "Helmet_Panel", "Chest_Panel", "Pants_Panel", "Boots_Panel")));
        Personalization script = Add<Personalization>(personalization, FigureTexts());
        Set(script, "_currlevelText", MakeText("Current_Level_Text"));
        Set(script, "_NotBuy", Asset<Material>("NotBuy"));
        Set(script, "_personalizationClickSounds", Asset<AudioClip>("PersonalizationClick"));
        Set(script, "_equipItemSounds", Asset<AudioClip>("EquipItem"));
        Set(script, "_addPointSounds", Asset<AudioClip>("AddPoint"));
        foreach (string part in _armour)
        {
            MakeImage(part + "_Button");
            foreach (string tier in new[] { "Default", "One", "Two", "Three" })
            {
                // The field name is "_" plus the lower-cased tier plus the part, for example
                // "_oneHelmet"; the default helmet gets a sprite even though it has no model.
                Set(script, "_" + tier.ToLower() + part, Asset<Sprite>(tier + "_" + part));
                if (tier != "Default")
                {
                    // Item buttons only for tiers One to Three, so three per part.
                    MakeImage($"{tier}_{part}_Button");
                }
                if (tier != "Default" || part != "Helmet")
                {
                    // For example, the model One_Helmet_Model is tagged "One_Helmet". Only Default
                    // Helmet is skipped, leaving 15 models.
                    Make($"{tier}_{part}_Model", $"{tier}_{part}");
                }
            }
        }
        foreach (string stat in new[] { "Damage", "HP", "Defence" })
        {
            // Each stat object is named and tagged alike.
            Make("Activate_Stats_" + stat, "Activate_Stats_" + stat);
        }
    }

    private static Stats MakeStats() => Add<Stats>(Make("Stats", "Stats"));

    /// <summary>
    /// The text starts empty unless one is given.
    /// </summary>
    private static Text MakeText(string name, string text = "")
    {
        Text t = Add<Text>(Make(name));
        t.text = text;
        return t;
    }

    /// <summary>
    /// The tag defaults to "Untagged".
    /// </summary>
    private static Image MakeImage(string name, string tag = "Untagged") => Add<Image>(Make(name, tag));

    /// <summary>
    /// Panels keep the order of the names given, and PanelScript indexes them by that order.
    /// </summary>
    private static List<GameObject> MakePanels(params string[] names)
    {
        List<GameObject> panels = new List<GameObject>();
        foreach (string name in names)
        {
            panels.Add(Make(name));
        }
        return panels;
    }

    // The figures that Shop and Personalization both show.
    private static (string, object)[] FigureTexts() => new (string, object)[]
    {
        ("_damageText", MakeText("Damage_Text")), ("_hpText", MakeText("HP_Text")), ("_defenceText", MakeText("Dodge_Text")),
        ("_coinsText", MakeText("Coins_Text")), ("_nickname", MakeText("Nickname_Text"))
    };
}
