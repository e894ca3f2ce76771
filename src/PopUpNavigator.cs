/*
 * Publishes the last awakened navigator as obj, holding its loading text.
 */
using UnityEngine;

public class PopUpNavigator : MonoBehaviour
{
    public static PopUpNavigator obj;

    public GameObject loadingFrndsTxt;

    void Awake()
    {
        obj = this;
    }
}
