/*
 * Plays sounds by name through one persistent AudioService object that holds one AudioSource per
 * name, made on first use. Playing a name again replaces the clip and loop flag on that same
 * source, and passing false for play stops it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calvolor.services
{
    public class AudioService
    {
        private GameObject _audioObject;
        private readonly Dictionary<string, AudioSource> _sources = new Dictionary<string, AudioSource>();

        public void PlaySound(bool play, string name, bool loop, AudioClip clip)
        {
            // Unity's null check is true for a destroyed object too, so a fresh object is made and
            // the sources of the old one are dropped.
            if (_audioObject == null)
            {
                _audioObject = new GameObject("AudioService");
                Object.DontDestroyOnLoad(_audioObject);
                _sources.Clear();
            }

            AudioSource source;
            if (!_sources.TryGetValue(name, out source))
            {
                source = _audioObject.AddComponent<AudioSource>();
                _sources.Add(name, source);
            }

            if (play)
            {
                source.clip = clip;
                source.loop = loop;
                source.Play();
            }
            else
            {
                source.Stop();
            }
        }
    }
}
