/*
 * Waits briefly, then reads the attack values stored on its own BulletStatus. It spawns three
 * bullet prefabs just below itself and passes those values to each one's Setting with the "Enemy"
 * tag.
 */
using UnityEngine; 
using System.Collections; 

[System.Serializable]
public class n_3waysShots_Controll : MonoBehaviour
{
	public GameObject magic1_Prefab;
	public GameObject magic2_Prefab;
	public GameObject magic3_Prefab;
	public float magicGeneHeight = 0.13f;		// 発射位置高さ
	public BulletStatus bulletStatus_cash ;
	private int str_cash ;
	private int matk_cash ;
	
	/// <summary>
	/// The values are read after the 0.02 s wait, so anything written to atk_copy and matk_copy
	/// during that interval is used.
	/// </summary>
	public virtual IEnumerator Start (){
		bulletStatus_cash = (BulletStatus)GetComponent( typeof( BulletStatus ));
		yield return new WaitForSeconds (0.02f);
		str_cash = bulletStatus_cash.atk_copy ;
		matk_cash = bulletStatus_cash.matk_copy ;
		Vector3 magicGenerate_Pos = transform.position ;
		// e.g. a spawner at y 1.0 with height 0.13 spawns the bullets at y 0.87.
		magicGenerate_Pos.y = magicGenerate_Pos.y-magicGeneHeight;
		
		GameObject  bulletShootout_1 = null ;
		GameObject  bulletShootout_2 = null ;
		GameObject  bulletShootout_3 = null ;
		
		// All three share this object's position and rotation, so any difference between the shots
		// comes from the prefabs themselves.
		bulletShootout_1 = (GameObject)Instantiate( magic1_Prefab , magicGenerate_Pos , transform.rotation );
		((BulletStatus)bulletShootout_1.GetComponent( typeof( BulletStatus ))).Setting( str_cash , matk_cash , "Enemy" );
		
		bulletShootout_2 = (GameObject)Instantiate( magic2_Prefab , magicGenerate_Pos , transform.rotation );
		((BulletStatus)bulletShootout_2.GetComponent( typeof( BulletStatus ))).Setting( str_cash , matk_cash , "Enemy" );
		
		bulletShootout_3 = (GameObject)Instantiate( magic3_Prefab , magicGenerate_Pos , transform.rotation );
		((BulletStatus)bulletShootout_3.GetComponent( typeof( BulletStatus ))).Setting( str_cash , matk_cash , "Enemy" );
	}

	public virtual void Main (){}
}
