using UnityEngine;

/// <summary>
/// The follow camera turned on at a crash, with the ragdoll's root bone as its target.
/// </summary>
public class SmoothFollowCSharp_rackdoll : SmoothFollowCSharp {
}
