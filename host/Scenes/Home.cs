/*
 * Builds Home_Area_1: the home clerk object with its trigger, save point, home menu, warehouse,
 * rest and crafting components, then the two switchable clerk models, the clerk-switching system,
 * the voice data, two disabled cameras and three spawn points. The menu components get their texts
 * from the homeTexts table through HomeTexts, which matches public string[] fields by name, so one
 * entry serves every component that has that field. CompoundEffect gives each crafting screen its
 * own effect prefab.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
	// Home_Area_1's own objects: the home clerk (Home_char) with its trigger and the home menu,
	// rest, warehouse and crafting components; the clerk models that n_AlternateChar_System_Home
	// places; the menu and crafting cameras; the home voices; the spawn points.
	public static partial class Scenes
	{
		/// <summary>
		/// Keys are field names, not display labels. HomeTexts looks up each public string[] field
		/// by its exact name, so a key that differs from its field, even only in case, is never
		/// used.
		/// </summary>
		static readonly Dictionary<string, string[]> homeTexts = new Dictionary<string, string[]>
		{
			{ "disp_battleOff", new[] { "バトルモードを解除すると", "Leave battle mode" } }, { "disp_CanTalk", new[] { "話しかけられます", "to talk" } },
			{ "disp_Title", new[] { "ホーム", "Home" } }, { "disp_CharAlt", new[] { "キャラチェンジ", "Change Character" } },
			{ "disp_WareHouse", new[] { "倉庫", "Warehouse" } }, { "disp_Rest", new[] { "休む", "Rest" } },
			{ "disp_Explanation", new[] { "説明書", "Manual" } }, { "disp_FreeBattle", new[] { "フリーバトル", "Free Battle" } },
			{ "disp_ItemCompound", new[] { "合成", "Crafting" } }, { "disp_Save", new[] { "セーブ", "Save" } }, { "disp_Exit", new[] { "出る", "Exit" } },
			{ "title_Rest", new[] { "休息", "Rest" } }, { "pushButton", new[] { "OK", "OK" } }, { "disp_Cancel", new[] { "やめる", "Cancel" } },
			{ "title_WareHouse", new[] { "倉庫", "Warehouse" } }, { "tidy_Items", new[] { "道具", "Items" } }, { "tidy_Equip", new[] { "装備", "Equipment" } },
			{ "disp_Leave", new[] { "預ける", "Deposit" } }, { "disp_Draw", new[] { "引き出す", "Withdraw" } },
			{ "toStockItem", new[] { "倉庫に預けます", "Store it" } }, { "To_StockItem", new[] { "引き出します", "Take it out" } },
			{ "OwnItemFull", new[] { "所持品がいっぱい", "Bag full" } }, { "disp_SellingPrice", new[] { "売値", "Sells for" } },
			{ "itemComposition", new[] { "道具の合成", "Craft Items" } }, { "equipComposition", new[] { "装備の合成", "Craft Equipment" } },
			{ "CancelComposition", new[] { "やめる", "Cancel" } },
			{ "titleItemComposition", new[] { "道具の合成", "Item Crafting" } }, { "title_Composition", new[] { "装備の合成", "Equipment Crafting" } },
			{ "UseOwnItems", new[] { "所持品で作る", "Use my items" } }, { "useOwnItem", new[] { "所持品で作る", "Use my items" } },
			{ "UseWareHouse", new[] { "倉庫の品で作る", "Use the warehouse" } }, { "useStockItem", new[] { "倉庫の品で作る", "Use the warehouse" } },
			{ "Cancel", new[] { "やめる", "Cancel" } },
			{ "material1", new[] { "素材1", "Material 1" } }, { "material2", new[] { "素材2", "Material 2" } }, { "material3", new[] { "素材3", "Material 3" } },
			{ "neededQuan", new[] { "必要数 ", "Needed " } }, { "currentQuan", new[] { "所持数 ", "Held " } },
			{ "disp_Composition", new[] { "合成する", "Craft" } }, { "disp_Compounding", new[] { "合成中", "Crafting..." } },
			{ "Keep_OwnItem", new[] { "所持品に入れる", "Keep in bag" } }, { "OwnItem_Full", new[] { "所持品がいっぱい", "Bag full" } },
			{ "Keep_StockItem", new[] { "倉庫に入れる", "Keep in warehouse" } },
		};

		/// <summary>The menus' texts in both languages (a text the list lacks shows its field's name).</summary>
		static void HomeTexts(Component c)
		{
			foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(string[])))
			{
				string[] t;
				// ToArray gives every field its own copy of the entry, so components with the same
				// field name don't share one array. A field missing from the table keeps any value
				// it already has; only when it is null does it get its own name in both languages.
				if (homeTexts.TryGetValue(f.Name, out t)) f.SetValue(c, t.ToArray());
				else if (f.GetValue(c) == null) f.SetValue(c, new[] { f.Name, f.Name });
			}
		}

		[Scene("Home_Area_1", Order = 1)]
		static void HomeArea()
		{
			GameObject home = Obj("Home_char", "Home_char", new Vector3(7, 0, 12));
			home.Add<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(3, 3, 3); });
			home.Add<AudioSource>();
			home.Add<Animation>();
			home.Add<n_Save_Place>(s => { s.place_Name = new[] { "ホーム", "Home" }; s.scene_Name = "Home_Area_1"; s.spawn_No = 1; s.SceneMusic = SceneName_Type.Meluvia; });
			home.Add<n_HomeMenu_Main>();
			home.Add<n_CompoundSel_Menu>();
			home.Add<n_Warehouse_ItemMenu_1st>();
			home.Add<n_Warehouse_ItemLeave>();
			home.Add<n_Warehouse_ItemTakeOut>();
			home.Add<n_Warehouse_EquipLeave>();
			home.Add<n_Warehouse_EquipTakeOut>();
			n_RestHome_1st rest = home.Add<n_RestHome_1st>();
			// Recipes: the item and equipment rows whose material_ID the crafting screens read.
			home.Add<n_Compound_Item_1st>(c => { c.itemShopSlot = new int[64]; c.itemShopSlot[0] = 4; });
			home.Add<n_Compound_Item_2nd>(c => c.compoundMagicEffect_Prefab = CompoundEffect());
			home.Add<n_Compound_Item_3rd>();
			home.Add<n_Compound_Item_4th>();
			// Slot 0 holds equipment id 3, whose recipe in ItemDB is one of material 1 and one of
			// material 2.
			home.Add<n_Compound_Equip_1st>(c => { c.itemShopSlot = new int[64]; c.itemShopSlot[0] = 3; });
			home.Add<n_Compound_Equip_2nd>(c => c.compoundMagicEffect_Prefab = CompoundEffect());
			home.Add<n_Compound_Equip_3rd>();
			home.Add<n_Compound_Equip_4th>();
			// This runs after every menu component has been added, so each one gets its texts.
			// HomeChar_Mesh is parented below only afterwards, so this loop never visits it.
			foreach (MonoBehaviour c in home.GetComponentsInChildren<MonoBehaviour>()) HomeTexts(c);
			// Set after HomeTexts, because HomeTexts would otherwise overwrite it with the table's
			// disp_Rest entry.
			rest.disp_Rest = new[] { "休む", "Sleep" };
			Obj("HomeChar_Mesh", "HomeChar_Mesh", new Vector3(7, 0, 12), home.transform).Add<SkinnedMeshRenderer>();

			// The clerks the home menu switches between: the main (Compound_Char) and the sub (Guild_Sub).
			GameObject sub = Obj("Guild_Sub", "Guild_Sub", new Vector3(8, 0, 12));
			sub.Add<Animation>();
			sub.Add<n_Animation_Shelia_AlternateSys>();
			Obj("EquipShop_SubChar", "EquipShop_SubChar", new Vector3(8, 0, 12), sub.transform).Add<SkinnedMeshRenderer>();
			// The crafting clerk, the crafting camera's circle centre and CompoundMEffect_Pos all
			// share (6, -50, 11), so the camera placed at (6, -48, 7) circles the clerk and the
			// effect appears at the same spot.
			GameObject main = Obj("Compound_Char", "Compound_Char", new Vector3(6, -50, 11));
			main.Add<Animation>();
			main.Add<n_Animation_aoi>();
			Obj("CompoundChar_Mesh", "CompoundChar_Mesh", new Vector3(6, -50, 11), main.transform).Add<SkinnedMeshRenderer>();
			Obj("AlternateChar_System_Home", "AlternateChar_System_EquipShop").Add<n_AlternateChar_System_Home>(a => a.th_MainSub = 30);
			Obj("Voice_Home_DB", "VoiceGuild_DB").Add<n_Voice_Home_DB>();

			Obj("HomeMenu_Camera", "HomeMenu_Camera", new Vector3(7, 1.5f, 9)).Add<Camera>(c => c.enabled = false);
			GameObject compCam = Obj("Compound_Camera", "Compound_Camera", new Vector3(6, -48, 7));
			compCam.Add<Camera>(c => c.enabled = false);
			compCam.Add<n_Compound_CameraMove>(c => { c.circleCenter = new Vector3(6, -50, 11); c.circleAxis = Vector3.up; c.circleAngle = 20; });
			Obj("CompoundMEffect_Pos", "CompoundMEffect_Pos", new Vector3(6, -50, 11));

			// Spawn points: 0 the entrance, 1 the save place, -10 the return to the open home menu.
			GameObject teleport = Engine.Prefab(() => { GameObject p = new GameObject("Teleport_Particle"); p.Add<n_DestroyGameObgect>(); return p; });
			// Both ordinary spawn points share one teleport prefab, while the return point at -10
			// gets none.
			Obj("PlayerPos_0", "Untagged", new Vector3(0, 0, 0)).Add<n_Scene_Field_PlayerPos_HomeArea>(s => { s.SceneField_PlayerSpawn_No_local = 0; s.teleportParticle1 = teleport; });
			Obj("PlayerPos_1", "Untagged", new Vector3(5, 0, 8)).Add<n_Scene_Field_PlayerPos_HomeArea>(s => { s.SceneField_PlayerSpawn_No_local = 1; s.teleportParticle1 = teleport; });
			Obj("PlayerPos_Return", "Untagged", new Vector3(7, 0, 10)).Add<n_Scene_Field_PlayerPos_HomeArea_FBReturn>(s => s.SceneField_PlayerSpawn_No_local = -10);
		}

		/// <summary>The crafting effect: made at CompoundMEffect_Pos, found by its tag and destroyed when the craft ends.</summary>
		static GameObject CompoundEffect()
		{
			// Called once for each crafting screen, so the item and equipment screens each get a
			// prefab from their own Engine.Prefab call, both tagged CompoundEffect.
			return Engine.Prefab(() => { GameObject p = new GameObject("CompoundMagicEffect") { tag = "CompoundEffect" }; p.Add<n_DestroyGameObgect>(); return p; });
		}
	}
}
