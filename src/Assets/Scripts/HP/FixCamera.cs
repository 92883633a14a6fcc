using UnityEngine;

public class FixCamera : MonoBehaviour
{
    [SerializeField]
    private Camera _cameraAtack;

    private Transform _mainCameraPosition;
    private Collider _colliderCameraFix;

    // Start is called before the first frame update
    void Start()
    {
        _mainCameraPosition = GameObject.Find("FirstPersonCharacter").GetComponent<Transform>();
        _colliderCameraFix = GameObject.Find("FixCameraObject").GetComponent<SphereCollider>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other == _colliderCameraFix)
        {
            var ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
            _mainCameraPosition.position += ray.direction+=ray.direction;
        }
    }
    
    private void OnTriggerExit(Collider other)
    {
        if (other == _colliderCameraFix)
        {
            var ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
            _mainCameraPosition.position -= ray.direction+=ray.direction;
        }
    }
}
