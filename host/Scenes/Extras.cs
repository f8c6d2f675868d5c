using UnityEngine;

namespace Host
{
	// First-commit components that the other builders' scenes and prefabs carry, added to what they
	// made: the mystic re-set after a load, the boss voice volume, the ground wave's visual, the free
	// battle's exp popup timer, the drops' hop and the fields' sound.
	public static partial class Scenes
	{
		/// <summary>
		/// Every field scene (where a load, a character change or a new game puts the new player model):
		/// n_MysticSet_AfterLoad sets the equipped mystic on it again; the enemies' drops hop out.
		/// </summary>
		[Scene("TownArea_1", "Home_Area_1", "GuildArea_1", "Tutorial_Scene", "ForestArea_1", "ForestArea_2", "CaveArea_1", "SnowArea_1", "IceCaveArea_1",
			"DesertArea_1", "TableLandsArea_1", "PlateauArea_1", "MorisRemainsArea_1", "ReisverguRemainsArea_1", "BossField_Main", "BossField_VanGuard", "BossField_DoomRiot", "FB_Map_Colosseum", "FB_Map_Ruins", Order = 2)]
		static void FieldExtras()
		{
			if (GameObject.FindGameObjectWithTag("Player")) Obj("MysticSet_AfterLoad").Add<n_MysticSet_AfterLoad>();
			foreach (GameObject spawn in GameObject.FindGameObjectsWithTag("Enemy_RespawnPoint"))
			{
				n_Enemy_RespawnPoint r = spawn.GetComponent<n_Enemy_RespawnPoint>();
				n_DropItem drops = r && r.enemy ? r.enemy.GetComponent<n_DropItem>() : null;
				if (drops) foreach (ItemDr d in drops.itemDrop) if (d.itemPrefab && !d.itemPrefab.GetComponent<n_ItemDroppableMover>()) d.itemPrefab.Add<n_ItemDroppableMover>();
			}
		}

		/// <summary>The travel fields' sound: the field SE played at the SE volume.</summary>
		[Scene("ForestArea_1", "ForestArea_2", "CaveArea_1", "SnowArea_1", "IceCaveArea_1",
			"DesertArea_1", "TableLandsArea_1", "PlateauArea_1", "MorisRemainsArea_1", "ReisverguRemainsArea_1", Order = 2)]
		static void FieldSound()
		{
			GameObject se = Obj("SE_field");
			se.Add<AudioSource>(a => a.clip = new AudioClip { name = "SE_field" });
			se.Add<n_SE_field_Controll>();
		}

		/// <summary>The boss fields' voice source (made at Order 2 by BossArena) takes the voice volume.</summary>
		[Scene("BossField_Main", "BossField_VanGuard", "BossField_DoomRiot", Order = 3)]
		static void BossVoiceVolume()
		{
			GameObject.FindGameObjectWithTag("FreeBattle_Controll_NormalBoss").Add<n_FreeBattle_Controll_NormalBoss>();
		}

		/// <summary>The ground wave's visual moves with its damaging collider and is gone when the collider is.</summary>
		[Scene("Title_Scene", Order = 2)]
		static void SpellExtras()
		{
			GameObject pm = GameObject.FindGameObjectWithTag("Player_Manage");
			n_MysticSystem mystic = pm ? pm.GetComponent<n_MysticSystem>() : null;
			if (!mystic || !mystic.mysticDataBase_Prefab) return;
			foreach (MYSTIC_DATABASE m in mystic.mysticDataBase_Prefab.GetComponent<n_Mystic_DataBase>().mystic_DataBase)
				foreach (GameObject lv in new[] { m.Magic_LV1, m.Magic_LV2, m.Magic_LV3 })
				{
					n_GroundWave_Controll wave = lv ? lv.GetComponent<n_GroundWave_Controll>() : null;
					if (wave && wave.GroundWave_Prefab && !wave.GroundWave_Prefab.GetComponent<n_GroundWave_EffectOnly>())
						wave.GroundWave_Prefab.Add<n_GroundWave_EffectOnly>(e => { e.Speed = 10; e.duration = 1.5f; });
				}
		}

		/// <summary>The free-battle boss's exp popup: tagged Exp_PopUp_2nd, which n_FreeBattle_Controll removes when the fight ends.</summary>
		[Scene("FB_Ready_Enemy_Rifia", "FB_Ready_Enemy_Arwin", "FB_Ready_Enemy_Yulia", "FB_Ready_Enemy_Shelia", "FB_Ready_Enemy_Yumiru", "FB_Ready_Enemy_GroundMonster",
			"FB_Ready_Enemy_Naga", "FB_Ready_Enemy_WingMonster", "FB_Ready_Enemy_Omega", "FB_Ready_Enemy_Kairu", "FB_Ready_Enemy_Yuifan",
			"FB_Ready_Enemy_Valdos", "FB_Ready_Enemy_Mito", "FB_Ready_Enemy_Reia", Order = 2)]
		static void FBExpPopup()
		{
			foreach (GameObject src in GameObject.FindGameObjectWithTag("FB_Enemy_DB_Collect").GetComponent<FB_Enemy_DB_Collect>().FB_Enemy_CharDB_Src_Prefab)
			{
				n_GainEXP_Boss1 exp = src.GetComponent<FB_Enemy_DB_Src>().FB_Enemy_Char_DB.GetComponent<n_GainEXP_Boss1>();
				if (!exp || !exp.exp_PopUp_1st_Prefab || exp.exp_PopUp_1st_Prefab.GetComponent<n_DestroyTimeDuration>()) continue;
				exp.exp_PopUp_1st_Prefab.tag = "Exp_PopUp_2nd";
				exp.exp_PopUp_1st_Prefab.Add<n_DestroyTimeDuration>(d => d.duration = 3);
			}
		}
	}
}
