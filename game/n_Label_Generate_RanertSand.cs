using UnityEngine;

/// <summary>
/// Shows one place-name label while the player is within th_distance and the spot lies ahead of the
/// camera on the ground plane; deletes it otherwise.
/// </summary>
[System.Serializable]
public class n_Label_Generate_RanertSand : MonoBehaviour
{
	public	Camera	mCam = null;	//메인 카메라 연결 변수

	public	Camera	mUICam = null;	//NGUI 카메라 연결
	private	Transform	thisTransform = null;// z축위치 조절을 위해 사용할 캐릭터 자체의 transform
	
	private	Transform	camTransform = null;	//카메라 객체의 transform
	public	GameObject lifebar = null;	//라벨로 표시할 프리팹
	public	Vector3 offset = Vector3.up;	//위치 기준
	public	GameObject panel = null;
	
	private	GameObject tlife = null;
	
	public	string[] ename = new string[2];// 라벨에 표시될 이름
	public	float labelheight = 0.6f;
	public	float th_distance = 0.0f;
	
	private	int lang_Set_No_copy = 0;	//언어셋 카피 변수

	//언어셋 설정 함수
	public	virtual	void	Language_Set_No_Change(int lang_Set_No){   lang_Set_No_copy = lang_Set_No;
	}
	//언어셋 초기화 함수
	public	virtual	void	Init_Lang_Set(){    lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;}    

	//스타트 함수
	public	virtual	void	Start()
	{

		mCam = Camera.main;//씬에서 메인카메라

		//씬에서 NGUI용 카메라 검색
		mUICam = (Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
		Init_Lang_Set();
	}

	//업데이트 함수
	public	virtual	void	Update()
	{
	// Looked up every frame so the delete branches below can remove a label that was spawned
	// earlier.
	GameObject Entrace = GameObject.FindGameObjectWithTag("Label_RanertSand_Entrance");

	Vector3 playerPos = GameObject.FindGameObjectWithTag("Player").transform.position;//플레이어의 위치
	
	//사운드 돌과 플레이어의 거리를 구함
	float distance = Vector3.Distance(playerPos, transform.position);


	//사운드돌의 표시 거리 th_distance값보다 작을 때 && 내적결과가 양수 일때만 라벨 표시 
		if (distance < th_distance )
		{
		
		//내적으로 카메라와 사운드돌의 상대위치 검사
		Vector3	C = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
		Vector3	P = ((Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position;
		Vector3	C2P = P - C;
		Vector3	T = transform.position;
		Vector3	C2T = T - C;//타겟 - 카메라 
		C2P.y	= 0;
		C2T.y	= 0;
		// Heights are zeroed so only horizontal direction counts: Dot > 0 means player and spot
		// are on the same side of the camera, e.g. C2P (0,0,5) and C2T (3,0,4) give 20.
		float	Dot	= Vector3.Dot( C2P, C2T );   

			if (Dot > 0)
			{
				 
				// The tag search keeps a single label alive; the prefab instance must carry this
				// tag or a new one spawns every frame.
				if (!(GameObject.FindGameObjectWithTag("Label_RanertSand_Entrance"))) //c라벨 표시되지 않은 상태면 실행 20130110
				{
					//필요한 게임오브젝트 참조
					panel = GameObject.FindGameObjectWithTag("NGUI_Panel");

					thisTransform = transform; //카메라와 캐릭터와 타겟(자기자신)간의 거리를 구하는데 씀																			   
					// The prefab must hold a UILabel tagged Label_RanertSand_Entrance, since the
					// text lookup below finds it by that tag.
					tlife = (GameObject)Instantiate(lifebar);//프리팹을 실제 객체 형태로 생성
					
					tlife.transform.parent = panel.transform;
					
					//라벨 크기 조정
					Vector3 scale = tlife.transform.localScale;
					scale.x = 1;
					tlife.transform.localScale = scale;
					scale = tlife.transform.localScale;
					scale.y = 1;
					tlife.transform.localScale = scale;
					scale = tlife.transform.localScale;
					scale.z = 1;
					tlife.transform.localScale = scale;
												

					//체인지 언어셋
					UILabel tlb = (UILabel)GameObject.FindGameObjectWithTag("Label_RanertSand_Entrance").GetComponent("UILabel");	
					// lang_Set_No_copy must be a valid index into ename, which holds two entries
					// by default.
					tlb.text = ename[lang_Set_No_copy];
		
				}
			}

			else
			{
				if (Entrace) ((n_Label_ItemShop)Entrace.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
			}

			if (tlife)
			{//라벨 위치 조정
			// World point goes to main-camera viewport, then out through the NGUI camera; z is set
			// to 0 so it stays in the UI plane.
			Vector3 pos = mCam.WorldToViewportPoint (thisTransform.position + offset*labelheight );
				pos = mUICam.ViewportToWorldPoint (pos);
				pos.z =0;
				tlife.transform.position = pos;
				}
			
		}

		else 
		{
				if (Entrace) ((n_Label_ItemShop)Entrace.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
		}
	}
	
	//기즈모 비쥬얼
	public	virtual	void	OnDrawGizmosSelected()
	{
		Gizmos.color = Color.yellow;
		// Draws the trigger radius; with th_distance 0 the label can never show, since distance <
		// 0 never holds.
		Gizmos.DrawWireSphere (transform.position, th_distance);// 라벨 표시되는 거리 	
	}
}
