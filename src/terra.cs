/*
 * Keeps gravity off on this object's 3D Rigidbody. Start disables it, and Update clears it again
 * every frame, undoing any change made elsewhere.
 */
using UnityEngine;
using System;
using Boo;

[Serializable]
public class terra : UnityEngine.MonoBehaviour {
    public terra() {
    }
    public virtual void Start() {
        ((UnityEngine.Component)(this)).GetComponent<UnityEngine.Rigidbody>().useGravity = false;
    }
    public virtual void Update() {
        ((UnityEngine.Component)(this)).GetComponent<UnityEngine.Rigidbody>().useGravity = false;
        return;
    }
    public virtual void Main() {
    }
}
