/*
 * Pairs a popup identifier with its prefab; Serializable lets Unity show and save the pair.
 */
using System;
using UnityEngine;

[Serializable]
public struct PopupObjects
{
    public Popups popupEnum;
    public GameObject popupPrefab;
}
