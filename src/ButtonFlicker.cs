using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blinks the button's Image a few times when it is pressed, and leaves it shown.
/// </summary>
public class ButtonFlicker : MonoBehaviour
{
    public void StartButtonFlicker()
    {
        StartCoroutine(Flicker());
    }

    IEnumerator Flicker()
    {
        Image img = GetComponent<Image>();
        for (int i = 0; i < 6; i++)
        {
            img.enabled = !img.enabled;
            yield return new WaitForSeconds(0.05f);
        }
        img.enabled = true;
    }
}
