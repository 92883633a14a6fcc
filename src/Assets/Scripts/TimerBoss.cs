/*
 * Counts down the farm and barn boss cooldowns in seconds on one object that persists across
 * scenes. Setting a flag starts a count, Update takes frame time off while the flag is set, and at
 * zero it clamps the value and clears the flag. WLSystem starts them at 600 s and 900 s after a
 * boss dies.
 */
using UnityEngine;

public class TimerBoss : MonoBehaviour
{
    public static TimerBoss instance;

    private bool _farmCDBool;
    private float _farmCDFloat;
    private bool _barnCDBool;
    private float _barnCDFloat;

    private void Awake()
    {
        // A second copy, for example from loading Menu again, destroys its own object at once, so
        // the first keeps its countdown and instance keeps pointing at it.
        if (instance)
        {
            DestroyImmediate(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
    }

    private void Update()
    {
        if (_farmCDBool)
        {
            _farmCDFloat -= Time.deltaTime;
            // Clamping means readers never see a negative remaining time.
            if (_farmCDFloat <= 0f)
            {
                _farmCDFloat = 0f;
                _farmCDBool = false;
            }
        }

        if (_barnCDBool)
        {
            _barnCDFloat -= Time.deltaTime;
            if (_barnCDFloat <= 0f)
            {
                _barnCDFloat = 0f;
                _barnCDBool = false;
            }
        }
    }

    public bool FarmCDBool
    {
        get { return _farmCDBool; }
        set { _farmCDBool = value; }
    }

    public float FarmCDFloat
    {
        get { return _farmCDFloat; }
        set { _farmCDFloat = value; }
    }

    public bool BarnCDBool
    {
        get { return _barnCDBool; }
        set { _barnCDBool = value; }
    }

    public float BarnCDFloat
    {
        get { return _barnCDFloat; }
        set { _barnCDFloat = value; }
    }
}
