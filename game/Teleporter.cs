/*
 * Sends a Player-tagged collider that enters this trigger to another scene: the main camera fades
 * out, two seconds pass, then ChangeMap loads the scene named by teleportToMap.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Teleporter : MonoBehaviour
{
    public string teleportToMap = "Level1";//字符，传送到的场景
    public string spawnPointName = "PlayerSpawn1";
    public int scene_No;//场景代码

    void Start()
    {

    }

    IEnumerator OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            //激活摄像机的sendmessage方法
            Camera.main.SendMessage("fadeOut");//此处摄像机变黑;
            yield return new WaitForSeconds(2);
            ChangeMap();
        }
    }

    /// <summary>
    /// Virtual, so a subclass can change how the scene change happens.
    /// </summary>
    public virtual void ChangeMap()
    {
        Application.LoadLevel(teleportToMap);

    }
}
