/*
 * Holds one integer, gas_CharBoss, which defaults to 1.
 */
using UnityEngine;

[System.Serializable]
public class n_GAS_CharBoss_Only : MonoBehaviour
{
    public n_GAS_CharBoss_Only()
    {
        gas_CharBoss = 1;
    }

    public int gas_CharBoss;
}
