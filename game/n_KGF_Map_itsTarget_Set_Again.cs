/*
 * Points the KGF minimap at the object tagged Player and restarts the minimap camera so it draws.
 * Start and FirstField_Setting run the same sequence: find the player, destroy a leftover object
 * tagged KGFMap_DummyTarget, fetch KGFMapSystem from the object tagged KGFMap_System, set the
 * target, start the camera's off/on coroutine, then set the target again. KGFMap_Target_Set only
 * finds the player again and relies on itsKGFMapSystem having been filled by one of those two.
 */
using UnityEngine;

//MiniMapのNPC_Kind描画用
[System.Serializable]
public class n_KGF_Map_itsTarget_Set_Again : MonoBehaviour {
	public object currentMiniMapTaregt;
	
	public KGFMapSystem itsKGFMapSystem;
	public GameObject target;
	public n_KGF_Map_itsTarget_Set_Again(){
	}

	// Use this for initialization
	public void Awake () {
		
	}
	public void Start () {
		//ゲームスタートした瞬間にキャラクターの取得が無かったら、
		//何もせず終了
		itsKGFMapSystem = GetComponent<KGFMapSystem>();
		target = GameObject.FindGameObjectWithTag("Player");
		// Without a Player-tagged object nothing else runs, and itsKGFMapSystem keeps whatever
		// GetComponent found on this object, possibly null, which KGFMap_Target_Set later uses.
		if(target){
		//ゲームスタートした瞬間にキャラクターが取得できたなら、
		//前のフィールドに残っているMiniMapのNPCの描画用を削除
        GameObject Dummy_NPC_Draw = GameObject.FindGameObjectWithTag("KGFMap_DummyTarget");
        if(Dummy_NPC_Draw)Dummy_NPC_Draw.GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		
		// ターゲット（プレイヤー判定）の登録
		itsKGFMapSystem = GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent<KGFMapSystem>();
		//ターゲットは起動/読み込みで1回だけ取ればよいので再設定する必要は無い
		itsKGFMapSystem.SetTarget(target);
		
		//KGFMap_System_CameraのOnOff再起動方式「起動直後にフィールドをリロードしたらCameraがおかしくなる」は、スクリプトにより解決
        StartCoroutine(GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent<n_MiniMapSystem_AutoStart>().KGF_MapSystem_ONOFF());
		
		// StartCoroutine runs the coroutine only up to its first wait, so this second SetTarget
		// happens before the camera is switched off and on.
		itsKGFMapSystem.SetTarget(target);

		}//if(target)の括弧
	}
	
	//フィールドOnOff再起動方式
	public void KGFMap_Target_Set(){
		target = GameObject.FindGameObjectWithTag("Player");
		
		//ターゲットは起動/読み込みで1回だけ取ればよいので再設定する必要は無い
		itsKGFMapSystem.SetTarget(target);
	}
	//フィールドOnOff再起動方式
	public void FirstField_Setting(){
		//ゲームスタートした瞬間にキャラクターの取得が無かったら、
		//何もせず終了
		itsKGFMapSystem = GetComponent<KGFMapSystem>();
		target = GameObject.FindGameObjectWithTag("Player");
		if(target){
		//ゲームスタートした瞬間にキャラクターが取得できたなら、
		//前のフィールドに残っているMiniMapのNPCの描画用を削除
        GameObject Dummy_NPC_Draw = GameObject.FindGameObjectWithTag("KGFMap_DummyTarget");
        if(Dummy_NPC_Draw)Dummy_NPC_Draw.GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		
		itsKGFMapSystem = GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent<KGFMapSystem>();
		//ターゲットは起動/読み込みで1回だけ取ればよいので再設定する必要は無い
		itsKGFMapSystem.SetTarget(target);
		
		//KGFMap_System_CameraのOnOff再起動方式「起動直後にフィールドをリロードしたらCameraがおかしくなる」は、スクリプトにより解決
		StartCoroutine(GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent<n_MiniMapSystem_AutoStart>().KGF_MapSystem_ONOFF());
		
		itsKGFMapSystem.SetTarget(target);

		}//if(target)の括弧
	}
}
