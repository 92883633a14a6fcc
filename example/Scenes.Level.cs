// Scene builders for the fights (Loading: the level that PlayerPrefs "ChoseLevel" names; Arena): just the objects,
// tags, components and serialized values that the scripts look up; clips are blank named placeholders.
using UnityEngine;

public static partial class Host
{
    private static void RegisterLevelScenes()
    {
    }
}
