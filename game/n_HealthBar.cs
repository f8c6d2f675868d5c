/*
 * Draws the player's HP and MP bars and their number labels in a group that slides down into view
 * while the main menu is shown. Update copies the main-menu flag and the MP auto-heal flag from
 * sibling components every frame, and OnGUI draws from those copies. Each bar is a full-width
 * texture clipped by a GUI group whose width follows the current percentage, so only the filled
 * part shows. The whole bar is skipped while any of the four shop or quest flags is true.
 */
using UnityEngine;
using System;



[System.Serializable()]
[ExecuteInEditMode()]
public class n_HealthBar : MonoBehaviour {

	public Texture2D backBar_HpMp_Texture;		//hpMpバーベース
	public Texture2D hpBar_Texture;				//hpバー
	public Texture2D mpBar_Texture;				//mpバー
	public Texture2D autoHeal_MP_Texture;		//オートヒールMPバー

	public Vector2 barGroupPosition;		//ヘルスバー全体の座標
	public Vector2 backBar_Hp_Position;		//hpバーベースの座標
	public Vector2 backBar_Mp_Position;		//mpバーベースの座標
	public Vector2 hpBarPosition;			//hpバーの座標
	public Vector2 mpBarPosition;			//mpバーの座標
	
	public int barGroupWidth = 500;
	public int barGroupHeight = 300;
	public int backBar_HpMp_Width = 300;
	public int backBar_HpMp_Height = 45;
	public int hpMpBar_Width_Const = 300;
	public int hpMpBar_Height = 77;

	public GUIStyle hpTextStyle;
	/// <summary>
	/// Turns a percentage into pixels: 100 percent × 2.82 gives a bar 282 pixels wide.
	/// </summary>
	public float barMultiply = 2.82f;

	public Vector2 hpFigurePosition;
	public Vector2 mpFigurePosition;

	public GameObject player_Manage;

	public int hptext = 100;
	public bool controll_flg;
	public bool menuMain_copy_flg;							//MainメニューのonGUI表示フラグのコピー
	public Vector3 velocity_BarGroup = Vector3.zero;		//バーの速度

	public bool autoHealMp_copy_flg;						//MP自動回復フラグのコピー

	public bool shopItemMenu_copy_flg;						//シピメニューショップフラグのコピー
	public bool shopGuildMenu_copy_flg;						//ギルドショップフラグのコピー
	public bool shopEquipMenu_copy_flg;						//装備ショップフラグのコピー
	public bool menuQuest_copy_flg;							//クエストメニューフラグのコピー
	

	public virtual void Awake ()
	{
		//プレイヤーを探す
		if(!player_Manage){
			player_Manage = GameObject.FindWithTag("Player_Manage");
		}

		// Label width equals a full bar: 100 × 2.82 truncates to 282.
		hptext = (int)(100 * barMultiply);

		//コントロールする
		controll_flg = true;

	}
	
	public virtual void Update ()
	{
		//コントロールしないときに
		if(!controll_flg){
			// Resets the label width and turns control back on whenever control_flg has been
			// switched off.
			hptext = (int)(100 * barMultiply);
			controll_flg = true;
		}

		//Mainメニューを表示しているかどうかを受け取る
		menuMain_copy_flg= gameObject.GetComponent<n_Menu_Main>().menuMain_flg;

		//オートヒールMP状態かどうかを取得
		autoHealMp_copy_flg = gameObject.GetComponent<n_Player_Status_Manage>().autoHealMp_flg;


	}


	//効果
	public virtual void OnGUI ()
	{		
	// Nothing is drawn until a "Player_Manage" tagged object has been found in Awake.
	if (!player_Manage) {return;}
	if(!controll_flg){return;}
	
	

	float startPosition_y = barGroupPosition.y;
		//MAINメニュー起動していないならば
		if(menuMain_copy_flg == false){
			//滑らかに隠れる処理
	        barGroupPosition.y = Mathf.SmoothDamp(startPosition_y,1.19f,ref velocity_BarGroup.y,0.1f,1300.0f);
		}
		
		//MAINメニュー起動しているならば
		if(menuMain_copy_flg == true){
			//滑らかに表示される処理
	        barGroupPosition.y = Mathf.SmoothDamp(startPosition_y,80.0f,ref velocity_BarGroup.y,0.1f,1300.0f);
		}
		
	int maxhitPoint = gameObject.GetComponent<n_Player_Status_Manage>().maxHitPoint;
	// hitPoint * 100 / maxhitPoint uses integer division before the scale is applied. For example,
	// 50 of 80 gives 5000 / 80 = 62, then 62 × 2.82 = 174.84, which truncates to 174.
	int hitPoint_barLenght = (int)(gameObject.GetComponent<n_Player_Status_Manage>().hitPoint * 100 / maxhitPoint * barMultiply);
		
	int maxMagicPoint = (int)(gameObject.GetComponent<n_Player_Status_Manage>().maxMagicPoint);
	int magicPoint_barLenght = (int)(gameObject.GetComponent<n_Player_Status_Manage>().magicPoint * 100 / maxMagicPoint * barMultiply);

	int maxExp = gameObject.GetComponent<n_Player_Status_Manage>().maxExp;


	int real_healthPoint = gameObject.GetComponent<n_Player_Status_Manage>().hitPoint;
	int real_manaPoint = (int)(gameObject.GetComponent<n_Player_Status_Manage>().magicPoint);


	// The bars show only while none of these four copied flags is true.
	if(shopItemMenu_copy_flg == false && shopGuildMenu_copy_flg == false && shopEquipMenu_copy_flg == false && menuQuest_copy_flg == false){

		//offsetごとずらして表示する
		GUI.BeginGroup (new Rect(barGroupPosition.x, barGroupPosition.y, barGroupWidth,barGroupHeight));
	
	
		//hpバー残り
		GUI.DrawTexture(new Rect(backBar_Hp_Position.x, backBar_Hp_Position.y, backBar_HpMp_Width, backBar_HpMp_Height),backBar_HpMp_Texture);
		//mpバー残り
		GUI.DrawTexture(new Rect(backBar_Mp_Position.x, backBar_Mp_Position.y, backBar_HpMp_Width, backBar_HpMp_Height),backBar_HpMp_Texture);

		
		//hpバー		
		GUI.BeginGroup (new Rect(hpBarPosition.x, hpBarPosition.y, hitPoint_barLenght, hpMpBar_Height));
		GUI.DrawTexture(new Rect(hpBarPosition.x, hpBarPosition.y,hpMpBar_Width_Const, hpMpBar_Height),hpBar_Texture);
		GUI.EndGroup();
		
		
		//mpバー境界
		GUI.BeginGroup (new Rect(mpBarPosition.x, mpBarPosition.y, magicPoint_barLenght, hpMpBar_Height));
			
		

			//オートヒールMPテクスチャを表示していいかどうか
			if(autoHealMp_copy_flg){
				GUI.DrawTexture(new Rect(mpBarPosition.x, mpBarPosition.y,hpMpBar_Width_Const, hpMpBar_Height),autoHeal_MP_Texture);	
			}
			else{
				GUI.DrawTexture(new Rect(mpBarPosition.x, mpBarPosition.y,hpMpBar_Width_Const, hpMpBar_Height),mpBar_Texture);		
			}

		GUI.EndGroup();

		//体力値の表示
		GUI.Label(new Rect(hpFigurePosition.x, hpFigurePosition.y, hptext, hpMpBar_Height), "Hp : "+real_healthPoint+"/"+maxhitPoint,hpTextStyle);

		GUI.Label(new Rect(mpFigurePosition.x, mpFigurePosition.y, hptext, hpMpBar_Height), "Mp : "+real_manaPoint+"/"+maxMagicPoint,hpTextStyle);

		GUI.EndGroup();
		}

	}


	
	
	public virtual void Main ()
	{				
		

	// Sets the default layout. The group's y value of 1.19 is the same as the hidden target used
	// in OnGUI.
	barGroupPosition.x = 5.4f;	
	barGroupPosition.y = 1.19f;

	backBar_Hp_Position.x = 0;	
	backBar_Hp_Position.y = 0;	

	backBar_Mp_Position.x = 0;	
	backBar_Mp_Position.y = 45.6f;

	hpBarPosition.x = -0.4f;	
	hpBarPosition.y = -1.43f;

	mpBarPosition.x = -0.4f;	
	mpBarPosition.y = 21.6f;

	}
}
