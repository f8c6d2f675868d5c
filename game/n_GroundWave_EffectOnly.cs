/*
 * Moves a purely visual wave along relativeDirection, turned by the object's rotation, at Speed
 * units per second, and removes it after duration seconds, so the defaults give 20 units of
 * travel.
 */
using UnityEngine;

public class n_GroundWave_EffectOnly : MonoBehaviour
{
    public float Speed = 20;
    public Vector3 relativeDirection = Vector3.forward;
    public float duration = 1;

    public string shooterTag = "Player";

    public GameObject hitEffect;

    void Start ()
    {
        Destroy();
    }
 
    void Update ()
    {
        Vector3 relativePos = transform.rotation * relativeDirection;
        transform.position = transform.position + relativePos * Speed * Time.deltaTime;
    }
    public void Destroy()
    {
        Destroy(gameObject, duration);
    }
}
