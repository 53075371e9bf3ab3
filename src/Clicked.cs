/*
 * Turns a tap or left click into a 2D physics hit test and notifies the object that was hit.
 * Update chooses the input source from the platform captured at construction. On iPhone or Android
 * it uses the first touch in its Began phase, on the Windows player it uses a left-button press,
 * and on other platforms it does nothing. checkTouch maps the screen point through the main camera
 * and drops z. It then asks Physics2D for a collider at that point and sends it a "Clicked"
 * message.
 */
using UnityEngine;
using System;
using Boo;

[Serializable]
public class Clicked : UnityEngine.MonoBehaviour {
    public UnityEngine.RuntimePlatform platform;
    public Clicked() {
        this.platform = UnityEngine.Application.platform;
    }
    public virtual void Update() {
        if (this.platform == UnityEngine.RuntimePlatform.IPhonePlayer || this.platform == UnityEngine.RuntimePlatform.Android) {
            if (UnityEngine.Input.touchCount > 0) {
                if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began) {
                    UnityEngine.Debug.Log(((object)("Entrei")));
                    // The touch position is a Vector2, so this cast gives a Vector3 with z of 0.
                    this.checkTouch((UnityEngine.Vector3)UnityEngine.Input.GetTouch(0).position);
                }
            }
        } else {
            if (this.platform == UnityEngine.RuntimePlatform.WindowsPlayer) {
                if (UnityEngine.Input.GetMouseButtonDown(0)) {
                    this.checkTouch(UnityEngine.Input.mousePosition);
                }
            }
        }
        return;
    }
    public virtual void checkTouch(object pos) {
        UnityEngine.Debug.Log(((object)("test")));
        // Both callers pass a boxed Vector3, which this unboxing cast requires.
        UnityEngine.Vector3 v = UnityEngine.Camera.main.ScreenToWorldPoint((UnityEngine.Vector3)pos);
        UnityEngine.Debug.Log(((object)(v)));
        UnityEngine.Vector2 p = new UnityEngine.Vector2(v.x, v.y);
        UnityEngine.Debug.Log(((object)(p)));
        // Returns a single collider even when several overlap the point, or null for none.
        UnityEngine.Collider2D hit = Physics2D.OverlapPoint(p);
        UnityEngine.Debug.Log(((object)(hit)));
        if (hit != null) {
            UnityEngine.Debug.Log(((object)("Estou no Log")));
            UnityEngine.Debug.Log(hit.transform.gameObject.name);
            // DontRequireReceiver lets objects without a Clicked method ignore the message.
            hit.transform.gameObject.SendMessage("Clicked", 0, UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
        return;
    }
    public virtual void Main() {
    }
}
