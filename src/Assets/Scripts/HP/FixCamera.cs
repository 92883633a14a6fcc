/*
 * Shifts the first-person character along the attack camera's screen-center ray while this object
 * overlaps the fix-camera sphere, then undoes the shift when the overlap ends.
 */
using UnityEngine;

public class FixCamera : MonoBehaviour
{
    [SerializeField]
    private Camera _cameraAtack;

    private Transform _mainCameraPosition;
    private Collider _colliderCameraFix;
    private Vector3 _cameraOffset;

    // Start is called before the first frame update
    void Start()
    {
        // Both lookups run once, so the named objects must exist when Start runs.
        _mainCameraPosition = GameObject.Find("FirstPersonCharacter").GetComponent<Transform>();
        _colliderCameraFix = GameObject.Find("FixCameraObject").GetComponent<SphereCollider>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other == _colliderCameraFix)
        {
            var ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
            // The offset is twice the center ray's direction. It is stored so that exit subtracts
            // exactly what enter added.
            _cameraOffset = ray.direction+=ray.direction;
            _mainCameraPosition.position += _cameraOffset;
        }
    }
    
    private void OnTriggerExit(Collider other)
    {
        if (other == _colliderCameraFix)
        {
            _mainCameraPosition.position -= _cameraOffset;
        }
    }
}
