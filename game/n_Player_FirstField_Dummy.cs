/*
 * Spawns the player and camera for a first field when none exist, then removes itself. Awake reads
 * n_CorrectStatus_CharChange from a prefab, and Start uses its statusCorrect entry at
 * generate_charID for the character model and for the camera distances and heights. The camera is
 * built only when the player was also missing. Once a player has been spawned, any
 * MainCamera_Dummy object is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
[Serializable]
public class n_Player_FirstField_Dummy : MonoBehaviour
{
    public GameObject charaDataBase_Prefab;
    public n_CorrectStatus_CharChange charaDataBase;
    public int generate_charID;
    public GameObject mainCamera_Prefab;

    public n_Player_FirstField_Dummy()
    {
    }

    public virtual void Awake()
    {
        charaDataBase = (n_CorrectStatus_CharChange)charaDataBase_Prefab.GetComponent(typeof(n_CorrectStatus_CharChange));
    }

    public virtual IEnumerator Start()
    {
        GameObject player_cash;
        GameObject mainCam_cash;
        player_cash = GameObject.FindGameObjectWithTag("Player");
        mainCam_cash = GameObject.FindGameObjectWithTag("MainCamera");
        // An existing Player-tagged object skips all spawning and cleanup, leaving only the
        // delayed self-destruction.
        if (!(bool)player_cash) {
            Transform tempTransform_copy;
            tempTransform_copy = transform;
            player_cash = GameObject.Instantiate(charaDataBase.statusCorrect[generate_charID].charModel, tempTransform_copy.position, tempTransform_copy.rotation) as GameObject;
            if (!(bool)mainCam_cash) {
                Vector3 tempMainCam_Pos;
                n_ThirdPersonController_normal thirdPerContNorm_cash;
                Vector3 PC_vec;
                thirdPerContNorm_cash = (n_ThirdPersonController_normal)player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
                // The camera starts offset from this spawner along the new player's moveDirection,
                // scaled by 2.16. If that direction were (0, 0, 1), the camera would sit 2.16
                // units further along z.
                PC_vec = 2.16f * thirdPerContNorm_cash.moveDirection;
                tempMainCam_Pos = transform.position + PC_vec;
                GameObject.Instantiate(mainCamera_Prefab, tempMainCam_Pos, tempTransform_copy.rotation);
                ((n_SpringFollowCamera_normal)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal))).distance = charaDataBase.statusCorrect[generate_charID].correctDistance_nor;
                ((n_SpringFollowCamera_normal)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal))).height = charaDataBase.statusCorrect[generate_charID].correctHeight_nor;
                ((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).distance = charaDataBase.statusCorrect[generate_charID].correctDistance_bat;
                ((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).height = charaDataBase.statusCorrect[generate_charID].correctHeight_bat;
            }

            GameObject mainCam_Dummy_cash;
            mainCam_Dummy_cash = GameObject.FindGameObjectWithTag("MainCamera_Dummy");
            if ((bool)mainCam_Dummy_cash) ((n_DestroyGameObgect)(mainCam_Dummy_cash.GetComponent(typeof(n_DestroyGameObgect)))).DestroyGameObject();
        }

        yield return new WaitForSeconds(0.1f);
        UnityEngine.Object.Destroy(gameObject);
    }
}
