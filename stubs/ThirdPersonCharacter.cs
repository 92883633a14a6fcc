// Stand-in for Unity Standard Assets' ThirdPersonCharacter: an empty behaviour (the host's move command stands
// in for the character controller).
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class ThirdPersonCharacter : MonoBehaviour
    {
    }
}
