using UnityEngine;

namespace Host
{
	// What every field scene holds, as the field scenes' files would: the ground, the mini map, the
	// spot a load puts the player on; and the persistent player and camera made ready to move and follow.
	public static partial class Scenes
	{
		/// <summary>The field scenes' common objects; each scene's own (spawn points, NPCs, shops) come from builders at Order 1.</summary>
		[Scene("TownArea_1", "Home_Area_1", "GuildArea_1", "Tutorial_Scene", "ForestArea_1", "ForestArea_2", "CaveArea_1", "SnowArea_1", "IceCaveArea_1",
			"DesertArea_1", "TableLandsArea_1", "PlateauArea_1", "MorisRemainsArea_1", "ReisverguRemainsArea_1", "BossField_Main", "BossField_VanGuard", "BossField_DoomRiot", "FB_Map_Colosseum", "FB_Map_Ruins", Order = 0)]
		static void Field()
		{
			Obj("Ground", "Untagged", new Vector3(0, -0.5f, 0)).Add<BoxCollider>(b => b.size = new Vector3(200, 1, 200));
			Obj("Load_JustAfter_Pos", "Load_JustAfter_Pos");
			GameObject map = Obj("KGFMap_System", "KGFMap_System");
			map.Add<KGFMapSystem>();
			map.Add<n_KGF_Map_itsTarget_Set_Again>();
			GameObject mapCam = Obj("KGFMap_System_Camera", "KGFMap_System_Camera");
			mapCam.Add<Camera>();
			mapCam.Add<n_MiniMapSystem_AutoStart>();
			FieldPlayer();
		}

		/// <summary>
		/// The persistent player and camera as a field has them: the moving parts (added only where
		/// Title_Scene's objects lack them), the cameras' target and the player's voice caches (what
		/// a new game or a load sets before the first field), and the stance button and walking
		/// camera switched on.
		/// </summary>
		static void FieldPlayer()
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player"), cam = GameObject.FindGameObjectWithTag("MainCamera");
			if (!player || !cam) return;
			Need<CharacterController>(player);
			Animation anim = Need<Animation>(player);
			ThirdPersonController battle = Need<ThirdPersonController>(player);
			n_ThirdPersonController_normal walk = Need<n_ThirdPersonController_normal>(player);
			n_ChangePlayerBattleMode stance = Need<n_ChangePlayerBattleMode>(player);
			if (!battle.dash_Effect_DB) battle.dash_Effect_DB = Engine.Prefab(() =>
			{
				GameObject db = new GameObject("Dash_Effect_DB");
				db.Add<n_Dash_Effect_DB>(d => { d.fDash_Effect_Prefab = new GameObject("FDash_Effect"); d.fDash_Effect_Prefab.Add<n_FDash_Effect_Process>(); d.sDash_Effect_Prefab = new GameObject("SDash_Effect"); });
				return db;
			}).GetComponent<n_Dash_Effect_DB>();
			stance.enabled = true;
			if (!stance._animation) stance._animation = anim;

			SpringFollowCamera follow = Need<SpringFollowCamera>(cam);
			n_SpringFollowCamera_normal followWalk = Need<n_SpringFollowCamera_normal>(cam);
			followWalk.enabled = true;
			if (!follow.target) follow.target = player.transform;
			if (!followWalk.target) followWalk.target = player.transform;
			if (follow.distance == 0) { follow.distance = 2.32f; follow.height = 1.4f; }
			if (followWalk.distance == 0) { followWalk.distance = 2.16f; followWalk.height = 1.2f; }

			n_VoiceSystem_Player voices = GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent<n_VoiceSystem_Player>();
			GameObject atkVoice = GameObject.FindGameObjectWithTag("AtkVoice_Prefab");
			if (voices && !voices.player_AtkVoice_DB_cash && atkVoice)
			{
				voices.cuPlayer_AthVoiceDB_Prefab = atkVoice;
				voices.player_AtkVoice_DB_cash = atkVoice.GetComponent<n_Player_AtkVoice_DB>();
			}
			if (voices && voices.player_AtkVoice_DB_cash && !stance.player_AtkVoice_DB_cash)
			{
				stance.VoiceData_Cash();
				battle.VoiceData_Cash();
				walk.VoiceData_Cash();
			}
		}

		static T Need<T>(GameObject g) where T : Component
		{
			T c = g.GetComponent<T>();
			return c ? c : g.Add<T>();
		}
	}
}
