using UnityEngine;

[System.Serializable]
public class n_FreeBattle_Controll_NormalBoss : MonoBehaviour
{
	//---------
	//〇処理概要：AudioSourceのvolumeを設定する
	//---------
	public virtual void Start()
	{
		//Player_Manageで設定した、「音声」スライダーの値を読み込む
		n_Config_PlayerManage n_Config_PlayerManage_Temp;
		// Reads the voice slider value kept on the object tagged "Player_Manage"; if no object has
		// that tag or it lacks the component, this throws before the volume is set.
		n_Config_PlayerManage_Temp=(n_Config_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Config_PlayerManage));
		// Applied once at start only, so later slider changes do not reach this source until the
		// component starts again.
		audio.volume=n_Config_PlayerManage_Temp.voice_SliderValue_copy;
	}//Start	

	public virtual void Main(){}
}//Self Class

/// <summary>
/// One row of the boss select list: an id, a display name and the picture shown in the menu.
/// </summary>
[System.Serializable]
public class FREE_BATTLE_ENEMY_DATA
{
	public int id_FB_Enemy;
	//Enemy Name
	public string bossEnemy_Name;
	//Enemy Texture2D(for SelectMenu)
	public Texture2D FB_EnemyTexture;
}//Self Class

[System.Serializable]
public class n_FreeBattle_EnemyDataBase :MonoBehaviour
{
	//Restore Data(set Edit-Inspector)
	public FREE_BATTLE_ENEMY_DATA[]	free_Battle_EnemyDataBase;
	
	/// <summary>
	/// Presizes the list to 32 empty slots; the Inspector fills them, and any slot left unset stays
	/// null.
	/// </summary>
	public n_FreeBattle_EnemyDataBase()
	{
		free_Battle_EnemyDataBase=new FREE_BATTLE_ENEMY_DATA[32];
	}	
	
	public virtual void Main(){}
}//Self Class

[System.Serializable]
public class FREE_BATTLE_ENEMY_DATA_3D
{
	public int id_FB_Enemy;
	//Enemy Model
	public GameObject FB_EnemyModel;
}//Self Class

/// <summary>
/// Same layout as the texture table but holds the 3D model per boss id.
/// </summary>
[System.Serializable]
public class n_FreeBattle_EnemyDataBase_3D :MonoBehaviour
{
	//Restore Data(set Edit-Inspector)
	public FREE_BATTLE_ENEMY_DATA_3D[] free_Battle_EnemyDataBase_3D;
	
	public n_FreeBattle_EnemyDataBase_3D()
	{
		free_Battle_EnemyDataBase_3D=new FREE_BATTLE_ENEMY_DATA_3D[32];
	}	
	
	public virtual void Main(){}
}//Self Class

/// <summary>
/// Stat set for one boss level; id_EnemyLv counts from 0.
/// </summary>
[System.Serializable]
public class FREE_BATTLE_ENEMY_LV
{
	//Index Number(Starting at 0)	
	public int id_EnemyLv;
	//Set Max Health
	public int set_maxHealth;
	//Set Attack
	public int set_atk;
	//Set Defense
	public int set_def;
	//Set Magical Attak
	public int set_matk;
	//Set Magical Defense
	public int set_mdef;
	//Set Exp Gain
	public int set_expGain;
	//Set MysticExp Gain
	public int set_mysticExpGain;
}//Self Class

[System.Serializable]
public class n_FreeBattle_Enemy_Lv_DataBase : MonoBehaviour
{
	//Array
	public FREE_BATTLE_ENEMY_LV[] freeBattleEnemy_Lv_DataBase;
	
	public n_FreeBattle_Enemy_Lv_DataBase()
	{
		// Five level rows by default, so valid indexes are 0 to 4 unless the Inspector resizes the
		// array.
		freeBattleEnemy_Lv_DataBase=new FREE_BATTLE_ENEMY_LV[5];
	}	

	public virtual void Main(){}
}//Self Class

/// <summary>
/// Reward row; itemGet_Name holds one entry per language, indexed by the language number.
/// </summary>
[System.Serializable]
public class FB_GET_BP
{
	//Medal Total
	public int BP_Award;
	//Lang
	public string[] itemGet_Name;
	//Item Index Number
	public int id_ItemGet;
	//Item Quantity
	public int quantity_Item;	

	public FB_GET_BP()
	{
		// Two language slots, matching the 0 and 1 language numbers used elsewhere.
		itemGet_Name=new string[2];
	}
}//Self Class

[System.Serializable]
public class n_FreeBattle_GetBP_DataBase : MonoBehaviour
{
	//DataBase
	public FB_GET_BP[] FB_Get_DataBase;

	public n_FreeBattle_GetBP_DataBase()
	{
		FB_Get_DataBase=new FB_GET_BP[5];
	}
	
	public virtual void Main(){}
}//Self Class

//FreeBattle MapFieldをDataBaseに収録する方法でMap情報を記録する。

[System.Serializable]
public class BOSS_MAP_FIELD
{
	//Index Number
	public int id_Map;
	//SceneName(Call by Other Class)
	public string boss_SceneName;
	//BGM Scene(load Texture2D)
	public Texture2D map_Image;
	//Lang Set
	public string[] map_Name;

	public BOSS_MAP_FIELD()
	{
		map_Name=new string[2];
	}	
}//Self Class

[System.Serializable]
public class n_FreeBattle_MapDataBase : MonoBehaviour 
{
	//Restore Data(set Edit-Inspector)
	public BOSS_MAP_FIELD[]	bossMapField_Database;	
	
	public n_FreeBattle_MapDataBase()
	{
		// Eight map slots; map_Name again has one string per language.
		bossMapField_Database=new BOSS_MAP_FIELD[8];
	}
	
	public virtual void Main(){}
}//Self Class

[System.Serializable]
public class FB_Map_SceneName
{
	//Index Number
	public int map_id;
	//Map Name
	public string map_Name;
	//SceneName
	public string map_SceneName;
}//Self Class

[System.Serializable]
public class n_FreeBattle_MapDataBase_SceneName :MonoBehaviour
{
	//Restore Data(set Edit-Inspector)
	public FB_Map_SceneName[] FB_Map_SceneNmae_DB;
	
	public n_FreeBattle_MapDataBase_SceneName()
	{
		FB_Map_SceneNmae_DB=new FB_Map_SceneName[8];
	}
	
	public virtual void Main(){}
}//Self Class

[System.Serializable]
public class FREE_BATTLE_MUSIC
{
	//Index Number
	public int id_Music;
	//textforLevel(call by Other Method)
	public string music_Name;
	//Total Scene
	public string bgmReady_SceneName;
}//Self Class

[System.Serializable]
public class n_FreeBattle_MusicDataBase : MonoBehaviour
{
	//Restore Data(set Edit-Inspector)
	public FREE_BATTLE_MUSIC[] freeBattleMusic_DataBase;
	
	public n_FreeBattle_MusicDataBase()
	{
		freeBattleMusic_DataBase=new FREE_BATTLE_MUSIC[10];
	}	
	
	public virtual void Main(){}	
}//Self Class

/// <summary>
/// Victory flags are two-element arrays where index 0 is the free battle win and index 1 the story
/// win; the three plain bools have no such split.
/// </summary>
[System.Serializable]
public class n_FreeBattle_PlayerManage : MonoBehaviour
{

//Instance Field----------------------------------
//Boss Data : 0:in FreeBattle 1:in Story
	public bool[] enemyRifia_Victory_flg;
	public bool[] enemyArwin_Victory_flg;
	public bool[] enemyYulia_Victiry_flg;
	public bool[] enemySheria_Victory_flg;
	public bool[] enemyKailu_Victory_flg;
	public bool[] enemyYumiru_Victory_flg;
	public bool[] enemyYuifan_Victory_flg;
		
	public bool enemyValudos_Victory_flg;
	public bool enemyMito_Victory_flg;
	public bool enemyReia_Victory_flg;
	
	public bool[] enemyMonster_Victory_flg;

	public int release_FBBossLv;
	public bool release_FBBoss_NewLv_flg;
	
	public n_FreeBattle_PlayerManage()
	{
		enemyRifia_Victory_flg=new bool[2];
		enemyArwin_Victory_flg=new bool[2];
		enemyYulia_Victiry_flg=new bool[2];
		enemySheria_Victory_flg=new bool[2];
		enemyKailu_Victory_flg=new bool[2];
		enemyYumiru_Victory_flg=new bool[2];
		enemyYuifan_Victory_flg=new bool[2];
		// Eight slots for ordinary monster wins, indexed separately from the named bosses.
		enemyMonster_Victory_flg=new bool[8];
	}		
//---------
//〇処理概要：Bossの撃破状態の収集
//---------
	public virtual void Release_FBBossLv_1Plus(int enemyLv_No_copy3)
	{
		// Only beating the highest unlocked level raises the cap, so replaying a lower level
		// changes nothing; the cap stops at 45.
		if(enemyLv_No_copy3==release_FBBossLv && release_FBBossLv<45)
		{
			release_FBBossLv=release_FBBossLv+1;
			
			// Left true for the caller to show a new-level notice; nothing here clears it.
			release_FBBoss_NewLv_flg=true;
		}
	}
	
	public virtual void Main(){}	
}//Self Class

[System.Serializable]
public class n_FreeBattle_Setting : MonoBehaviour
{
	//Instance Field-------------------------------
	//Enemy Kind
	public int boss_No_copy2;	
	//Enemy Level
	public int enemyLv_No_copy;
	//Map
	//n_FreeBattle_MapDataBaseから取得。
	//通常使用した場合の結果を返し値とする。
	public int map_No_copy;	//BOSS_MAP_FIELD idから取得
	//BGM
	public int bgm_No_copy;	//FREE_BATTLE_MUSIC idから取得
	//FBキャラクターデータ格納番号(FBシーン遷移の度にリセットされる。)
	public int FB_CharDB_Collect_No_copy;
	
	//Vector2クラス----
	//FB_Quest_Page1のScrollPosition値
	public Vector2 questRequest_scrollPosition_copy = Vector2.zero;
	//FreeBattle実行済みフラグ
	public bool FB_Running_flg=false;
	//＊check:Play_Level3 L:379
	//FreeBattle初回時にtrue。
	public bool FB_Select_1st_flg;
	public bool FBAfter_Return_FB1st_flg;
	
	public n_FreeBattle_Setting()
	{
		// -10 marks that no boss has been picked yet, since real boss numbers are not negative.
		boss_No_copy2=-10;
		questRequest_scrollPosition_copy=Vector2.zero;
	}	
	
	public virtual void Main(){}
}//Self Class

[System.Serializable]
public class n_Not_HealItem_Message : MonoBehaviour
{
	//Instance Field---------------------------
	//for lang
	public int lang_Set_No_copy;
	//READY Lang
	public string[] disp_In_FB;
	//BATTLE Lang
	public string[] disp_UnUse;

	//表示時間
	public float durationTime;
	
	//Need of Ajustment of Each item(liked GUI). Buttons,Group
	//Gr
	public float Gr_x;
	public float Gr_y;
	public float Gr_width;
	public float Gr_height;
	
	//Bk
	public float Bk_x;
	public float Bk_y;
	public float Bk_width;
	public float Bk_height;
	
	//text1
	public float text1_x;
	public float text1_y;
	public float text1_width;
	public float text1_height;
	//text2
	public float text2_x;
	public float text2_y;
	public float text2_width;
	public float text2_height;
	
	//GUI Skin
	public GUISkin selfGUISkin;
	
	//GUI
	public int depth_gui;

	public n_Not_HealItem_Message()
	{
		disp_In_FB=new string[2];
		disp_UnUse=new string[2];
		// The notice lives for 2 seconds by default; Start destroys the object after this many
		// seconds.
		durationTime=2.0f;
		// A negative depth draws this notice above GUI with a larger depth.
		depth_gui=-50;
	}
	
//-----------------Method-------------------
//---------
//〇処理概要：Language_Setの状態が変化した場合に実行
//---------
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy=lang_Set_No;	
	}//Change
	
	
//---------
//〇処理概要：game開始時に実行
//---------
	public virtual void Init_Lang_Set()
	{
		// Reads the current language on start; afterwards only Language_Set_No_Change updates it.
		lang_Set_No_copy=((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	
	public virtual void Start()
	{
		//Language_Set
		Init_Lang_Set();
		
		//durationTime秒後にオブジェクトを消滅させる
		Destroy(this.gameObject,durationTime);
	}//Start
	
	
	public virtual void OnGUI()
	{
		//GUI Skin
		if(selfGUISkin) GUI.skin=selfGUISkin;
		//depth
		GUI.depth=depth_gui;
		//Place Box on middle horizontal of window
		GUI.BeginGroup(new Rect(Gr_x,Gr_y,Gr_width,Gr_height));
		//Dialog Box
		GUI.Box(new Rect(Bk_x,Bk_y,Bk_width,Bk_height),string.Empty);
		// The same box is drawn three times at one spot, so the boxes stack and the skin's
		// background shows more solidly.
		GUI.Box(new Rect(Bk_x,Bk_y,Bk_width,Bk_height),string.Empty);
		GUI.Box(new Rect(Bk_x,Bk_y,Bk_width,Bk_height),string.Empty);
		

		//Text Part
		//Text
		//textfm:Message_NoWeather text3
		GUI.Label(new Rect(text1_x,text1_y,text1_width,text1_height),disp_In_FB[lang_Set_No_copy],"Msg_NotHealItem");
		//textfm:Message_NoWeather text2
		GUI.Label(new Rect(text2_x,text2_y,text2_width,text2_height),disp_UnUse[lang_Set_No_copy],"Msg_NotHealItem");
	
		//Close of Group
		GUI.EndGroup();
	}//OnGUI
	
	
	public virtual void Main(){}
}//Self Class

[System.Serializable]
public class n_SubRotate_Camera : MonoBehaviour
{
	//ターゲットを軸に周回を行う（目線も自動的にターゲット指向に移動）
	//★：MainCameraに組み込む
	//Evの回転移動を行うオブジェクトのを軸にする(Inspector入力値)
	public Transform target;
	/// <summary>
	/// Kept for the Inspector but not used by Update.
	/// </summary>
	public float target_height;
	//回転軸の中心座標
    public Vector3 circleCenter = Vector3.zero;
	//回転を行う軸の向き
    public Vector3 circleAxis;
	//Circle移動速度
    public float circleAngle;
	
	/// <summary>
	/// Orbits the camera around the object tagged "FB_AfterPosition_Player", with the rotation
	/// scaled by frame time so the speed is degrees per second.
	/// </summary>
	public virtual void Update()
    {
    		//Focus:FB_AfterPosition_Player
			target = (Transform)GameObject.FindGameObjectWithTag("FB_AfterPosition_Player").GetComponent(typeof(Transform));
			
			//自身をEv:MainCharacterを中心に半円で回転移動を行う。目線移動等も自動的に、
			//円の中心座標に向き続ける状態でEv中心を中心にして周回を行ったようなカメラ移動になっているはず。
    		transform.RotateAround(target.position,circleAxis,circleAngle * Time.deltaTime);
    }//Update
	
	public virtual void Main(){}    
}//Self Class
