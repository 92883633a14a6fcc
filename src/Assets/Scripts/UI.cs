/*
 * Counts the serialized start timer down by frame time until it reaches zero and then sets
 * StopTimer, which takes 3 s in fights. Setting StopTimer from outside freezes the count.
 */
using UnityEngine;

public class UI : MonoBehaviour
{
    [SerializeField]
    private float _startTimer;

    private bool _stopTimer;

    private void Start()
    {
        _stopTimer = false;
    }

    private void Update()
    {
        if (!_stopTimer)
        {
            _startTimer -= Time.deltaTime;
            if (_startTimer <= 0f)
            {
                _stopTimer = true;
            }
        }
    }

    public bool StopTimer
    {
        get { return _stopTimer; }
        set { _stopTimer = value; }
    }
}
