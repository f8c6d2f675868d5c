/*
 * Crossfades this object's Animation between two idle clips while either three-times compound flag
 * is set on the object tagged Home_char. Awake caches the Animation, and Start caches both
 * compound components. Update then picks a clip at most once per interval_time seconds.
 */
using UnityEngine;

[System.Serializable]
public class n_Animation_CompEffect : MonoBehaviour
{
	//IdleMotion率抽選
	public int percentMax;
	//sub1を「th_RandomRate以上」で抽選
	public int th_RandomRate;
	
	//MainCharacter_DressEx
	public Animation _animation;
	//Idle_Anim
	public AnimationClip mainIdleAnimation;
	//Idle_Anim_Part2
	public AnimationClip subIdleAnimation1;
	//Idle_Anim_Part3
	public AnimationClip subIdleAnimation2;
	//Anmation再生間隔保存
	public float remaining_Time;
	//Animationクロスフェードタイミング調整
	public float interval_time;
	
	//Home_Char缓存
	public GameObject home_char_cash;
	//n_Compound_Equip_3rd参照用
	public n_Compound_Equip_3rd compound_Equip_3rd_cash;
	//n_Compound_Item_3rd参照用
	public n_Compound_Item_3rd compound_Item_3rd_cash;
	
	public virtual void Awake()
	{
		_animation = (Animation)GetComponent(typeof(Animation));
	}//Awake
	
	
	public virtual void Start()
	{
		//Idole_Idole cache
		home_char_cash=(GameObject)GameObject.FindGameObjectWithTag("Home_char");
		//合成ボタンを３回実施実行を開始のフラグを設定する。
		compound_Equip_3rd_cash=(n_Compound_Equip_3rd)home_char_cash.GetComponent(typeof(n_Compound_Equip_3rd));
		// Both components must be on the Home_char object, because Update reads their flags every
		// frame without checking them.
		compound_Item_3rd_cash=(n_Compound_Item_3rd)home_char_cash.GetComponent(typeof(n_Compound_Item_3rd));
	}
	
	//合成時dresslistなどのボタンを連打すると、Idele Animationが仇…なので、
	//上記の３つのぶんをいっぺんにスクリプトに追加し、randomでmotion変更。
	//＋３回合成の時には、それぞれ別motion再生。
	public virtual void Update()
	{
		
		bool true_flg;
		true_flg=true;
		
		//再生開始
		//装備「合成実行時」フラグがtrueになっている場合。
		if(compound_Equip_3rd_cash.compItem_3rd_flg==true_flg ||
		compound_Item_3rd_cash.compItem_3rd_flg==true_flg)
		{
			// remaining_Time holds the time of the last crossfade, so after a play at 10.0 s with
			// interval_time 2, the next pick waits until 12.0 s.
			if(remaining_Time+interval_time<=Time.time)
			{
				//時刻保存
				remaining_Time=Time.time;
				
				//抽選
				int randomRect;
				randomRect=Random.Range(0,percentMax);
				// Random.Range on ints excludes percentMax: with 100 and th_RandomRate 70, draws
				// from 70 to 99 pick subIdleAnimation1 and draws from 0 to 69 pick
				// subIdleAnimation2.
				if(randomRect>=th_RandomRate)
				{
					//sub1
					_animation.CrossFade(subIdleAnimation1.name,0.3f);
				}
				else{
					//sub2
					_animation.CrossFade(subIdleAnimation2.name,0.3f);
					}
			}
		}
		
	}//Update
	
	public virtual void Main(){}
}//Self Class
