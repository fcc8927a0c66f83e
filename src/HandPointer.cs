using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pointing hand's Image is shown while HandActive is true and hidden while it is false.
/// </summary>
public class HandPointer : MonoBehaviour
{
    public bool HandActive;

    void Update()
    {
        GetComponent<Image>().enabled = HandActive;
    }
}
