/*
 * Spawns three freeze shots, 0.3 seconds apart, each at a random offset from this object's
 * position. Awake shuffles the slot indices set in the inspector. Start then uses the first three
 * shuffled entries to pick which area of the position database each shot draws its x and y offset
 * from, so the shots fall in different areas when the slots hold distinct indices. Shot stats come
 * from this object's BulletStatus and are read once after a short delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_I1_TypeShot_Controll : MonoBehaviour {

	/// <summary>
	/// Holds indices into bullet_Generate_DB, so every value must be a valid index there; only
	/// slots 0 to 2 are read.
	/// </summary>
	public int[] mgBulletPos_Slot = new int[4];
	public GameObject FreezeShot_Prefab;
	public GameObject MgBullet_GeneratePos_DB_Prefab;
	public n_Bullet_GeneratePosition_DB MgBullet_GeneratePos_DB;
	public BulletStatus bulletStatus_cash;
	private int str_cash; 
	private int matk_cash;
	
	public virtual void Awake() {
		int i = 0;
		// Swaps each slot with a randomly chosen one, possibly itself; for example, {0,1,2,3} may
		// become {2,0,3,1}, and then the first shot uses area 2.
		for (i = 0; i<mgBulletPos_Slot.Length; i++) {
			int temp = mgBulletPos_Slot[i];
			int rand = Random.Range(0, mgBulletPos_Slot.Length);
			mgBulletPos_Slot[i] = mgBulletPos_Slot[rand];
			mgBulletPos_Slot[rand] = temp;
		}
	}

    public virtual IEnumerator Start() {
		// Reads the component from the assigned prefab itself, without creating an instance of it.
		MgBullet_GeneratePos_DB = (n_Bullet_GeneratePosition_DB)MgBullet_GeneratePos_DB_Prefab.GetComponent(typeof(n_Bullet_GeneratePosition_DB));
		bulletStatus_cash = (BulletStatus)GetComponent(typeof(BulletStatus));
		//버그방지 임시
		yield return new WaitForSeconds(0.02f);
		str_cash = bulletStatus_cash.atk_copy;
		matk_cash = bulletStatus_cash.matk_copy;
		
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		GameObject bulletShootout_4 = null;
		Vector3 pos1 = transform.position;
		// Each axis offset is drawn between that entry's min and max, and z is left unchanged.
		pos1.x += Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].x_max);
		pos1.y += Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].y_max);

		bulletShootout_1 = (GameObject)Instantiate(FreezeShot_Prefab , pos1, transform.rotation);
		((BulletStatus)bulletShootout_1.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
		yield return new WaitForSeconds(0.3f);
		
		Vector3 pos2 = transform.position;
		pos2.x += Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].x_max);
		pos2.y += Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].y_max);

		bulletShootout_2 = (GameObject)Instantiate(FreezeShot_Prefab , pos2, transform.rotation);
		((BulletStatus)bulletShootout_2.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
		yield return new WaitForSeconds(0.3f);
		
		Vector3 pos3 = transform.position;
		pos3.x += Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_max);
		pos3.y += Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_max);

		bulletShootout_3 = (GameObject)Instantiate(FreezeShot_Prefab , pos3, transform.rotation);
		((BulletStatus)bulletShootout_3.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
	}

	public virtual void Main() {}
}
