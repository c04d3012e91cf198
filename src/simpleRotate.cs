/*
 * Spins the object around its Y axis at 20 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class simpleRotate : MonoBehaviour
{

    public void Update() {
        transform.Rotate(0, Time.deltaTime * 20, 0);
    }
}
