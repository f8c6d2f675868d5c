using System.Linq;
using UnityEngine;

namespace Host
{
	// The town's own objects, as TownArea_1's scene file would hold them: the item shop, the
	// equipment shop with its two clerks, the magic-equipment shop, their cameras and voices, and the
	// NGUI name labels over the shops and places.
	public static partial class Scenes
	{
		/// <summary>TownArea_1's shops and labels; the ground, player and minimap come from Field at Order 0.</summary>
		[Scene("TownArea_1", Order = 1)]
		static void Town()
		{
			GameObject voices = Obj("Shop_Voice_DB", "VoiceEquipShop_DB");
			voices.Add<n_Voice_ItemShop_DB>();
			voices.Add<n_Voice_EquipShop_DB>();
			foreach (string tag in new[] { "ShopItem_Camera", "Armor_Compound_Shop_Boy_Camera", "EquipShop_SubChar_Camera" })
				Obj(tag, tag).Add<Camera>();
			Transform ui = Ngui();

			// The item shop (Mia's): 64 cells, four pages of the 16 a page reads; the quest rank trims them.
			GameObject item = Trigger("Merchant_ShopItem", "Merchant_ShopItem", new Vector3(20, 0, 20));
			item.Add<n_ShopMenu_Main>(m => Menu(m, "アイテム屋", "Item Shop", "アイテム購入", "Buy Items", "アイテム売却", "Sell Items", "店を出る", "Exit Shop"));
			item.Add<n_Shop>(s => { ShopTexts(s); s.itemShopSlot = Stock(27, 1, 13, 3, 27); });    // rank 1's four: Potion, Elixir (HP and MP), Antidote, Return Wing
			Obj("NGUI_MiaShopTitle", "NGUI_MiaShopTitle", default(Vector3), ui);
			item.Add<n_NGUI_Controller_Shops>(n => { n.shopName = "SHOP"; n.label_Pfb = LabelPrefab("Label_MiaShop", "SHOP", typeof(n_Label_Controller_Shops)); });

			// The equipment shop: its clerk is chosen between the main and the sub character.
			GameObject eq = Trigger("EquipShop", "Armor_Compound_Shop_Boy", new Vector3(-20, 0, 20));
			eq.Add<n_ShopMenu_Main_EQ>(m => Menu(m, "武器屋", "Equipment Shop", "武器 購入", "Buy Equipment", "武器 売却", "Sell Equipment", "ショップを閉じる", "Exit Shop"));
			eq.Add<n_Shop_EQ>(s => { ShopTexts(s); s.itemShopSlot = Stock(22); });
			eq.Add<n_Shops_Title_Display_EQ>(d => { d.lifebar = LabelPrefab("Label_ItemShop"); d.ename = new[] { "武器屋", "Equipment Shop" }; d.th_distance = 6; });
			Obj("EquipShop_MainChar", "EquipShop_MainChar", new Vector3(-20, 0, 22), eq.transform).Add<SkinnedMeshRenderer>();
			Obj("EquipShop_SubChar", "EquipShop_SubChar", new Vector3(-19, 0, 22), eq.transform).Add<SkinnedMeshRenderer>();
			Obj("AlternateChar_System_EquipShop", "AlternateChar_System_EquipShop").Add<n_AlternateChar_System_EquipShop>(a => a.th_MainSub = 50);

			// Mito's magic-equipment shop.
			Trigger("Armor_Compound_Shop", "Armor_Compound_Shop", new Vector3(20, 0, -20)).Add<n_Armor_Compound_ShopMenu_Main>();

			// Place names over the town's entrance and doors.
			Obj("MeluviaTown_Sign", "MeluviaTown_Sign", new Vector3(0, 0, -40)).Add<n_Lebel_Generate_MeluviaTown>(l => { l.lifebar = LabelPrefab("Label_MeluviaTown"); l.ename = new[] { "メルビアの町", "Meluvia Town" }; l.th_distance = 8; });
			Obj("GuildBuilding_Door", "GuildBuilding_Door", new Vector3(-40, 0, 0)).Add<n_Label_Generate_GuildBuilding>(l => { l.lifebar = LabelPrefab("Label_GuildBuilding"); l.ename = new[] { "ギルド", "Guild" }; l.th_distance = 8; });
			Obj("HomeBuilding_Door", "HomeBuilding_Door", new Vector3(40, 0, 0)).Add<n_Label_Generate_HomeBuilding>(l => { l.lifebar = LabelPrefab("Label_HomeBuilding"); l.ename = new[] { "ホーム", "Home" }; l.th_distance = 8; });
		}

		/// <summary>The labels over other developers' objects: the town's crystal, the guild's receptionist, the home's clerk.</summary>
		[Scene("TownArea_1", "GuildArea_1", "Home_Area_1", Order = 2)]
		static void NpcLabels()
		{
			Ngui();
			GameObject crystal = GameObject.FindGameObjectWithTag("CrystalBlue_CheckPoint"), guild = GameObject.FindGameObjectWithTag("Guild_female"), home = GameObject.FindGameObjectWithTag("Home_char");
			if (crystal) crystal.Add<n_TeleportCrystal_Title_Display>(d => { d.lifebar = LabelPrefab("Label_TeleportCrystal"); d.ename = new[] { "テレポートクリスタル", "Teleport Crystal" }; d.th_distance = 6; });
			if (home) home.Add<n_Shops_Title_Display_Home>(d => { d.lifebar = LabelPrefab("Label_GuildShop"); d.ename = new[] { "ホーム", "Home" }; d.th_distance = 6; });
			if (guild) guild.Add<n_Shops_Title_Display_Guild>(d => { d.lifebar = LabelPrefab("Label_GuildShop"); d.ename = new[] { "ギルド受付", "Guild Reception" }; d.th_distance = 6; });
		}

		/// <summary>The scene's NGUI root, made once: the UI camera and the panel the labels go under.</summary>
		static Transform Ngui()
		{
			GameObject panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
			if (panel) return panel.transform.parent;
			GameObject ui = Obj("UI Root", "Untagged", new Vector3(0, 0, -100));
			Obj("Camera", "NGUI_Camera1", new Vector3(0, 0, -100), ui.transform).Add<Camera>();
			Obj("Panel", "NGUI_Panel", new Vector3(0, 0, -100), ui.transform);
			return ui.transform;
		}

		/// <summary>A shop's object: its voice source and the trigger the player walks into.</summary>
		static GameObject Trigger(string name, string tag, Vector3 pos)
		{
			GameObject g = Obj(name, tag, pos);
			g.Add<AudioSource>();
			g.Add<SphereCollider>(c => { c.isTrigger = true; c.radius = 2; });
			return g;
		}

		/// <summary>A shop menu's texts, Japanese at 0 and English at 1 as the rest of the game has them.</summary>
		static void Menu(Component m, string titleJa, string titleEn, string buyJa, string buyEn, string sellJa, string sellEn, string exitJa, string exitEn)
		{
			Set(m, "disp_battleOff", "バトルモードを解除すると", "Turn battle mode off");
			Set(m, "disp_CanTalk", "話せます", "to talk.");
			Set(m, "disp_MiaShop", titleJa, titleEn);
			Set(m, "disp_BuyItem", buyJa, buyEn);
			Set(m, "disp_SellItem", sellJa, sellEn);
			Set(m, "disp_Exit", exitJa, exitEn);
		}

		static void ShopTexts(Component s)
		{
			Set(s, "disp_SellingPrice", "売値", "Price");
			Set(s, "selectKind", "何を売りますか？", "What do you sell?");
			Set(s, "dispItem", "アイテム", "Items");
			Set(s, "dispEquip", "装備品", "Equipment");
			Set(s, "dispSell", "売る", "Sell");
			Set(s, "dispCancel", "やめる", "Cancel");
			Set(s, "dispBuy", "買う", "Buy");
			Set(s, "dispPrice", "値段", "Price");
			Set(s, "buyErrorLog_Money", "お金が足りません", "Not enough money");
			Set(s, "buyErrorLog_FullItem", "持ち物がいっぱいです", "Your bag is full");
		}

		static void Set(Component c, string field, params string[] texts) { c.GetType().GetField(field).SetValue(c, texts); }

		/// <summary>The goods on sale in release order: <paramref name="first"/>, then the other ids up to <paramref name="last"/>, then empty cells up to four pages.</summary>
		static int[] Stock(int last, params int[] first) { return first.Concat(Enumerable.Range(1, 64).Except(first).Select(i => i <= last ? i : 0)).ToArray(); }

		/// <summary>A label prefab: an NGUI label tagged as its script looks it up, removable by n_Label_ItemShop.</summary>
		static GameObject LabelPrefab(string tag, string text = "", System.Type extra = null)
		{
			return Engine.Prefab(() =>
			{
				GameObject l = new GameObject(tag) { tag = tag };
				l.Add<UILabel>(u => u.text = text);
				l.Add<n_Label_ItemShop>();
				if (extra != null) l.AddComponent(extra);
				return l;
			});
		}
	}
}
