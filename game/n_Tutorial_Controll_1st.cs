/*
 * Runs a tutorial scene as a series of one-shot events chosen by the tutorial_Count value of the
 * n_Tutorial_Controll_Cnt on the same GameObject. Start looks up the tagged enemy spawners, the
 * player-management object and its components, the page display, the page database and the camera
 * fade, then reads the current language number. Every frame, Update starts the
 * Tutorial_EventControll coroutine, which handles at most one count per call and latches that
 * count's flag so its action runs once. Counts with no branch do nothing. The events spawn
 * enemies, show language-specific pages and switch to boss music, and count 10 resets the player
 * and leaves the scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Tutorial_Controll_1st : MonoBehaviour
{
	public AudioClip bgm_Boss;

	/// <summary>
	/// Assigned in Start from this same GameObject rather than through a tag lookup.
	/// </summary>
	public n_Tutorial_Controll_Cnt tutorial_Controll_Cnt_cash;			//現在のチュートリアル進行度を参照するためのスクリプトを格納

	public GameObject tutorial_EnemySpawn1_Prefab;
	/// <summary>
	/// Found in Start by the tag Tutorial_EnemySpawn1; EnemySpawn is called on it at count 1.
	/// </summary>
	public n_Tutorial_EnemySpawn tutorial_EnemySpawn1_cash;				//n_Tutorial_EnemySpawnを格納

	public GameObject tutorial_EnemySpawn2_Prefab;
	/// <summary>
	/// Spawns at count 3.
	/// </summary>
	public n_Tutorial_EnemySpawn tutorial_EnemySpawn2_cash;				//n_Tutorial_EnemySpawnを格納

	public GameObject tutorial_EnemySpawn3_1_Prefab;
	/// <summary>
	/// This spawner and the 3_2 and 3_3 spawners all fire together at count 5, in the order 3_1,
	/// 3_2, 3_3.
	/// </summary>
	public n_Tutorial_EnemySpawn tutorial_EnemySpawn3_1_cash;				//n_Tutorial_EnemySpawnを格納

	public GameObject tutorial_EnemySpawn3_2_Prefab;
	public n_Tutorial_EnemySpawn tutorial_EnemySpawn3_2_cash;				//n_Tutorial_EnemySpawnを格納
	
	public GameObject tutorial_EnemySpawn3_3_Prefab;
	public n_Tutorial_EnemySpawn tutorial_EnemySpawn3_3_cash;				//n_Tutorial_EnemySpawnを格納

	public GameObject tutorial_EnemySpawn4_Prefab;
	/// <summary>
	/// Spawns at count 9, two seconds after the boss music change begins.
	/// </summary>
	public n_Tutorial_EnemySpawn tutorial_EnemySpawn4_cash;				//n_Tutorial_EnemySpawnを格納






	public GameObject player_Manage_cash;								//プレイヤーマネジメントを格納	フィールドBGM用
	public n_Scene_Field_MusicFadeInOut scene_Field_MusicFadeInOut_cash;		//プレイヤーマネージメント内のフィールドBGM切り替え用スクリプト

	public GameObject page_DispChange_Prefab;
	public n_Page_DispChange page_DispChange_cash;						//n_Page_DispChangeを格納

	public GameObject tutorial_Page_1_DB_Prefab;
	public n_Tutorial_1_DataBase tutorial_1_DataBase_cash;				//n_Tutorial_1_DataBaseを格納


	public n_Tutorial_PlayerManage tutorial_PlayerManage_cash;			//n_Tutorial_PlayerManageを格納

	public GameObject mainCamera_cash;									//フェードインアウト対象のオブジェクトを格納
	public FadeInOut fadeInOut_cash;									//フェードインアウトスクリプトを格納

	/// <summary>
	/// Each flag is a one-shot latch for one count, set when that count's branch runs and never
	/// cleared in this class, so returning to a count does nothing.
	/// </summary>
	public bool tutorial_Count_flg_1;									//数値をまとめた物の数値が一定量経過しているかどうか
	public bool tutorial_Count_flg_2;									//数値をまとめた物の数値が一定量経過しているかどうか
	public bool tutorial_Count_flg_3;									//数値をまとめた物の数値が一定量経過しているかどうか
	public bool tutorial_Count_flg_4;									//数値をまとめた物の数値が一定量経過しているかどうか
	public bool tutorial_Count_flg_5;									//数値をまとめた物の数値が一定量経過しているかどうか
	public bool tutorial_Count_flg_8;									//数値をまとめた物の数値が一定量経過しているかどうか
	public bool tutorial_Count_flg_9;									//数値をまとめた物の数値が一定量経過しているかどうか
	public bool tutorial_Count_flg_10;									//数値をまとめた物の数値が一定量経過しているかどうか


	/// <summary>
	/// Used as the index into tutori1_DB at counts 2, 4 and 8, so it must lie inside that array's
	/// range.
	/// </summary>
	private int lang_Set_No_copy;										//言語のナンバーを格納

		/// <summary>
		/// Lets another component change the language later; only pages shown after the call use
		/// the new index, because each page is copied when its count fires.
		/// </summary>
		public virtual void Language_Set_No_Change(int lang_Set_No)
		{

			lang_Set_No_copy = lang_Set_No;
			
		}

		/// <summary>
		/// Reads the starting language from the n_Language_Controll on the Player_Manage object;
		/// Start calls this last.
		/// </summary>
		public virtual void Init_Lang_Set()
		{

			//言語の切り替え用スクリプトを格納
			n_Language_Controll language_Controll_cash = (n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll));

			//現在の言語の情報を格納
			lang_Set_No_copy = language_Controll_cash.lang_Set_No;

		}




		/// <summary>
		/// Caches the page display used at counts 2, 4 and 8; if no object carries the tag, the
		/// GetComponent call on null throws.
		/// </summary>
		public virtual void Cash_PageDispChange()
		{
			
			//ページ表示スクリプトのオブジェクトを格納
			page_DispChange_Prefab = GameObject.FindGameObjectWithTag("Page_DispChange");
			
			//ページ表示スクリプトを格納
			page_DispChange_cash = (n_Page_DispChange)page_DispChange_Prefab.GetComponent(typeof(n_Page_DispChange));
			
		}

		/// <summary>
		/// Caches the database whose tutori1_DB entries, indexed by language number, supply the
		/// pages.
		/// </summary>
		public virtual void Cash_Page_DB()
		{
			
			//ページ情報データベースの親のオブジェクトを格納
			tutorial_Page_1_DB_Prefab = GameObject.FindGameObjectWithTag("Tutorial_Page_1_DB");
			
			//ページ情報データベースの親のスクリプトを格納
			tutorial_1_DataBase_cash = (n_Tutorial_1_DataBase)tutorial_Page_1_DB_Prefab.GetComponent(typeof(n_Tutorial_1_DataBase));
			
		}

		//フェードインアウト関連のスクリプトの格納
		public virtual void Cash_FadeInOut()
		{
			//フェードインアウト対象のオブジェクトを格納
			mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
			
			//フェードインアウトスクリプトを格納
			fadeInOut_cash = (FadeInOut)mainCamera_cash.GetComponent(typeof(FadeInOut));
		}



	//Start is called just before any of the Update metho ds is called the first time
	public virtual void Start()
	{
		//現在のチュートリアルの進行状況
		tutorial_Controll_Cnt_cash = ((GameObject)this.gameObject).GetComponent<n_Tutorial_Controll_Cnt>();


		// Each spawner is found by its own tag; a missing tag leaves null, and the following
		// GetComponent line throws.
		tutorial_EnemySpawn1_Prefab = GameObject.FindGameObjectWithTag("Tutorial_EnemySpawn1");
		tutorial_EnemySpawn1_cash = (n_Tutorial_EnemySpawn)tutorial_EnemySpawn1_Prefab.GetComponent(typeof(n_Tutorial_EnemySpawn));

		tutorial_EnemySpawn2_Prefab = GameObject.FindGameObjectWithTag("Tutorial_EnemySpawn2");
		tutorial_EnemySpawn2_cash = (n_Tutorial_EnemySpawn)tutorial_EnemySpawn2_Prefab.GetComponent(typeof(n_Tutorial_EnemySpawn));
		
		tutorial_EnemySpawn3_1_Prefab = GameObject.FindGameObjectWithTag("Tutorial_EnemySpawn3_1");
		tutorial_EnemySpawn3_1_cash = (n_Tutorial_EnemySpawn)tutorial_EnemySpawn3_1_Prefab.GetComponent(typeof(n_Tutorial_EnemySpawn));
		
		tutorial_EnemySpawn3_2_Prefab = GameObject.FindGameObjectWithTag("Tutorial_EnemySpawn3_2");
		tutorial_EnemySpawn3_2_cash = (n_Tutorial_EnemySpawn)tutorial_EnemySpawn3_2_Prefab.GetComponent(typeof(n_Tutorial_EnemySpawn));
		
		tutorial_EnemySpawn3_3_Prefab = GameObject.FindGameObjectWithTag("Tutorial_EnemySpawn3_3");
		tutorial_EnemySpawn3_3_cash = (n_Tutorial_EnemySpawn)tutorial_EnemySpawn3_3_Prefab.GetComponent(typeof(n_Tutorial_EnemySpawn));
		
		tutorial_EnemySpawn4_Prefab = GameObject.FindGameObjectWithTag("Tutorial_EnemySpawn4");
		tutorial_EnemySpawn4_cash = (n_Tutorial_EnemySpawn)tutorial_EnemySpawn4_Prefab.GetComponent(typeof(n_Tutorial_EnemySpawn));
		





		//プレイヤーマネージメントのオブジェクトを格納
		//定期的に回復する関数や、装備の取得などを行う為のスクリプトがあるのでここから呼び出す
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		
		//プレイヤーマネージメント内のフィールドBGM切り替え用にスクリプトを格納
		scene_Field_MusicFadeInOut_cash = (n_Scene_Field_MusicFadeInOut)player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut));


		// Its judge_ReTutorial_1st_flg decides which exit route count 10 takes.
		tutorial_PlayerManage_cash = (n_Tutorial_PlayerManage)player_Manage_cash.GetComponent(typeof(n_Tutorial_PlayerManage));

		//ダメージ受ける受けない設定をオフにする
		n_Player_Status_Manage player_Status_Manage_cash = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
		// This flag is set true here for the tutorial's duration and set false at count 10; HP and
		// MP are also refilled at the start.
		player_Status_Manage_cash.tutorial_Dmg_flg = true;
		player_Status_Manage_cash.Heal_All_HPMP();





		// These caches and the language index must be set before the coroutine reaches counts 2,
		// 4, 8 or 10; Unity runs Start before the first Update.
		Cash_PageDispChange();
		
		Cash_Page_DB();
		
		Cash_FadeInOut();




		Init_Lang_Set();
	}


	//チュートリアルの進行具合を参照。変化が起きる度ここに記述された数値を使って件数を処理する	シーン間で引き継ぐ必要のないイベントの発生
		public virtual System.Collections.IEnumerator Tutorial_EventControll()
		{


			//チュートリアルが最初に動き出すイベント
			if(tutorial_Controll_Cnt_cash.tutorial_Count == 1 && !tutorial_Count_flg_1)
			{

				tutorial_EnemySpawn1_cash.EnemySpawn();


				tutorial_Count_flg_1 = true;
				
			}
			
			
			//チュートリアルが動き始め、ユーザーが動かすボタンなどの画像が出せる。それに迷っている目線を付ける
			else if(tutorial_Controll_Cnt_cash.tutorial_Count == 2 && !tutorial_Count_flg_2)
			{
				// Copies the dash page for the current language into the display; the second
				// argument (2 here, 1 at count 4, 4 at count 8) is passed to PageInfo_Copy as
				// given.
				page_DispChange_cash.PageInfo_Copy(tutorial_1_DataBase_cash.tutori1_DB[lang_Set_No_copy].page_Dash, 2);

				tutorial_Count_flg_2 = true;
				
			}

			//チュートリアル
			else if(tutorial_Controll_Cnt_cash.tutorial_Count == 3 && !tutorial_Count_flg_3)
			{
				tutorial_EnemySpawn2_cash.EnemySpawn();
				tutorial_Count_flg_3 = true;
				
			}

		
			
			else if(tutorial_Controll_Cnt_cash.tutorial_Count == 4 && !tutorial_Count_flg_4)
			{
				page_DispChange_cash.PageInfo_Copy(tutorial_1_DataBase_cash.tutori1_DB[lang_Set_No_copy].page_TargetChange, 1);

				tutorial_Count_flg_4 = true;
			}

			else if(tutorial_Controll_Cnt_cash.tutorial_Count == 5 && !tutorial_Count_flg_5)
			{
				((n_Tutorial_EnemySpawn)tutorial_EnemySpawn3_1_cash.GetComponent(typeof(n_Tutorial_EnemySpawn))).EnemySpawn();
				((n_Tutorial_EnemySpawn)tutorial_EnemySpawn3_2_cash.GetComponent(typeof(n_Tutorial_EnemySpawn))).EnemySpawn();
				((n_Tutorial_EnemySpawn)tutorial_EnemySpawn3_3_cash.GetComponent(typeof(n_Tutorial_EnemySpawn))).EnemySpawn();
				// The three spawners are fetched again through GetComponent on their cached
				// components, so the same n_Tutorial_EnemySpawn instances are used.
				tutorial_Count_flg_5 = true;
				
			}
			
			
			else if(tutorial_Controll_Cnt_cash.tutorial_Count == 8 && !tutorial_Count_flg_8)
			{
		
				page_DispChange_cash.PageInfo_Copy(tutorial_1_DataBase_cash.tutori1_DB[lang_Set_No_copy].page_Menu, 4);

				tutorial_Count_flg_8 = true;
	
			}
			

			//ボスが出現するイベント
			else if(tutorial_Controll_Cnt_cash.tutorial_Count == 9 && !tutorial_Count_flg_9)
			{
				//BGMをフェードアウトする
				scene_Field_MusicFadeInOut_cash.FieldBoss_BGM_flg = true;
				// The boss flag is raised before the fade call; the argument 0 is passed as given.
				scene_Field_MusicFadeInOut_cash.FadeOut_Music_FieldBoss(0);	//フィールドのBGMが変更が必要なイベントにのみ設定

				// The flag is latched before the yield, so coroutines started on later frames skip
				// this branch during the two-second wait and the boss spawns only once.
				tutorial_Count_flg_9 = true;
				



				
				//キャラが出現して歩き出すまで2秒待つ
				yield return new WaitForSeconds (2);
				//キャラが出現して歩き出す
				tutorial_EnemySpawn4_cash.EnemySpawn();
				
			}
				
			

			else if(tutorial_Controll_Cnt_cash.tutorial_Count == 10 && !tutorial_Count_flg_10)
			{
				// This is latched before any yield for the same reason: Update starts a new
				// coroutine every frame, and without the flag the exit sequence would restart on
				// each frame.
				tutorial_Count_flg_10 = true;
				
				//ダメージ受ける受けない設定をオフにする
				n_Player_Status_Manage player_Status_Manage_cash = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
				// Clears the flag that Start set.
				player_Status_Manage_cash.tutorial_Dmg_flg = false;


				// The code waits three seconds, starts the fade, then waits one more second, so
				// the player reset comes four seconds after count 10 is first seen.
				yield return new WaitForSeconds (3);

				//フェードアウト
				fadeInOut_cash.fadeOut();
				//フェードアウトが終わるの待つ
				yield return new WaitForSeconds (1);



				//プレイヤーを直立にする処理
				Transform player_Transform_cash = (Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform));
				// These lines work on raw quaternion components, not Euler angles: x is zeroed and
				// written back, then the rotation is read again and z is zeroed and written back.
				Quaternion player_Rotation = player_Transform_cash.rotation;
				player_Rotation.x = 0;
				player_Transform_cash.rotation = player_Rotation;
				player_Rotation = player_Transform_cash.rotation;
				player_Rotation.z = 0;
				player_Transform_cash.rotation = player_Rotation;
				
				
				
				//プレイヤーを戦闘形態から解除
				n_ChangePlayerBattleMode changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_ChangePlayerBattleMode));
				// Takes the Player-tagged object out of battle mode through its
				// n_ChangePlayerBattleMode.
				changePlayerBattleMode_cash.Clear_BattleMode();
				
				

				//メニューが開いていたら閉じるもの
				n_Menu_Main menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
				// CloseMenu is called only when menuMain_flg shows that the menu is open.
				if(menu_Main_cash.menuMain_flg){ menu_Main_cash.CloseMenu();	}


				//回復もやる人事な
				n_Player_Status_Manage player_Status_Manage_cash_3 = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
				// Refills HP and MP again before the scene is left.
				player_Status_Manage_cash_3.Heal_All_HPMP();



				//再行動中ならテレポストクリスタルに戻してタウンに強制移動
				if(tutorial_PlayerManage_cash.judge_ReTutorial_1st_flg == true)
				{


					//テレポストクリスタルに戻す
					n_Scene_Field_Manage scene_Field_Manage_cash = (n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage));
					// Stores spawn number 0 for the next field scene before Home_Area_1 is loaded.
					scene_Field_Manage_cash.SceneField_PlayerSpawn_No = 0;


					//チュートリアルをもう一回やるのの静止画が出るようにする命令を出す
					//ロード用のフラグ立てて
					n_Player_Status_Manage player_Status_Manage_cash_2 = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
					// Raised on the status component before the scene change, on the same frame.
					player_Status_Manage_cash_2.Load_JustAgter_flg = true;
					
					//テレポ使って移動
					SceneChange("Home_Area_1");



				}
				//印象値１回目なら、テレポストクリスタルを使って移動する「メルヴィアタウンへ」に移動できるよ的なイベント演出に移動
				else
				{

					//テレポストクリスタルで移動する
					
					//現在地は鍛冶屋前だが、テレポストクリスタルの前に移動する
					n_Scene_Field_Manage scene_Field_Manage_cash = (n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage));
					// This branch stores spawn number -5, names TownArea_1 in
					// charSeparate_SceneName, then loads BGM_Ready_Meluvia rather than the town
					// scene itself.
					scene_Field_Manage_cash.SceneField_PlayerSpawn_No = -5;
					
					
					
					//フォルダを移動
					n_CharChange_PlayerManage charChange_PlayerManage_cash = (n_CharChange_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_CharChange_PlayerManage));
					charChange_PlayerManage_cash.charSeparate_SceneName = "TownArea_1";

					
					
					//テレポ使って移動
					Application.LoadLevel("BGM_Ready_Meluvia");
					
				}
  
			}

		
		}




		/// <summary>
		/// Thin wrapper over Application.LoadLevel, used by the retry branch at count 10; the other
		/// branch calls LoadLevel directly.
		/// </summary>
		public virtual void SceneChange(string next_SceneNmae)
		{
			Application.LoadLevel(next_SceneNmae);
		}

		//Update 関数が 1 回以上呼び出された後、ゲームのすべてのフレームに対して呼び出されます。
		public virtual void Update()
		{	StartCoroutine_Auto(Tutorial_EventControll());	}


	//a stub that can be implemented in subclasses.
	public virtual void Main()
	{
	}
}
