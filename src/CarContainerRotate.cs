/*
 * Spins this object about its local up axis at speed degrees per second.
 */
using UnityEngine;

public class CarContainerRotate : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * speed);
    }


    public float speed;
}
