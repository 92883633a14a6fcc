/*
 * Shows or hides one panel from the serialized list by its index and returns the state it set.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelScript : MonoBehaviour
{
    [SerializeField]
    private List<GameObject> _panels;

    public bool Panel(int index, bool active)
    {
        _panels[index].SetActive(active);
        return active;
    }
}
