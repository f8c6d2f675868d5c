/*
 * Empty component with no fields or behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class n_ParticleEffect_Generate : MonoBehaviour
{
}
