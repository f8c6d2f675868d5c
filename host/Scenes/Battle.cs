using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
	// The battle fields' own objects, as their scene files would hold them: the NGUI cameras the
	// popups and life bars draw on, enemies at respawn points, and the boss arena; the player's
	// attack prefabs and the prefabs and data rows the battle code reads (spells, popups, drops).
	public static partial class Scenes
	{
		public const string FirstField = "ForestArea_1", BossField = "BossField_Main";

		/// <summary>The first field after the town: two enemy respawn points ahead of the crystal.</summary>
		[Scene(FirstField, Order = 1)]
		static void BattleField()
		{
			BattleCommon();
			for (int i = 0; i < 2; i++)
				Obj("Enemy_RespawnPoint_" + i, "Enemy_RespawnPoint", new Vector3(-4 + 8 * i, 0, 30)).Add<n_Enemy_RespawnPoint>(r =>
				{
					r.enemy = EnemyPrefab(); r.spawnRange = 15; r.deleteRange = 35; r.quantityEnemyLimit = 4;
				});
		}

		/// <summary>
		/// A boss field's arena: its controller (n_BossField_*_Controll) that places the boss until it
		/// is beaten and then opens the way on and the way back, the boss, its voices and win music.
		/// </summary>
		[Scene("BossField_Main", "BossField_VanGuard", "BossField_DoomRiot", Order = 2)]
		static void BossArena(string name)
		{
			BattleCommon();
			int kind = Array.IndexOf(new[] { "BossField_Main", "BossField_VanGuard", "BossField_DoomRiot" }, name);
			if (!GameObject.FindGameObjectWithTag("BGM_Data")) Obj("BGM_Data", "BGM_Data").Add<n_BGM_Ready_FieldBoss_DB>();
			Obj("FreeBattle_Controll_NormalBoss", "FreeBattle_Controll_NormalBoss").Add<AudioSource>();
			Obj("FB_EnemyVoice_DB_New", "FB_EnemyVoice_DB_New").Add<n_FB_EnemyVoice_New_DB>(d =>
			{
				d.voE_Atk1 = new AudioClip[1]; d.voE_MgAtk1 = new AudioClip[1]; d.voE_MgAtk2 = new AudioClip[1]; d.voE_Damage = new AudioClip[1]; d.voE_Death = new AudioClip[1];
				Placeholders.Fill(d);
			});
			string tag = new[] { "BossField_Controll", "BossField_Controll_VanGuard", "BossField_Controll_DoomRiot" }[kind];
			GameObject c = Obj(tag, tag);
			Component ctl = kind == 0 ? (Component)c.Add<n_BossField_Controll>(b => b.th_MainBoss_Cnt = 1)
				: kind == 1 ? c.Add<n_BossField_VanGuard_Controll>() : c.Add<n_BossField_DoomRiot_Controll>();
			Action<string, object> set = (f, v) => ctl.GetType().GetField(f).SetValue(ctl, v);
			set("BossEnemy_Prefab", BossPrefab((BOSS_NAME)new[] { 0, 8, 7 }[kind], kind));
			set("BossPosition_Prefab", Obj("Boss_Position", "Untagged", new Vector3(0, 0, 10)));
			set("SceneField_NextChage_Position_Prefab", Obj("Next_Position", "Untagged", new Vector3(0, 0, 30)));
			set("particle_Next_Position_Prefab", Obj("Next_Particle_Position", "Untagged", new Vector3(0, 2, 30)));
			set("SceneField_ReverseChange_Position_Prefab", Obj("Reverse_Position", "Untagged", new Vector3(0, 0, -30)));
			set("particle_Reverse_Position_Prefab", Obj("Reverse_Particle_Position", "Untagged", new Vector3(0, 2, -30)));
			foreach (string f in new[] { "Teleport_StoneCircle_Next_Green_Prefab", "particle_Next_Prefab", "labelMark_Next_Prefab", "Teleport_StoneCircle_Reverse_Blue_Prefab", "particle_Reverse_Prefab", "labelMark_Reverse_Prefab" })
				set(f, Engine.Prefab(() => new GameObject(f.Replace("_Prefab", ""))));
			string last = Fields[Fields.Length - 1];
			GameObject next = Exit("Exit_Next", "TownArea_1", "BGM_Ready_Meluvia"), back = Exit("Exit_Back", last, "BGM_Ready_" + Music(last));
			set("SceneField_Change_Prefab", next); set("SceneField_FullChage_Prefab", next);
			set("SceneField_ReverseChange_Prefab", back); set("SceneField_ReverseFullChange_Prefab", back);
		}

		/// <summary>An exit the beaten boss opens: a gate to a field through its BGM_Ready scene.</summary>
		static GameObject Exit(string name, string scene, string bgmReady)
		{
			return Engine.Prefab(() =>
			{
				GameObject e = new GameObject(name) { tag = name };
				e.Add<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(4, 2, 1); });
				e.Add<n_Scene_Field_FullChange>(x => { x.next_SceneField_Name = scene; x.bgmReady_SceneName = bgmReady; x.SceneField_PlayerSpawn_No_Next = 1; });
				return e;
			});
		}

		/// <summary>A field boss: Status_Boss1 (its name and the main-boss count it raises), AIset_Boss1 with the enemies' shot, rewards and a drop.</summary>
		static GameObject BossPrefab(BOSS_NAME boss, int kind)
		{
			return Engine.Prefab(() =>
			{
				GameObject b = new GameObject("Boss_" + boss) { tag = "Enemy" };
				b.Add<CharacterController>();
				b.Add<Animation>()["dieAnimation"].length = 1f;
				b.Add<n_EnemyType>(t => t.enemyType = ENEMY_TYPE.Boss_1);
				b.Add<Status_Boss1>(s =>
				{
					s.bossName = boss; s.mainBoss_AdditionCnt = new[] { 1, 2, 3, 4, 5, 6, 7 }; s.questBattle_ID = kind == 0 ? 9 : 0;    // the main boss counts for rank 1's main quest, the rivals for none
					s.maxHealth = s.health = 600; s.atk = 25; s.def = 0; s.matk = 25; s.mdef = 5; s.weak_attribute = 5; s.resist_attribute = 6;
				});
				b.Add<AIset_Boss1>(a =>
				{
					BossShots(a, kind);
					a.DirectATK_MeleePrefab = EnemyShot();
					a.longRange_Battle_flg = true;
				});
				b.Add<n_Enemy_LifeBar_Name_Boss1>(l => { l.ename = new[] { new[] { "森の主", "ヴァンガード", "ドゥームライオット" }[kind], new[] { "Forest Lord", "VanGuard", "DoomRiot" }[kind] }; l.lifebar = LifeBar(); });
				b.Add<n_GainEXP_Boss1>(g => { g.expGain = 200; g.exp_PopUp_1st_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("Exp_PopUp");
					p.Add<n_Exp_PopUp>(x => { x.lifebar = Label("Exp_Label"); x.offset = Vector3.up; });
					return p;
				}); });
				GameObject potion = Engine.Prefab(Potion);
				b.Add<n_DropItem>(d => d.itemDrop = new[] { new ItemDr { itemPrefab = potion, dropRateMin = 1, dropRateMax = 100 } });
				return b;
			});
		}

		/// <summary>What every battle field holds: the NGUI camera and panel, and the player made ready to fight.</summary>
		static void BattleCommon()
		{
			if (!GameObject.FindGameObjectWithTag("NGUI_Camera1"))
			{
				Obj("NGUI_Camera1", "NGUI_Camera1", new Vector3(0, 0, -100)).Add<Camera>();
				Obj("NGUI_Panel", "NGUI_Panel");
			}
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			if (!player) return;
			Need<Animation>(player);
			switch (player.GetComponent<n_CharInfo>().charType)    // the model's animation script, which plays its death
			{
				case CharType.Rifia: Need<Player_Animation>(player); break;
				case CharType.Aoi: case CharType.Futaba: case CharType.Satomi: Need<Player_Animation_Futaba>(player); break;
				case CharType.Kairu: Need<Player_Animation_Taichi>(player); break;
				case CharType.Yuifan: Need<Player_Animation_Yuifan>(player); break;
				case CharType.Mito: Need<Player_Animation_Mito>(player); break;
				case CharType.Valdos: Need<Player_Animation_Valdos>(player); break;
				case CharType.Reia: Need<Player_Animation_Reia>(player); break;
				default: Need<Player_Animation_man>(player); break;
			}
			n_AttackTrigger trigger = Need<n_AttackTrigger>(player);
			// What a new game or a load sets before the first field: the mystic table and the voice caches.
			GameObject pm = GameObject.FindGameObjectWithTag("Player_Manage");
			if (!trigger.mysticDataBase) trigger.mysticDataBase = pm.GetComponent<n_MysticSystem>().mysticDataBase_Prefab.GetComponent<n_Mystic_DataBase>();
			n_VoiceSystem_Player voices = GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent<n_VoiceSystem_Player>();
			GameObject mg = GameObject.FindGameObjectWithTag("MgVoice_Prefab");
			if (voices && voices.player_AtkVoice_DB_cash && !voices.player_MgVoice_DB_cash && mg)
			{
				voices.cuPlayer_MgVoiceDB_Prefab = mg;
				voices.player_MgVoice_DB_cash = mg.GetComponent<n_Player_MgVoice_DB>();
			}
			if (voices && voices.player_MgVoice_DB_cash && !trigger.player_AtkVoice_DB_cash)
			{
				trigger.VoiceData_Cash();
				pm.GetComponent<n_Player_Status_Manage>().VoiceData_Cash();
				pm.GetComponent<n_Inventory_Equip>().SetValueEquip();
			}
		}

		/// <summary>The character model's sword hit volumes (n_AttackTrigger.meleePrefab, meleePrefab_fDash).</summary>
		static void SwordHits(n_AttackTrigger t)
		{
			t.meleePrefab = Engine.Prefab(() => Melee<n_BulletStatus_MeleePrefab_Player>("Melee_Hit"));
			t.meleePrefab_fDash = Engine.Prefab(() => Melee<n_BulletStatus_MeleePrefab_Player_fDash>("Melee_Hit_fDash"));
		}

		/// <summary>A sword swing's hit volume: a trigger in front of the player.</summary>
		static GameObject Melee<T>(string name) where T : Component
		{
			GameObject m = new GameObject(name);
			m.Add<SphereCollider>(c => { c.isTrigger = true; c.radius = 1.2f; });
			m.Add<T>(b => b.GetType().GetField("Popup").SetValue(b, DamagePopup().transform));
			m.GetComponent<T>().GetType().GetField("flinch").SetValue(m.GetComponent<T>(), true);
			return m;
		}

		static GameObject DamagePopup()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("DamagePopup");
				p.Add<n_DamagePopup>(d => { d.lifebar = Label("Damage_Label"); d.duration = 1; d.popUp_rate = 0.02f; d.offset = Vector3.up; });
				p.Add<n_DestroyGameObgect>();
				return p;
			});
		}

		/// <summary>A popup's NGUI label: it goes after a second (n_DestroyTimeDuration).</summary>
		static GameObject Label(string name)
		{
			return Engine.Prefab(() => { GameObject l = new GameObject(name); l.Add<UILabel>(); l.Add<n_DestroyTimeDuration>(); return l; });
		}

		/// <summary>A normal enemy: stats, AI and its shot, rewards, drops and the NGUI name and life bar.</summary>
		static GameObject EnemyPrefab()
		{
			return Engine.Prefab(() =>
			{
				GameObject e = new GameObject("Enemy_Goblin") { tag = "Enemy" };
				e.Add<SphereCollider>(c => c.radius = 0.6f);
				e.Add<Animation>()["dieAnimation"].length = 1f;
				e.Add<n_EnemyType>(t => t.enemyType = ENEMY_TYPE.NormalEnemy_1);
				e.Add<Status>(s => { s.maxHealth = s.health = 300; s.atk = 30; s.def = 0; s.matk = 30; s.mdef = 2; s.weak_attribute = 1; s.resist_attribute = 2; s.questBattle_ID = 6; });    // counts for hunt quest 6 of rank 1's board
				e.Add<AIset>(a => { a.bulletPrefab = EnemyShot(); a.attackInterval = 3; });
				e.Add<n_GainEXP>(g => g.exp_PopUp_1st_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("Exp_PopUp");
					p.Add<n_Exp_PopUp>(x => { x.lifebar = Label("Exp_Label"); x.offset = Vector3.up; });
					return p;
				}));
				GameObject cash = Engine.Prefab(Cash), potion = Engine.Prefab(Potion);
				e.Add<n_DropItem>(d => d.itemDrop = new[] {
					new ItemDr { itemPrefab = cash, dropRateMin = 1, dropRateMax = 100 },
					new ItemDr { itemPrefab = cash, dropRateMin = 1, dropRateMax = 10 },
					new ItemDr { itemPrefab = cash, dropRateMin = 1, dropRateMax = 5 },
					new ItemDr { itemPrefab = potion, dropRateMin = 1, dropRateMax = 100 } });
				e.Add<n_Enemy_LifeBar_Name>(l => { l.ename = new[] { "ゴブリン", "Goblin" }; l.th_distance = 15; l.lifebar = LifeBar(); });
				return e;
			});
		}

		/// <summary>The NGUI life bar an enemy's name and health show on: its Label and Progress Bar.</summary>
		static GameObject LifeBar()
		{
			return Engine.Prefab(() =>
			{
				GameObject b = new GameObject("Enemy_LifeBar");
				b.Add<n_Enemy_LifeBar_Name_Delete>();
				new GameObject("Label").Add<UILabel>().transform.parent = b.transform;
				new GameObject("Progress Bar").Add<UISlider>().transform.parent = b.transform;
				return b;
			});
		}

		/// <summary>An enemy's shot: flies straight (bent to the side by <paramref name="side"/>), hurts the player (BulletStatus), a shield stops it.</summary>
		static GameObject EnemyShot(float side = 0, Action<GameObject> more = null)
		{
			return Engine.Prefab(() =>
			{
				GameObject b = new GameObject("Enemy_Shot") { tag = "Enemy_Magic" };
				b.Add<SphereCollider>(c => { c.isTrigger = true; c.radius = 0.4f; });
				b.Add<BulletStatus>(s => { s.Popup = DamagePopup().transform; s.flinch = true; });
				b.Add<n_BulletShotl_MultiWays_Enemy>(m => { m.Speed = 8; m.duration = 2; m.distance = side; });
				b.Add<BulletShotl>();
				if (more != null) more(b);
				return b;
			});
		}

		/// <summary>
		/// A boss's magic (AIset_Boss1.bulletPrefab_1..3): a BulletStatus that carries the boss's attack
		/// to the shots its pattern (an n_*_TypeShot_* or n_3waysShots controller) fires, then fades.
		/// </summary>
		static Transform BossShot<T>(string name, Action<T> pattern) where T : Component
		{
			return Engine.Prefab(() =>
			{
				GameObject g = new GameObject(name);
				g.Add<BulletStatus>(s => s.Popup = DamagePopup().transform);
				g.Add<T>(pattern);
				g.Add<n_DestroyTimeDuration>(x => x.duration = 3);
				return g;
			}).transform;
		}

		/// <summary>Each boss's three magic patterns: the three-way shot, then its own two.</summary>
		static void BossShots(AIset_Boss1 a, int kind)
		{
			a.bulletPrefab_1 = BossShot<n_3waysShots_Controll>("3waysShots", c => { c.magic1_Prefab = EnemyShot(-0.4f); c.magic2_Prefab = EnemyShot(); c.magic3_Prefab = EnemyShot(0.4f); });
			a.mgAtk1_max = 3; a.mgAtk2_min = 4; a.mgAtk2_max = 6; a.mgAtk3_min = 7; a.mgAtk3_max = 9;
			if (kind == 0)
			{
				a.bulletPrefab_2 = BossShot<n_F3_TypeShot_Controll>("F3_TypeShot", c => { c.HolyBall_Prefab = EnemyShot(); c.quantityHolyBall = 3; });
				a.bulletPrefab_3 = BossShot<n_W3_Type_Trace_WaterShield_Conttoll>("W3_TypeShot", c => c.HolyBall_Prefab = Engine.Prefab(() =>
				{
					GameObject b = new GameObject("W3_Trace_WaterShield") { tag = "Enemy_Magic" };
					b.Add<SphereCollider>(x => { x.isTrigger = true; x.radius = 0.5f; });
					b.Add<BulletStatus>(s => { s.Popup = DamagePopup().transform; s.AttackType = AtkType.Magic; });
					b.Add<n_W3_Type_Trace_WaterShield>();
					return b;
				}));
			}
			else if (kind == 1)
			{
				a.bulletPrefab_2 = BossShot<n_H1_TypeShot_Controll>("H1_TypeShot", c => { c.magic1_Prefab = EnemyShot(-0.6f); c.magic2_Prefab = EnemyShot(-0.3f); c.magic3_Prefab = EnemyShot(); c.magic4_Prefab = EnemyShot(0.3f); c.magic5_Prefab = EnemyShot(0.6f); });
				a.bulletPrefab_3 = BossShot<n_I1_TypeShot_Controll>("I1_TypeShot", c =>
				{
					c.mgBulletPos_Slot = new[] { 0, 1, 2, 3 }; c.MgBullet_GeneratePos_DB_Prefab = GeneratePos();
					c.FreezeShot_Prefab = EnemyShot(0, b => b.Add<n_BulletShotl_IcecleBlaze>(x => { x.magicEffect = Effect("Icecle_Effect"); x.duration = 2; }));
				});
			}
			else
			{
				// three runners ahead and to the sides, each dropping a shadow that stays (n_D2_TypeShot)
				GameObject shade = Engine.Prefab(() =>
				{
					GameObject b = new GameObject("D2_TypeShot") { tag = "Enemy_Magic" };
					b.Add<SphereCollider>(x => { x.isTrigger = true; x.radius = 0.8f; });
					b.Add<BulletStatus>(s => { s.Popup = DamagePopup().transform; s.AttackType = AtkType.Magic; });
					b.Add<n_D2_TypeShot>(x => { x.magicPrefab = Effect("D2_Shade_Effect", 1.5f); x.duration = 1.5f; });
					return b;
				});
				a.bulletPrefab_2 = BossShot<n_D2_TypeShot_Controll>("D2_TypeShot_Controll", c => c.magicPrefab = new[] {
					Engine.Prefab(() => { GameObject g = new GameObject("D2_Generate"); g.Add<BulletStatus>(); g.Add<n_D2_TypeShot_Generate>(x => { x.Speed = 12; x.magicPrefab = shade; }); return g; }),
					Engine.Prefab(() => { GameObject g = new GameObject("D2_Generate_L"); g.Add<BulletStatus>(); g.Add<n_D2_TypeShot_Generate_Side>(x => { x.Speed = 10; x.distance = 1; x.magicPrefab = shade; }); return g; }),
					Engine.Prefab(() => { GameObject g = new GameObject("D2_Generate_R"); g.Add<BulletStatus>(); g.Add<n_D2_TypeShot_Generate_Side>(x => { x.Speed = 10; x.distance = -1; x.magicPrefab = shade; }); return g; }) });
				a.bulletPrefab_3 = BossShot<n_I3_TypeShot_Controll>("I3_TypeShot", c => { c.HolyBall_Prefab = EnemyShot(); c.quantityHolyBall = 5; });
			}
		}

		static GameObject Cash()
		{
			GameObject c = new GameObject("Drop_Cash");
			c.Add<SphereCollider>(s => { s.isTrigger = true; s.radius = 0.5f; });
			c.Add<n_AddCash>(a => a.DispItem_Prefab = Engine.Prefab(() =>
			{
				GameObject d = new GameObject("Disp_AddCash");
				d.Add<n_Disp_AddCash>(x => { x.disp_Getting = new[] { "ゴールド入手", "Gold got" }; x.duration = 2; });
				return d;
			}));
			return c;
		}

		static GameObject Potion()
		{
			GameObject i = new GameObject("Drop_Potion");
			i.Add<SphereCollider>(s => { s.isTrigger = true; s.radius = 0.5f; });
			i.Add<n_Item>(x => { x.itemID = 1; x.DispItem_Prefab = Engine.Prefab(() =>
			{
				GameObject d = new GameObject("Disp_AddItem");
				d.Add<n_Disp_AddItem>(y => { y.disp_Getting = new[] { "入手", "Got" }; y.disp_Quan = new[] { "個", "x" }; y.duration = 2; });
				return d;
			}); });
			return i;
		}

		/// <summary>Player_Manage's status values as its prefab holds them: the level-up popup (gone after 1.5 s), the first level's exp step, MP regeneration.</summary>
		static void StatusValues(n_Player_Status_Manage s)
		{
			s.LevelUp_PopUp_Prefab = Engine.Prefab(() =>
			{
				GameObject p = new GameObject("LevelUp_PopUp");
				p.Add<n_LevelUp_PopUp>(l => { l.LevelUp_Prefab = Engine.Prefab(() => { GameObject x = new GameObject("LevelUp_Label"); x.Add<UILabel>(u => u.text = "Level Up!"); x.Add<n_DestroyTimeDuration>(d => d.duration = 1.5f); return x; }); l.offset = Vector3.up; });
				p.Add<n_DestroyTimeDuration>(d => d.duration = 1.5f);    // the popup and its label go together
				return p;
			});
			s.th_Needed_Exp = 100;
			s.coefficient_HealMp_120 = s.coefficient_HealMp_110 = s.coefficient_HealMp_100 = s.coefficient_HealMp_70 = s.coefficient_HealMp_50 = 10;
		}

		/// <summary>The message after a death's return home (n_Player_Death_Normal_ResDisp): its texts and box.</summary>
		static void DeathTexts(n_Player_Death_Normal_ResDisp d)
		{
			d.deathToHome = new[] { "力尽きてしまった…", "You have fallen..." }; d.teleportToHome = new[] { "ホームへ転送されました", "and were sent home." };
			d.moneyAndBP = new[] { "所持金とBPが", "Your money and BP" }; d.reducingTwoThirds = new[] { "3分の2になりました", "fell to two thirds." };
			d.msGr_x = -300; d.msGr_y = -80; d.msGr_width = d.msBK_width = 600; d.msGr_height = d.msBK_height = 160;
			d.ms11_x = d.ms12_x = d.ms21_x = d.ms22_x = 20; d.ms12_y = d.ms22_y = 70;
			d.ms11_width = d.ms12_width = d.ms21_width = d.ms22_width = 560; d.ms11_height = d.ms12_height = d.ms21_height = d.ms22_height = 60;
		}

		/// <summary>The attack voices and sounds of a character (n_Player_AtkVoice_DB): one voice each, a sound and delay per combo step.</summary>
		static void AtkVoices(n_Player_AtkVoice_DB d)
		{
			d.vo_Atk1st = new AudioClip[1]; d.vo_Atk2nd = new AudioClip[1]; d.vo_Atk3rd = new AudioClip[1];
			d.vo_Damage = new AudioClip[1]; d.vo_Death = new AudioClip[1];
			d.SE_atk = new AudioClip[3]; d.SE_HitAtk = new AudioClip[3]; d.atk_Delay = new[] { 0.1f, 0.1f, 0.1f };
			Placeholders.Fill(d);
		}

		/// <summary>
		/// Each mystic's spells (Magic_LV1..3 with their controllers, by the attribute the controller's
		/// name tells) and their cast and hit sounds: Flame FlameBlazer, FireRing, MeteorFall; Aqua
		/// FreezeShot, GranStream; Wind AiroBomb, TornadeWall; Ground GroundWave, GroundShield, GranStream
		/// (New); Holy HolySpread, LightningBolt; Dark RagnaShade, RagnaBlust; ForceShot, the plain
		/// volley, in the slots left.
		/// </summary>
		static void Spells(n_Mystic_DataBase d)
		{
			foreach (MYSTIC_DATABASE m in d.mystic_DataBase.Skip(1))
			{
				m.SE_Mg_Gene = new AudioClip[3]; m.SE_Mg_Hit = new AudioClip[3];
				int id = m.mysticID;
				Func<int, Func<GameObject>> force = l => () => Spell<n_ForceShot_Controll>("ForceShot", c =>
				{
					GameObject[] b = new[] { -1f, -0.5f, 0f, 0.5f, 1f }.Select(x => MagicBullet(id, l, Straight(x))).ToArray();
					c.magic1_Prefab = b[0]; c.magic2_Prefab = b[1]; c.magic3_Prefab = b[2]; c.magic4_Prefab = b[3]; c.magic5_Prefab = b[4];
				});
				Func<GameObject>[] lv;
				switch (m.attribution)
				{
					case MYSTIC_DATABASE.AttributionType.Flame: lv = new Func<GameObject>[] {
						() => Spell<n_FlameBlazer_Controll>("FlameBlazer", c =>
						{
							c.HolyBall_Prefab = MagicBullet(id, 0); c.quantityHolyBall = 3;
						}),
						() => Spell<n_FireRing_D3_Controll_New>("FireRing", c => c.magic1_Prefab = MagicBullet(id, 1)),
						() => Spell<n_MeteorFall_Controll>("MeteorFall", c =>
						{
							// the meteors fall from the ceiling point (3 right, 6 ahead, 4 up) on a slant to the left onto the ground ahead
							c.magicGaObject = MagicBullet(id, 2, b => b.Add<n_BulletShotl_MeteorFall>(x => { x.relativeDirection = Vector3.back; x.rightDistance = 0.3f; x.downDistance = 0.4f; x.duration = 2; x.MgLV_No = 2; }));
							c.MgLV_No = 2; c.SE_flg = true;
							c.MgBullet_GeneratePos_DB_Prefab = GeneratePos();
						}) }; break;
					case MYSTIC_DATABASE.AttributionType.Aqua: lv = new Func<GameObject>[] {
						() => Spell<n_FreezeShot_Controll>("FreezeShot", c =>
						{
							c.mgBulletPos_Slot = new[] { 0, 1, 2, 3 }; c.MgBullet_GeneratePos_DB_Prefab = GeneratePos();
							c.FreezeShot_Prefab = MagicBullet(id, 0, b => { b.Add<n_BulletShotl_IcecleBlaze>(x => { x.magicEffect = Effect("Icecle_Effect"); x.duration = 1.5f; }); Straight(0)(b); });
						}),
						() => Spell<n_GranStream_Controll>("GranStream", c =>
						{
							c.GranStream1_Prefab = MagicBullet(id, 1, b => b.Add<n_BulletShotl_LightningBolt>(x => x.distance = 1));
							c.GranStream2_Prefab = MagicBullet(id, 1, b => b.Add<n_BulletShotl_LightningBolt>(x => x.distance = -1));
						}),
						force(2) }; break;
					case MYSTIC_DATABASE.AttributionType.Wind: lv = new Func<GameObject>[] {
						() => Spell<n_AiroBomb_Controll>("AiroBomb", c => { c.ragnaBlust = new[] { -1f, -0.5f, 0f, 0.5f, 1f }.Select(x => MagicBullet(id, 0, Straight(x))).ToArray(); c.effectGenerate = Effect("AiroBomb_Effect"); }),
						() => Spell<n_TornadeWall_Controll>("TornadeWall", c => c.magic1_Prefab = c.magic2_Prefab = c.magic3_Prefab = MagicBullet(id, 1)),
						force(2) }; break;
					case MYSTIC_DATABASE.AttributionType.Ground: lv = new Func<GameObject>[] {
						() => Spell<n_GroundWave_Controll>("GroundWave", c =>
						{
							c.GroundWave_Prefab = Effect("GroundWave_Effect");
							// the wave's hit volume stays where it rose, around the player, a moment
							c.GroundWave_Collider_Prefab = MagicBullet(id, 0, b => { b.GetComponent<SphereCollider>().radius = 2.5f; b.GetComponent<n_BulletStatus>().penetrate_flg = true; b.Add<n_BulletShotl_WallJudge>(); b.Add<n_DestroyTimeDuration>(x => x.duration = 0.3f); });
						}),
						() => Spell<n_GroundShield_Controll>("GroundShield", c => { c.GroundShield1_Prefab = Shield("GroundShield1", false); c.GroundShield2_Prefab = Shield("GroundShield2", true); }),
						() => Spell<n_GranStream_Controll_New>("GranStream", c => c.GranStream1_Prefab = MagicBullet(id, 2, b => b.Add<n_BulletShotl_LightningBolt_GranStream_New>())) }; break;
					case MYSTIC_DATABASE.AttributionType.Holy: lv = new Func<GameObject>[] {
						() => Spell<n_HolySpread_Controll>("HolySpread", c => { c.HolyBall_Prefab = MagicBullet(id, 0); c.quantityHolyBall = 5; }),
						() => Spell<n_LightningBolt_Controll>("LightningBolt", c =>
						{
							// four bolts curving out left and right, then homing on the camera's lock-on target
							c.magicPrefab = new[] { 1f, -1f, 0.5f, -0.5f, 1f, -1f, 0.5f, -0.5f }.Select(x => MagicBullet(id, 1, b => b.Add<n_BulletShotl_LightningBolt>(y => { y.distance = x; y.turnRate = 3; }))).ToArray();
							c.magicCircle1 = c.magicCircle3 = Effect("LightningBolt_Circle");
						}),
						force(2) }; break;
					default: lv = new Func<GameObject>[] {    // Darkness
						force(0),
						() => Spell<n_RagnaShade_Controll>("RagnaShade", c =>
						{
							// three emitters running ahead and to either side, each dropping two shadows that stay a moment
							GameObject shade = MagicBullet(id, 1, b => b.Add<n_BulletShotl_RagnaShade>(x => { x.magicPrefab = Effect("RagnaShade_Effect", 1.5f); x.duration = 1.5f; x.imidiateDelete_flg = true; }));
							c.magicPrefab = new[] {
								Engine.Prefab(() => { GameObject g = new GameObject("RagnaShade_Generate"); g.Add<n_RagnaShade_Generate>(x => { x.Speed = 5; x.magicPrefab = shade; }); return g; }),
								Engine.Prefab(() => { GameObject g = new GameObject("RagnaShade_Generate_L"); g.Add<n_RagnaShade_Generate_Side>(x => { x.Speed = 4; x.distance = 1; x.magicPrefab = shade; }); return g; }),
								Engine.Prefab(() => { GameObject g = new GameObject("RagnaShade_Generate_R"); g.Add<n_RagnaShade_Generate_Side>(x => { x.Speed = 4; x.distance = -1; x.magicPrefab = shade; }); return g; }) };
						}),
						() => Spell<n_RagnaBlust_Controll>("RagnaBlust", c =>
						{
							c.ragnaBlust = new[] { -0.3f, 0f, 0.3f }.Select(x => MagicBullet(id, 2, Straight(x))).ToArray();
							c.mgBulletPos_Slot = new[] { 0, 1, 2, 3 }; c.MgBullet_GeneratePos_DB_Prefab = GeneratePos(); c.effectGenerate = Effect("RagnaBlust_Effect");
						}) }; break;
				}
				m.Magic_LV1 = Engine.Prefab(lv[0]); m.Magic_LV2 = Engine.Prefab(lv[1]); m.Magic_LV3 = Engine.Prefab(lv[2]);
				m.magicName_LV1 = SpellName(m.Magic_LV1); m.magicName_LV2 = SpellName(m.Magic_LV2); m.magicName_LV3 = SpellName(m.Magic_LV3);
			}
		}

		static readonly Dictionary<string, string> spellNames = new Dictionary<string, string> {
			{ "FlameBlazer", "フレイムブレイザー" }, { "FireRing", "ファイアリング" }, { "MeteorFall", "メテオフォール" }, { "FreezeShot", "フリーズショット" },
			{ "GranStream", "グランストリーム" }, { "ForceShot", "フォースショット" }, { "AiroBomb", "エアロボム" }, { "TornadeWall", "トルネードウォール" },
			{ "GroundWave", "グランドウェーブ" }, { "GroundShield", "グランドシールド" }, { "HolySpread", "ホーリースプレッド" }, { "LightningBolt", "ライトニングボルト" },
			{ "RagnaShade", "ラグナシェイド" }, { "RagnaBlust", "ラグナブラスト" } };

		/// <summary>A spell's name in the mystic menu, in both languages: its prefab's, spaced ("LightningBolt": "Lightning Bolt").</summary>
		static string[] SpellName(GameObject spell)
		{
			return new[] { spellNames[spell.name], System.Text.RegularExpressions.Regex.Replace(spell.name, "(?<=[a-z])(?=[A-Z])", " ") };
		}

		/// <summary>The spawn areas a volley spreads over (n_Bullet_GeneratePosition_DB): four areas around the caster, in x-y and in x-z.</summary>
		static GameObject GeneratePos()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("MgBullet_GeneratePos_DB");
				p.Add<n_Bullet_GeneratePosition_DB>(b =>
				{
					b.bullet_Generate_DB = Enumerable.Range(0, 4).Select(i => new BULLET_GNERATE_PO_DB { x_min = i % 2 == 0 ? -0.8f : 0, x_max = i % 2 == 0 ? 0 : 0.8f, y_min = i < 2 ? 0 : 0.4f, y_max = i < 2 ? 0.4f : 0.8f }).ToArray();
					b.bullet_Generate_DB_xz = Enumerable.Range(0, 4).Select(i => new BULLET_GNERATE_PO_DB_XZ { x_min = -1.5f, x_max = 1.5f, z_min = -1.5f, z_max = 1.5f }).ToArray();
				});
				return p;
			});
		}

		/// <summary>A look without a hit (a circle, a burst): it fades after a while.</summary>
		static GameObject Effect(string name, float life = 1f)
		{
			return Engine.Prefab(() => { GameObject e = new GameObject(name); e.Add<n_DestroyTimeDuration>(x => x.duration = life); return e; });
		}

		/// <summary>A bullet's flight straight ahead, bent to the side by <paramref name="side"/> (n_BulletShotl_MultiWays).</summary>
		static Action<GameObject> Straight(float side)
		{
			return b => b.Add<n_BulletShotl_MultiWays>(m => { m.Speed = 10; m.duration = 1.5f; m.distance = side; });
		}

		/// <summary>GroundShield's pieces around the player: the shield that takes enemy shots (tag shield), and the one that cancels them (n_Cancel_EnemyMagic).</summary>
		static GameObject Shield(string name, bool cancel)
		{
			return Engine.Prefab(() =>
			{
				GameObject g = new GameObject(name) { tag = "shield" };
				g.Add<SphereCollider>(c => { c.isTrigger = true; c.radius = cancel ? 2f : 1.8f; });
				g.Add<n_GroundShield_Process>();
				g.Add<n_DestroyGameObgect>();
				if (cancel) g.Add<n_Cancel_EnemyMagic>(x => x.effectCancel = Engine.Prefab(() => new GameObject("Cancel_Effect")));
				return g;
			});
		}

		static GameObject Spell<T>(string name, Action<T> init) where T : Component
		{
			GameObject s = new GameObject(name);
			s.Add<T>(init);
			return s;
		}

		/// <summary>A spell's bullet: deals magic damage of the mystic's attribute (n_BulletStatus) and flies as <paramref name="flight"/> makes it, straight ahead by default.</summary>
		static GameObject MagicBullet(int mystic, int lv, Action<GameObject> flight = null)
		{
			return Engine.Prefab(() =>
			{
				GameObject b = new GameObject("MagicBullet_" + mystic + "_" + (lv + 1));
				b.Add<SphereCollider>(c => { c.isTrigger = true; c.radius = 0.5f; });
				b.Add<n_BulletStatus>(s => { s.Popup = DamagePopup().transform; s.attributeMagic_id = mystic; s.MgLV_No = lv; s.SE_flg = true; s.damage = 10 * (lv + 1); });
				(flight ?? Straight(0))(b);
				return b;
			});
		}
	}
}
