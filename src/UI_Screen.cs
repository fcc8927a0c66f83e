/*
 * A serializable pair of a name and a GameObject, editable inside other components.
 */
using System;
using UnityEngine;

[Serializable]
public class UI_Screen
{
    public string UI_Name;
    public GameObject UI_Gameobject;
}
