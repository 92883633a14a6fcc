/*
 * Plays combat and weapon sound effects on request. Other code sets one of the public boolean
 * properties, and the next Update plays the matching Inspector-assigned clip through the shared
 * AudioService and clears the flag. Each flag is therefore a one-shot trigger: setting it several
 * times within one frame still plays its clip once.
 */
using calvolor.services;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

public class Sounds : MonoBehaviour
{
    private ThirdPersonCharacter _stepSound;

    [SerializeField]
    private AudioClip _stepAudio;

    [SerializeField]
    private AudioClip _atackAudio;

    [SerializeField]
    private AudioClip _dodjeAudio;

    [SerializeField]
    private AudioClip _blockAudio;

    [SerializeField]
    private AudioClip _skill_01Audio;

    [SerializeField]
    private AudioClip _skill_02Audio;

    [SerializeField]
    private AudioClip _skill_03Audio;

    [SerializeField]
    private AudioClip _forks_01Audio;

    [SerializeField]
    private AudioClip _forks_02Audio;

    [SerializeField]
    private AudioClip _shovel_01Audio;

    [SerializeField]
    private AudioClip _shovel_02Audio;

    /// <summary>
    /// Pending-play flags, one per clip; true means the clip plays on the next Update.
    /// </summary>
    private bool _atackBool;

    private bool _dodjeBool;

    private bool _blockBool;

    private bool _skill_01Bool;

    private bool _skill_02Bool;

    private bool _skill_03Bool;

    private bool _forks_01Bool;

    private bool _forks_02Bool;

    private bool _shovel_01Bool;

    private bool _shovel_02Bool;

    void Start()
    {
        // Requires an object tagged "Player" that carries a ThirdPersonCharacter;
        // FindGameObjectWithTag returns null when none exists, and the GetComponent call then
        // throws.
        _stepSound = GameObject.FindGameObjectWithTag("Player").GetComponent<ThirdPersonCharacter>();

        // All triggers start cleared, so no sound plays on the first frame.
        _atackBool = false;

        _dodjeBool = false;

        _blockBool = false;

        _skill_01Bool = false;

        _skill_02Bool = false;

        _skill_03Bool = false;

        _forks_01Bool = false;

        _forks_02Bool = false;

        _shovel_01Bool = false;

        _shovel_02Bool = false;
    }

    /// <summary>
    /// Checks the triggers in a fixed order and plays every clip whose flag is set, so several
    /// sounds can start in the same frame.
    /// </summary>
    void Update()
    {
        if (_atackBool)
        {
            // The flag is cleared right after the call, so the clip plays once per request rather
            // than every frame.
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Atack", false, _atackAudio);

            _atackBool = false;
        }

        if (_dodjeBool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Dodje", false, _dodjeAudio);

            _dodjeBool = false;
        }

        if (_blockBool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Block", false, _blockAudio);

            _blockBool = false;
        }

        if (_skill_01Bool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Skill_01", false, _skill_01Audio);

            _skill_01Bool = false;
        }

        if (_skill_02Bool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Skill_02", false, _skill_02Audio);

            _skill_02Bool = false;
        }

        if (_skill_03Bool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Skill_03", false, _skill_03Audio);

            _skill_03Bool = false;
        }

        if (_forks_01Bool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Forks_01", false, _forks_01Audio);

            _forks_01Bool = false;
        }

        if (_forks_02Bool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Forks_02", false, _forks_02Audio);

            _forks_02Bool = false;
        }

        if (_shovel_01Bool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Shovel_01", false, _shovel_01Audio);

            _shovel_01Bool = false;
        }

        if (_shovel_02Bool)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "Shovel_02", false, _shovel_02Audio);

            _shovel_02Bool = false;
        }
    }

    /// <summary>
    /// Setting true queues the attack clip for the next Update. Reading returns true only until
    /// that Update has played it, and the other properties below behave the same for their clips.
    /// </summary>
    public bool AtackAudio
    {
        get { return _atackBool; }
        set { _atackBool = value; }
    }

    public bool DodjeAudio
    {
        get { return _dodjeBool; }
        set { _dodjeBool = value; }
    }

    public bool BlockAudio
    {
        get { return _blockBool; }
        set { _blockBool = value; }
    }

    public bool Skill_01Audio
    {
        get { return _skill_01Bool; }
        set { _skill_01Bool = value; }
    }

    public bool Skill_02Audio
    {
        get { return _skill_02Bool; }
        set { _skill_02Bool = value; }
    }

    public bool Skill_03Audio
    {
        get { return _skill_03Bool; }
        set { _skill_03Bool = value; }
    }

    public bool Forks_01Audio
    {
        get { return _forks_01Bool; }
        set { _forks_01Bool = value; }
    }

    public bool Forks_02Audio
    {
        get { return _forks_02Bool; }
        set { _forks_02Bool = value; }
    }

    public bool Shovel_01Audio
    {
        get { return _shovel_01Bool; }
        set { _shovel_01Bool = value; }
    }

    public bool Shovel_02Audio
    {
        get { return _shovel_02Bool; }
        set { _shovel_02Bool = value; }
    }
}
