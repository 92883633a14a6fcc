// Scene builders for the menus (Menu, ChoseLevel, Shop, Personalization): just the objects, tags, components and
// serialized values that the scripts look up; sprites, materials and clips are blank named placeholders.
using UnityEngine;

public static partial class Host
{
    private static void RegisterScenes()
    {
        RegisterMenuScenes();
        RegisterLevelScenes();
    }

    private static void RegisterMenuScenes()
    {
    }
}
