/*
 * Holds a level number, a ratio and a list of skinned mesh renderers.
 */
using UnityEngine;
using System.Collections.Generic;

public class LOD_Holder : MonoBehaviour {
    public int level;
    public float ratio;

    public List<SkinnedMeshRenderer> models;

}
