using UnityEngine;

/// <summary>
/// Same behaviour as the RanertSand label, keyed to the Label_ReiseverguRemains tag.
/// </summary>
[System.Serializable]
public class n_Label_Generate_ReiseverguRemains : MonoBehaviour
{
	public	Camera		mCam = null;	//메인 카메라 연결 변수
	public	Camera	mUICam = null;	//NGUI 카메라 연결
	private	Transform	thisTransform = null;// z축위치 조절을 위해 사용할 캐릭터 자체의 transform
	
	private	Transform	camTransform = null;	//카메라 객체의 transform
	public	GameObject lifebar = null;	//라벨로 표시할 프리팹
	public	Vector3 offset = Vector3.up;	//위치 기준
	public	GameObject panel = null;
	
	private	GameObject	tlife;
	public	string[]	ename = new string[2];// 라벨에 표시될 이름
	public	float	labelheight = 0.6f;
	public	float	th_distance = 0.0f;
	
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
	// Fetched before the checks so either delete branch can reach a label left from an earlier
	// frame.
	GameObject Entrace = GameObject.FindGameObjectWithTag("Label_ReiseverguRemains");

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
			// y is dropped from both vectors, so a positive dot means the spot is in front of the
			// camera horizontally, e.g. (0,0,5)·(3,0,4) = 20.
			float	Dot	= Vector3.Dot( C2P, C2T );   



			if (Dot > 0)
			{

			
				// Spawns only when no tagged label exists; the prefab's label must carry this tag
				// or one is created every frame.
				if (!(GameObject.FindGameObjectWithTag("Label_ReiseverguRemains"))) //c라벨 표시되지 않은 상태면 실행 20130110
				{

					//필요한 게임오브젝트 참조
					panel = GameObject.FindGameObjectWithTag("NGUI_Panel");

					thisTransform = transform; //카메라와 캐릭터와 타겟(자기자신)간의 거리를 구하는데 씀																			   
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
					UILabel tlb = (UILabel)GameObject.FindGameObjectWithTag("Label_ReiseverguRemains").GetComponent("UILabel");	
					// Index comes from the language set number, so it must be below ename.Length.
					tlb.text = ename[lang_Set_No_copy];	
									
				}
			}

			else
			{
				if (Entrace) ((n_Label_ItemShop)Entrace.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
			}



			if (tlife)
			{//라벨 위치 조정
			// Projects the raised point through the main camera, then into NGUI world space; tlife
			// stays set after deletion, so Unity's null check decides this.
			Vector3 pos = mCam.WorldToViewportPoint (thisTransform.position + offset*labelheight );
				pos = mUICam.ViewportToWorldPoint (pos);
				pos.z =0;
				tlife.transform.position = pos;
				}

			
		}

		else 
		{
				// Leaving the range removes the label through its n_Label_ItemShop component.
				if (Entrace) ((n_Label_ItemShop)Entrace.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();

		}
	}
	
	
	//기즈모 비쥬얼
	public	virtual	void	OnDrawGizmosSelected()
	{
		Gizmos.color = Color.yellow;
		// A th_distance of 0 leaves the label permanently hidden.
		Gizmos.DrawWireSphere (transform.position, th_distance);// 라벨 표시되는 거리 	
	}
}
