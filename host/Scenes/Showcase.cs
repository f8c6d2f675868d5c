using UnityEngine;

namespace Host
{
	// Scenes that hold the small components and the older prototype set, each on its own, as a
	// test scene of the project would: Windmill (scenery, marks, zoom and orbit camera, screenshot),
	// ShowChar (the character display models and their cameras), Prototype (the first player,
	// enemy, items, spawner and teleporter) and Prototype_Test (its test array and fade test).
	public static partial class Scenes
	{
		[Scene("Windmill")]
		static void Windmill()
		{
			GameObject mill = Obj("rustic_windmill", "Untagged", new Vector3(0, 0, 10));
			Transform stand = Obj("Stand", "Untagged", default(Vector3), mill.transform).transform;
			Transform rudder = Obj("Rudder", "Untagged", new Vector3(0, 3, 10), stand).transform;
			rudder.localEulerAngles = new Vector3(0, 0, 10);
			Obj("Pinwheel", "Untagged", new Vector3(0, 3, 9), rudder);
			mill.Add<rustic_windmill>(w => { w.RudderRotationSpeed = 15; w.RudderRotationWidth = 30; w.PinwheelRotationSpeed = 50; });
			Obj("Crystal", "Untagged", new Vector3(4, 1, 8)).Add<n_RotateObject>();

			GameObject view = Obj("ViewCamera", "ViewCamera", new Vector3(0, 2, -6));
			view.Add<Camera>(c => c.fieldOfView = 40);
			view.Add<Zoom_in_>();
			GameObject buttons = Obj("TargetMark", "Untagged", default(Vector3), view.transform);
			buttons.Add<GUITexture>(g => g.pixelRect = new Rect(0, 0, 100, 100));
			buttons.Add<n_TargetMark_GUITexture>(t => { t.frames = new Texture2D[4]; Placeholders.Fill(t); });
			view.Add<cameraViewObject_>(c => c.guiObject = buttons);
			view.Add<Mark_>();
			view.Add<si_screen_shot>();
			view.Add<n_Set_Resolution>();
		}

		/// <summary>A model with its animation clips (states made on first use, as the clips the model holds).</summary>
		static GameObject Model(string name, Vector3 pos)
		{
			GameObject m = Obj(name, "Untagged", pos);
			m.Add<Animation>();
			return m;
		}

		[Scene("ShowChar")]
		static void ShowChar()
		{
			Model("Rifia", new Vector3(-4, 0, 0)).Add<n_ShowAnimation1_Rifia>();
			Model("Awin", new Vector3(-3, 0, 0)).Add<n_ShowAnimation2_Awin>();
			Model("Yuria", new Vector3(-2, 0, 0)).Add<n_ShowAnimation3_Yuria>();
			Model("Yumilu", new Vector3(-1, 0, 0)).Add<n_ShowAnimation4_Yumilu>();
			Model("Shelia", new Vector3(0, 0, 0)).Add<n_ShowAnimation5_Shelia>();
			Model("Kairu", new Vector3(1, 0, 0)).Add<n_ShowAnimation6_Kairu>();
			Model("Mito", new Vector3(2, 0, 0)).Add<n_ShowAnimation7_Mito>();
			Model("Valdos", new Vector3(3, 0, 0)).Add<n_ShowAnimation8_Valdos>();
			Model("Reia", new Vector3(4, 0, 0)).Add<n_ShowAnimation9_Reia>();
			Model("Yuifan", new Vector3(5, 0, 0)).Add<n_ShowAnimation10_Yuifan>().gameObject.Add<n_Rotate_ShowChar>(r => r.rotate_flg = true);

			// The battle models, as the free battle arena holds them (n_CharInfo tells Futaba's idle).
			Model("Arwin_Battle", new Vector3(-4, 0, 3)).Add<Player_Animation>();
			Model("Man_Battle", new Vector3(-3, 0, 3)).Add<Player_Animation_man>();
			GameObject futaba = Model("Futaba_Battle", new Vector3(-2, 0, 3));
			futaba.Add<n_CharInfo>(c => c.charType = CharType.Futaba);
			futaba.Add<Player_Animation_Futaba>();
			Model("Mito_Battle", new Vector3(-1, 0, 3)).Add<Player_Animation_Mito>();
			Model("Reia_Battle", new Vector3(0, 0, 3)).Add<Player_Animation_Reia>();
			Model("Taichi_Battle", new Vector3(1, 0, 3)).Add<Player_Animation_Taichi>();
			Model("Valdos_Battle", new Vector3(2, 0, 3)).Add<Player_Animation_Valdos>();
			Model("Yuifan_Battle", new Vector3(3, 0, 3)).Add<Player_Animation_Yuifan>();

			// The clerks of home and shops, and the crafting clerk whose idles change while a triple craft runs.
			Model("Aoi", new Vector3(-2, 0, 6)).Add<n_Animation_aoi>();
			Model("Shelia_Clerk", new Vector3(-1, 0, 6)).Add<n_Animation_Shelia_AlternateSys>();
			Model("Yumiru_Clerk", new Vector3(0, 0, 6)).Add<n_Animation_Yumiru_AlternateSys>();
			GameObject home = Obj("Home_char", "Home_char");
			home.Add<n_Compound_Equip_3rd>(c => { c.enabled = false; c.compItem_3rd_flg = true; });
			home.Add<n_Compound_Item_3rd>(c => c.enabled = false);
			Model("Compound_Clerk", new Vector3(1, 0, 6)).Add<n_Animation_CompEffect>(c => { c.percentMax = 100; c.th_RandomRate = 70; c.interval_time = 3; });

			GameObject show = Obj("CharShow_Camera", "Untagged", new Vector3(5, 1, -3));
			show.Add<Camera>(c => c.orthographicSize = 1.09575f);
			show.Add<n_Zoom_InOut_ShowChar>(z => z.zoom_In_flg = true);
			Obj("Compound_Camera", "Untagged", new Vector3(0, 2, -8)).Add<n_Compound_CameraMove>(c => { c.circleCenter = new Vector3(0, 0, 3); c.circleAxis = Vector3.up; c.circleAngle = 20; });
			GameObject view = Obj("ViewCamera", "ViewCamera", new Vector3(0, 2, -6));
			view.Add<Camera>(c => c.fieldOfView = 40);
			view.Add<Zoom_in_n>();
			view.Add<cameraViewObject_n>();
			view.Add<Mark_n>();
		}
	
		/// <summary>
		/// The older prototype, set apart at x=100 so that the title's persistent player, which every
		/// scene keeps at the origin, never walks into it: its own player (tagged Player, as
		/// Teleporter compares), an enemy in sword range, a heal item ahead, a teleporter to the
		/// Windmill beyond it, and SpawnPlayer, which finds a Player already there and fades in.
		/// </summary>
		[Scene("Prototype")]
		static void Prototype()
		{
			Vector3 o = new Vector3(100, 0, 0);
			GameObject heal = Engine.Prefab(() => PickupItem("Heal_Lv1", Inventory_Item.HEAL_LV1, default(Vector3)));
			PrototypePlayer(o);

			GameObject enemy = Obj("Enemy_Prototype", "Enemy", o + new Vector3(0, 0, 1.2f));
			enemy.Add<SphereCollider>(c => c.radius = 1.5f);
			enemy.Add<Animation>();
			enemy.Add<Status>(c => { c.maxHealth = c.health = 800; c.def = 10; });
			enemy.Add<AIset>();
			enemy.Add<n_GainEXP>(c => c.exp_PopUp_1st_Prefab = Engine.Prefab(() =>
			{
				GameObject p = new GameObject("Exp_PopUp");
				p.Add<n_Exp_PopUp>(e => e.lifebar = Engine.Prefab(() => { GameObject l = new GameObject("Exp_Label"); l.Add<UILabel>(); return l; }));
				return p;
			}));
			enemy.Add<n_DropItem>(c => c.itemDrop = new[] { new ItemDr { itemPrefab = heal, dropRateMin = 1, dropRateMax = 100 } });
			Obj("NGUI_Camera1", "NGUI_Camera1").Add<Camera>(c => c.enabled = false);
			Obj("NGUI_Panel", "NGUI_Panel");

			PickupItem("Heal_Lv2", Inventory_Item.HEAL_LV2, o + new Vector3(0, 0, 6));
			GameObject tele = Obj("Teleporter", "A_TelepoterScene", o + new Vector3(0, 0, 12));
			tele.Add<BoxCollider>(c => { c.isTrigger = true; c.size = new Vector3(4, 2, 1); });
			tele.Add<Teleporter>(t => t.teleportToMap = "Windmill");
			Obj("PlayerSpawn1", "Untagged", o).Add<SpawnPlayer>(s => s.player = Engine.Prefab(() => PrototypePlayer(default(Vector3))));
		}

		/// <summary>The prototype's player: status, inventory, sword and magic attacks, moved by the axes as in battle stance.</summary>
		static GameObject PrototypePlayer(Vector3 pos)
		{
			GameObject player = Obj("Player_Prototype", "Player", pos);
			player.Add<CharacterController>();
			player.Add<Animation>();
			player.Add<n_ChangePlayerBattleMode>(c => { c.enabled = false; c.battleModePlayer_flg = true; });
			player.Add<ThirdPersonController>();
			player.Add<Player_Status>();
			player.Add<Player_Inventory>();
			player.Add<Player_Animation>();
			player.Add<Player_AttackController>();
			player.Add<Player_AttackController_MG>(c => c.forceMG1_Bullet = Engine.Prefab(() =>
			{
				GameObject b = new GameObject("ForceShot1");
				b.Add<Rigidbody>();
				b.Add<SphereCollider>(s => { s.isTrigger = true; s.radius = 0.3f; });
				b.Add<Player_MG_ForceShot1>(f => f.ExplosionEffectForceShot1 = new GameObject("ForceShot1_Explosion"));
				return b;
			}));
			player.Add<FadeInOut_PlayerColliderControll>();
			return player;
		}

		static GameObject PickupItem(string name, Inventory_Item type, Vector3 pos)
		{
			GameObject i = Obj(name, "Untagged", pos);
			i.Add<SphereCollider>(c => c.isTrigger = true);
			i.Add<PickupItems>(p => p.itemType = type);
			return i;
		}

		/// <summary>The prototype's test scene: the tutorial page array (Test_Array*) and the fade and music test on the fire buttons.</summary>
		[Scene("Prototype_Test")]
		static void PrototypeTest()
		{
			Obj("Test_Array_DB", "Test_Array_DB").Add<Test_Array_DB>(d => { d.test_Pict_DB1 = new Texture2D[6]; Placeholders.Fill(d); });
			GameObject t = Obj("Test_Array");
			t.Add<Test_Array>();
			t.Add<Test_Array_Extern>();
			Obj("FadeInOut_Test").Add<FadeInOut_TestControll>();
		}
	}
}
