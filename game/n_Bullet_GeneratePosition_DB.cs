/*
 * Holds the min and max bounds for bullet spawn positions. One array gives X/Y ranges and the
 * other X/Z ranges, and the inspector supplies one entry per generator.
 */
using UnityEngine;

[System.Serializable]
public class BULLET_GNERATE_PO_DB{
	public float x_min;
	public float x_max;
	public float y_min;
	public float y_max;
}


[System.Serializable]
public class BULLET_GNERATE_PO_DB_XZ{
	public float x_min;
	public float x_max;
	public float z_min;
	public float z_max;
}

[System.Serializable]
public class n_Bullet_GeneratePosition_DB : MonoBehaviour {

	//N_w1_type_straggling_bullet_Generator1,n_W1_type_straggling_bullet_Generator2,n_W1_type_straggling_bullet_Generator3,n_W1_type_straggling_bullet_Generator4　
	//wave_Issue_radius in Hierarchy
	public BULLET_GNERATE_PO_DB[] bullet_Generate_DB ;

	//n_W1_type_straggling_bullet_Generator5 ,n_W1_type_straggling_bullet_Generator6,n_W1_type_straggling_bullet_Generator7,w_onWaterTarget_Slow
	//in Hierarchy
	public BULLET_GNERATE_PO_DB_XZ[] bullet_Generate_DB_xz ;
	
	/// <summary>
	/// Both arrays are created with length four here; serialized data loaded afterwards decides
	/// their final contents.
	/// </summary>
	public n_Bullet_GeneratePosition_DB(){
		//size 4 fixd
		bullet_Generate_DB = new BULLET_GNERATE_PO_DB[4];
		//size 4 fixd
		bullet_Generate_DB_xz = new BULLET_GNERATE_PO_DB_XZ[4];


	}
	
}
